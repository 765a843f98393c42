/*
 * Builds an Infragistics composite chart that plots two chosen numeric items of a cross table
 * against each other as a bubble layer, for one selected row or column of that table.
 * IsValidSettingsToDrawChart checks the X/Y choice first. DrawChart then reads TableForUltraChart,
 * which turns the cross table into a name/X/Y/size table and, through AxisRange, fills the shared
 * auto-range fields and four adjust flags that the axis setup reads next. A second, all-zero table
 * from DummyTableForUltraChartLegend feeds a hidden column layer that provides the legend.
 * RowColSwitchedFromCurrentState decides which dimension supplies the points and which one
 * ItemSelection fixes.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Windows.Forms;
using System.Drawing;
//
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Core.Layers;
//
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Shared.Events;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// The fields below are rewritten during each draw: the conversion methods and AxisRange set
	/// them, and DrawChart and SetAxisExtent read them afterwards. Their values therefore only hold
	/// after TableForUltraChart or AxisRange has been read.
	/// </summary>
	internal class CChartCreatorScatter : VCChartCreatorCross
	{
		// 項目(ケース)数
		private int m_itemCount;
		// 凡例数
		private int m_legendCount;
		//
		private CMinMaxVal m_autoRangeXAxis;
		/// <summary>
		/// AxisRange sets these from the data min/max and then replaces them with the result of
		/// CalcNumAxisMinMax. The later readers always see that rounded axis range, not the raw
		/// extremes.
		/// </summary>
		private CMinMaxVal m_autoRangeYAxis;

		// 数値軸が左（または右）の場合の配置スペースの列数（上限500）
		private int m_yAxisExtent;

		// X軸Min値の再調整"する"か
		private bool m_fXaxisMinAdjust;
		// X軸Max値の再調整"する"か
		private bool m_fXaxisMaxAdjust;
		// Y軸Min値の再調整"する"か
		private bool m_fYaxisMinAdjust;
		// Y軸Max値の再調整"する"か
		private bool m_fYaxisMaxAdjust;



		/// <summary>
		/// Composite, because DrawChart stacks a bubble layer and a hidden legend layer in one
		/// chart.
		/// </summary>
		public override EWhichUltraChart CategoryOfUltraChart
		{
			get { return EWhichUltraChart.WUC_COMPO; }
		}

		/// <summary>
		/// A no-op override; DrawChart builds both numeric axes itself.
		/// </summary>
		protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis) { }


		/// <summary>
		/// True means the points run along the rows and ItemSelection fixes a column; false means
		/// the points run along the columns and it fixes a row. Row-numbered categories and
		/// single-number column categories follow their RCSW flag. The two multi-number column
		/// categories take the opposite value. Any other category gives false.
		/// </summary>
		protected bool RowColSwitchedFromCurrentState
		{
			get
			{
				EChartCategoryFromSpec category = this.IdentChartCategory();
				switch (category)
				{
					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
						return false;

					case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
						return true;

					default:
						return false;
				}
			}
		}


		/// <summary>
		/// Requires at least two selected numbers, with ForX and ForY being distinct positions
		/// inside that selection. Example: with 3 selected, ForX=3 and ForY=5 both fail, giving the
		/// range message with "X,Y". ForX=ForY=1 gives the separate constant message.
		/// </summary>
		public override bool IsValidSettingsToDrawChart(out string invalidReason)
		{
			int numItemCount = m_spec.NumSelection.GetSelectedCount();

			if (numItemCount < 2)
			{
				invalidReason = "散布図には2個の数値が必要です。";
				return false;
			}

			CSpecForScatterChart forScatterChart = m_spec.ForOwnChartTypes.ForScatterChart;
			bool ret = true;
			string errStr = string.Empty;

			if (forScatterChart.ForX >= numItemCount)
			{
				errStr += "X,"; ret = false;
			}
			if (forScatterChart.ForY >= numItemCount)
			{
				errStr += "Y,"; ret = false;
			}
			// The equal-index check only runs when both indices are in range, so a range error is
			// reported instead when both problems occur.
			if (ret == true && forScatterChart.ForX == forScatterChart.ForY)
			{
				invalidReason = CChartConst.INF_SCATTER_NUM_SETTING_INVALID;
				return false;
			}

			if (ret == true)
			{
				invalidReason = "";
			}
			else
			{
				// Removes the trailing comma from the last append. errStr is non-empty here
				// because ret only turns false after an append.
				errStr = errStr.Remove(errStr.Length - 1);
				invalidReason = string.Format("散布図の{0}座標に使用する数値が範囲外です。", errStr);
			}
			return ret;
		}


		protected override ChartTextCollection GetChartTextCollection() { return null; }


		/// <summary>
		/// Sets an empty tooltip format string on the chart.
		/// </summary>
		protected override void ProcessTooltip(UltraChart chart)
		{
			string st = "";
			chart.Tooltips.FormatString = st;
		}


		/// <summary>
		/// Nothing is cached: each read rebuilds the table for the current orientation. The
		/// conversion also reads AxisRange, so this read refreshes the auto ranges and adjust flags
		/// that DrawChart uses straight after.
		/// </summary>
		protected override DataTable TableForUltraChart
		{
			get
			{
				if (this.RowColSwitchedFromCurrentState == false)
				{
					this.ConvertForScatterRCSOff();
					return m_table;
				}
				else
				{
					this.ConvertForScatterRCSOn();
					return m_tableRCSwitched;
				}
			}
		}


		/// <summary>
		/// The useful result is the side effect: m_autoRangeXAxis, m_autoRangeYAxis and the four
		/// adjust flags. The returned CMinMaxVal is a fresh default instance, so callers read the
		/// fields instead.
		/// </summary>
		protected override CMinMaxVal AxisRange
		{
			get
			{
				CCrossTableContents crossTable = ((CChartSourceCross)m_source).CrossTable;
				int numItemCount = crossTable.NumDataItems.Count;
				// -1 stands for the total entry; below it becomes the index one past the last
				// listed row or column.
				int itemCount = m_spec.ItemSelection;
				int forX = m_spec.ForOwnChartTypes.ForScatterChart.ForX;
				int forY = m_spec.ForOwnChartTypes.ForScatterChart.ForY;
				// ForX and ForY are positions within the user's number selection. GetSelectedNumId
				// turns them into indices for NumDataValues, NumDataItems and Rankings.
				int realForX = m_spec.NumSelection.GetSelectedNumId(forX);
				int realForY = m_spec.NumSelection.GetSelectedNumId(forY);

				if (this.RowColSwitchedFromCurrentState == false)
				{
					// Index RowDataList.Count lies one past the last listed row, so the value
					// arrays must carry that extra row for these lookups to stay in range.
					if (itemCount == -1)
					{
						itemCount = crossTable.RowDataList.Count;
					}

					// X軸
					double[,] tmpData = crossTable.NumDataValues[realForX];
					// Starts the min and max from the first cell, so ColDataList must not be
					// empty. NaN cells are compared as they are, and every comparison with NaN is
					// false, so a NaN never becomes the min or max unless every cell is NaN.
					double minX = tmpData[itemCount, 0];
					double maxX = minX;
					// Walks the fixed row across every column; the first pass compares against the
					// seed cell itself and changes nothing.
					for (int i = 0; i < crossTable.ColDataList.Count; i++)
					{
						if (tmpData[itemCount, i] > maxX || double.IsNaN(maxX)) maxX = tmpData[itemCount, i];
						if (tmpData[itemCount, i] < minX || double.IsNaN(minX)) minX = tmpData[itemCount, i];
					}
					m_autoRangeXAxis = new CMinMaxVal();
					m_autoRangeXAxis.m_enabled = true;
					m_autoRangeXAxis.m_dMin = minX; m_autoRangeXAxis.m_dMax = maxX;

					// Y軸
					tmpData = crossTable.NumDataValues[realForY];
					double minY = tmpData[itemCount, 0];
					double maxY = minY;
					for (int i = 0; i < crossTable.ColDataList.Count; i++)
					{
						if (tmpData[itemCount, i] > maxY || double.IsNaN(maxY)) maxY = tmpData[itemCount, i];
						if (tmpData[itemCount, i] < minY || double.IsNaN(minY)) minY = tmpData[itemCount, i];
					}
					m_autoRangeYAxis = new CMinMaxVal();
					m_autoRangeYAxis.m_enabled = true;
					m_autoRangeYAxis.m_dMin = minY; m_autoRangeYAxis.m_dMax = maxY;
				}
				else
				{
					// In switched orientation a column is fixed and the scan runs down the rows,
					// so -1 maps to ColDataList.Count, one past the last column.
					if (itemCount == -1)
					{
						itemCount = crossTable.ColDataList.Count; // 切替後に注意！
					}

					// X軸
					double[,] tmpData = crossTable.NumDataValues[realForX];
					// Seeds from row 0, so RowDataList must not be empty on this path.
					double minX = tmpData[0, itemCount];
					double maxX = minX;
					for (int i = 0; i < crossTable.RowDataList.Count; i++)
					{
						if (tmpData[i, itemCount] > maxX || double.IsNaN(maxX)) maxX = tmpData[i, itemCount];
						if (tmpData[i, itemCount] < minX || double.IsNaN(minX)) minX = tmpData[i, itemCount];
					}
					m_autoRangeXAxis = new CMinMaxVal();
					m_autoRangeXAxis.m_enabled = true;
					m_autoRangeXAxis.m_dMin = minX; m_autoRangeXAxis.m_dMax = maxX;

					// Y軸
					tmpData = crossTable.NumDataValues[realForY];
					double minY = tmpData[0, itemCount];
					double maxY = minY;
					for (int i = 0; i < crossTable.RowDataList.Count; i++)
					{
						if (tmpData[i, itemCount] > maxY || double.IsNaN(maxY)) maxY = tmpData[i, itemCount];
						if (tmpData[i, itemCount] < minY || double.IsNaN(minY)) minY = tmpData[i, itemCount];
					}
					m_autoRangeYAxis = new CMinMaxVal();
					m_autoRangeYAxis.m_enabled = true;
					m_autoRangeYAxis.m_dMin = minY; m_autoRangeYAxis.m_dMax = maxY;
				}

				// データ範囲調整
				m_fXaxisMinAdjust = false; m_fXaxisMaxAdjust = false;
				m_fYaxisMinAdjust = false; m_fYaxisMaxAdjust = false;

				// Keeps the raw data extremes from before rounding, so the next step can test how
				// close they sit to the rounded ends.
				double orgMinX = m_autoRangeXAxis.m_dMin;
				double orgMaxX = m_autoRangeXAxis.m_dMax;
				double orgMinY = m_autoRangeYAxis.m_dMin;
				double orgMaxY = m_autoRangeYAxis.m_dMax;

				// CalcNumAxisMinMax turns the data extremes into the axis range that the flag
				// tests below and DrawChart both use.
				m_autoRangeXAxis = VCChartCreator.CalcNumAxisMinMax(m_autoRangeXAxis);
				m_autoRangeYAxis = VCChartCreator.CalcNumAxisMinMax(m_autoRangeYAxis);

				// 数値軸Min値付近にデータがあれば調整する
				double dAdjustXVal = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) / 50d;
				if (orgMinX < (m_autoRangeXAxis.m_dMin + dAdjustXVal)) m_fXaxisMinAdjust = true;
				if ((m_autoRangeXAxis.m_dMax - dAdjustXVal) < orgMaxX) m_fXaxisMaxAdjust = true;

				double dAdjustYVal = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) / 50d;
				if (orgMinY < (m_autoRangeYAxis.m_dMin + dAdjustYVal)) m_fYaxisMinAdjust = true;
				if ((m_autoRangeYAxis.m_dMax - dAdjustYVal) < orgMaxY) m_fYaxisMaxAdjust = true;

				// This instance carries no computed values; use the fields set above.
				return new CMinMaxVal();
			}
		}


		/// <summary>
		/// Builds m_table with the columns name, X, Y and dummy. It holds one row per cross-table
		/// column, taken at the selected row, plus a final range row. m_rankingTable is built
		/// alongside with the same columns, but its rows only get the name filled. Every point
		/// carries the same name, the selected row's label.
		/// </summary>
		protected void ConvertForScatterRCSOff()
		{
			CCrossTableContents crossTable = ((CChartSourceCross)m_source).CrossTable;
			List<CNumDataItem> numItems = crossTable.NumDataItems;
			int numItemCount = numItems.Count;
			List<CDataUnit> rowDataList = null;
			List<CDataUnit> colDataList = null;

			// データテーブル作成
			m_table = new System.Data.DataTable();
			DataTable iTable = m_table;
			m_rankingTable = new DataTable();
			DataTable rTable = m_rankingTable;

			// データ項目取得
			rowDataList = crossTable.RowDataList;
			colDataList = crossTable.ColDataList;
			m_itemCount = rowDataList.Count;
			m_legendCount = colDataList.Count;

			// データテーブル項目作成
			DataColumn column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			iTable.Columns.Add(column);
			List<int[,]> rankTable = new List<int[,]>();
			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			rTable.Columns.Add(column);

			int forX = m_spec.ForOwnChartTypes.ForScatterChart.ForX;
			int realForX = m_spec.NumSelection.GetSelectedNumId(forX);
			int forY = m_spec.ForOwnChartTypes.ForScatterChart.ForY;
			int realForY = m_spec.NumSelection.GetSelectedNumId(forY);

			rankTable.Add(crossTable.Rankings[realForX]);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(0);
			// DrawChart looks these columns up by position (1 for X, 2 for Y, 3 for size), not by
			// name.
			column.ColumnName = numItems[realForX].Name;
			iTable.Columns.Add(column);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(0);
			column.ColumnName = numItems[realForX].Name;
			rTable.Columns.Add(column);

			rankTable.Add(crossTable.Rankings[realForY]);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(0);
			column.ColumnName = numItems[realForY].Name;
			iTable.Columns.Add(column);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(0);
			column.ColumnName = numItems[realForY].Name;
			rTable.Columns.Add(column);

			// The dummy column becomes the bubble size (ValueZColumn in DrawChart): 1 for real
			// points and 2 for the range row appended at the end.
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(2);
			column.ColumnName = "dummy";
			iTable.Columns.Add(column);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(2);
			column.ColumnName = "dummy";
			rTable.Columns.Add(column);

			// データ作成
			DataRow row, rowRanking;

			int itemCount = m_spec.ItemSelection;
			string symbol = "";
			// -1 selects the total row at index RowDataList.Count and labels the points with a
			// fixed caption instead of a row name.
			if (itemCount == -1)
			{
				itemCount = rowDataList.Count;
				symbol = "合計";
			}
			else { symbol = rowDataList[itemCount].Name; }

			bool fHaveData = false;

			// One scatter point per cross-table column.
			for (int x = 0; x < m_legendCount; x++)
			{
				row = iTable.NewRow();
				row["name"] = symbol;
				rowRanking = rTable.NewRow();
				rowRanking["name"] = symbol;
				//
				double value = crossTable.NumDataValues[realForX][itemCount, x];
				// NaN marks a missing value. With NH_ZERO it is written as 0, otherwise as DBNull.
				// Only non-NaN values set fHaveData.
				if (double.IsNaN(value))
				{
					if (ENullHandling.NH_ZERO == m_spec.NullHandling)
					{ row[numItems[realForX].Name] = 0; }
					else { row[numItems[realForX].Name] = DBNull.Value; }
				}
				else
				{
					row[numItems[realForX].Name] = value;
					fHaveData = true;
				}
				//
				value = crossTable.NumDataValues[realForY][itemCount, x];
				if (double.IsNaN(value))
				{
					if (ENullHandling.NH_ZERO == m_spec.NullHandling)
					{ row[numItems[realForY].Name] = 0; }
					else { row[numItems[realForY].Name] = DBNull.Value; }
				}
				else
				{
					row[numItems[realForY].Name] = value;
					fHaveData = true;
				}
				row["dummy"] = 1f;

				///////// データテーブルに行追加 /////////
				iTable.Rows.Add(row);
				rTable.Rows.Add(rowRanking);
			}

			// This fires only when every X and every Y value was NaN; a single real value in
			// either column is enough to continue.
			if (fHaveData == false)
				throw new CExceptionOfNoData("対象データがありません。");

			// 座標軸設定のために見えない表を使用（現在の表示領域と比較）
			CMinMaxVal autoRange = this.AxisRange;
			row = iTable.NewRow();
			// Appends a row far outside the data, at a hundred times the axis span on each
			// coordinate and with size 2. Example: an X axis of 0..100 gives X = 10000. The name
			// cell of this row is left unset.
			row[numItems[realForX].Name] = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) * 100;
			row[numItems[realForY].Name] = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) * 100;
			row["dummy"] = 2f;
			iTable.Rows.Add(row);
		}


		/// <summary>
		/// Same table layout and null handling pattern as ConvertForScatterRCSOff, but the points
		/// come from each row at the selected column. The results go to m_tableRCSwitched and
		/// m_rankingTableRCSwitched.
		/// </summary>
		protected void ConvertForScatterRCSOn()
		{
			CCrossTableContents crossTable = ((CChartSourceCross)m_source).CrossTable;
			List<CNumDataItem> numItems = crossTable.NumDataItems;
			int numItemCount = numItems.Count;
			List<CDataUnit> rowDataList = null;
			List<CDataUnit> colDataList = null;

			// データテーブル作成
			m_tableRCSwitched = new System.Data.DataTable();
			DataTable iTable = m_tableRCSwitched;
			m_rankingTableRCSwitched = new DataTable();
			DataTable rTable = m_rankingTableRCSwitched;

			// データ項目取得（下値で切り替え）
			rowDataList = crossTable.ColDataList;
			colDataList = crossTable.RowDataList;
			m_itemCount = rowDataList.Count;
			m_legendCount = colDataList.Count;

			// データテーブル項目作成
			DataColumn column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			iTable.Columns.Add(column);
			List<int[,]> rankTable = new List<int[,]>();
			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			rTable.Columns.Add(column);

			int forX = m_spec.ForOwnChartTypes.ForScatterChart.ForX;
			int realForX = m_spec.NumSelection.GetSelectedNumId(forX);
			int forY = m_spec.ForOwnChartTypes.ForScatterChart.ForY;
			int realForY = m_spec.NumSelection.GetSelectedNumId(forY);

			rankTable.Add(crossTable.Rankings[realForX]);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(0);
			column.ColumnName = numItems[realForX].Name;
			iTable.Columns.Add(column);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(0);
			column.ColumnName = numItems[realForX].Name;
			rTable.Columns.Add(column);

			rankTable.Add(crossTable.Rankings[realForY]);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(1);
			column.ColumnName = numItems[realForY].Name;
			iTable.Columns.Add(column);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(1);
			column.ColumnName = numItems[realForY].Name;
			rTable.Columns.Add(column);

			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(2);
			column.ColumnName = "dummy";
			iTable.Columns.Add(column);
			column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = System.Convert.ToString(2);
			column.ColumnName = "dummy";
			rTable.Columns.Add(column);

			// データ作成
			DataRow row, rowRanking;

			int itemCount = m_spec.ItemSelection;
			string symbol = "";
			if (itemCount == -1)
			{
				itemCount = rowDataList.Count;
				symbol = "合計";
			}
			else { symbol = rowDataList[itemCount].Name; }

			bool fHaveData = false;

			for (int x = 0; x < m_legendCount; x++)
			{
				row = iTable.NewRow();
				row["name"] = symbol;
				rowRanking = rTable.NewRow();
				rowRanking["name"] = symbol;
				//
				double value = crossTable.NumDataValues[realForX][x, itemCount]; // 下値で切り替え
				if (double.IsNaN(value))
				{
					if (ENullHandling.NH_ZERO == m_spec.NullHandling)
					{ row[numItems[realForX].Name] = DBNull.Value; } // データのデフォ見え方から0ではなくDBNullに変更
					else { row[numItems[realForX].Name] = DBNull.Value; }
				}
				else
				{
					row[numItems[realForX].Name] = value;
					fHaveData = true;
				}
				//
				value = crossTable.NumDataValues[realForY][x, itemCount]; // 下値で切り替え
				if (double.IsNaN(value))
				{
					// The Y column follows NullHandling: 0 for NH_ZERO, otherwise DBNull.
					if (ENullHandling.NH_ZERO == m_spec.NullHandling)
					{ row[numItems[realForY].Name] = 0; }
					else { row[numItems[realForY].Name] = DBNull.Value; }
				}
				else
				{
					row[numItems[realForY].Name] = value;
					fHaveData = true;
				}
				row["dummy"] = 1f;

				///////// データテーブルに行追加 /////////
				iTable.Rows.Add(row);
				rTable.Rows.Add(rowRanking);
			}

			if (fHaveData == false)
				throw new CExceptionOfNoData("対象データがありません。");

			// 座標軸設定のために見えない表を使用（現在の表示領域と比較）
			CMinMaxVal autoRange = this.AxisRange;
			row = iTable.NewRow();
			row[numItems[realForX].Name] = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) * 100;
			row[numItems[realForY].Name] = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) * 100;
			// In this orientation the range row gets a fixed label.
			row["name"] = "nothing";
			row["dummy"] = 2f;
			iTable.Rows.Add(row);
		}


		/// <summary>
		/// Rebuilds the all-zero legend table for the current orientation on every read.
		/// </summary>
		protected override DataTable DummyTableForUltraChartLegend
		{
			get
			{
				if (this.RowColSwitchedFromCurrentState == true)
				{
					this.ConvertForLegendRCSOn();
					return m_dummyTableForLegendRCSwitched;
				}
				else
				{
					this.ConvertForLegendRCSOff();
					return m_dummyTableForLegend;
				}
			}
		}

		/// <summary>
		/// Creates one Double column per cross-table column, named after it, and one row per
		/// cross-table row, with every value zero. When unswitched, DrawChart binds one
		/// NumericSeries per column name, so these column names must match ColDataList.
		/// </summary>
		protected void ConvertForLegendRCSOff()
		{
			CCrossTableContents crossTable = ((CChartSourceCross)m_source).CrossTable;
			int rowCount = crossTable.RowDataList.Count;
			int colCount = crossTable.ColDataList.Count;
			List<CDataUnit> rowDataList = crossTable.RowDataList;
			List<CDataUnit> colDataList = crossTable.ColDataList;

			// ダミーインスタンスを埋める
			m_dummyTableForLegend = new DataTable();
			DataTable iTable = m_dummyTableForLegend;

			DataColumn column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			iTable.Columns.Add(column);

			DataRow row;
			for (int c = 0; c < colCount; c++)
			{
				column = new System.Data.DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString(c);
				column.ColumnName = colDataList[c].Name;
				iTable.Columns.Add(column);
			}
			for (int r = 0; r < rowCount; r++)
			{
				row = iTable.NewRow();
				row["name"] = rowDataList[r].Name;
				for (int c = 0; c < colCount; c++)
				{
					// Zeros only; the layer bound to this table exists for its legend entries.
					row[colDataList[c].Name] = 0f;
				}
				iTable.Rows.Add(row);
			}
		}

		/// <summary>
		/// The transpose of ConvertForLegendRCSOff: columns are named after the rows, with one row
		/// per column. This matches RowDataList, which DrawChart uses as its data units when
		/// switched.
		/// </summary>
		protected void ConvertForLegendRCSOn()
		{
			CCrossTableContents crossTable = ((CChartSourceCross)m_source).CrossTable;
			int rowCount = crossTable.RowDataList.Count;
			int colCount = crossTable.ColDataList.Count;
			List<CDataUnit> rowDataList = crossTable.RowDataList;
			List<CDataUnit> colDataList = crossTable.ColDataList;

			// ダミーインスタンスを埋める
			m_dummyTableForLegendRCSwitched = new DataTable();
			DataTable iTable = m_dummyTableForLegendRCSwitched;

			DataColumn column = new System.Data.DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			iTable.Columns.Add(column);

			DataRow row;
			for (int r = 0; r < rowCount; r++)
			{
				column = new System.Data.DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = System.Convert.ToString(r);
				column.ColumnName = rowDataList[r].Name;
				iTable.Columns.Add(column);
			}
			for (int c = 0; c < colCount; c++)
			{
				row = iTable.NewRow();
				row["name"] = colDataList[c].Name;
				for (int r = 0; r < rowCount; r++)
				{
					row[rowDataList[r].Name] = 0f;
				}
				iTable.Rows.Add(row);
			}
		}


		/// <summary>
		/// Maps a clicked chart element back to a cross-table row and column. Single-number
		/// categories take the event's row and column, swapped when the flag is off. Multi-number
		/// categories take one index from the series key, read as a 1-based number after the
		/// "series" prefix, and the other from ItemSelection. Example: "series3" under
		/// CFS_ROWNUM_MULTINUM_RCSWOFF gives column 2 and row ItemSelection. The key is cut before
		/// the switch for every category. The method always returns true.
		/// </summary>
		public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
		{
			bool ret = true;
			string strId = e.Primitive.Series.Key.Substring("series".Length);
			EChartCategoryFromSpec category = this.IdentChartCategory();
			switch (category)
			{
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					row = e.DataColumn;
					column = e.DataRow;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					row = e.DataRow;
					column = e.DataColumn;
					break;

				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					row = m_spec.ItemSelection;
					column = int.Parse(strId) - 1;
					break;
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					row = int.Parse(strId) - 1;
					column = m_spec.ItemSelection;
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					row = int.Parse(strId) - 1;
					column = m_spec.ItemSelection;
					break;
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					row = m_spec.ItemSelection;
					column = int.Parse(strId) - 1;
					break;

				default:
					// これはロジックがバグってる場合の処理。そのまま
					row = e.DataColumn;
					column = e.DataRow;
					break;
			}
			return ret;
		}


		/// <summary>
		/// Order matters here. TableForUltraChart must be read before the axes are set up, because
		/// it fills m_autoRange* and the adjust flags. SetAxisExtent needs the layers already
		/// added, since it writes to ChartLayers[0]. DataBind runs last.
		/// </summary>
		protected override void DrawChart(UltraChart chart)
		{
			SCSpecElement.SetChartType(chart, ChartType.Composite);
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;

			// チャートデータ
			CChartSourceCross conchsc = (CChartSourceCross)ChartSource;

			// 凡例とレイアウト
			int yOffset = this.CalcOffsetYAfterSubtitle();
			int layoutWidth = 0;
			int layoutHeight = 0;
			int layoutXpos = 0;
			int layoutYpos = 0;
			// The share of the chart given to the plot; the legend's share is only taken off when
			// the legend is visible. Example: SizeRateInFloat 0.2 leaves 0.8.
			float tansPerOfChartArea = 1f;
			if (m_spec.Legend.Visible == true)
			{
				tansPerOfChartArea = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
			}

			// A legend on the left pushes the plot right, so its x is the leftover width; a top
			// legend pushes the plot down. Example: width 500 at 0.8 gives a plot 400 wide at
			// x=100 for LC_LEFT. Any location outside these four cases leaves all four values at
			// 0.
			switch (m_spec.Legend.Location)
			{
				case CSpecLegend.ELegendLocation.LC_LEFT:
					layoutWidth = (int)(chart.Width * tansPerOfChartArea);
					layoutXpos = chart.Width - layoutWidth;
					layoutHeight = chart.Height - yOffset;
					layoutYpos = yOffset;
					break;
				case CSpecLegend.ELegendLocation.LC_RIGHT:
					layoutWidth = (int)(chart.Width * tansPerOfChartArea);
					layoutXpos = 0;
					layoutHeight = chart.Height - yOffset;
					layoutYpos = yOffset;
					break;
				case CSpecLegend.ELegendLocation.LC_TOP:
					layoutWidth = chart.Width - 4; // UltraChart Bug Work Around
					layoutXpos = 0;
					layoutHeight = (int)((chart.Height - yOffset) * tansPerOfChartArea);
					layoutYpos = chart.Height - layoutHeight;
					break;
				case CSpecLegend.ELegendLocation.LC_BOTTOM:
					layoutWidth = chart.Width - 4; // UltraChart Bug Work Around
					layoutXpos = 0;
					layoutHeight = (int)((chart.Height - yOffset) * tansPerOfChartArea);
					layoutYpos = yOffset;
					break;
			}

			// 枠線で見切れないようにオフセット
			layoutXpos += chart.Border.Thickness;
			layoutYpos += chart.Border.Thickness;

			// プロットエリアを求める（ChartAreaの大きさ）
			m_chartAreaWidth = layoutWidth + 60 - (chart.Border.Thickness * 2);
			m_chartAreaHeight = layoutHeight - (chart.Border.Thickness * 2);

			// Clears areas and layers left from an earlier draw before the new ones are added.
			chart.CompositeChart.ChartAreas.Clear();
			chart.CompositeChart.ChartLayers.Clear();

			// データテーブル取得
			DataTable wValueTable = this.TableForUltraChart;
			// 非棒部静的テキスト色
			Color fontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

			// レイヤーに張るエリア
			ChartArea area = new Infragistics.UltraChart.Resources.Appearance.ChartArea();
			area.Bounds = new Rectangle(layoutXpos, layoutYpos, m_chartAreaWidth, m_chartAreaHeight);
			area.Border.Color = Color.Transparent; // ほんとうに
			chart.CompositeChart.ChartAreas.Add(area);

			// X軸
			AxisItem xAxis = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
			xAxis.LineThickness = 1;
			xAxis.OrientationType = AxisNumber.X_Axis;
			xAxis.DataType = AxisDataType.Numeric;
			xAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			xAxis.TickmarkStyle = AxisTickStyle.Percentage;
			// A custom range type, so the RangeMin and RangeMax set below are used instead of
			// automatic scaling.
			xAxis.RangeType = AxisRangeType.Custom;

			// axisのRangeMin/Maxを取得
			double xRangeOffset = 0;
			// In auto mode the computed range is written back into the spec. In manual mode the
			// spec's range and tick interval are used. In both cases the widening offset is a
			// tenth of the span.
			if (m_spec.ForOwnChartTypes.ForScatterChart.AutoMinMaxRange)
			{
				xRangeOffset = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) / 10d;
				xAxis.RangeMin = m_autoRangeXAxis.m_dMin;
				xAxis.RangeMax = m_autoRangeXAxis.m_dMax;
				m_spec.ForOwnChartTypes.ForScatterChart.RangeMin = m_autoRangeXAxis.m_dMin;
				m_spec.ForOwnChartTypes.ForScatterChart.RangeMax = m_autoRangeXAxis.m_dMax;
			}
			else // マニュアルのとき
			{
				xRangeOffset = (m_spec.ForOwnChartTypes.ForScatterChart.RangeMax
					- m_spec.ForOwnChartTypes.ForScatterChart.RangeMin) / 10d;
				xAxis.RangeMin = m_spec.ForOwnChartTypes.ForScatterChart.RangeMin;
				xAxis.RangeMax = m_spec.ForOwnChartTypes.ForScatterChart.RangeMax;
				xAxis.TickmarkStyle = AxisTickStyle.Smart;
				xAxis.TickmarkInterval = m_spec.ForOwnChartTypes.ForScatterChart.IntervalValue;
			}
			// Widens only the ends that AxisRange flagged. Example: 0..100 with the max flagged
			// becomes 0..110.
			if (m_fXaxisMinAdjust == true) xAxis.RangeMin = xAxis.RangeMin - xRangeOffset;
			if (m_fXaxisMaxAdjust == true) xAxis.RangeMax = xAxis.RangeMax + xRangeOffset;

			xAxis.Labels.FontColor = fontColor;
			xAxis.Labels.Font = m_spec.NumAxis.ScaleFont;

			// 表示フォーマット
			// SCSpecElement.SetNumberFormat() では円、％系列は桁区切りなしとなっているので、ほかのグラフと同様にするには桁区切り付けた方がいいかな。
			// それを含めて、設定している。
			SCSpecElement.SetNumericAxisItemFormat(xAxis, m_spec.ForOwnChartTypes.ForScatterChart.Comma);

			// Y軸
			AxisItem yAxis = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
			yAxis.LineThickness = 1;
			yAxis.OrientationType = AxisNumber.Y_Axis;
			yAxis.DataType = AxisDataType.Numeric;
			yAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			yAxis.TickmarkStyle = AxisTickStyle.Percentage;
			yAxis.RangeType = AxisRangeType.Custom;

			// axisのRangeMin/Maxを取得
			double yRangeOffset = 0;
			// The Y axis takes its auto/manual choice, range and interval from NumAxis, not from
			// the scatter settings used for X.
			if (m_spec.NumAxis.AutoMinMaxRange)
			{
				yRangeOffset = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) / 10d;
				yAxis.RangeMin = m_autoRangeYAxis.m_dMin;
				yAxis.RangeMax = m_autoRangeYAxis.m_dMax;
				m_spec.NumAxis.RangeMin = m_autoRangeYAxis.m_dMin;
				m_spec.NumAxis.RangeMax = m_autoRangeYAxis.m_dMax;
			}
			else //マニュアルのとき
			{
				yRangeOffset = (m_spec.NumAxis.RangeMax - m_spec.NumAxis.RangeMin) / 10d;
				yAxis.RangeMin = m_spec.NumAxis.RangeMin;
				yAxis.RangeMax = m_spec.NumAxis.RangeMax;
				yAxis.TickmarkStyle = AxisTickStyle.Smart;
				yAxis.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			if (m_fYaxisMinAdjust == true) yAxis.RangeMin = yAxis.RangeMin - yRangeOffset;
			if (m_fYaxisMaxAdjust == true) yAxis.RangeMax = yAxis.RangeMax + yRangeOffset;

			yAxis.Labels.FontColor = fontColor;
			yAxis.Labels.Font = m_spec.NumAxis.ScaleFont;

			// 表示フォーマット
			SCSpecElement.SetNumericAxisItemFormat(yAxis, m_spec.NumAxis.ScaleComma);

			// Y軸
			AxisItem y2Axis = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
			// An extra axis with no line and extent 60, which reserves that much space on the Y2
			// side of the plot.
			y2Axis.OrientationType = AxisNumber.Y2_Axis;
			y2Axis.Extent = 60;
			y2Axis.LineThickness = 0;

			area.Axes.Add(xAxis);
			area.Axes.Add(yAxis);
			area.Axes.Add(y2Axis);

			PaintElement pe = new PaintElement(m_spec.MainBackColor);
			PaintElement pe2 = new PaintElement(m_spec.ChartBackColor);
			area.PE = pe;
			area.GridPE = pe2;
			area.GridPE.StrokeWidth = 0;
			chart.BackColor = m_spec.MainBackColor;

			// チャートをデータ分追加
			List<CDataUnit> dataUnits = null;
			// The series count follows the dimension the points run along: columns when
			// unswitched, rows when switched.
			if (this.RowColSwitchedFromCurrentState == false) dataUnits = conchsc.CrossTable.ColDataList;
			else dataUnits = conchsc.CrossTable.RowDataList;
			int units = dataUnits.Count;

			// 色を登録
			XYZSeries[] listXYZs = new XYZSeries[units];
			// Every XYZSeries binds the same table and the same three columns; only the series
			// label differs.
			for (int i = 0; i < units; i++)
			{
				XYZSeries xyzs = new XYZSeries();
				xyzs.Data.DataSource = wValueTable;
				xyzs.Data.LabelColumn = "name";
				xyzs.Label = dataUnits[i].Name;
				// Columns are taken by position: 0 is the name, 1 is X, 2 is Y and 3 is the dummy
				// size.
				xyzs.Data.ValueXColumn = wValueTable.Columns[1].ColumnName; // X軸のカラム名
				xyzs.Data.ValueYColumn = wValueTable.Columns[2].ColumnName; // Y軸のカラム名
				xyzs.Data.ValueZColumn = wValueTable.Columns[3].ColumnName; // Z軸? のカラム名
				chart.CompositeChart.Series.Add(xyzs);
				listXYZs[i] = xyzs;
			}

			// データ部レイヤ作成
			// （パレット使用により凡例は自動）
			ChartLayerAppearance cla = new Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance();
			cla.ChartType = ChartType.BubbleChart;
			cla.ChartArea = area;
			CSpecForScatterChart sc = m_spec.ForOwnChartTypes.ForScatterChart;
			cla.AxisX = xAxis;
			cla.AxisY = yAxis;
			cla.AxisY2 = y2Axis;
			// Only NH_ZERO and NH_DONTPLOT change the bubble layer's null handling; any other
			// value keeps its default.
			switch (m_spec.NullHandling)
			{
				case ENullHandling.NH_ZERO:
					(cla.ChartTypeAppearance as Infragistics.UltraChart.Resources.Appearance.BubbleChartAppearance).NullHandling
						= NullHandling.Zero;
					break;
				case ENullHandling.NH_DONTPLOT:
					(cla.ChartTypeAppearance as Infragistics.UltraChart.Resources.Appearance.BubbleChartAppearance).NullHandling
						= NullHandling.DontPlot;
					break;
			}
			(cla.ChartTypeAppearance as Infragistics.UltraChart.Resources.Appearance.BubbleChartAppearance).BubbleShape
				= sc.Icon;
			for (int i = 0; i < units; i++)
			{
				cla.Series.Add(listXYZs[i]);
			}
			cla.SwapRowsAndColumns = true;
			chart.CompositeChart.ChartLayers.Add(cla);


			// 表示テーブルからダミー行を抜いた凡例用テーブルを得て、行数分だけ着色
			// 行で着色：パレットを使用
			//登録を行いながら、文字描画用のコレクションを作成する、という効率的なことはちょっとまだ早いかな。
			// のでまたループを回していると思って書く。
			DataTable legendTable = this.DummyTableForUltraChartLegend;
			NumericSeries[] numSeries = new NumericSeries[units];
			for (int i = 0; i < units; i++)
			{
				NumericSeries nums = new Infragistics.UltraChart.Resources.Appearance.NumericSeries();
				nums.Data.DataSource = legendTable;
				nums.Data.LabelColumn = "name";
				nums.Label = dataUnits[i].Name;
				nums.Data.ValueColumn = dataUnits[i].Name; //列名
				chart.CompositeChart.Series.Add(nums);
				numSeries[i] = nums;
			}

			// 凡例用レイヤー
			AxisItem axisXForLegend = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
			axisXForLegend.OrientationType = AxisNumber.X_Axis;
			axisXForLegend.DataType = AxisDataType.String;
			axisXForLegend.SetLabelAxisType = SetLabelAxisType.ContinuousData;
			axisXForLegend.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			axisXForLegend.Visible = false;
			AxisItem axisYForLegend = new Infragistics.UltraChart.Resources.Appearance.AxisItem();
			axisYForLegend.OrientationType = AxisNumber.Y_Axis;
			axisYForLegend.DataType = AxisDataType.Numeric;
			axisYForLegend.Labels.ItemFormat = AxisItemLabelFormat.Custom;
			axisYForLegend.RangeType = AxisRangeType.Automatic;
			axisYForLegend.TickmarkStyle = AxisTickStyle.Smart;
			axisYForLegend.Visible = false;

			// A column layer in a zero-size area with both axes hidden. It draws nothing visible
			// and supplies one legend entry per data unit.
			ChartLayerAppearance dummyLayer = new Infragistics.UltraChart.Resources.Appearance.ChartLayerAppearance();
			dummyLayer.ChartType = ChartType.ColumnChart;
			// 追加
			ChartArea areaForDummy = new Infragistics.UltraChart.Resources.Appearance.ChartArea();
			areaForDummy.Bounds = new Rectangle(0, 0, 0, 0);
			areaForDummy.Border.Color = Color.Transparent; // ほんとうに
			chart.CompositeChart.ChartAreas.Add(areaForDummy);
			dummyLayer.ChartArea = areaForDummy;
			dummyLayer.AxisX = axisXForLegend;
			dummyLayer.AxisY = axisYForLegend;
			dummyLayer.SwapRowsAndColumns = true; // !!!凡例は横並び
			chart.CompositeChart.ChartLayers.Add(dummyLayer);

			// The alpha comes from the transparency percentage and is applied to the whole color
			// model after the legend is set up.
			byte mainAlpha = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent); // 枠線プロパティで設定
			for (int i = 0; i < units; i++)
			{
				dummyLayer.Series.Add(numSeries[i]);
			}

			SetupLegendForCompo(dummyLayer, m_chartAreaWidth - 60, m_chartAreaHeight, layoutYpos, yOffset, units);

			chart.ColorModel.AlphaLevel = mainAlpha;

			// Must come after the layers are added, because SetAxisExtent writes the extents of
			// ChartLayers[0], the bubble layer.
			this.SetAxisExtent();

			chart.DataBind();
		}


		/// <summary>
		/// Computes the extent lazily. After SetAxisExtent the value is at least 15, so the
		/// computation runs once until the field is zero again.
		/// </summary>
		protected int NumAxisExtent
		{
			get
			{
				if (m_yAxisExtent == 0) this.SetAxisExtent(); // なかったら計算と登録
				return m_yAxisExtent;
			}
		}


		/// <summary>
		/// Sizes the label bands of the first layer from measured text: the X band from line
		/// heights, the Y band from the wider of the two range-end labels plus padding. Both are
		/// capped at 500. m_chart must already hold at least one layer.
		/// </summary>
		protected void SetAxisExtent()
		{
			Graphics g = this.CreateGraphics();

			// X軸の縦幅指定
			int xAxisExtent = (int)g.MeasureString("高", m_spec.NumAxis.ScaleFont).Height;
			if (m_spec.ForOwnChartTypes.ForScatterChart.AxisVisible == true)
			{
				xAxisExtent += (int)g.MeasureString("高", m_spec.NumAxis.Font).Height + 18 + 5;
			}
			if (xAxisExtent >= 500) xAxisExtent = 500;
			m_chart.CompositeChart.ChartLayers[0].AxisX.Extent = xAxisExtent;

			// 今回必要な幅のみ計算して適用する（初期化しない）
			CMinMaxVal autoRange = this.AxisRange;
			double minVal = m_autoRangeYAxis.m_dMin;
			double maxVal = m_autoRangeYAxis.m_dMax;
			// Measures the two range ends as their plain ToString text in the scale font and keeps
			// the wider one.
			int minLen = (int)g.MeasureString(minVal.ToString(),
				m_spec.NumAxis.ScaleFont).Width;
			int maxLen = (int)g.MeasureString(maxVal.ToString(),
				m_spec.NumAxis.ScaleFont).Width;
			if (minLen > maxLen) m_yAxisExtent = minLen;
			else m_yAxisExtent = maxLen;

			// 数値軸を「両方」で表示している場合もこちらで計算されてしまいデータ軸ラベルのスペースと被る
			int numAxisNameWidth = 0;
			// Adds the width of one title-font character only when the numeric axis is visible and
			// not placed at the top.
			if (m_spec.IsVisibleNumericAxis() == true && m_spec.IsVisibleNumericAxisTop() == false)
			{
				numAxisNameWidth = (int)g.MeasureString("幅", m_spec.NumAxis.Font).Width;
			}
			// Padding is 15, doubled to 30 with digit grouping. Example: a 40-wide label, a
			// 12-wide title character and grouping give 40+12+30=82.
			int comma = 1; if (m_spec.NumAxis.ScaleComma == true) comma = 2;
			m_yAxisExtent += numAxisNameWidth + 15 * comma;
			if (m_yAxisExtent >= 500) m_yAxisExtent = 500;
			m_chart.CompositeChart.ChartLayers[0].AxisY.Extent = m_yAxisExtent;

			g.Dispose();
		}


		/// <summary>
		/// Runs the base handler first. It then skips the scatter-specific scene work while a draw
		/// is in progress, when there is no chart, or before any layer exists. Otherwise it passes
		/// the real X and Y number indices to FillSceneGraphScBb.
		/// </summary>
		public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
		{
			base.FillSceneGraph(sender, e);

			if (this.DrawProcessing == true || m_chart == null) return;

			// 何も作成しない場合はSolid3D化も枠線カスタムもしない
			if (m_chart.CompositeChart.ChartLayers.Count == 0) return;

			int forX = m_spec.ForOwnChartTypes.ForScatterChart.ForX;
			int forY = m_spec.ForOwnChartTypes.ForScatterChart.ForY;
			int realForX = m_spec.NumSelection.GetSelectedNumId(forX);
			int realForY = m_spec.NumSelection.GetSelectedNumId(forY);

			this.FillSceneGraphScBb(sender, e, realForX, realForY);
		}
	}
}
