/*
 * Configures and decorates Infragistics UltraChart bar charts: a vertical column chart with an
 * optional target line, and horizontal and vertical 100% stacked charts. Each DrawChart copies
 * settings from m_spec onto the chart, binds TableForUltraChart as the data source, calls
 * SetAxisExtent and then DataBind. FillSceneGraph then runs for each render: it calls the base
 * first, returns while DrawProcessing is set, and then adds axis primitives to the scene graph.
 * ChartDrawItem adjusts single primitives as they are drawn, using state shared through fields
 * such as m_source, m_nInnerWidth and m_labelHash.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Util;
using Infragistics.UltraChart.Shared;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win;

namespace DRAVAVEX.DorriNia
{
	//------------------------------------------------------
	//　縦棒・内訳・乖離
	//------------------------------------------------------
	internal class CChartCreatorBar2DVerDevia : VCChartCreatorBar2DVer
	{
		public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

		/// <summary>
		/// Draws the axes first and then the optional target line, so the line and its label are
		/// added after the axis primitives in the scene graph.
		/// </summary>
		public override void FillSceneGraph( object sender, FillSceneGraphEventArgs e )
		{
			base.FillSceneGraph( sender, e );

			//	描画可能か
			if( DrawProcessing )
			{
				return;
			}

			// With no cross-table source there is nothing to draw, so no axes or target line are
			// added.
			if( ( CChartSourceCross )m_source == null )
			{
				return;
			}

			FillSceneGraphItemAxisXStd( sender, e );
		
			// AxisVisibleTop chooses whether the numeric axis is drawn at the top or in the
			// standard position; only one of the two is drawn.
			if( m_spec.NumAxis.AxisVisibleTop )
			{
				FillSceneGraphNumAxisYStdTop( sender, e );
			}
			else
			{
				FillSceneGraphNumAxisYStd( sender, e );
			}

			CSpecNumAxis	numAxis		= m_spec.NumAxis;

			if( !numAxis.ShowTargetLine )
			{
				return;
			}

			double		dTarget = numAxis.TargetValue;

			// The grid axes map data values to pixel positions; Y places the target value and X
			// gives the horizontal extent of the plot.
			IAdvanceAxis	_Y	= e.Grid[ "Y" ] as IAdvanceAxis;
			IAdvanceAxis	_X	= e.Grid[ "X" ] as IAdvanceAxis;

			int		nTargetY		= ( int )_Y.Map( dTarget );
			// The line runs 15 pixels past each end of the X axis; for example, MapMinimum 50 and
			// MapMaximum 450 give a line from x=35 to x=465.
			int		nTargetMinX		= ( int )_X.MapMinimum - 15;
			int		nTargetMaxX		= ( int )_X.MapMaximum + 15;

			Line	line		= new Line(
										new Point( nTargetMinX, nTargetY ),
										new Point( nTargetMaxX, nTargetY ),
										numAxis.TargetLine.LineAppearance.LineStyle
										);

			line.PE.Stroke			= numAxis.TargetLine.LineColor;
			line.PE.StrokeWidth		= numAxis.TargetLine.LineAppearance.Thickness;

			e.SceneGraph.Add( line );

			//	テキスト
			Text	text	= new Text();
			// The label uses the double's default ToString, so 120.5 shows as "120.5" and no axis
			// format string or comma setting is applied.
			text.SetTextString( dTarget.ToString() );

			// Size.Ceiling rounds the measured label size up to whole pixels so the text is not
			// clipped.
			Size	sizeText	= Size.Ceiling( Platform.GetLabelSizePixels( text.GetTextString(), text.labelStyle ) );

			// The box's top is nTargetY minus the text height, so the label sits just above the
			// line with its left edge at the line's start.
			text.bounds		= new Rectangle(
										nTargetMinX,
										nTargetY - sizeText.Height,
										sizeText.Width,
										sizeText.Height
										);
			e.SceneGraph.Add( text );
		}

		protected override void DrawChart( UltraChart chart )
		{
		    // Reset on each rebuild; ChartDrawItem then updates it through a ref argument while
		    // items are drawn.
		    m_nInnerWidth			= 0;

			// Label and series-label colours are all derived from the main background colour by
			// GetReverseColor.
			Color		cColor		= CChartConst.GetReverseColor( m_spec.MainBackColor );

			//	グラフを初期化する
			SCSpecElement.SetChartType( chart, ChartType.ColumnChart );
			chart.ResetBarChart();

			chart.Axis.X.LineThickness		= 1;
			chart.Axis.Y.LineThickness		= 1;

			//	項目ラベル
			chart.Axis.X.Labels.ItemFormat			= AxisItemLabelFormat.DataText;

            chart.ColumnChart.ChartTextValueAlignment = ValueAlignment.Far;

			//	グリッド設定（軸線の設定はここでは無し）
			chart.Axis.X.MajorGridLines.Thickness	= m_spec.ItemAxis.Grid.LineAppearance.Thickness;
			chart.Axis.X.MajorGridLines.DrawStyle	= m_spec.ItemAxis.Grid.LineAppearance.LineStyle.DrawStyle;

			chart.Axis.Y.MajorGridLines.Thickness	= m_spec.NumAxis.Grid.LineAppearance.Thickness;
			chart.Axis.Y.MajorGridLines.DrawStyle	= m_spec.NumAxis.Grid.LineAppearance.LineStyle.DrawStyle;

			//	数値フォント
            chart.Axis.Y.Labels.Font				= m_spec.NumAxis.ScaleFont;
			chart.Axis.Y.TickmarkStyle				= AxisTickStyle.Smart;

			//	軸をスクロールさせる
			chart.Axis.Y.RangeType					= AxisRangeType.Custom;                   
		
			chart.Axis.X.ScrollScale.Visible		= m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible		= m_spec.CanScrollAxis;

			//	文字色の設定
			chart.Axis.X.Labels.FontColor			= cColor;
			chart.Axis.Y.Labels.FontColor			= cColor;

			chart.Axis.X.Labels.SeriesLabels.FontColor	= cColor;
			chart.Axis.Y.Labels.SeriesLabels.FontColor	= cColor;

			chart.Axis.X.Labels.SeriesLabels.VerticalAlign	= StringAlignment.Center;
			chart.Axis.X.Labels.SeriesLabels.HorizontalAlign	= StringAlignment.Center;

            //  【要望No.13610】Ultra4010移行 - Copyright表示領域の変更
            SCSpecElement.ReSetBlankAxisMargin( chart.Axis.X.Margin, chart.Axis.Y.Margin );

			//　左右のマージンを設定する
			SCSpecElement.SetBlankAxisMargin( chart.Axis.X.Margin );

			//	値が欠けていた場合の処理
			switch( m_spec.NullHandling ){
				// Any other NullHandling value leaves the chart's existing null handling as it is.
				case ENullHandling.NH_ZERO:
					chart.ColumnChart.NullHandling	= NullHandling.Zero;
					break;
				case ENullHandling.NH_DONTPLOT:
					chart.ColumnChart.NullHandling	= NullHandling.DontPlot;
					break;
			}

			//	カラーモデルの設定
			chart.ColorModel.ModelStyle							= ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise 					= false;

			//	項目軸の処理
			ProcessItemAxis( chart, chart.Axis.X );

			//	凡例の設定
			ProcessLegend( chart );

			//	余白部分の色
			PaintElement pe						= new PaintElement( m_spec.ChartBackColor );
			chart.BackColor						= m_spec.MainBackColor;
			chart.Axis.PE						= pe;
			chart.Axis.PE.StrokeWidth			= 0;  

			//	データバインド
			chart.Data.DataSource		= TableForUltraChart;

            // グラフの最大値未満、最小値超過の場合
            if( m_spec.NumAxis.AutoMinMaxRange )
            {
                // In automatic mode the computed range is also written back into m_spec.NumAxis,
                // so the spec holds the range the axis actually uses.
                chart.Axis.Y.RangeMin                   = m_axisRange.m_dMin;
                chart.Axis.Y.RangeMax                   = m_axisRange.m_dMax;
				m_spec.NumAxis.RangeMin					= m_axisRange.m_dMin;
				m_spec.NumAxis.RangeMax					= m_axisRange.m_dMax;
                chart.Axis.Y.TickmarkStyle              = AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval           = m_axisRange.m_IntervalValue;
            }
            else
            {
                // In manual mode the range and tick interval come straight from the spec.
                chart.Axis.Y.RangeMin					= m_spec.NumAxis.RangeMin;
                chart.Axis.Y.RangeMax					= m_spec.NumAxis.RangeMax;
                chart.Axis.Y.TickmarkStyle				= AxisTickStyle.DataInterval;
                chart.Axis.Y.TickmarkInterval			= m_spec.NumAxis.ScaleInterval;
            }

			// The Y label format is built from the final RangeMax and RangeMin, so it must come
			// after both branches of the range setup.
			chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.CreateItemFormatString( chart.Axis.Y.RangeMax, chart.Axis.Y.RangeMin, m_spec.NumAxis.ScaleComma );

			//	軸の文字色を考慮して軸の線とレンダリング領域を設定する
			SetAxisExtent();

			//	グラフを作る
			chart.DataBind();
		}

		/// <summary>
		/// Passes m_nInnerWidth by reference so each drawn item can read and update the value that
		/// DrawChart reset to zero.
		/// </summary>
		public override void ChartDrawItem( object sender, ChartDrawItemEventArgs e )
		{
			base.ChartDrawItem (sender, e);
			SCSpecElement.AdjustXAxisMarginLine( e, ref m_nInnerWidth );
		}
	}


	//------------------------------------------------------
	//　横棒・構成（廃止：GetRemovedClassList）
	//------------------------------------------------------
	internal class CChartCreatorBar2DHorCompo : VCChartCreatorBar2DHor
	{
		public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

		//	2D横棒チャート内訳
		public override void FillSceneGraph( object sender, FillSceneGraphEventArgs e )
		{
			// Unlike the vertical deviation chart, this path has no null-source check before
			// drawing the axes.
			base.FillSceneGraph( sender, e );

			//	描画可能か
			if( DrawProcessing )
			{
				return;
			}

			// In this horizontal chart the item axis is Y and the numeric axis is X;
			// AxisVisibleTop chooses the item axis position.
			if( m_spec.ItemAxis.AxisVisibleTop )
			{
				FillSceneGraphItemAxisYStdTop( sender, e );
			}
			else
			{
				FillSceneGraphItemAxisYStd( sender, e );
			}

			FillSceneGraphNumAxisXStd( sender, e );
		}


		protected override void DrawChart( UltraChart chart )
		{
			m_positiveRecl			= true;

			Color		cAxisLabelColor		= CChartConst.GetReverseColor( m_spec.MainBackColor );

			//	グラフを初期化する
			SCSpecElement.SetChartType( chart, ChartType.StackBarChart );
			chart.ResetBarChart();

			chart.Axis.X.LineThickness		= 1;
			chart.Axis.Y.LineThickness		= 1;

			//	積み上げ
			chart.StackChart.StackStyle		= StackStyle.Percent;

			//	項目ラベル
            chart.Axis.X.Labels.Orientation			= TextOrientation.VerticalLeftFacing;
			//	数値フォント
            chart.Axis.X.Labels.Font				= m_spec.NumAxis.ScaleFont;
			//	軸をスクロールさせる
			chart.Axis.X.ScrollScale.Visible		= m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible		= m_spec.CanScrollAxis;
			//	文字色の設定
			chart.Axis.X.Labels.FontColor			= cAxisLabelColor;
			chart.Axis.Y.Labels.FontColor			= cAxisLabelColor;
			chart.Axis.X.Labels.SeriesLabels.FontColor	= cAxisLabelColor;
			chart.Axis.Y.Labels.SeriesLabels.FontColor	= cAxisLabelColor;
			// Series labels on the item axis use automatic layout.
			chart.Axis.Y.Labels.SeriesLabels.Layout.Behavior = AxisLabelLayoutBehaviors.Auto;

			// Ticks follow a data interval, but no interval is set in this method.
			chart.Axis.X.TickmarkStyle			= AxisTickStyle.DataInterval;

            //	【要望No.13610】UltrChart4010→3108へ移行 - Copyright表示領域の変更
			SCSpecElement.ReSetBlankAxisMargin( chart.Axis.X.Margin, chart.Axis.Y.Margin );

			//	カラーモデルの設定
			chart.ColorModel.ModelStyle							= ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise 					= false;

			//	項目軸の処理
			ProcessItemAxis( chart, chart.Axis.Y );

			// Set after ProcessItemAxis, so this alignment is the one in effect if that call also
			// sets it.
			chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign	= StringAlignment.Far;

			//	凡例の設定
			ProcessLegend( chart );

			//	余白部分の色
			PaintElement pe						= new PaintElement( m_spec.ChartBackColor );
			chart.BackColor						= m_spec.MainBackColor;
			chart.Axis.PE						= pe;
			chart.Axis.PE.StrokeWidth			= 0;  

			chart.Data.DataSource		= TableForUltraChart;

			// Stacking is in percent, so the numeric axis labels use the percent format.
			chart.Axis.X.Labels.ItemFormatString	= SCSpecElement.STR_PERCENT_ITEM_FORMAT;

			//	軸の文字色を考慮して軸の線とレンダリング領域を設定する
			SetAxisExtent();

			//	グラフを作る
			chart.DataBind();
		}
	}


	//------------------------------------------------------
	//　縦棒・構成（廃止：GetRemovedClassList）
	//------------------------------------------------------
	internal class CChartCreatorBar2DVerCompo : VCChartCreatorBar2DVer
	{
		public override EWhichUltraChart CategoryOfUltraChart { get { return EWhichUltraChart.WUC_STD; } }

		//	2D縦棒チャート内訳
		public override void FillSceneGraph( object sender, FillSceneGraphEventArgs e )
		{
			base.FillSceneGraph( sender, e );

			//	描画可能か
			if( DrawProcessing )
			{
				return;
			}

			// The cross table supplies the row and column names that identify item-axis labels.
			CChartSourceCross	cross	= ( CChartSourceCross )m_source;
			if( cross == null )
			{
				return;
			}

			//	行列および角度を考慮して、項目軸の文言位置を調整
			if( m_spec.ItemAxis.OrientationType == CSpecItemAxis.ETextOrientation.TO_CUSTOM )
			{
				IAdvanceAxis	_X	= ( IAdvanceAxis )e.Grid[ "X" ];

				// When rows and columns are switched, the labels come from the row list; otherwise
				// they come from the column list.
				List<CDataUnit>		dataList	= m_spec.RowColSwitched ? cross.CrossTable.RowDataList : cross.CrossTable.ColDataList;
				// Only Text primitives whose string equals a data unit name are moved; other text,
				// such as numeric labels, is left in place.
				List<Text>			textItemList	= e.SceneGraph.OfType<Text>()
																		.Where( t => dataList.Any( s => s.Name == t.GetTextString() ) )
																		.ToList();
				// With no matching labels there is nothing to realign. Label widths are measured with
				// the item-axis scale font, so they match the font the labels are drawn in.
				if( textItemList.Count > 0 )
				using( Graphics g = this.CreateGraphics() )
				{
					//	ここは360度対応
					int		nAngle	= -m_spec.ItemAxis.OrientationAngle;
					// The shift ratio is the cosine of the negated angle, and multiples of 180
					// give zero; for example, an angle of 45 gives nAngle -45, cosine 0.707, then
					// -0.707 after the sign flip below.
					double	dRatio	= ( nAngle % 180 == 0 ) ? 0 : Math.Cos( nAngle * ( System.Math.PI / 180 ) );
					// Cosine is the same for an angle and its negative, so the sign flip makes the
					// direction of the shift follow the rotation.
					if( nAngle < 0 ){ dRatio *= -1; }

					foreach( Text axis in textItemList )
					{
						float	fTextWidth	= g.MeasureString( axis.GetTextString(), m_spec.ItemAxis.ScaleFont ).Width;
						// Shifts by half the text width times the ratio, truncated toward zero; a
						// 100-pixel label with a ratio of -0.707 gives (int)(-35.36) = -35, so X
						// grows by 35.
						axis.bounds.X		-= ( int )( ( fTextWidth / 2 ) * dRatio );
					}
				}
			}
			// The item axis is drawn after the labels are realigned, so it uses their shifted
			// positions.
			FillSceneGraphItemAxisXStd( sender, e );
			
			if( m_spec.NumAxis.AxisVisibleTop )
			{
				FillSceneGraphNumAxisYStdTop( sender, e );
			}
			else
			{
				FillSceneGraphNumAxisYStd( sender, e );
			}
		
		}

		protected override void DrawChart( UltraChart chart )
		{
			m_positiveRecl			= true;

			Color		cAxisLabelColor		= CChartConst.GetReverseColor( m_spec.MainBackColor );

			//	グラフを初期化する
			SCSpecElement.SetChartType( chart, ChartType.StackColumnChart );
			chart.ResetBarChart();

			chart.Axis.X.LineThickness			= 1;
			chart.Axis.Y.LineThickness			= 1;

			//	積み上げ
			chart.StackChart.StackStyle			= StackStyle.Percent;

			//	数値フォント
            chart.Axis.Y.Labels.Font			= m_spec.NumAxis.ScaleFont;
			//	軸をスクロールさせる
			chart.Axis.X.ScrollScale.Visible	= m_spec.CanScrollAxis;
			chart.Axis.Y.ScrollScale.Visible	= m_spec.CanScrollAxis;
			//	文字色の設定
			chart.Axis.X.Labels.FontColor		= cAxisLabelColor;
			chart.Axis.Y.Labels.FontColor		= cAxisLabelColor;
			chart.Axis.X.Labels.SeriesLabels.FontColor	= cAxisLabelColor;
			chart.Axis.Y.Labels.SeriesLabels.FontColor	= cAxisLabelColor;

				// Percent stacking uses data-interval ticks on the numeric Y axis.
				chart.Axis.Y.TickmarkStyle			= AxisTickStyle.DataInterval;

            //	【要望No.13610】UltrChart4010→3108へ移行 - Copyright表示領域の変更
			SCSpecElement.ReSetBlankAxisMargin( chart.Axis.X.Margin, chart.Axis.Y.Margin );

			//	カラーモデルの設定
			chart.ColorModel.ModelStyle							= ColorModels.CustomSkin;
			chart.ColorModel.Skin.ApplyRowWise 					= false;

			//	項目軸の処理
			ProcessItemAxis( chart, chart.Axis.X );

			// Set after ProcessItemAxis so these alignments are the ones in effect for the
			// item-axis series labels.
			chart.Axis.X.Labels.SeriesLabels.HorizontalAlign	= StringAlignment.Center;
			chart.Axis.X.Labels.SeriesLabels.VerticalAlign	= StringAlignment.Center;

			//	凡例の設定
			ProcessLegend( chart );

			//  描画処理追加　凡例簡易版用色変更処理
			CCustomLegendItem	ccl		= SCSpecElement.GetCustomLegendItem( IdentChartCategory(), (( CChartSourceCross )m_source).CrossTable, m_spec );
			m_labelHash.Add( "LEGEND_ITEM", ccl );
			chart.Legend.FormatString		= "<LEGEND_ITEM>";

			//	余白部分の色
			PaintElement pe						= new PaintElement( m_spec.ChartBackColor );
			chart.BackColor						= m_spec.MainBackColor;
			chart.Axis.PE						= pe;
			chart.Axis.PE.StrokeWidth			= 0;  

			chart.Data.DataSource		= TableForUltraChart;

			// Percent format matches the 100% stacked Y axis.
			chart.Axis.Y.Labels.ItemFormatString	= SCSpecElement.STR_PERCENT_ITEM_FORMAT;

			//	軸の文字色を考慮して軸の線とレンダリング領域を設定する
			SetAxisExtent();

			//	グラフを作る
			chart.DataBind();
		}

		/// <summary>
		/// Unlike the deviation chart, this does not call the base method; it only changes legend
		/// boxes that carry data.
		/// </summary>
		public override void ChartDrawItem( object sender, ChartDrawItemEventArgs e )
		{
			// Only data-bearing boxes under the legend path get a pattern, and the item count from
			// the cross table is passed to SetPEPattern.
			if( e.Primitive is Box && e.HasData && e.Primitive.Path == "Border.Title.Legend" )
			{
				SCSpecElement.SetPEPattern( SCSpecElement.GetLegendItemCount( IdentChartCategory(), (( CChartSourceCross )m_source).CrossTable, m_spec ), m_spec, e );
			}
		}
	}
}
