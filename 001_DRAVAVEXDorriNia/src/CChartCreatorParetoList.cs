/*
 * Builds a Pareto chart as an UltraChart composite chart from the list table of a
 * CChartSourceList. It draws one chart area and one Pareto layer per series, up to 36. DrawChart
 * drives everything. Reading TableForUltraChart rebuilds the DataTable through ConvertRCSOff or
 * ConvertRCSOn, chosen by RowColSwitched, and also refreshes m_minMaxCurrent and m_axisRange.
 * DrawChart then makes one NumericSeries per record, or per selected numeric item when switched,
 * and lays the areas out in a near-square grid. It finishes with ProcessItemAxis and
 * SetAxisExtent, which style and size the axes of the layers it has just added.
 * DetectRowColumnFromEventArg maps chart events back to a table row under the same orientation
 * rule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Data.Series;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// CChartCreatorParetoList : ChartSourceTableを使用するパレート図作成クラス
	/// </summary>
	
	internal class CChartCreatorParetoList : VCChartCreatorList
	{
		#region プロパティ
		public override EWhichUltraChart CategoryOfUltraChart
		{
			// Always the composite kind, because DrawChart builds one composite chart holding many
			// Pareto layers.
			get { return EWhichUltraChart.WUC_COMPO; }
		}

		protected override DataTable TableForUltraChart
		{
			// Each read rebuilds the table from the list data and recomputes m_minMaxCurrent and
			// m_axisRange as a side effect. DrawChart, ProcessItemAxis and SetAxisExtent each
			// trigger their own rebuild.
			get
			{
				// リストテーブルを取得
				CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

				// When switched, rows are records and columns are selected numeric items.
				// Otherwise rows are selected numeric items and columns are records.
				if (m_spec.RowColSwitched)
				{
					ConvertRCSOn();	// テーブルの行列を入れ替える
					return m_tableRCSwitched;
				}
				else
				{
					ConvertRCSOff();	// テーブルの行列を入れ替えない
					return m_table;
				}
			}
		}

		protected override CMinMaxVal AxisRange
		{
			get
			{
				// The cached range is returned only when it exists and has m_enabled set.
				// Otherwise it is derived again from the min and max of the selected numeric items
				// and stored in m_axisRange.
				if (m_axisRange != null && m_axisRange.m_enabled)
				{
					// スケール設定で、固定値の設定が有効なら、その設定すでに取得済み
					return m_axisRange;
				}

				// リストテーブルを取得
				CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

				// 数値データ項目リストの参照を取得
				List<CNumDataItem> numListSpecs = listTable.ListSpec.NumDataItems;

				// 選択状態情報を文字データ項目順序(絶対位置)のリストに変換する
				List<int> selection = m_spec.NumSelection.ExtractSelectedOrders(numListSpecs);
				// 選択された項目の最小最大を得る
				m_minMaxCurrent = listTable.GetMinMaxValue(selection);

				// 対象データ(縦軸)の最大最小値からグラフの最大最小値(縦軸)を求める
				m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);
				return m_axisRange;
			}
		}
		#endregion

		#region パブリックメソッド
		/// <summary>
		/// Maps a chart data event to a table row. The column is always reported as -1 and the
		/// method always returns true.
		/// </summary>
		public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
		{
			// レコードとセグメントを得る
			int segStart = e.LayerID.Length;
			while (segStart > 0 && e.LayerID[segStart - 1] >= '0' && e.LayerID[segStart - 1] <= '9') segStart--;
			// seg is the run of trailing digits of LayerID, so an ID ending in "12" gives "12". An
			// ID with no trailing digit gives an empty seg.
			string seg = e.LayerID.Substring(segStart);

			// Unswitched, the row comes straight from e.DataColumn. Switched, the trailing layer
			// number is one-based, so "12" gives row 11. An empty seg makes Int32.Parse throw a
			// FormatException.
			if (!m_spec.RowColSwitched)
			{
				// 縦：ランキング　横：数値アイテム
				row = e.DataColumn;
			}
			else
			{
				// 縦：数値アイテム　横：ランキング
				row = Int32.Parse(seg) - 1;
			}
			column = -1;

			return true;
		}

		#endregion

		#region プロテクテッドメソッド
		/// <summary>
		/// Applies the item-axis label orientation, font and color to the X axis of each layer. It
		/// walks as many layers as the table has data columns, capped at 36 like DrawChart, so the
		/// layers must already be in CompositeChart.ChartLayers before this runs.
		/// </summary>
		protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
		{
			CompositeChartAppearance comp = m_chart.CompositeChart;

			// One column holds the legend text, so the count minus one is the series count. The
			// cap of 36 matches DrawChart, keeping every index inside the added layers.
			int recordCount = TableForUltraChart.Columns.Count - 1;
			if (recordCount > 36) recordCount = 36;

			ChartLayerCollection layers = comp.ChartLayers;
			for (int i = 0; i < recordCount; i++)
			{
				AxisItem ai = layers[i].AxisX;
				switch (m_spec.ItemAxis.OrientationType)
				{
					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
						ai.Labels.Orientation = TextOrientation.VerticalLeftFacing;
						break;
					case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
						ai.Labels.Orientation = TextOrientation.VerticalRightFacing;
						break;
					case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
						ai.Labels.Orientation = TextOrientation.Horizontal;
						break;
					case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
						ai.Labels.Orientation = TextOrientation.Custom;
						ai.Labels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;	// 文字列＋90度回転する
						// 180°～360°は、文字が逆さま・鏡写しになるため、OrientationAngle＋180度してFlipをtrueに設定
						ai.Labels.Flip = false;
						// The spec angle is negated first; a negative spec angle then gets 180
						// added and Flip set. Spec 30 gives -30 with no flip, while spec -30 gives
						// 30 + 180 = 210 with Flip true.
						if (m_spec.ItemAxis.OrientationAngle < 0)
						{
							ai.Labels.OrientationAngle += 180;
							ai.Labels.Flip = true;
						}
						break;
					case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
						// Columnar labels are drawn by a custom label item stored under the key
						// VERT in m_labelHash. The "<VERT>" format string names that key, and the
						// hash is handed to the chart through LabelHash.
						Hashtable hash;
						hash = m_labelHash;
						hash["VERT"] = new CCustomLabelItem();
						ai.Labels.ItemFormat = AxisItemLabelFormat.Custom;
						ai.Labels.ItemFormatString = "<VERT>";
						ai.Labels.Orientation = TextOrientation.Horizontal;
						ai.Labels.OrientationAngle = 0;
						chart.LabelHash = hash;
						break;
				}
				// Font and color are set for every orientation. The color is derived from the main
				// back color by CChartConst.GetReverseColor.
				ai.Labels.Font = m_spec.ItemAxis.Font;
				Color reverseCol = CChartConst.GetReverseColor(m_spec.MainBackColor);
				ai.Labels.FontColor = reverseCol;
			}
		}


		/// <summary>
		/// Computed lazily: zero means not yet measured, so the first read runs SetAxisExtent,
		/// which also rewrites the axis extents of every layer.
		/// </summary>
		protected int NumAxisExtent
		{
			get
			{
				if (m_numAxisExtent == 0) SetAxisExtent();
				return m_numAxisExtent;
			}
		}
		/// <summary>
		/// Measures label text to size the X-axis label band and the Y-axis label band of each
		/// layer, each capped at 500 pixels. It indexes ChartLayers, so the layers must already
		/// exist.
		/// </summary>
		protected void SetAxisExtent()
		{
			Graphics graphics = this.CreateGraphics();

			int recordCount = TableForUltraChart.Columns.Count - 1;
			if (recordCount > 36) recordCount = 36;

			//横
			int extent = 0;
			int extent1 = 0;
			CChartSourceList cs = (CChartSourceList)ChartSource;
			// Both RowColSwitched branches measure the same way. Vertical labels need the widest
			// data string, custom angles need its vertical projection, horizontal labels need one
			// line height, and columnar labels need the tallest stacked string.
			switch (m_spec.ItemAxis.OrientationType)
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					if (!m_spec.RowColSwitched)
					{
						extent = (int)cs.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					else
					{
						extent = (int)cs.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					break;

				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					double orientationAngle = m_spec.ItemAxis.OrientationAngle * Math.PI / 180;
					if (!m_spec.RowColSwitched)
					{
						extent = (int)cs.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					else
					{
						extent = (int)cs.ListTable.MeasureMaxDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					// Vertical projection of the widest label: width 120 at 30 degrees gives 120 ×
					// 0.5 = 60.
					extent = Math.Abs((int)(extent * Math.Sin(orientationAngle)));

					// 高さはサイズが違うため、スペースを入れるか入れないかによって、文字列の間隔をあけるため。
					extent1 += (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
					break;

				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					extent = (int)graphics.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
					break;

				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
					if (!m_spec.RowColSwitched)
					{
						extent = (int)cs.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
					}
					else
					{
						extent = (int)cs.ListTable.MeasureMaxDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
					}
					break;
				default:
					break;
			}
			// A 10-pixel margin is added and the result capped at 500, so 60 becomes 70. An
			// orientation not listed in the switch yields just 10.
			extent1 = extent + 10;
			extent = extent1;
			if (extent >= 500) extent = 500;

			for (int i = 0; i < recordCount; i++)
			{
				m_chart.CompositeChart.ChartLayers[i].AxisX.Extent = extent;
			}

			// 縦
			double minValue;
			double maxValue;

			// 縦軸の最大値、最小値、ラベルの校異を取得
			if (m_spec.NumAxis.AutoMinMaxRange)
			{
				// In auto mode the derived range is also written back to the spec, so later reads
				// of RangeMin and RangeMax see it.
				minValue = this.AxisRange.m_dMin;
				maxValue = this.AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = minValue;
				m_spec.NumAxis.RangeMax = maxValue;
			}
			else
			{
				minValue = m_spec.NumAxis.RangeMin;
				maxValue = m_spec.NumAxis.RangeMax;
			}
			SizeF sfmin = graphics.MeasureString(minValue.ToString(), m_spec.NumAxis.Font);
			SizeF sfmax = graphics.MeasureString(maxValue.ToString(), m_spec.NumAxis.Font);
			int numberAxisLabelWidth;
			// Takes the wider of the min and max labels; min 0 and max 1000 use the width of
			// "1000". One glyph width plus 5 pixels is added, and the total is capped at 500.
			if (((int)sfmin.Width) > (int)sfmax.Width)
				numberAxisLabelWidth = (int)sfmin.Width;
			else
				numberAxisLabelWidth = (int)sfmax.Width;

			SizeF unitLabelSize = graphics.MeasureString("幅", m_spec.NumAxis.Font);
			m_numAxisExtent = numberAxisLabelWidth + (int)unitLabelSize.Width + 5;
			if (m_numAxisExtent >= 500) m_numAxisExtent = 500;

			for (int i = 0; i < recordCount; i++)
			{
				m_chart.CompositeChart.ChartLayers[i].AxisY.Extent = m_numAxisExtent;
			}

			graphics.Dispose();
		}

		protected override void ProcessTooltip(UltraChart chart)
		{
			string ttipFormat = "";
			// An empty format string is assigned to the chart's tooltips.
			chart.Tooltips.FormatString = ttipFormat;
		}

		/// <summary>
		/// No ranking text is produced for this chart; every position yields an empty string.
		/// </summary>
		public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
		{
			return "";
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// Builds m_table for the unswitched layout: a legend column plus one Double column per
		/// record named by its index, and one row per selected numeric item. It also refreshes
		/// m_minMaxCurrent and m_axisRange. It throws CExceptionOfNoData when there are no records,
		/// or when no selected cell holds a number, which includes the case where nothing is
		/// selected.
		/// </summary>
		protected void ConvertRCSOff()
		{
			// リストテーブルを取得
			CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

			// リストデータテーブルを得る
			List<CListTableRecord> recordList = listTable.RecordDataList;
			int recordCount = recordList.Count;

			// リストスペックリストの参照を取得
			List<CNumDataItem> numListSpecs = listTable.ListSpec.NumDataItems;
			int numListSpecCount = numListSpecs.Count;

			if (recordCount == 0) throw new CExceptionOfNoData("対象データがありません。");

			m_table = new DataTable();

			m_rankingTable = new DataTable();

			m_table.Columns.Add("legend", System.Type.GetType("System.String"));

			for (int i = 0; i < recordCount; i++)
			{
				m_table.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
			}

			// 選択状態情報を文字データ項目順序(絶対位置)のリストに変換する
			List<int> selection = m_spec.NumSelection.ExtractSelectedOrders(numListSpecs);
			// 選択された項目の最小最大を得る
			m_minMaxCurrent = listTable.GetMinMaxValue(selection);

			// 対象データ(縦軸)の最大最小値からグラフの最大最小値(縦軸)を求める
			m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);

			bool flag = false;
			for (int numitem = 0; numitem < numListSpecCount; numitem++)
			{
				if (!m_spec.NumSelection.Selected(numitem)) continue;

				// データロジックのフォーマットに従い、データテーブルにデータを投入する
				DataRow dr = m_table.NewRow();
				dr["legend"] = numListSpecs[numitem].Name;

				for (int record = 0; record < recordCount; record++)
				{
					double dValue = recordList[record].NumDataValues[numitem];
					/// <summary>
					/// NaN marks a missing value and is stored as DBNull, which the Pareto layer
					/// handles according to m_spec.NullHandling. flag becomes true once at least
					/// one real number has been written.
					/// </summary>
					if (double.IsNaN(dValue))
					{
						dr[record.ToString()] = DBNull.Value;
					}
					else
					{
						dr[record.ToString()] = dValue;
						flag = true;
					}
				}
				m_table.Rows.Add(dr);
			}
			if (!flag) throw new CExceptionOfNoData("対象データがありません。");
		}

		/// <summary>
		/// Builds the switched layout: one row per record labelled with its data unit name and one
		/// column per selected numeric item. A parallel m_rankingTableRCSwitched holds the
		/// rankings. It throws the same no-data exceptions as ConvertRCSOff.
		/// </summary>
		protected void ConvertRCSOn()
		{
			// リストテーブルを取得
			CListTableContents listTable = ((CChartSourceList)m_source).ListTable;

			// リストデータテーブルを得る
			List<CListTableRecord> recordList = listTable.RecordDataList;
			int recordCount = recordList.Count;

			// リストスペックリストの参照を取得
			List<CNumDataItem> numListSpecs = listTable.ListSpec.NumDataItems;
			int numListSpecCount = numListSpecs.Count;

			if (recordCount == 0) throw new CExceptionOfNoData("対象データがありません。");

			m_tableRCSwitched = new DataTable();
			m_rankingTableRCSwitched = new DataTable();

			// The columns are named by the absolute index of the numeric item, not by the selected
			// position. DrawChart sets ValueColumn to the same absolute index of each selected
			// item.
			m_tableRCSwitched.Columns.Add("legend", System.Type.GetType("System.String"));
			m_rankingTableRCSwitched.Columns.Add("legend", System.Type.GetType("System.String"));

			for (int i = 0; i < numListSpecCount; i++)
			{
				if (!m_spec.NumSelection.Selected(i)) continue;

				m_tableRCSwitched.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
				m_rankingTableRCSwitched.Columns.Add(i.ToString(), System.Type.GetType("System.Double"));
			}

			// 選択状態情報を文字データ項目順序(絶対位置)のリストに変換する
			List<int> selection = m_spec.NumSelection.ExtractSelectedOrders(numListSpecs);
			// 選択された項目の最小最大を得る
			m_minMaxCurrent = listTable.GetMinMaxValue(selection);

			// 対象データ(縦軸)の最大最小値からグラフの最大最小値(縦軸)を求める
			m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);

			bool flag = false;
			for (int record = 0; record < recordList.Count; record++)
			{
				// データロジックのフォーマットに従い、データテーブルにデータを投入する
				DataRow dr = m_tableRCSwitched.NewRow();
				dr["legend"] = recordList[record].DataUnit.Name;

				/// <summary>
				/// Ranking cells are written only for items with ranking enabled. All other cells
				/// keep the new row's default, DBNull.
				/// </summary>
				DataRow r1 = m_rankingTableRCSwitched.NewRow();
				r1["legend"] = recordList[record].DataUnit.Name;

				for (int numitem = 0; numitem < numListSpecCount; numitem++)
				{
					if (!m_spec.NumSelection.Selected(numitem)) continue;

					double dValue = recordList[record].NumDataValues[numitem];
					if (double.IsNaN(dValue))
					{
						dr[numitem.ToString()] = DBNull.Value;
					}
					else
					{
						dr[numitem.ToString()] = dValue;
						flag = true;
					}
					// ランキング数値行
					if (listTable.ListSpec.IsRankingEnabled(numitem))
						r1[numitem.ToString()] = recordList[record].Rankings[numitem];
				}
				m_tableRCSwitched.Rows.Add(dr);
				m_rankingTableRCSwitched.Rows.Add(r1);
			}
			if (!flag) throw new CExceptionOfNoData("対象データがありません。");
		}
		#endregion

		#region UltraChart景色作成系メソッド
		/// <summary>
		/// Rebuilds the whole composite chart in order: series, shared axes, and a grid of chart
		/// areas, each with one Pareto layer and a caption annotation. It then styles the labels,
		/// sizes the axes and binds the data last.
		/// </summary>
		protected override void DrawChart(UltraChart chart)
		{
			// シリーズ数の決定
			SCSpecElement.SetChartType(chart, ChartType.CompositeChart);
			chart.ColorModel.ModelStyle = ColorModels.LightDefault;

			// ソースを取得
			CChartSourceList source = (CChartSourceList)m_source;

			// テーブル取得
			DataTable table = TableForUltraChart;

			// 数値データ項目順序(絶対位置)のリストを取得
			List<int> selectedOrderNumList = m_spec.NumSelection.ExtractSelectedOrders(source.ListTable.ListSpec.NumDataItems);

			// 選択数取得
			int selectedCount = m_spec.NumSelection.GetSelectedCount();

			// The number of areas is the data-column count capped at 36. Series past that count
			// are still added to the chart's series list but are placed in no area.
			int range = table.Columns.Count - 1;
			if (range > 36) range = 36;

			NumericSeries[] NumSeries = new NumericSeries[range];

			// リストデータテーブルを得る
			List<CListTableRecord> recordList = source.ListTable.RecordDataList;
			int recordCount = recordList.Count;

			//チャートエリアのコンポジットシリーズのスタイル解除
			chart.CompositeChart.Series.Clear();

			// Switched: one series per selected item, labelled with the item name. Unswitched: one
			// series per record, its value column named by the record index and its label the data
			// unit name. Either way, the series label becomes the caption drawn in that series'
			// area.
			if (m_spec.RowColSwitched)
			{
				NumSeries = new NumericSeries[selectedCount];
				for (int counter = 0; counter < selectedCount; counter++)
				{
					NumericSeries ns = new NumericSeries();
					ns.Data.DataSource = table;
					ns.Data.LabelColumn = "legend";

					// 凡例(ラベル)に数値アイテムを表示する(絶対位置)
					ns.Label = source.ListTable.ListSpec.NumDataItems[selectedOrderNumList[counter]].Name;
					ns.Data.ValueColumn = selectedOrderNumList[counter].ToString();
					chart.CompositeChart.Series.Add(ns);
					NumSeries[counter] = ns;
				}
			}
			else
			{
				NumSeries = new NumericSeries[recordCount];
				for (int counter = 0; counter < recordCount; counter++)
				{
					NumericSeries ns = new NumericSeries();
					ns.Data.DataSource = table;
					ns.Data.LabelColumn = "legend";
					// 凡例(ラベル)にデータユニット名を表示する
					ns.Label = recordList[counter].DataUnit.Name;
					ns.Data.ValueColumn = counter.ToString();
					chart.CompositeChart.Series.Add(ns);
					NumSeries[counter] = ns;
				}
			}

			//チャートエリア作成
			chart.CompositeChart.ChartAreas.Clear();
			chart.CompositeChart.ChartLayers.Clear();

			//フォント
			Font font = CCommon.CreateFont("Meiryo UI", 8);

			// X軸(項目軸)の設定
			AxisItem xAxis = new AxisItem();
			xAxis.LineThickness = 1;
			xAxis.OrientationType = AxisNumber.X_Axis;
			xAxis.DataType = AxisDataType.String;
			xAxis.SetLabelAxisType = SetLabelAxisType.GridAligned;
			xAxis.Labels.ItemFormatString = "<ITEM_LABEL>";

			xAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
			xAxis.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
			xAxis.Labels.Font = m_spec.ItemAxis.Font;
			// With a single data column or a single row, the lone label is centered both
			// horizontally and vertically.
			if (2 == table.Columns.Count || 1 == table.Rows.Count)
			{
				xAxis.Labels.VerticalAlign = StringAlignment.Center;
				xAxis.Labels.HorizontalAlign = StringAlignment.Center;
			}

			// A transparent second X axis reserves, in each area, a band one text line tall plus 4
			// pixels.
			AxisItem invisibleXAxis = new AxisItem();
			invisibleXAxis.LineThickness = 1;
			invisibleXAxis.OrientationType = AxisNumber.X2_Axis;
			invisibleXAxis.LineColor = Color.Transparent;
			Graphics graphics = this.CreateGraphics();
			invisibleXAxis.Extent = (int)graphics.MeasureString("高", font).Height + 4;
			invisibleXAxis.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

			// Y軸(数値軸)の設定
			AxisItem yAxis = new AxisItem();
			yAxis.LineThickness = 1;
			yAxis.OrientationType = AxisNumber.Y_Axis;
			yAxis.DataType = AxisDataType.Double;
			yAxis.Labels.ItemFormatString = "<DATA_VALUE>";
			yAxis.TickmarkStyle = AxisTickStyle.Percentage;
			yAxis.RangeType = AxisRangeType.Custom;
			// Auto mode uses the derived range with smart ticks at its interval and writes that
			// range back to the spec. Manual mode keeps the spec range with percentage tickmarks.
			if (m_spec.NumAxis.AutoMinMaxRange)
			{
				yAxis.RangeMin = this.AxisRange.m_dMin;
				yAxis.RangeMax = this.AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = this.AxisRange.m_dMin;
				m_spec.NumAxis.RangeMax = this.AxisRange.m_dMax;
				yAxis.TickmarkStyle = AxisTickStyle.Smart;
				yAxis.TickmarkInterval = this.AxisRange.m_IntervalValue;
			}
			else
			{
				yAxis.RangeMin = m_spec.NumAxis.RangeMin;
				yAxis.RangeMax = m_spec.NumAxis.RangeMax;
			}
			SCSpecElement.SetNumericAxisItemFormat(yAxis, m_spec.NumAxis.ScaleComma);
			yAxis.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
			yAxis.Labels.Font = m_spec.NumAxis.Font;

			// 右側Y軸(パーセント表示用不可視軸)の設定
			AxisItem yAxis2 = new AxisItem();
			yAxis2.OrientationType = AxisNumber.Y2_Axis;
			yAxis2.LineThickness = 1;
			yAxis2.TickmarkStyle = AxisTickStyle.Percentage;
			yAxis2.DataType = AxisDataType.Double;
			// Y2 labels show the value with no decimals followed by a percent sign.
			yAxis2.Labels.ItemFormatString = "<DATA_VALUE:0>%";
			yAxis2.Labels.HorizontalAlign = StringAlignment.Near;
			yAxis2.Labels.FontColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
			yAxis2.Labels.Font = m_spec.NumAxis.Font;
			yAxis2.SetLabelAxisType = SetLabelAxisType.GridAligned;
			chart.Axis.Y2 = yAxis2;

			//--------- レイアウト調査
			int maxCol = 1;
			int maxRow = 1;
			// Finds the smallest i at which an i by i grid, or failing that an i by i+1 grid,
			// holds range areas. For 5 areas, i=1 fails; at i=2, 2*2 = 4 < 5 but 2*2+2 = 6 fits,
			// giving 2 by 3. 9 areas give 3 by 3 and 36 give 6 by 6.
			for (int i = 1; ; i++)
			{
				if (i * i >= range)
				{
					maxCol = i;
					maxRow = i;
					break;
				}
				else if (i * i + i >= range)
				{
					maxCol = i;
					maxRow = i + 1;
					break;
				}
			}

			int offsetY = CalcOffsetYAfterSubtitle();

			//チャート描画領域
			int chartWidth = 0;
			int offsetX = 0;
			int chartHeight = 0;
			int offsetY2 = 0;
			//凡例が表示でないとき
			float autoSizeRate = 1f;
			// With the legend shown, the plot shrinks by the legend's size rate along the side the
			// legend takes.
			if (m_spec.Legend.Visible)
				autoSizeRate = (float)(1.0 - m_spec.Legend.SizeRateInFloat);	// 自動サイズになるように縦横を調整
			switch (m_spec.Legend.Location)
			{
				// A left legend pushes the plot right, leaving 9 pixels at the right edge; a right
				// legend keeps the plot at the left. A top legend puts the plot at the bottom; a
				// bottom legend starts it at the subtitle offset. Any other location leaves every
				// size at 0.
				case CSpecLegend.ELegendLocation.LC_LEFT:
					chartWidth = (int)(chart.Width * autoSizeRate);
					offsetX = chart.Width - chartWidth - 9;
					chartHeight = chart.Height - offsetY;
					offsetY2 = offsetY;
					break;
				case CSpecLegend.ELegendLocation.LC_RIGHT:
					chartWidth = (int)(chart.Width * autoSizeRate);
					offsetX = 0;
					chartHeight = chart.Height - offsetY;
					offsetY2 = offsetY;
					break;
				case CSpecLegend.ELegendLocation.LC_TOP:
					chartWidth = chart.Width - 4;
					offsetX = 0;
					chartHeight = (int)((chart.Height - offsetY) * autoSizeRate);
					offsetY2 = chart.Height - chartHeight;
					break;
				case CSpecLegend.ELegendLocation.LC_BOTTOM:
					chartWidth = chart.Width - 4;
					offsetX = 0;
					chartHeight = (int)((chart.Height - offsetY) * autoSizeRate);
					offsetY2 = offsetY;
					break;
			}
			int countX, countY;
			// The longer side of the grid runs along the longer side of the plot, so 5 areas in a
			// wide plot become 3 across and 2 down.
			if (chartWidth >= chartHeight)
			{
				countX = maxRow;
				countY = maxCol;
			}
			else
			{
				countX = maxCol;
				countY = maxRow;
			}

			//チャート描画タイプ
			ChartTypeAppearance foamat = null;
			// This one appearance object is shared by every layer, so the per-layer NullHandling
			// assignment below writes to this same object each time.
			foamat = new ParetoChartAppearance();
			//nullの取扱い
			switch (m_spec.NullHandling)
			{
				case ENullHandling.NH_ZERO:
					(foamat as ParetoChartAppearance).NullHandling = NullHandling.Zero;
					break;
				case ENullHandling.NH_DONTPLOT:
					(foamat as ParetoChartAppearance).NullHandling = NullHandling.DontPlot;
					break;
			}

			//チャートエリアのコンポジットレイヤーの設定
			ChartLayerAppearance layers = new ChartLayerAppearance();
			ChartArea[] areas = new ChartArea[range];
			int basicWidth = chartWidth / countX;
			int basicHeight = chartHeight / countY;

			int basicXOffset = basicWidth / 2;	// X軸をグラフの枠の真ん中に描くためのXの基本オフセット
			int basicYOffset = basicHeight / 2;	// Y軸をグラフの枠の真ん中に描くためのXの基本オフセット

			PaintElement FirstArea = new PaintElement(m_spec.MainBackColor);
			PaintElement ArangeBackGround = new PaintElement(m_spec.ChartBackColor);
			chart.BackColor = m_spec.MainBackColor;

			for (int i = 0; i < range; i++)
			{
				areas[i] = new ChartArea();
				chart.CompositeChart.ChartAreas.Add(areas[i]);
				areas[i].PE = FirstArea;
				areas[i].GridPE = ArangeBackGround;
				areas[i].GridPE.StrokeWidth = 0;
				// Areas fill row by row. Subtracting counterX and counterY makes each area overlap
				// its left and upper neighbours by one pixel. With countX 3, area 4 sits in column
				// 1 of row 1.
				int counterX = i % countX;
				int counterY = i / countX;
				areas[i].Bounds = new System.Drawing.Rectangle((offsetX + counterX * basicWidth) - counterX, (offsetY2 + counterY * basicHeight) - counterY, basicWidth, basicHeight);
				areas[i].Border.Color = System.Drawing.Color.Blue;
				// Every area shares the same four axis objects, so later styling of one axis
				// applies to all areas.
				areas[i].Axes.Add(xAxis);
				areas[i].Axes.Add(invisibleXAxis);
				areas[i].Axes.Add(yAxis);
				areas[i].Axes.Add(yAxis2);

				// レイアウト
				ChartLayerAppearance barChart = new ChartLayerAppearance();
				barChart.ChartType = ChartType.ParetoChart;

				// nullの取扱い
				NullHandling rRow = NullHandling.Zero;
				switch (m_spec.NullHandling)
				{
					case ENullHandling.NH_ZERO:
						rRow = NullHandling.Zero;
						break;
					case ENullHandling.NH_DONTPLOT:
						rRow = NullHandling.DontPlot;
						break;
				}

				barChart.ChartTypeAppearance = foamat;
				barChart.ChartArea = areas[i];
				barChart.AxisX = xAxis;
				barChart.AxisY = yAxis;
				barChart.AxisY2 = yAxis2;
				(barChart.ChartTypeAppearance as ParetoChartAppearance).NullHandling = rRow;

				layers = barChart;

				// レイアウトを追加
				chart.CompositeChart.ChartLayers.Add(barChart);

				//　各レイヤにそのエリアに対応するシリーズを渡す。
				barChart.Series.Add(NumSeries[i]);

				// 描画領域内に凡例を表示させる
				CDraggableAnnotation annotation = new CDraggableAnnotation();
				annotation.Draggable = CDraggableAnnotation.EDraggable.INDRAGGABLE;
				string cutLegend = "";
				cutLegend = NumSeries[i].Label;
				annotation.Text = cutLegend;
				annotation.TextStyle.Font = font;
				// The hidden Label is used only for measuring the caption: its Width and its font
				// height place the annotation.
				m_labelCaptionMulti.Text = cutLegend;
				m_labelCaptionMulti.Font = font;
				annotation.Location.Type = LocationType.PlotCoordinates;
				annotation.FillColor = System.Drawing.Color.Transparent;
				annotation.PE.FillOpacity = 0;
				annotation.Border.Thickness = 0;

				// ラベル領域の左端や上端などのラベルが入らない事を解決するために調整
				int xxxx, yyyy;
				// The caption sits half a label width plus 2 pixels right of the area's left edge,
				// and one font height plus 1 below its top. It uses the same one-pixel overlap as
				// the area bounds.
				xxxx = offsetX + counterX * basicWidth - counterX + m_labelCaptionMulti.Width / 2 + 2;
				yyyy = offsetY2 + counterY * basicHeight - counterY + (int)(m_labelCaptionMulti.Font.GetHeight()) + 1;
				annotation.Location.LocationX = xxxx;	// 1を追加してラベルが左側にくっいつていないように
				annotation.Location.LocationY = yyyy;	// basicHeightを追加してラベル領域の中心に入るように調整
				chart.Annotations.Add(annotation);

				// レイアウトに対する凡例の作成とそのレイアウト
				// 追加パラメタは描画領域取得のためにチャート全体の描画領域と凡例の枠線を記述する置き換え領域を渡す
				SetupLegendForCompo(layers, chartWidth, chartHeight, offsetY2, offsetY, (range + 1));
			}

			// These run after the layers are added because both index CompositeChart.ChartLayers.
			// Data binding comes last, once series, areas and axes are all in place.
			ProcessItemAxis(chart, null);
			SetAxisExtent();
			chart.DataBind();
		}

		public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
		{
			// Adds nothing to the base scene graph handling.
			base.FillSceneGraph(sender, e);
		}
		#endregion

		#region メンバー変数
		/// <summary>
		/// Zero means not yet computed; NumAxisExtent fills it on first read.
		/// </summary>
		private int m_numAxisExtent;
		/// <summary>
		/// Never shown. It only measures caption text for placing the annotations.
		/// </summary>
		private Label m_labelCaptionMulti = new Label();		// 複数レイヤーのチャート用

		#endregion
	}
}
