/*
 * Sizes the two axes of a horizontal bar chart from font measurements and hands the bar-chart text
 * collection to the shared value-text routines. SetAxisExtent measures the item labels according
 * to their orientation, adds fixed padding, caps the result at 500 and stores it as the Y extent.
 * It then sizes X from one line of numeric text plus a fixed band.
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
	/// CChartCreatorBar2DHor の概要の説明
	/// </summary>
	internal abstract class VCChartCreatorBar2DHorList : VCChartCreatorBarList
	{
	
		/// <summary>
		/// Calls SetAxisExtent while m_numAxisExtent is still 0, then returns the field.
		/// </summary>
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
			CChartSourceList chartSource = (CChartSourceList)ChartSource;

			Graphics g = CreateGraphics();

			// 項目名称最大文字列を求める

			int itemAxisMaxStringWidth = 0;

			switch( m_spec.ItemAxis.OrientationType )
			{
				// Vertically oriented labels need only one glyph's height across the axis, so a
				// single measured character replaces the text length.
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
				case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:

					// "高" は縦の文字の幅が取得可能
					itemAxisMaxStringWidth = (int)( g.MeasureString( "高", m_spec.ItemAxis.ScaleFont ).Height );

					break;

				case CSpecItemAxis.ETextOrientation.TO_CUSTOM:

					// For a custom angle the width is the widest label times |cos(angle)| plus one
					// line height. For example, 120 px at 60 degrees gives 60, and a 16 px line
					// brings it to 76 before padding.
					double rad = m_spec.ItemAxis.OrientationAngle * Math.PI / 180.0;

					if( m_spec.RowColSwitched == false )
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}
					else
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}

					// cos の結果が負になる角度もあるので絶対値を取る
					itemAxisMaxStringWidth = Math.Abs( (int)( itemAxisMaxStringWidth * Math.Cos( rad ) ) );


					// 一行分の縦の文字に該当する "高" の長さを足しておく
					itemAxisMaxStringWidth += (int)( g.MeasureString( "高", m_spec.ItemAxis.ScaleFont ).Height );

					break;

				case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:

					if( m_spec.RowColSwitched == false )
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}
					else
					{
						itemAxisMaxStringWidth = (int)( chartSource.ListTable.MeasureMaxDataStringWidth( m_spec.ItemAxis.ScaleFont ) );
					}


					break;

				case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:

					itemAxisMaxStringWidth = (int)( g.MeasureString( "幅", m_spec.ItemAxis.ScaleFont ).Width );

					break;
			}


			//*************************************************
			// 項目軸マージンの分
			//*************************************************

			int nItemMargin = 0;

			// Adds 15 px of padding, so the custom example becomes 91; any result of 500 or more
			// is clamped to 500.
			itemAxisMaxStringWidth += nItemMargin + 10 + 5;



			//*****************************
			// チャート表示最大値より大きければ、最大値でおさめる
			//*****************************
			if( itemAxisMaxStringWidth >= 500 )
			{
				itemAxisMaxStringWidth = 500;
			}


			m_chart.Axis.Y.Extent = itemAxisMaxStringWidth;


			// 数値軸最大テキスト高さを設定
			int numAxisMaxHeight = 0;

			// 数字の大きさ
			numAxisMaxHeight = (int)( g.MeasureString( "高", m_spec.NumAxis.Font ).Height );

			// 軸とスケールの帯状のスペース
			numAxisMaxHeight += 17;


			//*****************************
			// チャート表示最大値より大きければ、最大値でおさめる
			//*****************************
			if( numAxisMaxHeight >= 500 )
			{
				numAxisMaxHeight = 500;
			}

			// The numeric X axis needs room only for label height: one line of NumAxis.Font plus
			// 17 px, clamped at 500.
			m_chart.Axis.X.Extent = numAxisMaxHeight;




			g.Dispose();
		}



		protected override ChartTextCollection GetChartTextCollection()
		{
			return m_chart.BarChart.ChartText;
		}

		/// <summary>
		/// The spec's value-text position, reversed via GetReverseValueTextPosition, goes into the
		/// second alignment argument and Center into the first. This is the opposite order from the
		/// vertical chart.
		/// </summary>
		protected override void ProcessValueTextForNum()
		{
			SCSpecElement.ProcessValueTextForNum( GetChartTextCollection(), 
												  ((CChartSourceList)m_source).ListTable, 
												  m_spec, StringAlignment.Center, m_spec.GetReverseValueTextPosition(), false );
		}


		protected override void ProcessValueTextForName()
		{
			SCSpecElement.ProcessValueTextForName( GetChartTextCollection(), 
													((CChartSourceList)m_source).ListTable, 
													m_spec, StringAlignment.Center, m_spec.GetReverseValueTextPosition(), false );
		}
	}
}
