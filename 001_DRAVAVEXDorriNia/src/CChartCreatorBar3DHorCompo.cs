/*
 * Builds value and ranking tables for a horizontal 3D stacked bar chart from a cross table,
 * configures an Infragistics UltraChart to draw them, and keeps the user's 3D rotation in the
 * chart spec. CreateChartTable picks one of six converters by chart category. Each converter fills
 * either m_table/m_rankingTable or m_tableRCSwitched/m_rankingTableRCSwitched with a string "name"
 * column for the category label and one Double column per series. Along the way it turns NaN into
 * DBNull and negative values into their magnitude. DrawChart then sets the chart type, 100%
 * stacking, colors, axes and rotation before binding TableForUltraChart. Rotation is saved as an
 * offset from the default angles 144/12/0 whenever the user rotates the chart outside a draw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

namespace DRAVAVEX.DorriNia
	{
	/// <summary>
	/// Stacked horizontal bar creator; the three constants are the default view angles that saved
	/// rotations are measured from and that DrawChart hands to GetRotationAngle.
	/// </summary>
	class CChartCreatorBar3DHorCompo : VCChartCreatorBar
		{
		private const float ROTATION_DEF_ANGLE_X = 144f;
		private const float ROTATION_DEF_ANGLE_Y = 12f;
		private const float ROTATION_DEF_ANGLE_Z =  0f;

		public override EWhichUltraChart CategoryOfUltraChart => EWhichUltraChart.WUC_3D;

		/// <summary>
		/// オーバーライド
		/// </summary>
		protected override void ProcessValueText()
			{
			}
		/// <summary>
		/// オーバーライド
		/// </summary>
		/// <returns></returns>
		public override CSpecRotationAngle GetRotationAngleFromUltraChart()
			{
			// Turns the chart's current rotation into an offset from the defaults: XRotation 150,
			// YRotation 20 and ZRotation 0 give (6, 8, 0) before Adjust runs.
			CSpecRotationAngle retAngle = new CSpecRotationAngle(
				m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
				m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
				m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z
				);
			retAngle.Adjust();
			return retAngle;
			}
		/// <summary>
		/// オーバーライド
		/// </summary>
		public override void SaveRotationAngle()
			{
			CSpecRotationAngle rotationAngle = GetRotationAngleFromUltraChart();
			// The same offset object is written to the spec and its X, Y and Z to CImportHelper,
			// so both hold identical values for the horizontal composite chart.
			this.m_spec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle = rotationAngle;
			CImportHelper.Set3DBarCompoHorChartRotationAngle(rotationAngle.X, rotationAngle.Y, rotationAngle.Z);
			}
		/// <summary>
		/// オーバーライド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public override void Chart3DRotated(object sender, ChartTransform3DEventArgs e)
			{
			// The base handler runs first; while DrawProcessing is true the method returns without
			// saving, so rotation events raised during a draw are not written back to the spec.
			base.Chart3DRotated(sender, e);
			if(this.DrawProcessing)
				return;
			SaveRotationAngle();
			}
		/// <summary>
		/// オーバーライド
		/// </summary>
		protected override void CreateChartTable()
			{
			// Single-item categories share one converter per switch state, multi-item ones split
			// by row or column numbering and switch state; any unlisted category falls back to the
			// unswitched single-item layout.
			switch(this.IdentChartCategory())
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
		/// 「行」に出力項目を置くパターンで対象項目が単一の場合
		/// ・・・横並びのランキング積上げ（棒グラフ）
		/// （行ごとに 1,2,3,..と含まれる件数の割合が積み上げられていくイメージ）
		/// （このグラフ作成の本来の意図) 
		/// 
		/// 仕様：横積み上げを出力
		/// CChartCategoryClass = CFS_ROWNUM_SINGLENUM_RCSWOFF or CFS_COLNUM_SINGLENUM_RCSWOFF
		/// 列数						行数					対象項目数
		/// 無関係						無関係					1							
		///  
		/// アイテムの値						注記設定
		/// 分割数	0 (≠-1)						項目割合	ON				
		/// 行(選択)	無関係						件数		OFF	
		/// 列(選択)	無関係						その他		OFF	
		///							
		/// </summary>
		protected void ConvertForRCSOffSingleNum()
			{
			// The source is cast to CChartSourceCross, so any other source type throws
			// InvalidCastException here before any table is touched.
			CCrossTableContents crossTable =
				((CChartSourceCross)this.m_source).CrossTable;

			// An empty row list leaves the tables with only the name column; an empty column list
			// produces no rows and ends in the no-data exception.
			int rowCount       = crossTable.RowDataList.Count;
			int colCount       = crossTable.ColDataList.Count;
			List<CDataUnit> rowDataList = crossTable.RowDataList;
			List<CDataUnit> colDataList = crossTable.ColDataList;
			// The unswitched layout writes into m_table and m_rankingTable; both are replaced on
			// every call, discarding earlier contents.
			this.m_table			= new DataTable();
			DataTable retDataTable	= this.m_table;
			this.m_rankingTable		= new DataTable();
			DataTable retRankingTable = this.m_rankingTable;

			DataColumn dColumn;
			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			// Both tables key each row by a string "name" column holding the category label, and
			// get identical schemas so a ranking cell sits at the same row and column as its value
			// cell.
			dColumn.ColumnName = "name";
			retDataTable.Columns.Add(dColumn);

			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retRankingTable.Columns.Add(dColumn);

			// One Double column per cross-table row item, named after the item with its list index
			// as caption; two items with the same name, or one named "name", make Columns.Add
			// throw DuplicateNameException.
			for(int i = 0; i < rowCount; i ++)
				{
				dColumn = new DataColumn();
				dColumn.DataType = System.Type.GetType("System.Double");
				dColumn.Caption = System.Convert.ToString(i);
				dColumn.ColumnName = rowDataList[i].Name;
				retDataTable.Columns.Add(dColumn);

				dColumn = new DataColumn();
				dColumn.DataType = System.Type.GetType("System.Double");
				dColumn.Caption = System.Convert.ToString(i);
				dColumn.ColumnName = rowDataList[i].Name;
				retRankingTable.Columns.Add(dColumn);
				}
		

			// Only the first selected target item is charted; its value and ranking arrays are
			// fetched once before the loops.
			int num_idx = this.m_spec.NumSelection.GetSelectedNumId(0);
			this.m_axisRange = this.AxisRange;
			DataRow tableRow, rankingRow;
			double[,] innerValues = crossTable.GetInnerValues(num_idx);
			int[,] rankings = crossTable.Rankings[num_idx];
			bool someData = false;
			// Columns are walked from last to first, so with column items A, B, C the table rows
			// come out as C, B, A.
			for(int j = colCount - 1; j >= 0 ; j --)	
				{
				tableRow = retDataTable.NewRow();
				tableRow["name"] = colDataList[j].Name;

				rankingRow = retRankingTable.NewRow();
				rankingRow["name"] = colDataList[j].Name;	

				for(int i = 0 ; i < rowCount ; i ++)
					{
					// innerValues is indexed [row, column]; here the row index picks the series
					// column and the column index picks the table row.
					double val = innerValues[i, j];
					// NaN becomes DBNull so the cell stays empty; only non-NaN values set
					// someData.
					if(Double.IsNaN(val))
						tableRow[rowDataList[i].Name] = System.DBNull.Value;
					else
						{
						// Negative values are stored by magnitude: -3.5 becomes 3.5, so every
						// stacked segment is non-negative.
						if(val < 0.0)
							val = -val;
						tableRow[rowDataList[i].Name] = val;
						someData = true;
						}

					// Ranking cells are filled only when rankings are enabled for this item;
					// otherwise they keep DBNull, the default of a new DataRow.
					if(crossTable.IsRankingEnabled(num_idx))
						{
						int v = rankings[i, j];
						rankingRow[rowDataList[i].Name] = v;
						}
					}
				// The ranking row is added even when left empty, so both tables end with the same
				// row count.
				retDataTable.Rows.Add(tableRow);
				retRankingTable.Rows.Add(rankingRow);
				}

			// Throws when every cell was NaN or there were no cells at all, after the fields
			// already point at the new tables.
			if(!someData)
				throw new CExceptionOfNoData("対象データがありません。");
			}
		/// <summary>
		/// 「行」に出力項目を置くパターンで対象項目が単一の場合
		/// ・・・横並びのランキング積上げ（棒グラフ）
		/// （行ごとに 1,2,3,..と含まれる件数の割合が積み上げられていくイメージ）
		/// （このグラフ作成の本来の意図) の行と列が入れ替わったもの。
		/// （行ごとに 1,2,3,..と含まれる件数の割合が積み上げられていくイメージ）
		/// ただし、行が分割されている。
		/// 
		/// 仕様：横積み上げを出力
		/// CChartCategoryClass = CFS_ROWNUM_SINGLENUM_RCSWON or CFS_COLNUM_SINGLENUM_RCSWON
		/// 列数						行数					対象項目数
		/// 無関係						無関係					1							
		///  
		/// アイテムの値						注記設定
		/// 分割数	0 (≠-1)						項目割合	ON				
		/// 行(選択)	無関係						件数		OFF	
		/// 列(選択)	無関係						その他		OFF	
		///							
		/// </summary>
		protected void ConvertForRCSOnSingleNum()
			{
			CCrossTableContents crossTable =
				((CChartSourceCross)this.m_source).CrossTable;

			int rowCount       = crossTable.RowDataList.Count;
			int colCount       = crossTable.ColDataList.Count;
			List<CDataUnit> rowDataList = crossTable.RowDataList;
			List<CDataUnit> colDataList = crossTable.ColDataList;
			// The switched layout writes into m_tableRCSwitched and its ranking table and leaves
			// m_table untouched.
			this.m_tableRCSwitched	 = new DataTable();
			DataTable retDataTable	 = this.m_tableRCSwitched;
			this.m_rankingTableRCSwitched = new DataTable();
			DataTable retRankingTable = this.m_rankingTableRCSwitched;

			DataColumn dColumn;
			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retDataTable.Columns.Add(dColumn);

			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retRankingTable.Columns.Add(dColumn);

			// Series columns come from the column items here, the transpose of the unswitched
			// single-item layout.
			for(int i = 0; i < colCount; i ++)
				{
				dColumn = new DataColumn();
				dColumn.DataType = System.Type.GetType("System.Double");
				dColumn.Caption = System.Convert.ToString(i);
				dColumn.ColumnName = colDataList[i].Name;
				retDataTable.Columns.Add(dColumn);

				dColumn = new DataColumn();
				dColumn.DataType = System.Type.GetType("System.Double");
				dColumn.Caption = System.Convert.ToString(i);
				dColumn.ColumnName = colDataList[i].Name;
				retRankingTable.Columns.Add(dColumn);
				}
		

			int num_idx = this.m_spec.NumSelection.GetSelectedNumId(0);
			this.m_axisRange = this.AxisRange;
			DataRow tableRow, rankingRow;
			double[,] innerValues = crossTable.GetInnerValues(num_idx);
			int[,] rankings = crossTable.Rankings[num_idx];
			bool someData = false;
			// Row items are walked from last to first; with row items X and Y the table lists Y
			// then X.
			for(int i = rowCount - 1; i >= 0 ; i --)	
				{
				tableRow = retDataTable.NewRow();
				tableRow["name"] = rowDataList[i].Name;

				rankingRow = retRankingTable.NewRow();
				rankingRow["name"] = rowDataList[i].Name;	

				for(int j = 0 ; j < colCount ; j ++)
					{
					// The array is still indexed [row, column]; only which index drives the table
					// rows has changed.
					double val = innerValues[i, j];
					if(Double.IsNaN(val))
						tableRow[colDataList[j].Name] = System.DBNull.Value;
					else
						{
						if(val < 0.0)
							val = -val;
						tableRow[colDataList[j].Name] = val;
						someData = true;
						}

					if(crossTable.IsRankingEnabled(num_idx))
						{
						int v = rankings[i, j];
						rankingRow[colDataList[j].Name] = v;
						}
					}
				retDataTable.Rows.Add(tableRow);
				retRankingTable.Rows.Add(rankingRow);
				}

			// Same no-data rule: throws only if every value was NaN or the row list was empty.
			if(!someData)
				throw new CExceptionOfNoData("対象データがありません。");
			}
		/// <summary>
		/// 「行」に出力項目を置くパターンで対象項目が複数の場合に選ばれる（デフォでない）
		/// 対象項目ごとに積み上げたグラフ。
		/// ・・・横並びのランキング積上げ（棒グラフ）
		/// （行ごとに 1,2,3,..と含まれる件数の割合が積み上げられていくイメージ）
		/// （このグラフ作成の本来の意図) 
		/// 異なっているのは対象項目ごとである点
		/// 
		/// 仕様：横積み上げを出力
		/// CChartCategoryClass = CFS_ROWNUM_MULTINUM_RCSWOFF
		/// 列数						行数					対象項目数
		/// なんでもあり						なんでもあり				複数1つ						
		///  
		/// アイテムの値						注記設定
		/// 分割数	0 (≠-1)						項目割合	! ON				
		/// 行(選択)	なんでもあり					件数		ON	
		/// 列(選択)	なんでもあり					その他		ON	
		///							
		/// </summary>
		protected void ConvertForRCSOffMultiNumRow()
			{
			CCrossTableContents crossTable =
				((CChartSourceCross)this.m_source).CrossTable;

			int rowCount       = crossTable.RowDataList.Count;
			int colCount       = crossTable.ColDataList.Count;
			List<CDataUnit> colDataList = crossTable.ColDataList;
			// Multi-item layouts take their series from the target items rather than from row or
			// column items.
			List<CNumDataItem> numItems = crossTable.NumDataItems;
			int numCount       = numItems.Count;
			this.m_table			= new DataTable();
			DataTable retDataTable	= this.m_table;
			this.m_rankingTable		= new DataTable();
			DataTable retRankingTable = this.m_rankingTable;

			DataColumn dColumn;
			// Arrays are kept for every target item, selected or not, so list index j matches
			// numItems index j in the fill loop.
			List<double[, ]> innerValuesList		= new List<double[,]>();
			List<int[, ]> rankingList		= new List<int[,]>();
			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retDataTable.Columns.Add(dColumn);

			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retRankingTable.Columns.Add(dColumn);

			this.m_spec.NumSelection.ExtractSelectedOrders(numItems);
			// ItemSelection fixes one cross-table row; every charted value comes from that single
			// row of each target item's array.
			long skip = this.m_spec.ItemSelection;
			// With -1, skip becomes rowCount, one past the last row item, so the arrays must have
			// at least rowCount + 1 rows for the lookups below to stay in range.
			if(skip == -1)
				skip = rowCount;	// 必ず範囲外が選択されるように。

			// 横軸レンジを求める。指定があれば指定に従って使い しかしmaxとminは合わせておく。
			this.m_axisRange = this.AxisRange;

			// 対象項目ごとに行を作成していく。
			for(int i = 0; i < numCount; i ++)
				{
				// Only selected items get a column, and the caption keeps the item's index in
				// numItems, so selecting items 0 and 2 yields captions "0" and "2".
				innerValuesList.Add(crossTable.GetInnerValues(i));
				int[,] r = crossTable.Rankings[i];
				rankingList.Add(r);
				// 対象項目の数の行データ（List）を作る。
				if(this.m_spec.NumSelection.Selected(i))
					{
					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = numItems[i].Name;
					retDataTable.Columns.Add(dColumn);

					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = numItems[i].Name;
					retRankingTable.Columns.Add(dColumn);
					}
				}

			DataRow tableRow, rankingRow;
			bool someData = false;
			// 列ごとに
			// ここでは 列で決められた順で作成するのではなく
			// 複数の対象項目の並列棒グラフ化を図る。
			// 対象項目ごとの列データを作る...対象項目の数分
			for(int i = colCount - 1; i >= 0 ; i --)
				{
				// One table row per column item, last first, with a cell for each selected target
				// item.
				tableRow = retDataTable.NewRow();
				tableRow["name"] = colDataList[i].Name;

				rankingRow = retRankingTable.NewRow();
				rankingRow["name"] = colDataList[i].Name;

				// 対象項目ごとに入れ替え
				for(int j = 0; j < numCount; j ++)
					{
					if(this.m_spec.NumSelection.Selected(j))
						{
						// Reads row skip, column i of item j's array; with ItemSelection 2 and
						// column 0 the cell is innerValuesList[j][2, 0].
						double val = innerValuesList[j][skip, i];
						if(Double.IsNaN(val))
							tableRow[numItems[j].Name] = System.DBNull.Value;
						else
							{
							if(val < 0.0)
								val = -val;
							tableRow[numItems[j].Name] = val;
							someData = true;
							}
							
						// Ranking enablement is checked per target item, so one item's ranking
						// cells can be filled while another's stay DBNull.
						if(crossTable.IsRankingEnabled(j))
							{
							int v = rankingList[j][skip, i];
							rankingRow[numItems[j].Name] = v;
							}
						}
					}
				retDataTable.Rows.Add(tableRow);
				retRankingTable.Rows.Add(rankingRow);

				}

			// someData is only set by selected items, so with no item selected the method throws
			// even when the cross table holds data.
			if(!someData)
				throw new CExceptionOfNoData("対象データがありません。");

			}

		/// <summary>
		/// 「行」に出力項目を置くパターンで対象項目が複数の場合に選ばれる（デフォでない）
		/// 対象項目ごとに積み上げたグラフ。
		/// ・・・横並びのランキング積上げ（棒グラフ）
		/// （行ごとに 1,2,3,..と含まれる件数の割合が積み上げられていくイメージ）
		/// （このグラフ作成の本来の意図) の行と列が入れ替わったもの。
		/// （行ごとに 1,2,3,..と含まれる件数の割合が積み上げられていくイメージ）
		/// 
		/// ただし、
		/// 複数の数である点は異なる
		/// 
		/// 仕様：横積み上げを出力
		/// CChartCategoryClass = CFS_ROWNUM_MULTINUM_RCSWON
		/// 列数						行数					対象項目数
		/// なんでもあり						なんでもあり				複数1つ						
		///  
		/// アイテムの値						注記設定
		/// 分割数	0 (≠-1)						項目割合	! ON				
		/// 行(選択)	なんでもあり					件数		ON	
		/// 列(選択)	なんでもあり					その他		ON	
		///							
		/// </summary>
		protected void ConvertForRCSOnMultiNumRow()
			{
			CCrossTableContents crossTable =
				((CChartSourceCross)this.m_source).CrossTable;

			int rowCount       = crossTable.RowDataList.Count;
			int colCount       = crossTable.ColDataList.Count;
			List<CDataUnit> rowDataList = crossTable.RowDataList;
			List<CNumDataItem> numItems = crossTable.NumDataItems;
			int numCount       = numItems.Count;
			// Switched variant: writes m_tableRCSwitched and reads one fixed column of each item's
			// array.
			this.m_tableRCSwitched	 = new DataTable();
			DataTable retDataTable	 = this.m_tableRCSwitched;
			this.m_rankingTableRCSwitched = new DataTable();
			DataTable retRankingTable = this.m_rankingTableRCSwitched;

			DataColumn dColumn;
			List<double[, ]> innerValuesList		= new List<double[,]>();
			List<int[, ]> rankingList		= new List<int[,]>();
			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retDataTable.Columns.Add(dColumn);

			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retRankingTable.Columns.Add(dColumn);

			this.m_spec.NumSelection.ExtractSelectedOrders(numItems);
			long skip = this.m_spec.ItemSelection;
			// Here -1 maps to colCount, one past the last column item, so the arrays need at least
			// colCount + 1 columns on this path.
			if(skip == -1)
				skip = colCount;	// 必ず範囲外が選択されるように。

			// 横軸レンジを求める。指定があれば指定に従って使い しかしmaxとminは合わせておく。
			this.m_axisRange = this.AxisRange;
			// 対象項目ごとに列を作成していく。
			for(int i = 0; i < numCount; i ++)
				{
				innerValuesList.Add(crossTable.GetInnerValues(i));
				int[,] r = crossTable.Rankings[i];
				rankingList.Add(r);
				// 対象項目の数の行データ（List）を作る。
				if(this.m_spec.NumSelection.Selected(i))
					{
					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = numItems[i].Name;
					retDataTable.Columns.Add(dColumn);

					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = numItems[i].Name;
					retRankingTable.Columns.Add(dColumn);
					}
				}

			DataRow tableRow, rankingRow;
			bool someData = false;
			// 行ごとに
			// ここでは 行で決められた順で作成するのではなく
			// 複数の対象項目の並列棒グラフ化を図る。
			// 対象項目ごとの行データを作る...対象項目の数分
			for(int i = rowCount - 1; i >= 0 ; i --)
				{
				// One table row per row item, last first, each holding the selected items' values
				// at column skip.
				tableRow = retDataTable.NewRow();
				tableRow["name"] = rowDataList[i].Name;

				rankingRow = retRankingTable.NewRow();
				rankingRow["name"] = rowDataList[i].Name;

				// 対象項目ごとに入れ替え
				for(int j = 0; j < numCount; j ++)
					{
					if(this.m_spec.NumSelection.Selected(j))
						{
						// Indexing is [i, skip], row i of the fixed column, the mirror of [skip,
						// i] in the unswitched variant.
						double val = innerValuesList[j][i, skip];
						if(Double.IsNaN(val))
							tableRow[numItems[j].Name] = System.DBNull.Value;
						else
							{
							if(val < 0.0)
								val = -val;
							tableRow[numItems[j].Name] = val;
							someData = true;
							}
							
						if(crossTable.IsRankingEnabled(j))
							{
							int v = rankingList[j][i, skip];
							rankingRow[numItems[j].Name] = v;
							}
						}
					}
				retDataTable.Rows.Add(tableRow);
				retRankingTable.Rows.Add(rankingRow);
				}

			if(!someData)
				throw new CExceptionOfNoData("対象データがありません。");
			}

		/// <summary>
		/// 「行」に出力項目を置くパターンで対象項目が複数の場合に選ばれる（デフォでない）
		/// 分割数と連動する新グラフ
		/// ・・・列ごとに、
		/// （列ごとに含まれる件数の割合がイメージ）
		/// （このグラフ作成の本来の意図) 
		/// ただし、複数の項目が比較される点を除く
		/// 
		/// 仕様：横積み上げを出力
		/// CChartCategoryClass = CFS_COLNUM_MULTINUM_RCSWOFF
		/// 列数						行数					対象項目数
		/// なんでもあり						なんでもあり				複数1つ						
		///  
		/// アイテムの値						注記設定
		/// 分割数	なんでもよい（デフォ）		項目割合	! ON				
		/// 行(選択)	なんでもあり					件数		ON	
		/// 列(選択)	なんでもあり					その他		ON	
		///							
		/// </summary>
		protected void ConvertForRCSOffMultiNumCol()
			{
			CCrossTableContents crossTable =
				((CChartSourceCross)this.m_source).CrossTable;

			int rowCount       = crossTable.RowDataList.Count;
			int colCount       = crossTable.ColDataList.Count;
			List<CDataUnit> rowDataList = crossTable.RowDataList;
			List<CDataUnit> colDataList = crossTable.ColDataList;
			List<CNumDataItem> numItems = crossTable.NumDataItems;
			int numCount       = numItems.Count;
			this.m_table			= new DataTable();
			DataTable retDataTable	= this.m_table;
			this.m_rankingTable		= new DataTable();
			DataTable retRankingTable = this.m_rankingTable;

			DataColumn dColumn;
			List<double[, ]> innerValuesList		= new List<double[,]>();
			List<int[, ]> rankingList		= new List<int[,]>();
			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retDataTable.Columns.Add(dColumn);

			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retRankingTable.Columns.Add(dColumn);

			this.m_spec.NumSelection.ExtractSelectedOrders(numItems);
			long skip = this.m_spec.ItemSelection;
			// Column numbering fixes a column, so -1 maps to colCount, one past the last column
			// item, requiring arrays with at least colCount + 1 columns.
			if(skip == -1)
				skip = colCount;	// 必ず範囲外が選択されるように。

			this.m_axisRange = this.AxisRange;
			// 対象項目ごとに行を作成していく。
			for(int i = 0; i < numCount; i ++)
				{
				// Unlike the row-numbered variants, the series columns are the row items and do
				// not depend on selection, so array gathering and column creation run as separate
				// loops.
				innerValuesList.Add(crossTable.GetInnerValues(i));
				int[,] r = crossTable.Rankings[i];
				rankingList.Add(r);
				}
			// 行数の列データ（List）を作る。
			for(int i = 0; i < rowCount; i ++)
					{
					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = rowDataList[i].Name;
					retDataTable.Columns.Add(dColumn);

					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = rowDataList[i].Name;
					retRankingTable.Columns.Add(dColumn);
					}


			DataRow tableRow, rankingRow;
			bool someData = false;
			// 対象項目ごとに
			// ここでは 対象項目で決められた順で作成するのではなく
			// 複数の対象項目の並列棒グラフ化を図る。
			// 対象項目ごとの行データを作る...対象項目の数分
			for(int i = numCount - 1; i >= 0 ; i --)
				{
				// Each selected target item becomes one table row, taken from last to first;
				// unselected items add no row, so with none selected the table stays empty and the
				// method throws.
				if(this.m_spec.NumSelection.Selected(i))
					{
					tableRow = retDataTable.NewRow();
					tableRow["name"] = numItems[i].Name;

					rankingRow = retRankingTable.NewRow();
					rankingRow["name"] = numItems[i].Name;

					// 行項目ごとに入れ替え
					for(int j = 0; j < rowCount; j ++)
						{
						// Value of row item j at the fixed column skip in item i's array.
						double val = innerValuesList[i][j, skip];
						if(Double.IsNaN(val))
							tableRow[rowDataList[j].Name] = System.DBNull.Value;
						else
							{
							if(val < 0.0)
								val = -val;
							tableRow[rowDataList[j].Name] = val;
							someData = true;
							}
							
						// Ranking enablement is per target item, so a whole row's ranking cells
						// are either all filled or all left DBNull.
						if(crossTable.IsRankingEnabled(i))
							{
							int v = rankingList[i][j, skip];
							rankingRow[rowDataList[j].Name] = v;
							}
						}
					retDataTable.Rows.Add(tableRow);
					retRankingTable.Rows.Add(rankingRow);
					}
				}

			if(!someData)
				throw new CExceptionOfNoData("対象データがありません。");

			}
		/// <summary>
		/// 「行」に出力項目を置くパターンで対象項目が複数の場合に選ばれる（デフォでない）
		/// 分割数と連動する新グラフの行と列が入れ替わったもの。
		/// ・・・列ごとに
		/// （列ごとに含まれる件数の割合がイメージ）
		/// （このグラフ作成の本来の意図) 
		/// ただし、複数の項目が比較される点を除く
		/// 
		/// 仕様：横積み上げを出力
		/// CChartCategoryClass = CFS_COLNUM_MULTINUM_RCSWON
		/// 列数						行数					対象項目数
		/// なんでもあり						なんでもあり				複数1つ						
		///  
		/// アイテムの値						注記設定
		/// 分割数	なんでもよい（デフォ）		項目割合	! ON				
		/// 行(選択)	なんでもあり					件数		ON	
		/// 列(選択)	なんでもあり					その他		ON	
		///							
		/// </summary>
		protected void ConvertForRCSOnMultiNumCol()
			{
			CCrossTableContents crossTable =
				((CChartSourceCross)this.m_source).CrossTable;

			int rowCount       = crossTable.RowDataList.Count;
			int colCount       = crossTable.ColDataList.Count;
			List<CDataUnit> colDataList = crossTable.ColDataList;
			List<CNumDataItem> numItems = crossTable.NumDataItems;
			int numCount       = numItems.Count;
			// Switched counterpart: series are the column items and values come from the fixed row
			// skip.
			this.m_tableRCSwitched	 = new DataTable();
			DataTable retDataTable	 = this.m_tableRCSwitched;
			this.m_rankingTableRCSwitched = new DataTable();
			DataTable retRankingTable = this.m_rankingTableRCSwitched;

			DataColumn dColumn;
			List<double[, ]> innerValuesList		= new List<double[,]>();
			List<int[, ]> rankingList		= new List<int[,]>();
			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retDataTable.Columns.Add(dColumn);

			dColumn = new DataColumn();
			dColumn.DataType = System.Type.GetType("System.String");
			dColumn.Caption = "列";
			dColumn.ColumnName = "name";
			retRankingTable.Columns.Add(dColumn);

			this.m_spec.NumSelection.ExtractSelectedOrders(numItems);
			long skip = this.m_spec.ItemSelection;
			// -1 maps to rowCount here, one past the last row item, so the arrays need at least
			// rowCount + 1 rows.
			if(skip == -1)
				skip = rowCount;	// 必ず範囲外が選択されるように。

			this.m_axisRange = this.AxisRange;
			// 対象項目ごとに行を作成していく。
			for(int i = 0; i < numCount; i ++)
				{
				innerValuesList.Add(crossTable.GetInnerValues(i));
				int[,] r = crossTable.Rankings[i];
				rankingList.Add(r);
				}
			// 列数の列データ（List）を作る。
			for(int i = 0; i < colCount; i ++)
					{
					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = colDataList[i].Name;
					retDataTable.Columns.Add(dColumn);

					dColumn = new DataColumn();
					dColumn.DataType = System.Type.GetType("System.Double");
					dColumn.Caption = System.Convert.ToString(i);
					dColumn.ColumnName = colDataList[i].Name;
					retRankingTable.Columns.Add(dColumn);
					}


			DataRow tableRow, rankingRow;
			bool someData = false;
			// 対象項目ごとに
			// ここでは 対象項目で決められた順で作成するのではなく
			// 複数の対象項目の並列棒グラフ化を図る。
			// 対象項目ごとの行データを作る...対象項目の数分
			for(int i = numCount - 1; i >= 0 ; i --)
				{
				if(this.m_spec.NumSelection.Selected(i))
					{
					tableRow = retDataTable.NewRow();
					tableRow["name"] = numItems[i].Name;

					rankingRow = retRankingTable.NewRow();
					rankingRow["name"] = numItems[i].Name;

					// 列項目ごとに入れ替え
					for(int j = 0; j < colCount; j ++)
						{
						// Reads [skip, j]: the fixed row across each column item j.
						double val = innerValuesList[i][skip, j];
						if(Double.IsNaN(val))
							tableRow[colDataList[j].Name] = System.DBNull.Value;
						else
							{
							if(val < 0.0)
								val = -val;
							tableRow[colDataList[j].Name] = val;
							someData = true;
							}
							
						if(crossTable.IsRankingEnabled(i))
							{
							int v = rankingList[i][skip, j];
							rankingRow[colDataList[j].Name] = v;
							}
						}
					retDataTable.Rows.Add(tableRow);
					retRankingTable.Rows.Add(rankingRow);
					}
				}

			if(!someData)
				throw new CExceptionOfNoData("対象データがありません。");

			}

		protected override  void DrawChart(UltraChart chart)
			{
			// All axis and series labels share the color GetReverseColor returns for the main
			// background.
			System.Drawing.Color reverseColor = CChartConst.GetReverseColor(this.m_spec.MainBackColor);
			SCSpecElement.SetChartType(chart, Infragistics.UltraChart.Shared.Styles.ChartType.Stack3DBarChart);
			// charttypeの設定より後でないと効果がない
			chart.StackChart.StackStyle = Infragistics.UltraChart.Shared.Styles.StackStyle.Complete;
			chart.Axis.X.LineThickness = 1;
			chart.Axis.Y.LineThickness = 1;
			chart.Axis.Z.LineThickness = 1;

			// Scroll bars on X and Y both follow CanScrollAxis; none is set for Z.
			chart.Axis.X.ScrollScale.Visible = this.m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible = this.m_spec.CanScrollAxis;

			(chart.Axis.X.Labels).FontColor = reverseColor;
			(chart.Axis.Y.Labels).FontColor = reverseColor;
			(chart.Axis.Z.Labels).FontColor = reverseColor;
			(chart.Axis.X.Labels.SeriesLabels).FontColor = reverseColor;
			(chart.Axis.Y.Labels.SeriesLabels).FontColor = reverseColor;
			(chart.Axis.Z.Labels.SeriesLabels).FontColor = reverseColor;

			// グラフの向きを設定する。
			this.m_spec.ForOwnChartTypes.For3DBarCompoHorChart.GetRotationAngle
				(chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

			// With ApplyRowWise false the custom skin's colors are applied by column rather than
			// by row of the bound table.
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise = false;

			ProcessLegend(chart);

			((Control)chart).BackColor = this.m_spec.MainBackColor;
			chart.Axis.BackColor = this.m_spec.ChartBackColor;

			chart.Data.DataSource = this.TableForUltraChart;

			// The value axis is X for this horizontal chart, so the percent format goes on X
			// labels.
			chart.Axis.X.Labels.ItemFormatString = SCSpecElement.STR_PERCENT_ITEM_FORMAT;

			// Binding comes last, after the data source and every appearance setting are in place.
			chart.DataBind();
			}

		}
	}
