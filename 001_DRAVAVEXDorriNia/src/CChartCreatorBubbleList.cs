/*
 * Turns a list table into a bubble chart on a composite chart, with each record becoming one
 * bubble row whose X, Y and Z values come from the three selected numeric items named in the
 * bubble settings. DrawChart sizes the plot area around the legend and rebuilds the data table
 * through TableForUltraChart. It then reads AxisRange, whose getter stores the X and Y auto ranges
 * in fields, and sets up numeric axes from those fields. It adds one XYZSeries per record to a
 * bubble layer, plus a second area layer in a zero-sized chart area fed by an all-zero table that
 * SetupLegendForCompo uses for the legend. SetAxisExtent must run after both layers are added,
 * because it writes to the axes of layer 0.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Shared.Events;

using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{

	internal class CChartCreatorBubbleList : VCChartCreatorList
	{
		/// <summary>
		/// Filled only as a side effect of the AxisRange getter and then replaced by the
		/// CalcNumAxisMinMax result; DrawChart reads m_dMin and m_dMax of both, and m_IntervalValue
		/// of the Y range.
		/// </summary>
		private CMinMaxVal m_autoRangeXAxis;
		private CMinMaxVal m_autoRangeYAxis;

		/// <summary>
		/// Pixel width reserved for Y-axis labels, capped at 500; 0 means it has not been computed
		/// yet, which makes NumAxisExtent call SetAxisExtent.
		/// </summary>
		private int m_yAxisExtent;



		#region オーバーライド メソッド|プロパティ


		// 自分の UltraChart のカテゴリを返します。
		public override EWhichUltraChart CategoryOfUltraChart
		{
			// Reports the composite category, which matches the ChartType.Composite that DrawChart
			// sets on the control.
			get { return EWhichUltraChart.WUC_COMPO; }
		}


		// Itemの軸の初期化
		protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
		{
		}


		// チャートを組み立てるのに必要最低限の設定になっているか
		public override bool IsValidSettingsToDrawChart(out string invalidReason)
		{
			// 数値の個数のチェック
			int cntSelectedNum = m_spec.NumSelection.GetSelectedCount();
			// X, Y and Z each need their own selected numeric item, so fewer than three selections
			// can never pass the distinctness check below.
			if (cntSelectedNum < 3)
			{
				invalidReason = "バブルチャートには3個の数値が必要です。";
				return false;
			}

			CSpecForBubbleChart forBubbleSpec = m_spec.ForOwnChartTypes.ForBubbleChart;
			bool isValid = true;
			string errInf = String.Empty;

			// x y z 各座標軸で選択されている数値idは、選択されている数値の個数の範囲内か
			if (forBubbleSpec.ForX >= cntSelectedNum)
			{
				errInf += "X,";
				isValid = false;
			}
			if (forBubbleSpec.ForY >= cntSelectedNum)
			{
				errInf += "Y,";
				isValid = false;
			}
			if (forBubbleSpec.ForZ >= cntSelectedNum)
			{
				errInf += "Z,";
				isValid = false;
			}

			if (isValid)
			{
				// Duplicates are only checked once all three positions are in range; any two equal
				// positions fail with the shared constant message.
				if (forBubbleSpec.ForX == forBubbleSpec.ForY || forBubbleSpec.ForX == forBubbleSpec.ForZ || forBubbleSpec.ForY == forBubbleSpec.ForZ)
				{
					invalidReason = CChartConst.INF_BUBBLE_NUM_SETTING_INVALID;
					return false;
				}
				invalidReason = "";
			}
			else
			{
				errInf = errInf.Remove(errInf.Length - 1);		// 末尾に含まれる余計な「,」を切り捨てる
				invalidReason = String.Format("バブルチャートの{0}座標に使用する数値が範囲外です。", errInf);
			}

			return isValid;
		}


		protected override ChartTextCollection GetChartTextCollection()
		{
			return null;
		}
		/// <summary>
		/// Assigns an empty format string to the tooltips rather than keeping the control's
		/// default.
		/// </summary>
		protected override void ProcessTooltip(Infragistics.Win.UltraWinChart.UltraChart chart)
		{
			string formatString = "";
			chart.Tooltips.FormatString = formatString;
		}

		// チャートで使用する DataTable
		protected override DataTable TableForUltraChart
		{
			get
			{
				// Each read rebuilds m_table from the current source and spec, discarding the
				// previous table.
				ConvertForBubble();
				return m_table;
			}
		}

		// 軸のレンジの決定
		protected override CMinMaxVal AxisRange
		{
			get
			{
				// 属性の系列		ex: 数量1, 数量2, 数量3, 数量4...
				// レコードの系列	ex: サポートページ, 顧客からの情報, 社員日誌...
				CListTableContents listTable = ((CChartSourceList)m_source).ListTable;
				int itemSelection = m_spec.ItemSelection;
				CSpecForBubbleChart forBubbleChart = m_spec.ForOwnChartTypes.ForBubbleChart;

				int ixAttrForXAxis = forBubbleChart.ForX;
				int ixAttrForYAxis = forBubbleChart.ForY;

				// The selection positions are mapped to numeric ids, which index each record's
				// NumDataValues.
				int numIdForXAxis = m_spec.NumSelection.GetSelectedNumId(ixAttrForXAxis);
				int numIdForYAxis = m_spec.NumSelection.GetSelectedNumId(ixAttrForYAxis);

				int countOfRecord = listTable.RecordDataList.Count;
				double min;
				double max;

				// X axis range
				max = min = listTable.RecordDataList[0].NumDataValues[numIdForXAxis];

				int recordId;
				for (recordId = 0; recordId < countOfRecord; recordId++)
				{
					// A NaN seed is replaced by the next value, and a later NaN never wins because
					// comparisons with NaN are false; e.g. NaN, 4, 2, 9 ends with min 2 and max 9,
					// while all-NaN data leaves both NaN.
					if (Double.IsNaN(max) || listTable.RecordDataList[recordId].NumDataValues[numIdForXAxis] > max)
						max = listTable.RecordDataList[recordId].NumDataValues[numIdForXAxis];
					if (Double.IsNaN(min) || listTable.RecordDataList[recordId].NumDataValues[numIdForXAxis] < min)
						min = listTable.RecordDataList[recordId].NumDataValues[numIdForXAxis];
				}

				m_autoRangeXAxis = new CMinMaxVal();
				m_autoRangeXAxis.m_enabled = true;
				m_autoRangeXAxis.m_dMin = min;
				m_autoRangeXAxis.m_dMax = max;

				// Y axis range
				max = min = listTable.RecordDataList[0].NumDataValues[numIdForYAxis];

				for (recordId = 0; recordId < countOfRecord; recordId++)
				{
					if (Double.IsNaN(max) || listTable.RecordDataList[recordId].NumDataValues[numIdForYAxis] > max)
						max = listTable.RecordDataList[recordId].NumDataValues[numIdForYAxis];
					if (Double.IsNaN(min) || listTable.RecordDataList[recordId].NumDataValues[numIdForYAxis] < min)
						min = listTable.RecordDataList[recordId].NumDataValues[numIdForYAxis];
				}
				m_autoRangeYAxis = new CMinMaxVal();
				m_autoRangeYAxis.m_enabled = true;
				m_autoRangeYAxis.m_dMin = min;
				m_autoRangeYAxis.m_dMax = max;

				// The raw data ranges are replaced by the adjusted ranges from CalcNumAxisMinMax,
				// including the tick interval that DrawChart uses for the Y axis.
				m_autoRangeXAxis = VCChartCreator.CalcNumAxisMinMax(m_autoRangeXAxis);
				m_autoRangeYAxis = VCChartCreator.CalcNumAxisMinMax(m_autoRangeYAxis);

				// The returned object is a fresh, unfilled CMinMaxVal; callers must read the two
				// range fields, which are only current after this getter runs.
				return new CMinMaxVal();
			}
		}


		/// <summary>
		/// UltraChart で使用する DataTable をレコード系列ベースで作成
		/// </summary>
		protected void ConvertForBubble()
		{
			CListTableContents listTableContents = ((CChartSourceList)m_source).ListTable;
			List<CListTableRecord> listRecord = listTableContents.RecordDataList;
			int cntRecord = listRecord.Count;
			List<CNumDataItem> listNumDataItems = listTableContents.ListSpec.NumDataItems;
			int cntNumItem = listNumDataItems.Count;

			m_table = new DataTable();
			// The row/column-switched table refers to the same DataTable instance, not a separate
			// copy.
			m_tableRCSwitched = m_table;
			DataTable workTable = m_table;
			DataColumn column;

			// -< テンポラリ DataTable の宣言 >-
			column = new DataColumn();
			// The "name" column goes first because DrawChart binds the X, Y and Z values by
			// position as Columns[1], [2] and [3], so the order of these Add calls matters.
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			workTable.Columns.Add(column);

			int attrForXAxis = m_spec.ForOwnChartTypes.ForBubbleChart.ForX;
			int numIdForXAxis = m_spec.NumSelection.GetSelectedNumId(attrForXAxis);
			int attrForYAxis = m_spec.ForOwnChartTypes.ForBubbleChart.ForY;
			int numIdForYAxis = m_spec.NumSelection.GetSelectedNumId(attrForYAxis);
			int attrForZAxis = m_spec.ForOwnChartTypes.ForBubbleChart.ForZ;
			int numIdForZAxis = m_spec.NumSelection.GetSelectedNumId(attrForZAxis);

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = Convert.ToString(0);
			// Columns are named after the numeric items; DataTable.Columns.Add throws
			// DuplicateNameException if two chosen items share a name.
			column.ColumnName = listNumDataItems[numIdForXAxis].Name;
			workTable.Columns.Add(column);

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = Convert.ToString(1);
			column.ColumnName = listNumDataItems[numIdForYAxis].Name;
			workTable.Columns.Add(column);

			column = new DataColumn();
			column.DataType = System.Type.GetType("System.Double");
			column.Caption = Convert.ToString(2);
			column.ColumnName = listNumDataItems[numIdForZAxis].Name;
			workTable.Columns.Add(column);

			//		-< テンポラリ DataTbale にレコード系列ベースでデータを入れる >-
			for (int ixRecord = 0; ixRecord < cntRecord; ixRecord++)
			{
				// One row per record, labelled with the record's DataUnit name.
				DataRow aRow = workTable.NewRow();

				aRow["name"] = listRecord[ixRecord].DataUnit.Name;
				double xValue = listRecord[ixRecord].NumDataValues[numIdForXAxis];
				// NaN is stored as DBNull so the Zero or DontPlot null handling chosen in
				// DrawChart decides how missing values appear.
				if (Double.IsNaN(xValue))
				{
					aRow[listNumDataItems[numIdForXAxis].Name] = DBNull.Value;
				}
				else
				{
					aRow[listNumDataItems[numIdForXAxis].Name] = xValue;
				}

				double yValue = listRecord[ixRecord].NumDataValues[numIdForYAxis];
				if (Double.IsNaN(yValue))
				{
					aRow[listNumDataItems[numIdForYAxis].Name] = DBNull.Value;
				}
				else
				{
					aRow[listNumDataItems[numIdForYAxis].Name] = yValue;
				}

				double zValue = listRecord[ixRecord].NumDataValues[numIdForZAxis];
				if (Double.IsNaN(zValue))
				{
					aRow[listNumDataItems[numIdForZAxis].Name] = DBNull.Value;
				}
				else
				{
					aRow[listNumDataItems[numIdForZAxis].Name] = zValue;
				}

				workTable.Rows.Add(aRow);
			}
		}





		protected override DataTable DummyTableForUltraChartLegend
		{
			get
			{
				// Rebuilt on every read, just like TableForUltraChart.
				ConvertForLegend();
				return m_dummyTableForLegend;
			}
		}


		/// <summary>
		/// UltraChart で使用する DataTable をレコード系列ベースで作成
		/// </summary>
		protected void ConvertForLegend()
		{
			CListTableContents listTableContents = ((CChartSourceList)m_source).ListTable;
			List<CListTableRecord> listRecord = listTableContents.RecordDataList;
			int cntRecord = listRecord.Count;
			List<CNumDataItem> listNumDataItems = listTableContents.ListSpec.NumDataItems;
			int cntNumItem = listNumDataItems.Count;

			// This table is transposed relative to the bubble table: one column per record and one
			// row per selected numeric item, all zeros. For example, 3 records with 3 of 5 items
			// selected give 3 rows by 4 columns.
			m_dummyTableForLegend = new DataTable();
			DataTable workTable = m_dummyTableForLegend;
			DataColumn column;
			DataRow aRow;

			// -< テンポラリ DataTable の宣言 >-
			column = new DataColumn();
			column.DataType = System.Type.GetType("System.String");
			column.Caption = "列";
			column.ColumnName = "name";
			workTable.Columns.Add(column);

			for (int i = 0; i < cntRecord; i++)
			{
				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Double");
				column.Caption = Convert.ToString(i);
				// Record names become column names, so two records with the same name make
				// Columns.Add throw DuplicateNameException.
				column.ColumnName = listRecord[i].DataUnit.Name;
				workTable.Columns.Add(column);
			}

			for (int attrId = 0; attrId < cntNumItem; attrId++)
			{
				// Unselected numeric items get no row.
				if (m_spec.NumSelection.Selected(attrId) == false)
					continue;
				aRow = workTable.NewRow();

				aRow["name"] = listNumDataItems[attrId].Name;
				for (int j = 0; j < cntRecord; j++)
				{
					// 凡例用の行は間違いなく0
					aRow[listRecord[j].DataUnit.Name] = 0.0d;
				}

				workTable.Rows.Add(aRow);
			}
		}




		// チャートの Series を検出して、row を返します。column は常に -1 です。
		public override bool DetectRowColumnFromEventArg(Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e, out int row, out int column)
		{
			// Passes the library's data row straight through and always reports success.
			row = e.DataRow;
			column = -1;

			return true;
		}




		protected override void DrawChart(Infragistics.Win.UltraWinChart.UltraChart chart)
		{
			SCSpecElement.SetChartType(chart, ChartType.Composite);
			chart.ColorModel.ModelStyle = ColorModels.Grayscale;

			// 不変な変数たち
			CChartSourceList sourceForRecordsChart = (CChartSourceList)ChartSource;
			// Vertical space taken by the title and subtitle; the plot area starts below it unless
			// the legend is on top.
			int offsetY = CalcOffsetYAfterSubtitle();

			// チャートの幅、高さ
			int chartAreaWidth = 0;
			int chartAreaHeight = 0;
			int offsetX = 0;
			int offsetYForChart = 0;
			float rateFortYAxisWidth = 1.0f;
			CSpecLegend.ELegendLocation legendLoc = m_spec.Legend.Location;

			if (m_spec.Legend.Visible)
			{
				// The legend's share is taken out of the plot area; when the legend is hidden the
				// rate stays 1.0 and the plot area gets the full size.
				rateFortYAxisWidth = (float)(1.0 - m_spec.Legend.SizeRateInFloat);
			}
			switch (legendLoc)
			{
			case CSpecLegend.ELegendLocation.LC_LEFT:
				// Example: width 800 with a 0.25 legend share gives a plot width of 600, pushed
				// right to offsetX = 800 - 600 - 9 = 191 so the legend fits on the left.
				chartAreaWidth = (int)(chart.Width * rateFortYAxisWidth);
				offsetX = chart.Width - chartAreaWidth - 9;		// 9 はチャートの枠(境界線)
				chartAreaHeight = chart.Height - offsetY;
				offsetYForChart = offsetY;
				break;
			case CSpecLegend.ELegendLocation.LC_RIGHT:
				chartAreaWidth = (int)(chart.Width * rateFortYAxisWidth);
				offsetX = 0;
				chartAreaHeight = chart.Height - offsetY;
				offsetYForChart = offsetY;
				break;
			case CSpecLegend.ELegendLocation.LC_TOP:
				chartAreaWidth = chart.Width - 4;
				offsetX = 0;
				chartAreaHeight = (int)((chart.Height - offsetY) * rateFortYAxisWidth);
				// With the legend on top the plot area is anchored to the bottom edge; e.g. height
				// 600, offsetY 40 and rate 0.75 give a height of 420 starting at y = 180.
				offsetYForChart = chart.Height - chartAreaHeight;
				break;
			case CSpecLegend.ELegendLocation.LC_BOTTOM:
				chartAreaWidth = chart.Width - 4;
				offsetX = 0;
				chartAreaHeight = (int)((chart.Height - offsetY) * rateFortYAxisWidth);
				offsetYForChart = offsetY;
				break;
			}

			// Stored in fields so the chosen plot size stays available after this method returns.
			m_chartAreaWidth = chartAreaWidth;
			m_chartAreaHeight = chartAreaHeight;

			// Clearing areas and layers keeps a redraw from stacking new ones on top of the old.
			chart.CompositeChart.ChartAreas.Clear();
			chart.CompositeChart.ChartLayers.Clear();

			// DataTable
			DataTable table = TableForUltraChart;

			// 文字色
			Color fontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);


			// -< ChartArea を編集する >-
			ChartArea chartArea1 = new ChartArea();
			chartArea1.Bounds = new Rectangle(offsetX, offsetYForChart, chartAreaWidth, chartAreaHeight);
			chartArea1.Border.Color = System.Drawing.Color.Transparent;		// チャートの境界線色
			chart.CompositeChart.ChartAreas.Add(chartArea1);

			// axis の最大値最小値決定
			CMinMaxVal minMaxForNumAxis;
			// This read is what fills m_autoRangeXAxis and m_autoRangeYAxis; the margin code below
			// depends on it running first.
			minMaxForNumAxis = AxisRange;




			// -< X 軸 >-
			AxisItem axisX_Main = new AxisItem();
			axisX_Main.LineThickness = 1;
			axisX_Main.OrientationType = Infragistics.UltraChart.Shared.Styles.AxisNumber.X_Axis;
			axisX_Main.DataType = Infragistics.UltraChart.Shared.Styles.AxisDataType.Numeric;
			axisX_Main.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;

			axisX_Main.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			axisX_Main.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

			axisX_Main.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			axisX_Main.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;
			// Adds 10% of the span on each side; an X range of 20 to 120 gives a margin of 10 and
			// an axis from 10 to 130.
			double minMaxMargin = (m_autoRangeXAxis.m_dMax - m_autoRangeXAxis.m_dMin) / 10.0;
			axisX_Main.RangeMin = m_autoRangeXAxis.m_dMin - minMaxMargin;
			axisX_Main.RangeMax = m_autoRangeXAxis.m_dMax + minMaxMargin;

			axisX_Main.Labels.FontColor = fontColor;
			SCSpecElement.SetNumericAxisItemFormat(axisX_Main);




			// -< Y 軸 >-
			AxisItem axisY_Main = new AxisItem();
			axisY_Main.LineThickness = 1;
			axisY_Main.OrientationType = Infragistics.UltraChart.Shared.Styles.AxisNumber.Y_Axis;
			axisY_Main.DataType = Infragistics.UltraChart.Shared.Styles.AxisDataType.Numeric;
			axisY_Main.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;

			axisY_Main.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			axisY_Main.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

			axisY_Main.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Smart;
			axisY_Main.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Custom;

			double minValue;
			double maxValue;
			// 最大最小を自動でやる時
			if (m_spec.NumAxis.AutoMinMaxRange)
			{
				minMaxMargin = (m_autoRangeYAxis.m_dMax - m_autoRangeYAxis.m_dMin) / 10.0;
				minValue = (m_autoRangeYAxis.m_dMin - minMaxMargin);
				maxValue = (m_autoRangeYAxis.m_dMax + minMaxMargin);

				m_spec.NumAxis.RangeMin = minValue;
				m_spec.NumAxis.RangeMax = maxValue;
				// VCChartCreator.CalcNumAxisMinMax において intarval を弄り、
				// 目盛り間の間隔を調整してある
				// tickmarkStyle を Percentage に変更
				axisY_Main.TickmarkStyle = Infragistics.UltraChart.Shared.Styles.AxisTickStyle.Percentage;
				axisY_Main.TickmarkInterval = m_autoRangeYAxis.m_IntervalValue;
			}
			else
			{
				minValue = m_spec.NumAxis.RangeMin;
				maxValue = m_spec.NumAxis.RangeMax;
			}

			axisY_Main.RangeMin = minValue;
			axisY_Main.RangeMax = maxValue;

			axisY_Main.Labels.FontColor = fontColor;
			SCSpecElement.SetNumericAxisItemFormat(axisY_Main);

			// X Y 軸のまとめて追加
			chartArea1.Axes.Add(axisX_Main);
			chartArea1.Axes.Add(axisY_Main);



			// -< チャートの上位系列の色 >-
			PaintElement upperMostPaintElement = new PaintElement(m_spec.MainBackColor);
			PaintElement chartPaintElement = new PaintElement(m_spec.ChartBackColor);
			chartArea1.PE = upperMostPaintElement;
			chartArea1.GridPE = chartPaintElement;
			chartArea1.GridPE.StrokeWidth = 0;

			// -< メイン chart の背景色 >
			chart.BackColor = m_spec.MainBackColor;




			// -< バブルチャートの Series 編集 >-
			int seriesCount = sourceForRecordsChart.ListTable.RecordDataList.Count;
			XYZSeries[] arrayOfSeries = new XYZSeries[seriesCount];
			for (int recordDataId = 0; recordDataId < seriesCount; recordDataId++)
			{
				XYZSeries xyzSeries = new XYZSeries();
				xyzSeries.Data.DataSource = table;
				xyzSeries.Data.LabelColumn = "name";
				xyzSeries.Label = sourceForRecordsChart.ListTable.RecordDataList[recordDataId].DataUnit.Name;

				// Positions 1 to 3 are the X, Y and Z columns in the order ConvertForBubble added
				// them.
				xyzSeries.Data.ValueXColumn = table.Columns[1].ColumnName;
				xyzSeries.Data.ValueYColumn = table.Columns[2].ColumnName;
				xyzSeries.Data.ValueZColumn = table.Columns[3].ColumnName;

				chart.CompositeChart.Series.Add(xyzSeries);
				arrayOfSeries[recordDataId] = xyzSeries;
			}



			// -< ここから ChartLayer の初期化・設定 >-

			// -< Bubble にする時 >-
			ChartLayerAppearance ChartLayer = new ChartLayerAppearance();
			ChartLayer.ChartType = ChartType.BubbleChart;

			ChartLayer.ChartArea = chartArea1;

			ChartLayer.AxisX = axisX_Main;
			ChartLayer.AxisY = axisY_Main;

			// null な値の取扱方法を設定
			ENullHandling nullHandling = m_spec.NullHandling;
			// Any other null-handling value leaves the layer's own default in place.
			switch (nullHandling)
			{
			case ENullHandling.NH_ZERO:
				((BubbleChartAppearance)ChartLayer.ChartTypeAppearance).NullHandling = NullHandling.Zero;
				break;
			case ENullHandling.NH_DONTPLOT:
				((BubbleChartAppearance)ChartLayer.ChartTypeAppearance).NullHandling = NullHandling.DontPlot;
				break;
			}

			// バブル形状の取得
			((BubbleChartAppearance)ChartLayer.ChartTypeAppearance).BubbleShape = m_spec.ForOwnChartTypes.ForBubbleChart.BubbleShape;



			for (int ixSeries = 0; ixSeries < seriesCount; ixSeries++)
			{
				ChartLayer.Series.Add(arrayOfSeries[ixSeries]);
			}
			ChartLayer.SwapRowsAndColumns = true;
			chart.CompositeChart.ChartLayers.Add(ChartLayer);




			// -< 2回目のチャート >-
			// -< Table の受け取り >
			DataTable table2 = DummyTableForUltraChartLegend;

			// -< Series 編集 >-
			NumericSeries[] arraySeriesOfLine = new NumericSeries[seriesCount];
			for (int recordDataId = 0; recordDataId < seriesCount; recordDataId++)
			{
				NumericSeries numericSeries2 = new NumericSeries();
				numericSeries2.Data.DataSource = table2;
				numericSeries2.Data.LabelColumn = "name";
				numericSeries2.Label = sourceForRecordsChart.ListTable.RecordDataList[recordDataId].DataUnit.Name;
				// Each series takes its values from the column named after its record, the column
				// layout ConvertForLegend creates.
				numericSeries2.Data.ValueColumn = sourceForRecordsChart.ListTable.RecordDataList[recordDataId].DataUnit.Name;
				chart.CompositeChart.Series.Add(numericSeries2);
				arraySeriesOfLine[recordDataId] = numericSeries2;
			}

			// -< X 軸 >
			AxisItem axisX = new AxisItem();
			axisX.OrientationType = Infragistics.UltraChart.Shared.Styles.AxisNumber.X_Axis;
			axisX.DataType = Infragistics.UltraChart.Shared.Styles.AxisDataType.String;
			axisX.SetLabelAxisType = SetLabelAxisType.ContinuousData;

			axisX.Labels.Orientation = Infragistics.UltraChart.Shared.Styles.TextOrientation.VerticalLeftFacing;

			// -< Y 軸>
			AxisItem axisY = new AxisItem();
			axisY.OrientationType = Infragistics.UltraChart.Shared.Styles.AxisNumber.Y_Axis;
			axisY.DataType = Infragistics.UltraChart.Shared.Styles.AxisDataType.Numeric;
			axisY.Labels.ItemFormat = Infragistics.UltraChart.Shared.Styles.AxisItemLabelFormat.Percent;
			axisY.RangeType = Infragistics.UltraChart.Shared.Styles.AxisRangeType.Automatic;
			axisY.TickmarkStyle = AxisTickStyle.Percentage;

			// -< ChartLayer >
			ChartLayerAppearance ChartLayer2 = new ChartLayerAppearance();
			ChartLayer2.ChartType = ChartType.AreaChart;

			// -< ChartArea を編集する >-
			ChartArea chartArea17 = new ChartArea();
			chartArea17.Bounds = new Rectangle(0, 0, 0, 0);
			chartArea17.Border.Color = System.Drawing.Color.Transparent;		// チャートの境界線色
			chart.CompositeChart.ChartAreas.Add(chartArea17);

			// -< ChartLayer >
			ChartLayer2.ChartArea = chartArea17;

			ChartLayer2.AxisX = axisX;
			ChartLayer2.AxisY = axisY;
			ChartLayer2.SwapRowsAndColumns = true;

			// Computed from the transparency percentage and applied to the whole colour model just
			// before binding.
			byte alphaLevel = CChartConst.ConvertTransPercentToAlphaLevel(m_spec.ElementColorSetting.TransparentPercent);


			for (int ixSeries = 0; ixSeries < seriesCount; ixSeries++)
			{
				ChartLayer2.Series.Add(arraySeriesOfLine[ixSeries]);
			}

			chart.CompositeChart.ChartLayers.Add(ChartLayer2);




			SetupLegendForCompo(ChartLayer2,
				 chartAreaWidth, chartAreaHeight, offsetYForChart, offsetY,
				 seriesCount);


			chart.ColorModel.AlphaLevel = alphaLevel;
			// Runs after both layers are added because it writes to ChartLayers[0], which is the
			// bubble layer since the layers were cleared and it was added first.
			SetAxisExtent();
			chart.DataBind();
		}




		protected int NumAxisExtent
		{
			get
			{
				// Computed lazily on first read; a stored value of 0 always triggers a new
				// measurement.
				if (m_yAxisExtent == 0)
				{
					SetAxisExtent();
				}
				return m_yAxisExtent;
			}
		}

		protected void SetAxisExtent()
		{
			Graphics g = CreateGraphics();

			// X 軸の Extent
			int xAxisExtend;
			// The X extent is two line heights of the numeric axis font plus a fixed 17 pixels,
			// capped at 500.
			xAxisExtend = (int)g.MeasureString("高", m_spec.NumAxis.Font).Height;
			xAxisExtend += (int)g.MeasureString("高", m_spec.NumAxis.Font).Height + 12 + 5;
			if (xAxisExtend >= 500)
			{
				xAxisExtend = 500;
			}
			m_chart.CompositeChart.ChartLayers[0].AxisX.Extent = xAxisExtend;


			// Y 軸の Extent
			CMinMaxVal minMaxValue = AxisRange;
			double minValue = m_autoRangeYAxis.m_dMin;
			double maxVlaue = m_autoRangeYAxis.m_dMax;
			// The wider of the min and max labels wins; e.g. for -12.5 and 340, whichever string
			// measures wider is kept, then one glyph width plus 15 pixels is added and the total
			// is capped at 500.
			int numAxisLabelLengthMin = (int)g.MeasureString(minValue.ToString(), m_spec.NumAxis.Font).Width;
			int numAxisLabelLengthMax = (int)g.MeasureString(maxVlaue.ToString(), m_spec.NumAxis.Font).Width;
			if (numAxisLabelLengthMin > numAxisLabelLengthMax)
			{
				m_yAxisExtent = numAxisLabelLengthMin;
			}
			else
			{
				m_yAxisExtent = numAxisLabelLengthMax;
			}
			int numAxisFontHeight = (int)g.MeasureString("幅", m_spec.NumAxis.Font).Width;
			m_yAxisExtent += numAxisFontHeight + 10 + 5;
			if (m_yAxisExtent >= 500)
			{
				m_yAxisExtent = 500;
			}
			m_chart.CompositeChart.ChartLayers[0].AxisY.Extent = m_yAxisExtent;


			// The Graphics object from CreateGraphics holds a GDI resource, so it is disposed once
			// measuring is done.
			g.Dispose();
		}



		#endregion		// オーバーライド メソッド|プロパティ

	}


}
