/*
 * Builds Infragistics UltraChart line charts from a cross table, in a flat 2D form and a 3D form.
 * In each, DrawChart copies settings from m_spec onto the chart, binds TableForUltraChart and
 * calls DataBind last. The 2D builder also adds ranking labels and, once coordinates are mapped,
 * edits the scene graph. It strips text primitives that have no path, redraws the axes through the
 * base helpers and can add a target line with its value. SetAxisExtent measures label text to size
 * both axis areas and caches the numeric axis width in m_numAxisExtent. The 3D builder stores
 * rotation as an offset from fixed default angles and saves it whenever the user rotates the chart
 * outside a draw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;

using Infragistics.UltraChart.Resources;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Util;

namespace DRAVAVEX.DorriNia
{
	//===================================================================================================
	// 折れ線チャートの作成クラス
	//===================================================================================================
	//-------------------------------------------------
	// 標準2Ｄ折れ線
	//-------------------------------------------------
	class CChartCreatorLine2D : VCChartCreatorLine
	{
		/// <summary>
		/// Pixel width reserved for the numeric axis area, written only by SetAxisExtent; 0 means
		/// not yet measured, which makes NumAxisExtent measure it on first read.
		/// </summary>
		protected int m_numAxisExtent = 0;

		public override EWhichUltraChart CategoryOfUltraChart
		{
			get { return EWhichUltraChart.WUC_STD; }
		}

		//-----------------------------------------------
		// チャート描画
		//-----------------------------------------------
		protected override void DrawChart(UltraChart chart)
		{
			// m_nInnerWidth is passed by ref to AdjustXAxisMarginLine from ChartDrawItem during
			// drawing, so each new draw starts it again from 0.
			m_nInnerWidth = 0;
			SCSpecElement.SetChartType(chart, ChartType.LineChart);

			// クロス表から作成した table の参照をチャートに割り当てる.
			chart.Data.DataSource = TableForUltraChart;

			// Computed once from the main background and used for every axis label and series
			// label font colour set further down.
			Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);

			VCChartCreator.SetChartColor(chart, m_spec);
			// Set after SetChartColor so the colours it applied are used as a custom skin;
			// ApplyRowWise is switched on further down.
			chart.ColorModel.ModelStyle = ColorModels.CustomSkin;

			// データ軸の線の太さ設定
			chart.Axis.X.LineThickness = 1;

			// 数値軸の線の太さ設定
			chart.Axis.Y.LineThickness = 1;

			// データ軸グリッド
			chart.Axis.X.MajorGridLines.Thickness = m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			chart.Axis.X.MajorGridLines.DrawStyle = m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

			// 数値軸グリッド
			chart.Axis.Y.MajorGridLines.Thickness = m_spec.NumAxis.Grid.LineAppearance.Thickness;
			chart.Axis.Y.MajorGridLines.DrawStyle = m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

			// 数値軸の目盛りラベルのフォント
			chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;
			// 数値軸の目盛の間隔
			chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;

			// 数値軸の目盛の幅設定
			chart.Axis.Y.RangeType = AxisRangeType.Custom;

			// データ軸エリアのマージンを調整(スペースの排除)
			SCSpecElement.ReSetBlankAxisMargin(chart.Axis.X.Margin, chart.Axis.Y.Margin);
			// グラフの表示部分に余裕を設けます。
			SCSpecElement.SetBlankAxisMargin(chart.Axis.X.Margin);

			// With an automatic range, the computed AxisRange values go to both the chart and
			// m_spec, so the spec holds the range actually drawn. Both branches switch to
			// DataInterval ticks and override the Smart style set above.
			bool minmax = m_spec.NumAxis.AutoMinMaxRange;
			if (minmax)
			{
				chart.Axis.Y.RangeMin = AxisRange.m_dMin;
				chart.Axis.Y.RangeMax = AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
				m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
			}
			else
			{
				chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
				chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			// Built from the final RangeMax and RangeMin, so it must come after the range branch
			// above.
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

			//----------------------------------------------------------------------
			// スクロールバーの表示設定
			chart.Axis.X.ScrollScale.Visible = m_spec.CanScrollAxis;	// X軸方向のスクロールバーが必要(Ｚ軸も同じ)
			chart.Axis.Y.ScrollScale.Visible = m_spec.CanScrollAxis;	// Ｙ軸方向のスクロールバースケールを表示する
			//----------------------------------------------------------------------

			//--------------------------------------------------------
			//  グラフの色調整(描画部分以外)
			//--------------------------------------------------------
			// 軸ラベルの文字色
			chart.Axis.X.Labels.FontColor = reverseColor;
			chart.Axis.Y.Labels.FontColor = reverseColor;
			// 軸ラベル文字色
			chart.Axis.X.Labels.SeriesLabels.FontColor = reverseColor;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseColor;
			//-------------------------------------

			//-------------------
			// NULL値の処理
			//-------------------
			switch ( m_spec.NullHandling )
			{
				// Only these two spec values change the chart; any other NullHandling value leaves
				// the chart's current setting as it is.
				case ENullHandling.NH_ZERO:
					chart.LineChart.NullHandling = NullHandling.Zero;
					break;
				case ENullHandling.NH_DONTPLOT:
					chart.LineChart.NullHandling = NullHandling.DontPlot;
					break;
			}
			//-------------------

			chart.ColorModel.Skin.ApplyRowWise = true;

			//--- 線色の設定 --- >
			chart.LineChart.LineAppearances.Clear();

			// Builds one LineAppearance per LineSpecs entry, in spec order. The list is cleared
			// first so a redraw does not add to the previous set. Icon size is always Large,
			// whatever the spec holds.
			CSpecForLineChart specForLineChart = m_spec.ForOwnChartTypes.ForLineChart;
			for (int i = 0; i < specForLineChart.LineSpecs.Count(); i++)
			{

				LineAppearance lineApp = new Infragistics.UltraChart.Resources.Appearance.LineAppearance();

				// ここを修正した場合は、SCSpecForChartTypes.SCForLineChart を修正した場合も修正する事

				lineApp.Thickness = specForLineChart.LineSpecs[i].LineAppearance.Thickness;
				lineApp.LineStyle = specForLineChart.LineSpecs[i].LineAppearance.LineStyle;
				lineApp.IconAppearance.Icon = specForLineChart.LineSpecs[i].LineAppearance.IconAppearance.Icon;
				lineApp.IconAppearance.IconSize = SymbolIconSize.Large;
				chart.LineChart.LineAppearances.Add(lineApp);
			}
			//<--- 線色の設定 ---

			// ★必須★ 項目軸の表示を行う(項目軸の目盛・ラインスタイルなど)
			ProcessItemAxis(chart, chart.Axis.X);

			// 凡例設定
			ProcessLegend(chart);

			//--- チャートを設置するキャンパスエリア ---
			PaintElement peffect1 = new PaintElement(m_spec.ChartBackColor);
			// Two layers of background: the control itself takes MainBackColor, and the plot area
			// takes a PaintElement in ChartBackColor with no border stroke.
			chart.BackColor = m_spec.MainBackColor;			// 背景色: UltraChart をホストするコンテナそのもの
			chart.Axis.PE = peffect1;
			chart.Axis.PE.StrokeWidth = 0;

			// Reads the source back as a DataTable; the cast throws InvalidCastException if
			// TableForUltraChart is any other type.
			DataTable dataTable = (DataTable)chart.Data.DataSource;

			// 都市は文字の角度を付ける、デフォルトは最大180°
			// 1列目の都市表示は縦方向ラベルにする.
			if ((dataTable.Columns.Count == 2))
			{		// 12.2.9
				// Only when the bound table has exactly two columns are the item axis labels
				// centred both ways; otherwise the alignment is left as it was.
				chart.Axis.X.Labels.VerticalAlign = StringAlignment.Center;
				chart.Axis.X.Labels.HorizontalAlign = StringAlignment.Center;
			}

			// Ｙ軸領域の幅調整処理
			SetAxisExtent();

			// Binding comes last so the range, appearances, legend and extents set above are in
			// place when the data is drawn.
			chart.DataBind();
		}

		//-----------------------------------------------------------------------
		// チャート描画アイテム
		//-----------------------------------------------------------------------
		public override void ChartDrawItem(object sender, Infragistics.UltraChart.Shared.Events.ChartDrawItemEventArgs e)
		{
			// The base handler runs first, then the item axis margin correction updates
			// m_nInnerWidth.
			base.ChartDrawItem(sender, e);

			// データ軸エリア長補正
			SCSpecElement.AdjustXAxisMarginLine(e, ref m_nInnerWidth);
		}

		//----------------------------------------------
		// チャート内の値文字
		//----------------------------------------------
		protected override ChartTextCollection GetChartTextCollection()
		{
			// The three ProcessValueText methods below all add their labels to this collection of
			// the line chart.
			return m_chart.LineChart.ChartText;
		}

		protected override void ProcessValueTextForNum()
		{
			ChartTextCollection chartText = GetChartTextCollection();
			EChartCategoryFromSpec chtCategory = IdentChartCategory();

			// m_source is cast to CChartSourceCross, which throws if the chart was given another
			// kind of source; the label work itself is done by SCSpecElement.
			SCSpecElement.ProcessValueTextForNumOfLine(chartText, ((CChartSourceCross)m_source).CrossTable, m_spec, chtCategory);
		}

		protected override void ProcessValueTextForName()
		{
			ChartTextCollection chartText = GetChartTextCollection();
			EChartCategoryFromSpec chtCategory = IdentChartCategory();

			SCSpecElement.ProcessValueTextForNameOfLine(chartText, ((CChartSourceCross)m_source).CrossTable, m_spec, chtCategory);
		}

		/// <summary>
		/// Adds one label per cell whose ranking is enabled, reading the text as the rank number
		/// followed by the suffix 位. How table indices map to the chart's Row and Column depends on
		/// the chart category. Categories not listed here add nothing.
		/// </summary>
		protected override void ProcessValueTextForRanking()
		{
			ChartTextCollection chartText = GetChartTextCollection();
			CCrossTableContents table = ((CChartSourceCross)m_source).CrossTable;
			List<int[,]> rankings = table.Rankings;
			EChartCategoryFromSpec chtCategory = IdentChartCategory();
			switch (chtCategory)
			{
				// Single numeric item with rows and columns not switched: the outer loop runs over
				// ColDataList and the inner loop over RowDataList. The label is placed at Row j,
				// Column i and reads rankings[col][j, i]. If ranking is off for the selected item,
				// no labels are added at all.
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
					{
						List<CDataUnit> rowList = table.ColDataList;	// RowDataList は使われない..
						List<CDataUnit> colList = table.RowDataList;

						int col = m_spec.NumSelection.GetSelectedNumId(0);
						if (!table.IsRankingEnabled(col))
						{
							return;
						}

						for (int i = 0; i < rowList.Count; i++)
						{
							for (int j = 0; j < colList.Count; j++)
							{
								if (table.IsRankingEnabled(col, j, i))
								{
									ChartTextAppearance ta = new ChartTextAppearance();
									ta.Visible = true;
									ta.VerticalAlign = m_spec.GetValueTextPosition();	// 位置ユーザー指定。 12.8.7 多言語対応
									ta.Row = j;
									ta.Column = i;
									ta.ItemFormatString = rankings[col][j, i].ToString() + "位";
									ta.ChartTextFont = m_spec.NumAxis.ValueFont;
									chartText.Add(ta);
								}
							}
						}
					}
					break;
				// Same as above with rows and columns switched: i runs over RowDataList and
				// indexes the first dimension of the ranking array, while the label still goes to
				// Row j, Column i.
				case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
				case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
					{
						List<CDataUnit> rowList = table.RowDataList;
						List<CDataUnit> colList = table.ColDataList;	// Pivotの場合、この要素数は0
						int col = m_spec.NumSelection.GetSelectedNumId(0);
						if (!table.IsRankingEnabled(col))
						{
							return;
						}

						for (int i = 0; i < rowList.Count; i++)
						{		// 名称
							for (int j = 0; j < colList.Count; j++)
							{
								if (table.IsRankingEnabled(col, i, j))
								{
									ChartTextAppearance ta = new ChartTextAppearance();
									ta.Visible = true;
									ta.VerticalAlign = m_spec.GetValueTextPosition();	// 位置ユーザー指定。 12.8.7 多言語対応
									ta.Row = j;
									ta.Column = i;
									ta.ItemFormatString = rankings[col][i, j].ToString() + "位";
									ta.ChartTextFont = m_spec.NumAxis.ValueFont;
									chartText.Add(ta);
								}
							}
						}
					}
					break;
				// n is the position of a numeric item among the selected items only, and it is
				// used as the label Row. It advances even when ranking is disabled, so labels stay
				// on their own series. Example: with items 0, 2 and 3 selected and ranking off for
				// 2, labels land on Rows 0 and 2.
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
					{
						List<CDataUnit> colList = table.ColDataList;		// RowDataList は使われない
						List<CNumDataItem> numList = table.NumDataItems;

						int itemNo = m_spec.ItemSelection;
						// -1 means no item is selected, so the ranking row index becomes
						// RowDataList.Count, one past the last data row.
						if (itemNo == -1)
						{
							itemNo = table.RowDataList.Count;
						}
						for (int j = 0; j < colList.Count; j++)
						{		// 列名
							int n = 0;
							for (int i = 0; i < numList.Count; i++)
							{
								if (m_spec.NumSelection.Selected(i))
								{
									if (table.IsRankingEnabled(i, itemNo, j))
									{
										ChartTextAppearance ta = new ChartTextAppearance();
										ta.Visible = true;
										ta.VerticalAlign = m_spec.GetValueTextPosition();	// 位置ユーザー指定。 12.8.7 多言語対応
										ta.Row = n;
										ta.Column = j;
										ta.ItemFormatString = rankings[i][itemNo, j].ToString() + "位";
										ta.ChartTextFont = m_spec.NumAxis.ValueFont;
										chartText.Add(ta);
										n++;
									}
									else
									{
										n++;
									}
								}
							}
						}
					}
					break;
				// Mirror of the case above: rows come from RowDataList, and an unset ItemSelection
				// becomes ColDataList.Count, used as the column index into each ranking array.
				case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
					{
						List<CDataUnit> rowList = table.RowDataList;		// ColDataList は使われない
						List<CNumDataItem> numList = table.NumDataItems;

						int itemNo = m_spec.ItemSelection;
						if (itemNo == -1)
						{
							itemNo = table.ColDataList.Count;
						}

						for (int i = 0; i < rowList.Count; i++)
						{
							// 名称
							int n = 0;
							// 項目
							for (int j = 0; j < numList.Count; j++)
							{
								if (m_spec.NumSelection.Selected(j))
								{
									if (table.IsRankingEnabled(j, i, itemNo))
									{
										ChartTextAppearance ta = new ChartTextAppearance();
										ta.Visible = true;
										ta.VerticalAlign = m_spec.GetValueTextPosition();	// 位置ユーザー指定。 12.8.7 多言語対応
										ta.Row = n;
										ta.Column = i;
										ta.ItemFormatString = rankings[j][i, itemNo].ToString() + "位";
										ta.ChartTextFont = m_spec.NumAxis.ValueFont;
										chartText.Add(ta);
										n++;
									}
									else
									{
										n++;
									}
								}
							}
						}
					}
					break;
				// Here n numbers the selected items as chart Columns and i gives the Row. n
				// advances once per selected item, after all its rows, whether or not any label
				// was added.
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
					{
						List<CNumDataItem> numList = table.NumDataItems;
						List<CDataUnit> rowList = table.RowDataList;		// ColDataList は使われない
						int itemNo = m_spec.ItemSelection;
						if (itemNo == -1)
						{
							itemNo = table.ColDataList.Count;
						}
						int n = 0;
						for (int j = 0; j < numList.Count; j++)
						{		// 列名=>項目(数値名)が分かる
							if (m_spec.NumSelection.Selected(j))
							{
								for (int i = 0; i < rowList.Count; i++)
								{
									if (table.IsRankingEnabled(j, i, itemNo))
									{	// 行名
										ChartTextAppearance ta = new ChartTextAppearance();
										ta.Visible = true;
										ta.VerticalAlign = m_spec.GetValueTextPosition();	// 位置ユーザー指定。 12.8.7 多言語対応
										ta.Row = i;
										ta.Column = n;
										ta.ItemFormatString = rankings[j][i, itemNo].ToString() + "位";
										ta.ChartTextFont = m_spec.NumAxis.ValueFont;
										chartText.Add(ta);
									}
								}
								n++;
							}
						}
					}
					break;
				// An item whose ranking is disabled as a whole is skipped but still takes its
				// column slot (n++), so later items keep their positions.
				case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
					{
						List<CNumDataItem> numList = table.NumDataItems;
						List<CDataUnit> colList = table.ColDataList;		// RowDataList は使われない
						int itemNo = m_spec.ItemSelection;
						if (itemNo == -1)
						{
							itemNo = table.RowDataList.Count;
						}
						int n = 0;
						for (int j = 0; j < numList.Count; j++)
						{		// 列(数値名)
							if (m_spec.NumSelection.Selected(j))
							{
								if (!table.IsRankingEnabled(j))
								{
									n++;
									continue;
								}
								for (int i = 0; i < colList.Count; i++)
								{		// 行名
									if (table.IsRankingEnabled(j, itemNo, i))
									{
										ChartTextAppearance ta = new ChartTextAppearance();
										ta.Visible = true;
										ta.VerticalAlign = m_spec.GetValueTextPosition();	// 位置ユーザー指定。 12.8.7 多言語対応
										ta.Row = i;
										ta.Column = n;
										ta.ItemFormatString = rankings[j][itemNo, i].ToString() + "位";
										ta.ChartTextFont = m_spec.NumAxis.ValueFont;
										chartText.Add(ta);
									}
								}
								n++;
							}
						}
					}
					break;
			}
		} // protected override void ProcessValueTextForRanking()

		//------------------------------
		// 座標の変換後に処理を行う.
		//------------------------------
		public override void FillSceneGraph(object sender, Infragistics.UltraChart.Shared.Events.FillSceneGraphEventArgs e)
		{
			// The base handler always runs. While DrawProcessing is set, the scene graph is left
			// unchanged after that.
			base.FillSceneGraph(sender, e);
			if (DrawProcessing)
				return;

			// The list is filled only when the sender is the Windows Forms UltraChart; for any
			// other sender it stays empty and nothing is removed.
			List<Text> removeTarget = new List<Text>();

			//// Windows Form 版のチャートの数値軸目盛数値に住居単位が付かない対応
			if (sender is Infragistics.Win.UltraWinChart.UltraChart)
			{
				// Only Text primitives with no Path are gathered; these are the numeric axis tick
				// labels, and they are removed from the scene graph after the scan so the scene
				// graph is not changed while it is being enumerated.
				foreach (object primitive in e.SceneGraph)				// SCENE GRAPH を走査し数値軸目盛数値(path = null)を対象リストに追加する.
				{
					Text text = (primitive as Text);
					if ((text != null) && (text.Path == null))
					{
						removeTarget.Add(text);
					}
				}
			}
			foreach (Text str in removeTarget)
			{
				e.SceneGraph.Remove(str);
			}
			//////-----------------------------------------------

			// 2015.09.08 従来のやり方(numaxis.cs)採用に変更.
			{
				// 項目軸
				FillSceneGraphItemAxisXStd(sender, e);
				// 数値軸描画処理.
				if (m_spec.NumAxis.AxisVisibleTop)
				{		// 上下方釈フラグを確認する.
					// AxisVisibleTop chooses which of the two numeric axis drawing helpers runs;
					// the item axis is drawn in both cases.
					FillSceneGraphNumAxisYStdTop(sender, e);
				}
				else
				{
					FillSceneGraphNumAxisYStd(sender, e);
				}
			}

			// 目標線を描画する.
			CSpecNumAxis numAxis = m_spec.NumAxis;
			// Without a target line nothing more is added to the scene graph.
			if (!numAxis.ShowTargetLine)
				return;		// 描画対象なし.

			// 基のValue値を取得.
			double target = numAxis.TargetValue;
			// 数値軸について、値→座標の変換を記述したIAdvanceAxisオブジェクトを取得.
			var axis = e.Grid["Y"] as IAdvanceAxis;
			var xaxis = e.Grid["X"] as IAdvanceAxis;
			// Map turns the target value into a pixel Y, and the cast truncates it. Example: with
			// MapMinimum 60 and MapMaximum 400, the line runs from x 45 to x 415 at that Y.
			int offset = (int)axis.Map(target);			// 増加許可数分度盛において目盛となるY値でもある.
			int x0 = (int)xaxis.MapMinimum - 15;			// データ軸の周辺に余分に15px出して水平線を描きたいので..
			int x1 = (int)xaxis.MapMaximum + 15;			// データ軸の周辺に余分に15px出して水平線を描きたいので..

			// Style, colour and thickness all come from the target line settings of the numeric
			// axis spec.
			Line line = new Line(new Point(x0, offset), new Point(x1, offset), numAxis.TargetLine.LineAppearance.LineStyle);
			{
				line.PE.Stroke = numAxis.TargetLine.LineColor;
				line.PE.StrokeWidth = numAxis.TargetLine.LineAppearance.Thickness;
			}
			e.SceneGraph.Add(line);


			// 補足情報をSceneGraphに追加(フキダシ用)
			var txt = new Text();
			// The label shows target.ToString(). It is measured with the label style, rounded up,
			// and placed so its bottom edge sits on the line at x0. Example: height 14 at offset
			// 200 gives bounds from y 186 to 200.
			txt.SetTextString(target.ToString());
			Size extent = Size.Ceiling(Platform.GetLabelSizePixels(txt.GetTextString(), txt.labelStyle));	// 見出し文字がどの位の大きさか問い合わせる.
			txt.bounds = new Rectangle(x0, offset - extent.Height, extent.Width, extent.Height);
			e.SceneGraph.Add(txt);

		}

		//------------ ここから以下は、VCChartCreatorLine3D  にあった動作だが、Ⅰ・Ⅱは共通にした方がいいとの判断で、
		//             親クラスに実装することにした..
		//------------

		//
		// GetNumAxisExtent
		//
		protected int NumAxisExtent
		{
			get
			{
				// Lazy read: the first access measures and sets both axis extents on the chart as
				// a side effect, not just this value.
				if (m_numAxisExtent == 0)
				{
					SetAxisExtent();
				}
				return m_numAxisExtent;
			}
		}

		/// <summary>
		/// Measures label text with a Graphics from CreateGraphics. It sets the item axis area
		/// height (Axis.X.Extent) and the numeric axis width (Axis.Y.Extent) in pixels, each capped
		/// at 500, and caches the latter in m_numAxisExtent. The Graphics is disposed at the end.
		/// </summary>
		protected void SetAxisExtent()
		{
			Graphics g = CreateGraphics();

			int step = 0;
			int itemAxisExtent = 0;
			int itemtextheight = 0;
			CChartSourceCross cross = (CChartSourceCross)ChartSource;

			// step is the footprint of the item labels for the chosen orientation. RowColSwitched
			// decides whether row or column labels are measured. Any orientation not listed leaves
			// step at 0.
			switch (m_spec.ItemAxis.OrientationType)
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
					if (!m_spec.RowColSwitched)
					{
						step = (int)cross.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					else
					{
						step = (int)cross.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					break;

				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
					// A rotated label takes its longest width times |sin(angle)| plus one line
					// height. Example: width 80 at 30° gives 40, plus a measured height of 12, for
					// 52.
					double rad = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;
					if (!m_spec.RowColSwitched)
					{
						step = (int)cross.CrossTable.MeasureMaxColDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					else
					{
						step = (int)cross.CrossTable.MeasureMaxRowDataStringWidth(m_spec.ItemAxis.ScaleFont);
					}
					step = Math.Abs((int)(step * Math.Sin(rad)));
					step += (int)g.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
					break;

				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
					step = (int)g.MeasureString("高", m_spec.ItemAxis.ScaleFont).Height;
					break;

				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
					if (!m_spec.RowColSwitched)
					{
						step = (int)cross.CrossTable.MeasureMaxColDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
					}
					else
					{
						step = (int)cross.CrossTable.MeasureMaxRowDataStringColumnarHeight(m_spec.ItemAxis.ScaleFont);
					}
					break;
			}

			step = (int)(step + 10.0);											// 余白越え調整
			itemtextheight = (int)g.MeasureString("高", m_spec.ItemAxis.Font).Height;

			// Adds the axis title height and 17 px only when the item axis is visible. Example:
			// step 52 becomes 62, plus title 15 plus 17 gives 94, and minus 24 leaves 70.
			itemAxisExtent = step + (m_spec.ItemAxis.AxisVisible ? (itemtextheight + 12 + 5) : 0);	// 12px はラベル下に余分を出したい際に抑えておく.. 5pxは見出し変えの余白.

			// 項目軸と数値軸被り対策..
			itemAxisExtent -= 24;

			if (itemAxisExtent >= 500)
			{
				itemAxisExtent = 500;
			}

			m_chart.Axis.X.Extent = itemAxisExtent;


			// 数値軸
			double minNum = 0;
			double maxNum = 0;
			// Same range choice as DrawChart; in auto mode it also writes the computed range back
			// into m_spec.
			if (m_spec.NumAxis.AutoMinMaxRange)
			{
				minNum = AxisRange.m_dMin;
				maxNum = AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = minNum;
				m_spec.NumAxis.RangeMax = maxNum;
			}
			else
			{
				minNum = m_spec.NumAxis.RangeMin;
				maxNum = m_spec.NumAxis.RangeMax;
			}

			// Uses plain ToString of the range ends, not the axis format string, and keeps the
			// wider of the two widths.
			int minw = (int)g.MeasureString(minNum.ToString(), m_spec.NumAxis.ScaleFont).Width;
			int maxw = (int)g.MeasureString(maxNum.ToString(), m_spec.NumAxis.ScaleFont).Width;
			if (minw > maxw)
			{
				m_numAxisExtent = minw;
			}
			else
			{
				m_numAxisExtent = maxw;
			}
			int numAxisNameWidth = 0;
			// The width of one measured character is added only when the numeric axis is visible
			// and not placed at the top.
			if (m_spec.IsVisibleNumericAxis() && !m_spec.IsVisibleNumericAxisTop())
			{
				numAxisNameWidth = (int)g.MeasureString("幅", m_spec.NumAxis.Font).Width;	// 項目軸数値軸間のマージン検出
			}
			int comma = 1;
			if (m_spec.NumAxis.ScaleComma)
			{
				comma = 2;
			}
			// The margin is 15 px, or 30 px when ScaleComma is on. Example: maxw 40, name width 12
			// and commas on give 40 + 12 + 30 = 82.
			m_numAxisExtent += numAxisNameWidth + 15 * comma;		// マージン確保

			if (m_numAxisExtent >= 500)
			{
				m_numAxisExtent = 500;
			}
			m_chart.Axis.Y.Extent = m_numAxisExtent;

			g.Dispose();
		}
	} // class CChartCreatorLine2D : VCChartCreatorLine


	//-------------------------------------------------
	// 標準3Ｄ折れ線
	//-------------------------------------------------
	class CChartCreatorLine3D : VCChartCreatorLine
	{
		//-- 3D回転角度設定
		private const float ROTATION_DEF_ANGLE_X = 144f;	// 初期角度
		/// <summary>
		/// The default angles shown at first. The saved rotation is stored as the difference from
		/// these, so a chart at its defaults saves (0, 0, 0).
		/// </summary>
		private const float ROTATION_DEF_ANGLE_Y = 12f;	// 初期角度
		private const float ROTATION_DEF_ANGLE_Z = 0f;	// 初期角度

		public override EWhichUltraChart CategoryOfUltraChart
		{
			get { return EWhichUltraChart.WUC_3D; }
		}

		//-----------------------------------
		// 回転角度取得
		//-----------------------------------
		public override CSpecRotationAngle GetRotationAngleFromUltraChart()
		{
			// Subtracts the defaults from the chart's current rotation before Adjust. Example: an
			// XRotation of 150 becomes 6.
			CSpecRotationAngle rotation = new CSpecRotationAngle(
				m_chart.Transform3D.XRotation - ROTATION_DEF_ANGLE_X,
				m_chart.Transform3D.YRotation - ROTATION_DEF_ANGLE_Y,
				m_chart.Transform3D.ZRotation - ROTATION_DEF_ANGLE_Z);
			rotation.Adjust();
			return rotation;
		}
		//-----------------------------------
		// 回転角度保存
		//-----------------------------------
		public override void SaveRotationAngle()
		{
			CSpecRotationAngle rotation = GetRotationAngleFromUltraChart();
			// The same rotation is written both to the 3D line spec and through CImportHelper.
			m_spec.ForOwnChartTypes.For3DLineChart.RotationAngle = rotation;
			CImportHelper.Set3DLineChartRotationAngle(rotation.X, rotation.Y, rotation.Z);
		}
		//-----------------------------------
		// チャートの回転
		//-----------------------------------
		public override void Chart3DRotated(object sender, Infragistics.UltraChart.Shared.Events.ChartTransform3DEventArgs e)
		{
			base.Chart3DRotated(sender, e);

			// Rotation events raised while the chart is being drawn are not saved, so only
			// rotations made outside a draw reach the spec.
			if (DrawProcessing)		// 描画処理中か
				return;

			SaveRotationAngle();
		}

		//-----------------------------------
		// チャートの描画
		//-----------------------------------
		protected override void DrawChart(UltraChart chart)
		{
			// Unlike the 2D builder, this draw sets no null handling, grid, scroll or axis
			// extents, and uses the Office2007Style colour model instead of a custom skin.
			SCSpecElement.SetChartType(chart, ChartType.LineChart3D);

			// クロス表から作成した table の参照をチャートの datasource に割り当てる.
			chart.Data.DataSource = TableForUltraChart;

			// データ軸の線の太さ設定
			chart.Axis.X.LineThickness = 1;

			// 数値軸の線の太さ設定
			chart.Axis.Y.LineThickness = 1;

			// Ｚ軸の線の太さ設定
			chart.Axis.Z.LineThickness = 1;

			Color reverseColor = CChartConst.GetReverseColor(m_spec.MainBackColor);
			chart.ColorModel.ModelStyle = ColorModels.Office2007Style;
			chart.ColorModel.Skin.ApplyRowWise = true;

			//--- 線色の設定 --- >
			chart.LineChart.LineAppearances.Clear();

			// Line appearances come from the same ForLineChart spec as the 2D chart, not from the
			// 3D-specific spec.
			CSpecForLineChart specForLineChart = m_spec.ForOwnChartTypes.ForLineChart;
			for (int i = 0; i < specForLineChart.LineSpecs.Count(); i++)
			{

				LineAppearance lineApp = new Infragistics.UltraChart.Resources.Appearance.LineAppearance();

				// ここを修正した場合は、SCSpecForChartTypes.SCForLineChart を修正した場合も修正する事

				lineApp.Thickness = specForLineChart.LineSpecs[i].LineAppearance.Thickness;
				lineApp.LineStyle = specForLineChart.LineSpecs[i].LineAppearance.LineStyle;
				lineApp.IconAppearance.Icon = specForLineChart.LineSpecs[i].LineAppearance.IconAppearance.Icon;
				lineApp.IconAppearance.IconSize = SymbolIconSize.Large;
				chart.LineChart.LineAppearances.Add(lineApp);
			}
			//<--- 線色の設定 ---

			// 回転角度設定はここ.
			m_spec.ForOwnChartTypes.For3DLineChart.GetRotationAngle(chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z);

			// 数値軸の目盛の間隔
			chart.Axis.Y.TickmarkStyle = AxisTickStyle.Smart;

			// 数値軸の目盛の幅設定
			chart.Axis.Y.RangeType = AxisRangeType.Custom;
			// Same range handling as the 2D chart: auto mode copies AxisRange into both the chart
			// and m_spec, and both branches use DataInterval ticks.
			var minmax = m_spec.NumAxis.AutoMinMaxRange;
			if (minmax)
			{
				chart.Axis.Y.RangeMin = AxisRange.m_dMin;
				chart.Axis.Y.RangeMax = AxisRange.m_dMax;
				m_spec.NumAxis.RangeMin = AxisRange.m_dMin;
				m_spec.NumAxis.RangeMax = AxisRange.m_dMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				chart.Axis.Y.TickmarkInterval = AxisRange.m_IntervalValue;
			}
			else
			{
				chart.Axis.Y.RangeMin = m_spec.NumAxis.RangeMin;
				chart.Axis.Y.RangeMax = m_spec.NumAxis.RangeMax;
				chart.Axis.Y.TickmarkStyle = AxisTickStyle.DataInterval;
				chart.Axis.Y.TickmarkInterval = m_spec.NumAxis.ScaleInterval;
			}
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString(chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma);

			//--------------------------------------------------------
			//  グラフの色調整(描画部分以外)
			//--------------------------------------------------------
			// 軸ラベルの文字色
			chart.Axis.X.Labels.FontColor = reverseColor;
			chart.Axis.Y.Labels.FontColor = reverseColor;
			chart.Axis.Z.Labels.FontColor = reverseColor;
			// 軸ラベル文字色
			chart.Axis.X.Labels.SeriesLabels.FontColor = reverseColor;
			chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseColor;
			chart.Axis.Z.Labels.SeriesLabels.FontColor = reverseColor;
			//-------------------------------------

			// 凡例設定
			ProcessLegend(chart);

			// 2012.3.15 追加...

			chart.BackColor = m_spec.MainBackColor;			// チャート自身の枠部分の背景色
			// Here the plot background is set through Axis.BackColor rather than through a
			// PaintElement as in the 2D chart.
			chart.Axis.BackColor = m_spec.ChartBackColor;	// 描画領域部分の背景色

			// Binding is done after the rotation, range, colours and legend have been set.
			chart.DataBind();

		}	// protected override void DrawChart(UltraChart chart)

	}	//	class CChartCreatorLine3D : VCChartCreatorLine

} // namespace DRAVAVEX.DorriNia
