/*
 * Shared base for list-sourced bar and column charts. It configures item axis labels by
 * orientation and builds the working table in the layout chosen by RowColSwitched. It computes and
 * caches the automatic numeric range from the selected numeric items. It maps chart event
 * positions and tooltip contexts back to list rows and numeric items. Custom label and tooltip
 * objects go into m_labelHash under keys that the chart's format strings name in angle brackets.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;

using Infragistics.Win.UltraWinChart;

using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;

using Infragistics.UltraChart.Resources.Appearance;

// for Platform
using Infragistics.UltraChart.Core.Util;

using DRAVAVEX.DorriNia;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// VCChartCreatorBarList の概要の説明
	/// </summary>
	internal abstract class VCChartCreatorBarList : VCChartCreatorStandardList
	{
		/////////////////////////////////////////////
		// メンバ変数
		/////////////////////////////////////////////

		// 数位軸最大幅
		protected int m_numAxisExtent = 0;
		// 正順処理の有無
		protected bool m_positiveRecl;

		

		////////////////////////////////////////////////
		// 棒グラフ用 protected メソッド
		////////////////////////////////////////////////
		protected override void ProcessItemAxis( UltraChart chart, AxisAppearance itemAxis )
		{
			Color reverseColor;

			switch (m_spec.ItemAxis.OrientationType)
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
					// The spec angle is negated for the chart, so 45 in the spec becomes -45.
					itemAxis.Labels.SeriesLabels.OrientationAngle = ( -1 * m_spec.ItemAxis.OrientationAngle);
					itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

					// 角度付きの場合は、標準の位置のままだと中心付近になっていく
					// Alignment=NEARのようなものを指定しないといけない

					itemAxis.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
					break;

				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:

					// The columnar layout is drawn by a CCustomLabelSeries looked up under "VERT"
					// through the <VERT> format string. Hashtable.Add throws if that key is
					// already present, so this case can run only once per label hash.
					Hashtable hash = m_labelHash;

					hash.Add("VERT", new CCustomLabelSeries() );

					itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.CustomText;
					itemAxis.Labels.SeriesLabels.FormatString = "<VERT>";
					itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
					itemAxis.Labels.SeriesLabels.OrientationAngle = 0;
					itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

					// UltraChart に対して設定
					chart.LabelHash = hash;
					break;
			}

			// Applied after the switch so every orientation gets the same label colors.
			reverseColor = CChartConst.GetReverseColor( m_spec.MainBackColor );

			itemAxis.Labels.FontColor = reverseColor;
			itemAxis.Labels.SeriesLabels.FontColor = reverseColor;

		}


		/// <summary>
		/// 内部ワーク用の表の作成
		/// </summary>
		protected override void CreateChartTable()
		{
			// Both conversions receive m_positiveRecl; RowColSwitched only picks which of the two
			// table layouts is built.
			if( m_spec.RowColSwitched == true ){
				ConvertTypeList2( m_positiveRecl );
			}
			else{
				ConvertTypeList1( m_positiveRecl );
			}
		}

		protected override CMinMaxVal AxisRange
		{
			get
			{
				// A cached range is reused only while it is enabled. Otherwise the range is
				// rebuilt from the min/max of the selected numeric items in the current order and
				// stored in m_minMaxCurrent and m_axisRange.
				if( m_axisRange != null )
				{
					if (m_axisRange.m_enabled == true)
					{
						return (m_axisRange);
					}
				}

				
				CListTableContents listTable = ( (CChartSourceList)m_source ).ListTable;

				List<CNumDataItem> numDataItems = listTable.ListSpec.NumDataItems;
				List<int> selectedOrders = m_spec.NumSelection.ExtractSelectedOrders( numDataItems );

				// 現在の並び順での MIN/MAX を取得する
				m_minMaxCurrent = listTable.GetMinMaxValue( selectedOrders );

				// それを元に、自動で軸のスケール幅を設定する
				m_axisRange = VCChartCreator.CalcNumAxisMinMax( m_minMaxCurrent );

				return m_axisRange;

			}

		}


		public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
		{
			bool bDetect = true;

			// In the switched layout, DataColumn 3 means row 2, because column 0 holds item names.
			int wColumn = e.DataColumn;

			// dataRow は、通常の場合は 0 からの行番号で戻ってくる

			// 行の特定
			if( m_spec.RowColSwitched == false )
			{
				row = e.DataRow;
			}
			else 
			{
				// 順列切り替え時は、
				// 横軸の項目が dataColumn - 1
				// つまり、+1 0 からの配列扱いになる。先頭列が項目名称だから
				row = wColumn - 1;
			}

			// Unswitched 3D stacked horizontal bars are mirrored: with 5 data rows, DataRow 0 maps
			// to row 4.
			if( m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO && m_spec.RowColSwitched == false )
			{
				CListTableContents wTable = ( (CChartSourceList)m_source ).ListTable;

				// 縦に反転させる
				row = wTable.DataList.Count - row - 1;
			}

			// No column is ever detected, and the method reports success in every case.
			column = -1;

			return bDetect;
		}


		protected override void ProcessTooltip( UltraChart chart )
		{
			// Tooltip text comes from this object through the <FOR_DUMMY> format string; as with
			// "VERT", this key can be added to m_labelHash only once.
			CCustomTooltipValue vTooltip = new CCustomTooltipValue( m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank, 0, this );
			
			m_labelHash.Add("FOR_DUMMY", vTooltip );

			chart.Tooltips.FormatString = "<FOR_DUMMY>";
			chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {

            // VerチャートとHorチャート(カスタム時)では、ツールチップ情報が左右逆なので
            if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO)
            {
                // columnContext - 1 skips the item-name column, so chart column 1 corresponds to
                // data index 0.
                return (SCSpecElement.GetDataStringOfHor3D((m_source as CChartSourceList).ListTable, m_spec, rowContext, columnContext - 1));
            }
            else
            {
                return (SCSpecElement.GetDataStringOfBar((m_source as CChartSourceList).ListTable, m_spec, rowContext, columnContext - 1, false));
            }
        }

        public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            CListTableContents wTable = ( (CChartSourceList)m_source ).ListTable;


			int nNumId = 0;

			if( m_spec.RowColSwitched == false )
			{
				// Normally the chart column minus one is mapped to a numeric id through the
				// selection; in the switched layout the row index is used for that lookup instead.
				nNumId = m_spec.NumSelection.GetSelectedNumId( columnContext - 1 );
			}
			else
			{
				// 順列切り替え時は、
				// 横軸の項目は dataColumn - 1
				// つまり、+1 0 からの配列扱いになる。先頭列が項目名称だから
				nNumId = m_spec.NumSelection.GetSelectedNumId(rowContext );

			}



			if( wTable.ListSpec.IsRankingEnabled( nNumId ) == true )
			{
				// Read from the ranking table at the same row and column the chart reported, and
				// cast to double.
				double wValue = (double)RankingTableForUltraChart.Rows[ rowContext ][ columnContext ];

				// 数値が空だと 0 で戻ってくる
				// 数字 0 ではなく空に直すことにより、ランキング表示しない、という事ができる
				if( wValue == 0 )
				{
					return "";
				}

				return wValue.ToString();
			}

			// ランキングの対象とならない場合はブランクを返す
			return "";
        }
    }
}
