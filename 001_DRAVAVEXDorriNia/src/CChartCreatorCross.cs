/*
 * Builds the Infragistics UltraChart bar charts for this program. Three concrete creators draw
 * stacked bar or column charts from list data with StackStyle.Complete, so each bar is split into
 * percentage shares: one 2D vertical, one 3D horizontal and one 3D vertical. The 3D creators keep
 * the user's rotation as an offset from fixed default angles and save it whenever the chart is
 * rotated outside a draw. The abstract VCChartCreatorBarStd serves cross-table charts. It picks a
 * table converter and a min/max rule from the chart category, and maps chart event indices back to
 * cross-table row and column positions for tooltips and rankings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Draws list data as a 2D stacked column chart. The data table comes from the inherited
    /// TableForUltraChart, and the Y axis is labelled in percent.
    /// </summary>
    internal class CChartCreatorBar2DVerCompoList : VCChartCreatorBar2DVerList
    {
        /// <summary>
        /// Returns the standard category, unlike the two 3D creators below, which return WUC_3D.
        /// </summary>
        public override EWhichUltraChart CategoryOfUltraChart{get{return EWhichUltraChart.WUC_STD;}}

        /// <summary>
        /// Runs the base handler first, then does nothing more while a draw is in progress.
        /// </summary>
        public override void FillSceneGraph(object sender, FillSceneGraphEventArgs e)
        {
            base.FillSceneGraph( sender, e );
            if( DrawProcessing ) return;

            CChartSourceList source = ((CChartSourceList)this.m_source);
        }

        /// <summary>
        /// Configures the axes, colours and legend, then binds the data. The data source is
        /// assigned before SetAxisExtent and DataBind, so both work on the table for this draw.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            m_positiveRecl = true;

            // Computed once from the main background colour and reused for every axis label and
            // series label font below.
            Color reverseBackColor=CChartConst.GetReverseColor(m_spec.MainBackColor);

            SCSpecElement.SetChartType( chart, ChartType.StackColumnChart );
            // Complete stacking draws every column as 100% of its own total, which is why the Y
            // labels use the percent item format further down.
            chart.StackChart.StackStyle = StackStyle.Complete;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.Y.Labels.Font = m_spec.NumAxis.ScaleFont;

            chart.Axis.X.ScrollScale.Visible=m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible=m_spec.CanScrollAxis;


            chart.Axis.X.Labels.FontColor = reverseBackColor;
            chart.Axis.Y.Labels.FontColor = reverseBackColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = reverseBackColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseBackColor;

            SCSpecElement.ReSetBlankAxisMargin( chart.Axis.X.Margin, chart.Axis.Y.Margin );

            // With a custom skin and ApplyRowWise off, the skin colours are not assigned row by
            // row.
            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise=false;

            // In this vertical chart the X axis carries the item labels, so the item-axis settings
            // go to X.
            ProcessItemAxis( chart, chart.Axis.X );

            chart.Axis.Y.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Far;

            ProcessLegend( chart );

            // The legend text is produced by this custom item. It is registered in m_labelHash
            // under "LEGEND_ITEM", and the legend format string names that same key in angle
            // brackets, so the two must stay identical.
            CCustomLegendItem customLegendItem=SCSpecElement.GetCustomLegendItem( ((CChartSourceList)this.m_source).ListTable, m_spec );
            m_labelHash.Add( "LEGEND_ITEM", customLegendItem );
            chart.Legend.FormatString="<LEGEND_ITEM>";

            // One paint element takes the chart background colour and fills the axis area. Setting
            // its stroke width to 0 draws the area without an outline.
            PaintElement pe = new PaintElement( m_spec.ChartBackColor );
            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.PE=pe;
            chart.Axis.PE.StrokeWidth=0;

            chart.Data.DataSource = TableForUltraChart;

            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.STR_PERCENT_ITEM_FORMAT;

            this.SetAxisExtent();

            chart.DataBind();
        }

        /// <summary>
        /// Only boxes that carry data and sit on the legend path get the pattern from SetPEPattern.
        /// The legend item count passed to it is computed from the same list table used for the
        /// legend text.
        /// </summary>
        public override void ChartDrawItem(Object sender, ChartDrawItemEventArgs e)
        {
            if( e.Primitive is Infragistics.UltraChart.Core.Primitives.Box
                && e.HasData && e.Primitive.Path=="Border.Title.Legend" )
            {
                SCSpecElement.SetPEPattern( SCSpecElement.GetLegendItemCount( ((CChartSourceList)this.m_source).ListTable, m_spec ), m_spec, e );
            }
        }
    }

    /// <summary>
    /// Draws list data as a 3D horizontal stacked bar chart with percentage shares. It builds its
    /// own value and ranking tables, switching between two layouts on the row/column switch.
    /// </summary>
    internal class CChartCreatorBar3DHorCompoList : VCChartCreatorBarList
    {
        /// <summary>
        /// Default rotation of the 3D view. Stored angles are offsets from these values, so a chart
        /// rotated to X=150 is saved with X=6 before Adjust runs.
        /// </summary>
        private const float ROTATION_DEF_ANGLE_X = 144f;
        private const float ROTATION_DEF_ANGLE_Y = 12f;
        private const float ROTATION_DEF_ANGLE_Z = 0f;

        public override EWhichUltraChart CategoryOfUltraChart{get{return EWhichUltraChart.WUC_3D;}}

        /// <summary>
        /// Left empty, so these 3D charts add no value text.
        /// </summary>
        protected override void ProcessValueText(){}

        /// <summary>
        /// Subtracts the default angles from the chart's current 3D rotation and normalises the
        /// result with Adjust.
        /// </summary>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            CSpecRotationAngle angle = new CSpecRotationAngle( m_chart.Transform3D.XRotation-ROTATION_DEF_ANGLE_X, m_chart.Transform3D.YRotation-ROTATION_DEF_ANGLE_Y, m_chart.Transform3D.ZRotation-ROTATION_DEF_ANGLE_Z );
            angle.Adjust();
            return angle;
        }

        /// <summary>
        /// Writes the same offset angle to the spec's 3D compo horizontal settings and to
        /// CImportHelper, so both hold the latest rotation.
        /// </summary>
        public override void SaveRotationAngle()
        {
            CSpecRotationAngle angle=GetRotationAngleFromUltraChart();

            m_spec.ForOwnChartTypes.For3DBarCompoHorChart.RotationAngle=angle;

            CImportHelper.Set3DBarCompoHorChartRotationAngle(angle.X, angle.Y, angle.Z);
        }

        /// <summary>
        /// Saves the rotation only after the base handler has run and only when no draw is in
        /// progress. Rotations that happen during a draw are therefore not saved.
        /// </summary>
        public override void Chart3DRotated(Object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated( sender, e );
            if( DrawProcessing ) return;

            this.SaveRotationAngle();
        }

        /// <summary>
        /// Fills m_tableRCSwitched and its ranking table when rows and columns are switched, and
        /// m_table and its ranking table otherwise.
        /// </summary>
        protected override void CreateChartTable()
        {
            if( this.m_spec.RowColSwitched )
            {
                ConvertForRCSOn();
            }
            else
            {
                ConvertForRCSOff();
            }
        }

        /// <summary>
        /// Builds two tables with the same layout: a text "name" column, then one Double column per
        /// selected numeric item. One table holds the values and the other the rankings. Each
        /// column's Caption holds the item's source index as text and its name is the item name. A
        /// repeated item name makes DataColumnCollection.Add throw DuplicateNameException.
        /// </summary>
        protected void ConvertForRCSOff()
        {
            CListTableContents content=((CChartSourceList)this.m_source).ListTable;
            List<CListTableRecord> records=content.RecordDataList;
            int ncRecords=records.Count;
            List<CNumDataItem> items=content.ListSpec.NumDataItems;
            int ncItems=items.Count;

            m_table=new DataTable();
            DataTable table=m_table;
            m_rankingTable=new DataTable();
            DataTable rankingTable=m_rankingTable;
            DataColumn column;

            column=new DataColumn();
            column.DataType=System.Type.GetType("System.String");
            column.Caption="列";
            column.ColumnName="name";
            table.Columns.Add(column);

            column=new DataColumn();
            column.DataType=System.Type.GetType("System.String");
            column.Caption="列";
            column.ColumnName="name";
            rankingTable.Columns.Add(column);

            for( int i=0;i<ncItems; ++i)
            {
                if( m_spec.NumSelection.Selected(i) )
                {
                    column=new DataColumn();
                    column.DataType=System.Type.GetType("System.Double");
                    column.Caption=Convert.ToString(i);
                    column.ColumnName=items[i].Name;
                    table.Columns.Add(column);

                    column=new DataColumn();
                    column.DataType=System.Type.GetType("System.Double");
                    column.Caption=Convert.ToString(i);
                    column.ColumnName=items[i].Name;
                    rankingTable.Columns.Add(column);
                }
            }
            m_spec.NumSelection.ExtractSelectedOrders(items);

            m_axisRange=AxisRange;

            DataRow row;
            DataRow rankingRow;
            bool bHasValue=false;
            // Records are added last to first. With records A, B and C, the tables get rows C, B,
            // A.
            for( int i=ncRecords-1;i>=0; --i)
            {
                row=table.NewRow();
                row["name"]=records[i].DataUnit.Name;
                rankingRow=rankingTable.NewRow();
                rankingRow["name"]=records[i].DataUnit.Name;

                for( int j=0; j<ncItems; ++j)
                {
                    if( m_spec.NumSelection.Selected(j) )
                    {
                        double dValue=records[i].NumDataValues[j];
                        // A NaN value becomes DBNull, so the cell stays empty instead of holding
                        // NaN.
                        if( Double.IsNaN(dValue) )
                        {
                            row[items[j].Name]=System.DBNull.Value;
                        }
                        else
                        {
                            // Negative values are stored as their magnitude, so -5 is stacked as
                            // 5.
                            if( dValue<0 ) dValue=-dValue;
                            row[items[j].Name]=dValue;
                            bHasValue=true;
                        }

                        // Rankings are copied only for items that have ranking enabled. For other
                        // items the ranking cell stays DBNull.
                        if( content.ListSpec.IsRankingEnabled( j ) )
                        {
                            rankingRow[items[j].Name]=records[i].Rankings[j];
                        }
                    }
                }

                table.Rows.Add(row);
                rankingTable.Rows.Add(rankingRow);
            }
            // Throws when no selected cell had a number. This includes having no records or no
            // selected items, since the flag is then never set.
            if( !bHasValue )
            {
                throw new CExceptionOfNoData( "対象データがありません。" );
            }
        }

        /// <summary>
        /// The transposed layout of ConvertForRCSOff. Each record becomes a Double column named
        /// after its data unit, and each selected numeric item becomes a row. Rows are added from
        /// the last item down to the first. Two records with the same data unit name would collide
        /// as column names.
        /// </summary>
        protected void ConvertForRCSOn()
        {
            CListTableContents content=((CChartSourceList)this.m_source).ListTable;
            List<CListTableRecord> records=content.RecordDataList;
            int ncRecords=records.Count;
            List<CNumDataItem> items=content.ListSpec.NumDataItems;
            int ncItems=items.Count;

            m_tableRCSwitched=new DataTable();
            DataTable table=m_tableRCSwitched;
            m_rankingTableRCSwitched=new DataTable();
            DataTable rankingTable=m_rankingTableRCSwitched;
            DataColumn column;

            column=new DataColumn();
            column.DataType=System.Type.GetType("System.String");
            column.Caption="列";
            column.ColumnName="name";
            table.Columns.Add(column);

            column=new DataColumn();
            column.DataType=System.Type.GetType("System.String");
            column.Caption="列";
            column.ColumnName="name";
            rankingTable.Columns.Add(column);

            for( int i=0;i<ncRecords; ++i)
            {
                column=new DataColumn();
                column.DataType=System.Type.GetType("System.Double");
                column.Caption=Convert.ToString(i);
                column.ColumnName=records[i].DataUnit.Name;
                table.Columns.Add(column);

                column=new DataColumn();
                column.DataType=System.Type.GetType("System.Double");
                column.Caption=Convert.ToString(i);
                column.ColumnName=records[i].DataUnit.Name;
                rankingTable.Columns.Add(column);
            }
            m_spec.NumSelection.ExtractSelectedOrders(content.ListSpec.NumDataItems);

            m_axisRange=AxisRange;

            DataRow row;
            DataRow rankingRow;
            bool bHasValue=false;
            for( int i=ncItems-1; i>=0; --i)
            {
                if( m_spec.NumSelection.Selected(i) )
                {
                    row=table.NewRow();
                    row["name"]=items[i].Name;
                    rankingRow=rankingTable.NewRow();
                    rankingRow["name"]=items[i].Name;

                    for( int j=0; j<ncRecords; ++j)
                    {
                        // The outer index i selects the item and the inner index j selects the
                        // record, so each row collects one item's value across all records.
                        double dValue=records[j].NumDataValues[i];
                        if( Double.IsNaN(dValue) )
                        {
                            row[records[j].DataUnit.Name]=System.DBNull.Value;
                        }
                        else
                        {
                            // The same handling as the unswitched layout: magnitudes for negative
                            // values, DBNull for NaN, and rankings only when the item has ranking
                            // enabled.
                            if( dValue<0 ) dValue=-dValue;
                            row[records[j].DataUnit.Name]=dValue;
                            bHasValue=true;
                        }
                        
                        if( content.ListSpec.IsRankingEnabled( i ) )
                        {
                            rankingRow[records[j].DataUnit.Name]=records[j].Rankings[i];
                        }
                    }
                    table.Rows.Add(row);
                    rankingTable.Rows.Add(rankingRow);
                }
            }
            if( !bHasValue )
            {
                throw new CExceptionOfNoData( "対象データがありません。" );
            }
        }

        /// <summary>
        /// Configures a 3D stacked bar chart with complete stacking. In a horizontal bar chart the
        /// values run along X, so the percent format is applied to the X labels rather than Y.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            Color reverseBackColor=CChartConst.GetReverseColor(m_spec.MainBackColor);

            SCSpecElement.SetChartType( chart, ChartType.Stack3DBarChart );
            chart.StackChart.StackStyle = StackStyle.Complete;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.X.ScrollScale.Visible=m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible=m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = reverseBackColor;
            chart.Axis.Y.Labels.FontColor = reverseBackColor;
            chart.Axis.Z.Labels.FontColor = reverseBackColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = reverseBackColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseBackColor;
            chart.Axis.Z.Labels.SeriesLabels.FontColor = reverseBackColor;

            // Hands the chart and the default angles to the spec's 3D compo horizontal settings.
            // These are the same defaults that GetRotationAngleFromUltraChart subtracts when
            // saving.
            m_spec.ForOwnChartTypes.For3DBarCompoHorChart.GetRotationAngle( chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z );

            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise=false;

            ProcessLegend( chart );

            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            chart.Data.DataSource = TableForUltraChart;

            chart.Axis.X.Labels.ItemFormatString = SCSpecElement.STR_PERCENT_ITEM_FORMAT;

            chart.DataBind();
        }
    }

    /// <summary>
    /// Draws list data as a 3D vertical stacked column chart with percentage shares. It uses the
    /// same rotation handling as the horizontal creator but keeps its own spec entry and
    /// CImportHelper setter, and it adds the custom legend.
    /// </summary>
    internal class CChartCreatorBar3DVerCompoList : VCChartCreatorBarList
    {
        private const float ROTATION_DEF_ANGLE_X = 144f;
        private const float ROTATION_DEF_ANGLE_Y = 12f;
        private const float ROTATION_DEF_ANGLE_Z = 0f;

        public override EWhichUltraChart CategoryOfUltraChart{get{return EWhichUltraChart.WUC_3D;}}

        protected override void ProcessValueText(){}

        /// <summary>
        /// Stores the rotation as an offset from the default angles and then normalises it with
        /// Adjust, exactly as in the horizontal creator.
        /// </summary>
        public override CSpecRotationAngle GetRotationAngleFromUltraChart()
        {
            CSpecRotationAngle angle = new CSpecRotationAngle( m_chart.Transform3D.XRotation-ROTATION_DEF_ANGLE_X, m_chart.Transform3D.YRotation-ROTATION_DEF_ANGLE_Y, m_chart.Transform3D.ZRotation-ROTATION_DEF_ANGLE_Z );
            angle.Adjust();
            return angle;
        }

        public override void SaveRotationAngle()
        {
            CSpecRotationAngle angle=GetRotationAngleFromUltraChart();

            m_spec.ForOwnChartTypes.For3DBarCompoVerChart.RotationAngle=angle;

            CImportHelper.Set3DBarCompoVerChartRotationAngle(angle.X, angle.Y, angle.Z);
        }

        public override void Chart3DRotated(Object sender, ChartTransform3DEventArgs e)
        {
            base.Chart3DRotated( sender, e );
            if( DrawProcessing ) return;

            this.SaveRotationAngle();
        }

        /// <summary>
        /// Shares the axis and colour setup of the horizontal 3D creator. It uses
        /// Stack3DColumnChart, puts the percent format on the Y axis, and registers the same
        /// "LEGEND_ITEM" key used by the legend format string.
        /// </summary>
        protected override void DrawChart(UltraChart chart)
        {
            m_positiveRecl = true;

            Color reverseBackColor=CChartConst.GetReverseColor(m_spec.MainBackColor);

            SCSpecElement.SetChartType( chart, ChartType.Stack3DColumnChart );
            chart.StackChart.StackStyle = StackStyle.Complete;

            chart.Axis.X.LineThickness = 1;
            chart.Axis.Y.LineThickness = 1;

            chart.Axis.X.ScrollScale.Visible=m_spec.CanScrollAxis;
            chart.Axis.Y.ScrollScale.Visible=m_spec.CanScrollAxis;

            chart.Axis.X.Labels.FontColor = reverseBackColor;
            chart.Axis.Y.Labels.FontColor = reverseBackColor;
            chart.Axis.Z.Labels.FontColor = reverseBackColor;
            chart.Axis.X.Labels.SeriesLabels.FontColor = reverseBackColor;
            chart.Axis.Y.Labels.SeriesLabels.FontColor = reverseBackColor;
            chart.Axis.Z.Labels.SeriesLabels.FontColor = reverseBackColor;

            m_spec.ForOwnChartTypes.For3DBarCompoVerChart.GetRotationAngle( chart, ROTATION_DEF_ANGLE_X, ROTATION_DEF_ANGLE_Y, ROTATION_DEF_ANGLE_Z );

            chart.ColorModel.ModelStyle = ColorModels.CustomSkin;
            chart.ColorModel.Skin.ApplyRowWise=false;

            ProcessLegend( chart );
            CCustomLegendItem customLegendItem=SCSpecElement.GetCustomLegendItem( ((CChartSourceList)m_source).ListTable, m_spec );
            m_labelHash.Add( "LEGEND_ITEM", customLegendItem );
            chart.Legend.FormatString="<LEGEND_ITEM>";

            chart.BackColor = m_spec.MainBackColor;
            chart.Axis.BackColor = m_spec.ChartBackColor;

            chart.Data.DataSource = TableForUltraChart;

            chart.Axis.Y.Labels.ItemFormatString = SCSpecElement.STR_PERCENT_ITEM_FORMAT;

            chart.DataBind();
        }

        /// <summary>
        /// Gives every data-bearing box a horizontal gradient. Legend boxes also receive the
        /// pattern chosen from the legend item count.
        /// </summary>
        public override void ChartDrawItem(Object sender, ChartDrawItemEventArgs e)
        {
            if( e.Primitive is Infragistics.UltraChart.Core.Primitives.Box
                && e.HasData ) 
            {
                e.Primitive.PE.FillGradientStyle=GradientStyle.Horizontal;

                if(  e.Primitive.Path=="Border.Title.Legend" )
                {
                    e.Primitive.PE.FillGradientStyle=GradientStyle.Horizontal;
                    SCSpecElement.SetPEPattern( SCSpecElement.GetLegendItemCount( ((CChartSourceList)this.m_source).ListTable, m_spec ), m_spec, e );
                }
            }
        }
    }

    /// <summary>
    /// Base for bar charts drawn from cross-table data. A subclass supplies the six converters, and
    /// each converter fills m_table or m_tableRCSwitched for one chart category. This class chooses
    /// which converter to run and which table to return.
    /// </summary>
    internal abstract class VCChartCreatorBarStd : VCChartCreatorCross
    {
        protected CCrossTableDummyValContents m_crossContents;
        protected CListTableDummyValContents m_listContents;

        /// <summary>
        /// Rebuilds the table on every read by running the converter for the current category.
        /// Categories with the row/column switch on return m_tableRCSwitched, and all other
        /// categories return m_table. An unknown category falls back to the single-number layout
        /// without the switch.
        /// </summary>
        protected override DataTable TableForUltraChart
        {
            get 
            {
                switch( IdentChartCategory() )
                {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    ConvertForRealStdRCSOffSingleNum();
                    return m_table;

                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    ConvertForRealStdRCSOnSingleNum();
                    return m_tableRCSwitched;

                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    ConvertForRealStdRCSOffMultiNumRow();
                    return m_table;

                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    ConvertForRealStdRCSOnMultiNumRow();
                    return m_tableRCSwitched;

                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    ConvertForRealStdRCSOffMultiNumCol();
                    return m_table;

                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    ConvertForRealStdRCSOnMultiNumCol();
                    return m_tableRCSwitched;
                default:
                    ConvertForRealStdRCSOffSingleNum();
                    return m_table;
                }
            }
        }

        /// <summary>
        /// Returns a cached range while it is enabled, so spec changes take effect only after
        /// m_axisRange is replaced. With automatic range off, the spec's min and max are used
        /// directly. Otherwise min and max are computed from the cross table for the current
        /// category and widened into an axis range by CalcNumAxisMinMax.
        /// </summary>
        protected override CMinMaxVal AxisRange
        {
            get 
            {
                if( m_axisRange!=null && m_axisRange.m_enabled )
                {
                    return m_axisRange;
                }
  
                if(!m_spec.NumAxis.AutoMinMaxRange )
                {
                    m_axisRange=new CMinMaxVal();
                    m_axisRange.m_enabled=true;
                    m_axisRange.m_dMin=m_spec.NumAxis.RangeMin;
                    m_axisRange.m_dMax=m_spec.NumAxis.RangeMax;
                    m_axisRange.m_comma=m_spec.NumAxis.ScaleComma;
                    return m_axisRange;
                }

                CCrossTableDummyValContents content=new CCrossTableDummyValContents( ((CChartSourceCross)this.m_source).CrossTable );
                int ncRow=content.RowDataList.Count;
                int ncCol=content.ColDataList.Count;

                // Single-number categories measure only the first selected numeric item.
                // Multi-number categories use every selected item index returned by
                // ExtractSelectedOrders.
                int nNumIndex=m_spec.NumSelection.GetSelectedNumId( 0 );
                long nSpecifiedItemId=m_spec.ItemSelection;
                List<int> numIndexes=
                    m_spec.NumSelection.ExtractSelectedOrders( content.NumDataItems );

                switch( IdentChartCategory() )
                {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    m_minMaxCurrent=content.GetMinMaxValue( nNumIndex );
                    break;

                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    // An item selection of -1 measures the total row across the selected numbers;
                    // any other value measures that specific row.
                    if( nSpecifiedItemId==-1 )
                    {
                        m_minMaxCurrent=content.GetMinMaxValueTotalRow( numIndexes );
                    }
                    else
                    {
                        m_minMaxCurrent=content.GetMinMaxValueSpecifiedRow( nSpecifiedItemId, numIndexes );
                    }
                    break;

                // With the switch on, the same choice is made over columns: the total column for
                // -1, otherwise the selected column.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    if( nSpecifiedItemId==-1 )
                    {
                        m_minMaxCurrent=content.GetMinMaxValueTotalColumn( numIndexes );
                    }
                    else
                    {
                        m_minMaxCurrent=content.GetMinMaxValueSpecifiedColumn( nSpecifiedItemId, numIndexes );
                    }
                    break;

                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    if( nSpecifiedItemId==-1 )
                    {
                        nSpecifiedItemId=ncCol;
                        m_minMaxCurrent=content.GetMinMaxValueTotalColumn( numIndexes );
                    }
                    else
                    {
                        m_minMaxCurrent=content.GetMinMaxValueSpecifiedColumn( nSpecifiedItemId, numIndexes );
                    }
                    break;

                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    if( nSpecifiedItemId==-1 )
                    {
                        nSpecifiedItemId=ncRow;
                        m_minMaxCurrent=content.GetMinMaxValueTotalRow( numIndexes );
                    }
                    else
                    {
                        m_minMaxCurrent=content.GetMinMaxValueSpecifiedRow( nSpecifiedItemId, numIndexes );
                    }
                    break;

                default:
                    m_minMaxCurrent=content.GetMinMaxValue( nNumIndex );
                    break;
                }

                // The raw min and max of the data become the axis range. The spec's comma setting
                // is copied onto that range.
                m_axisRange=VCChartCreator.CalcNumAxisMinMax( m_minMaxCurrent );
                m_axisRange.m_comma=m_spec.NumAxis.ScaleComma;

                return m_axisRange;
            }
        }

        protected abstract void ConvertForRealStdRCSOffSingleNum();
        protected abstract void ConvertForRealStdRCSOnSingleNum();
        protected abstract void ConvertForRealStdRCSOffMultiNumRow();
        protected abstract void ConvertForRealStdRCSOffMultiNumCol();
        protected abstract void ConvertForRealStdRCSOnMultiNumRow();
        protected abstract void ConvertForRealStdRCSOnMultiNumCol();

        /// <summary>
        /// Reads m_axisRange directly, so the axis range must already be set when this runs. The
        /// tooltip baseline is the axis minimum when it is below zero and 0 otherwise: a minimum of
        /// -20 gives -20, and a minimum of 5 gives 0.
        /// </summary>
        protected override void ProcessTooltip(UltraChart chart)
        {
            double minVal=0;
            if( m_axisRange.m_dMin<0 ) minVal=m_axisRange.m_dMin;

            CCustomTooltipValue tooltipValue=new CCustomTooltipValue( m_spec.NumAxis.VisibleTooltipValue, 
                                         m_spec.NumAxis.VisibleTooltipName,
                                        m_spec.NumAxis.VisibleTooltipRank, minVal, this );

            // The token in the tooltip format string must match this m_labelHash key.
            m_labelHash.Add( "FOR_DUMMY", tooltipValue );
            chart.Tooltips.FormatString="<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        /// <summary>
        /// Ignores the item names and finds the value text from the row and column indices, the
        /// current category and m_crossContents.
        /// </summary>
        public override string GetDataStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            return SCSpecElement.GetDataStringOfVerBar( m_crossContents, m_spec, IdentChartCategory(), rowContext, columnContext );
        }

        public override string GetRankingStringAt( int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // The ranking table keeps the text "name" column first, so data column N is at index
            // N+1. A zero ranking, or an unset (DBNull) cell of an item without ranking, counts as
            // no ranking and gives an empty string.
            if( this.RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext+1) ) return "";
            // The cast holds because every ranking column is typed Double. A stored ranking of 3
            // returns "3".
            double dValue=(double)this.RankingTableForUltraChart.Rows[rowContext][columnContext+1];
            if( dValue==0 )
            {
                return "";
            }
            else
            {
                return dValue.ToString();
            }
        }

        /// <summary>
        /// Converts the chart's DataRow and DataColumn into cross-table row and column indices for
        /// the current category. Both outputs are set on every path, and the result is always true.
        /// </summary>
        public override bool DetectRowColumnFromEventArg( Infragistics.UltraChart.Shared.Events.ChartDataEventArgs e, out int row, out int column )
        {
            bool bFound=true;

            switch( IdentChartCategory() )
            {
            // With the switch off, chart rows correspond to cross-table columns, so the two
            // indices are swapped. For a horizontal 2D bar both are mirrored: with 5 cross-table
            // rows, chart index 0 maps to row 4.
            case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
            case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                row=e.DataColumn;
                column=e.DataRow;
                // if the chart is bar, the column direction is inverse.
                if( m_spec.ChartType==EChartType.CT_2D_BAR_HOR)
                {
                    row=m_crossContents.RowDataList.Count-row-1;
                    column=m_crossContents.ColDataList.Count-column-1;
                }
                break;

            case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
            case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                row=e.DataRow;
                column=e.DataColumn;
                // if the chart is bar, the column direction is inverse.
                if( m_spec.ChartType==EChartType.CT_2D_BAR_HOR)
                {
                    row=m_crossContents.RowDataList.Count-row-1;
                    column=m_crossContents.ColDataList.Count-column-1;
                }
                break;

            // In multi-number categories one side is the selected item and only the other side
            // comes from the event. Only the side taken from the event is mirrored for a
            // horizontal 2D bar.
            case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                row=m_spec.ItemSelection;
                column=e.DataRow;
                // if the chart is bar, the column direction is inverse.
                if( m_spec.ChartType==EChartType.CT_2D_BAR_HOR)
                {
                    column=m_crossContents.ColDataList.Count-column-1;
                }
                break;

            case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                row=e.DataRow;
                column=m_spec.ItemSelection;
                // if the chart is bar, the column direction is inverse.
                if( m_spec.ChartType==EChartType.CT_2D_BAR_HOR)
                {
                    row=m_crossContents.RowDataList.Count-row-1;
                }
                break;

            case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                row=e.DataColumn;
                column=m_spec.ItemSelection;
                // if the chart is bar, the column direction is inverse.
                if( m_spec.ChartType==EChartType.CT_2D_BAR_HOR)
                {
                    row=m_crossContents.RowDataList.Count-row-1;
                }
                break;

            case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                row=m_spec.ItemSelection;
                column=e.DataColumn;
                // if the chart is bar, the column direction is inverse.
                if( m_spec.ChartType==EChartType.CT_2D_BAR_HOR)
                {
                    column=m_crossContents.ColDataList.Count-column-1;
                }
                break;

            // An unknown category maps like the unswitched single-number case but applies no
            // mirroring.
            default:
                row=e.DataColumn;
                column=e.DataRow;
                break;
            }
            return bFound;
        }
    }
}
