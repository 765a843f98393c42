/*
 * Sizes the axes of a vertical column chart. SetAxisExtent derives the X (item) extent from how
 * the item labels are oriented. It derives the Y (numeric) extent from the wider of the range's
 * end values and stores it in m_numAxisExtent for NumAxisExtent to return. The class also supplies
 * the column-chart text collection and passes the value-text position to the shared helpers in the
 * argument order that columns use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


using Infragistics.Win.UltraWinChart;

using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;

using DRAVAVEX.DorriNia;

// for Platform
using Infragistics.UltraChart.Core.Util;

using Infragistics.UltraChart.Core;


namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// CChartCreatorBar2D の概要の説明
	/// </summary>
	internal abstract class VCChartCreatorBar2DVerList : VCChartCreatorBarList
	{
		protected int NumAxisExtent
		{
			get
			{
				if( m_numAxisExtent == 0 )
				{
					SetAxisExtent();
				}

				return( m_numAxisExtent );
			}
		}

		protected void SetAxisExtent()
		{


			Graphics g = CreateGraphics();

			//*************************************************
			// 項目名称最大文字列を求める
			//*************************************************
			int itemAxisMaxStringWidth = 0;
			// Measured in ItemAxis.Font, not ScaleFont; it is added in the custom case and
			// subtracted from every case after the switch.
			int itemAxisFontHeight = (int)( g.MeasureString( "高", m_spec.ItemAxis.Font ).Height );

			CChartSourceList chartSource = (CChartSourceList)ChartSource;

			switch( m_spec.ItemAxis.OrientationType )
			{
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:

					// Vertically oriented labels run along the extent, so their full string width
					// is the space they need.
					if( m_spec.RowColSwitched == false )
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}
					else
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}

					break;

				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:

					// For a custom angle the extent is |width times sin(angle)| plus one font
					// height. For example, a 100 px label at 45 degrees with a 14 px font height
					// gives 70 + 14 = 84.
					double rad = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;

					if( m_spec.RowColSwitched == false )
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}
					else
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}

					// sin の結果が負になる角度もあるので絶対値をとる
					// 項目軸ラベルの表示角度のサイズ
					itemAxisMaxStringWidth = Math.Abs( (int)( itemAxisMaxStringWidth * Math.Sin( rad ) ) ) + itemAxisFontHeight;

					break;

				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:

					itemAxisMaxStringWidth = (int)( g.MeasureString( "高", m_spec.ItemAxis.ScaleFont ).Height );

					break;
				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:

					if( m_spec.RowColSwitched == false )
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringColumnarHeight( m_spec.ItemAxis.ScaleFont ) );
					}
					else
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringColumnarHeight( m_spec.ItemAxis.ScaleFont ) );
					}

					break;
			}

			//*************************************************
			// 固定軸ラベル分
			//*************************************************
			itemAxisMaxStringWidth += 17;

			// The net adjustment is +17 minus the item font height, so the custom example becomes
			// 84 + 17 - 14 = 87.
			itemAxisMaxStringWidth -= itemAxisFontHeight;

			//*****************************
			// チャート表示最大値より大きければ、最大値でおさめる
			//*****************************
			if( itemAxisMaxStringWidth >= 500 )
			{
				itemAxisMaxStringWidth = 500;
			}

			m_chart.Axis.X.Extent = itemAxisMaxStringWidth;

			double rangeMin, rangeMax;

			// Same range choice as DrawChart, including writing the auto range back to the spec,
			// so the labels measured here match the ones drawn.
			if (m_spec.NumAxis.AutoMinMaxRange == true)
			{
				rangeMin = AxisRange.m_dMin;
				rangeMax = AxisRange.m_dMax;

				m_spec.NumAxis.RangeMin = rangeMin;
				m_spec.NumAxis.RangeMax = rangeMax;
			}
			else
			{
				rangeMin = m_spec.NumAxis.RangeMin;
				rangeMax = m_spec.NumAxis.RangeMax;
			}

			
			//*************************************************
			// 数値軸ラベル最大テキスト幅を取得する
			//*************************************************
			int maxNumberWidth = (int)( g.MeasureString( rangeMin.ToString(), m_spec.NumAxis.ScaleFont ).Width );
			int maxNumberWidth2 = (int)( g.MeasureString( rangeMax.ToString(), m_spec.NumAxis.ScaleFont ).Width );

			// The wider of the two end values decides the width; with -1000 and 500, for instance,
			// the width of "-1000" is compared against that of "500".
			if( maxNumberWidth > maxNumberWidth2 ) m_numAxisExtent = maxNumberWidth;
			else m_numAxisExtent = maxNumberWidth2;


			//*************************************************
			// 積上縦棒なら、"100%" で幅あわせ
			//*************************************************
			if( m_spec.ChartType == EChartType.CT_2D_BAR_VER_COMPO )
			{
				string val = "100%";
				m_numAxisExtent = (int)( g.MeasureString( val.ToString(), m_spec.NumAxis.ScaleFont ).Width );
			}


			int nNumMargin = 0;

			// こめかみを逃がすためにこの程度の余裕をしておく
			m_numAxisExtent += nNumMargin + 10 + 5;

			//*****************************
			// チャート表示最大値より大きければ、最大値でおさめる
			// "Please set the Extent of axis in the range from 22 to 500"
			//*****************************
			if( m_numAxisExtent >= 500 )
			{
				m_numAxisExtent = 500;
			}

			// Kept in m_numAxisExtent as well as on the chart, so NumAxisExtent can return this
			// value without measuring again.
			m_chart.Axis.Y.Extent = m_numAxisExtent;

			g.Dispose();
		}


		protected override ChartTextCollection GetChartTextCollection()
		{
			return m_chart.ColumnChart.ChartText;
		}

		/// <summary>
		/// Here the spec's position goes into the first alignment argument and Center into the
		/// second, the reverse of the horizontal bar chart.
		/// </summary>
		protected override void ProcessValueTextForNum()
		{
			SCSpecElement.ProcessValueTextForNum( GetChartTextCollection(), 
													((CChartSourceList)m_source).ListTable, 
													m_spec, m_spec.GetValueTextPosition(), StringAlignment.Center, false );
		}


		protected override void ProcessValueTextForName()
		{
			SCSpecElement.ProcessValueTextForName( GetChartTextCollection(), 
			                                       ((CChartSourceList)m_source).ListTable, 
			                                       m_spec, m_spec.GetValueTextPosition(), StringAlignment.Center, false );
		}
	}
}
