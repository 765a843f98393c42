/*
 * Holds the behaviour shared by bar chart creators over a cross-table source, with most steps
 * switching on the category returned by IdentChartCategory. CreateChartTable picks a ConvertType
 * conversion for that category. AxisRange computes the numeric axis range from the selected
 * numeric items and the item selection, and caches it. DetectRowColumnFromEventArg maps a chart
 * data event back to cross-table row and column indices. ProcessItemAxis and ProcessTooltip
 * register custom renderers in the shared m_labelHash under fixed keys, and GetDataStringAt and
 * GetRankingStringAt return value and ranking text for a chart position.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinChart;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Core.Primitives;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Shared.Styles;
using System.Collections;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Core;

namespace DRAVAVEX.DorriNia
{
    internal abstract class VCChartCreatorBar : VCChartCreatorStandardCross
    {
        /// <summary>
        /// Numeric axis extent in pixels. Zero means not yet measured, and the 2D subclasses fill
        /// it in their SetAxisExtent.
        /// </summary>
        protected int m_numAxisExtent;
        /// <summary>
        /// Passed unchanged to whichever ConvertType method CreateChartTable chooses.
        /// </summary>
        protected bool m_positiveRecl;

        /// <summary>
        /// Sets the series-label orientation from the item axis spec. For every orientation it then
        /// applies the scale font and a colour derived from MainBackColor by GetReverseColor.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis)
        {
            switch (m_spec.ItemAxis.OrientationType)
            {
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalLeftFacing;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.VerticalRightFacing;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                    itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Custom;
                    // The spec angle is negated before it is handed to the chart.
                    itemAxis.Labels.SeriesLabels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                    itemAxis.Labels.SeriesLabels.HorizontalAlign = StringAlignment.Center;
                    break;
                case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                    {
                        // Hashtable.Add throws if the "VERT" key is already present, so this
                        // branch can run only once for a given m_labelHash. The "<VERT>" format
                        // token names that key, and the chart looks it up through LabelHash.
                        Hashtable labelHash = m_labelHash;
                        labelHash.Add("VERT", new CCustomLabelSeries());
                        itemAxis.Labels.SeriesLabels.Format = AxisSeriesLabelFormat.CustomText;
                        itemAxis.Labels.SeriesLabels.FormatString = "<VERT>";
                        itemAxis.Labels.SeriesLabels.Orientation = TextOrientation.Horizontal;
                        itemAxis.Labels.SeriesLabels.OrientationAngle = 0;
                        chart.LabelHash = labelHash;   
                    }
                    break;
            }
            itemAxis.Labels.SeriesLabels.Font = m_spec.ItemAxis.ScaleFont;

            Color c = CChartConst.GetReverseColor(m_spec.MainBackColor);
            itemAxis.Labels.FontColor = c;
            itemAxis.Labels.SeriesLabels.FontColor = c;
        }

        protected override void CreateChartTable()
        {
            // Single-number categories share ConvertType1 or ConvertType2 whether numbers lie on
            // rows or columns, and any category not listed falls back to ConvertType1.
            switch (IdentChartCategory())
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    ConvertType1(m_positiveRecl);
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    ConvertType2(m_positiveRecl);
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    ConvertType7(m_positiveRecl);
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    ConvertType8(m_positiveRecl);
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    ConvertType71(m_positiveRecl);
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    ConvertType81(m_positiveRecl);
                    break;
                default:
                    ConvertType1(m_positiveRecl);
                    break;
            }
        }

        // 軸の範囲を算出
        protected override CMinMaxVal AxisRange
        {
            get
            {
                // Returns the cached range while it exists and is enabled; once m_enabled is
                // cleared, the next read recomputes it.
                if (m_axisRange != null && m_axisRange.m_enabled)
                {
                    return m_axisRange;
                }

                CCrossTableDummyValContents table = new CCrossTableDummyValContents(((CChartSourceCross)m_source).CrossTable);
                int nRowCount = table.RowDataList.Count;
                int nColCount = table.ColDataList.Count;

                // 数量項目
                int nSelectedNumId = m_spec.NumSelection.GetSelectedNumId(0);

                // 項目項目
                long nSelectedRowId = m_spec.ItemSelection;

                // 数量項目順序
                List<int> selectedNumDataList = m_spec.NumSelection.ExtractSelectedOrders(table.NumDataItems);

                // An ItemSelection of -1 takes the total across items; any other value takes that
                // one row or column. ROWNUM_MULTINUM_RCSWOFF and COLNUM_MULTINUM_RCSWON read rows,
                // and the other two multi-number cases read columns. Single-number and unlisted
                // categories use only the first selected numeric item.
                switch (IdentChartCategory())
                {
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                        m_minMaxCurrent = table.GetMinMaxValue(nSelectedNumId);
                        break;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                        if (nSelectedRowId == -1)
                            m_minMaxCurrent = table.GetMinMaxValueTotalRow(selectedNumDataList);
                        else
                            m_minMaxCurrent = table.GetMinMaxValueSpecifiedRow(nSelectedRowId, selectedNumDataList);
                        break;
                    case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                        if (nSelectedRowId == -1)
                            m_minMaxCurrent = table.GetMinMaxValueTotalColumn(selectedNumDataList);
                        else
                            m_minMaxCurrent = table.GetMinMaxValueSpecifiedColumn(nSelectedRowId, selectedNumDataList);
                        break;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                        if (nSelectedRowId == -1)
                        {
                            nSelectedRowId = nColCount;
                            m_minMaxCurrent = table.GetMinMaxValueTotalColumn(selectedNumDataList);
                        }
                        else
                            m_minMaxCurrent = table.GetMinMaxValueSpecifiedColumn(nSelectedRowId, selectedNumDataList);
                        break;
                    case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                        if (nSelectedRowId == -1)
                        {
                            nSelectedRowId = nRowCount;
                            m_minMaxCurrent = table.GetMinMaxValueTotalRow(selectedNumDataList);
                        }
                        else
                            m_minMaxCurrent = table.GetMinMaxValueSpecifiedRow(nSelectedRowId, selectedNumDataList);
                        break;
                    default:
                        m_minMaxCurrent = table.GetMinMaxValue(nSelectedNumId);
                        break;
                }
                // The raw minimum and maximum stay in m_minMaxCurrent. CalcNumAxisMinMax turns
                // them into the axis range that is cached and returned.
                m_axisRange = CalcNumAxisMinMax(m_minMaxCurrent);

                return m_axisRange;
            }
        }

       // イベントデータ(列・行)から行項目・列項目を特定する(各チャート共通)
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column)
        {
            // Event indices are in chart terms. DataRow and DataColumn are mapped to cross-table
            // row and column, with DataColumn shifted down by one so that data column 1 gives
            // index 0. In the multi-number categories one side is fixed to m_spec.ItemSelection.
            bool ret = true;
            int nDataColumn = e.DataColumn;
            var category = IdentChartCategory();
            CCrossTableContents crossTable = ((CChartSourceCross)m_source).CrossTable;

            switch (category)
            {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                    row = nDataColumn - 1;
                    column = e.DataRow;
                    // For CT_3D_BAR_HOR_COMPO the index is reversed: with 5 cross-table columns,
                    // DataRow 0 becomes column 4 and DataRow 4 becomes column 0.
                    if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO)
                    {
                        column = crossTable.ColDataList.Count - column - 1;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    row = e.DataRow;
                    column = nDataColumn - 1;
                    if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO)
                    {
                        row = crossTable.RowDataList.Count - row - 1;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    row = m_spec.ItemSelection;
                    column = e.DataRow;
                    if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO)
                    {
                        column = crossTable.ColDataList.Count - column - 1;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    row = e.DataRow;
                    column = m_spec.ItemSelection;
                    if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO)
                    {
                        row = crossTable.RowDataList.Count - row - 1;
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    row = nDataColumn - 1;
                    column = m_spec.ItemSelection;
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    row = m_spec.ItemSelection;
                    column = nDataColumn - 1;
                    if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO)
                    {
                        column = crossTable.ColDataList.Count - column - 1;
                    }
                    break;
                // Unlisted categories still fill both outputs, using the first case's mapping, but
                // the method reports false.
                default:
                    row = nDataColumn - 1;
                    column = e.DataRow;
                    ret = false;
                    break;
            }

            return ret;
        }

        // ツールチップを編集する
        protected override void ProcessTooltip(UltraChart chart)
        {
            // Hashtable.Add throws on a second "FOR_DUMMY" key. The "<FOR_DUMMY>" tooltip format
            // refers to the renderer stored under that key.
            CCustomTooltipValue tt = new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue, m_spec.NumAxis.VisibleTooltipName, m_spec.NumAxis.VisibleTooltipRank, 0, this);
            m_labelHash.Add("FOR_DUMMY", tt);
            chart.Tooltips.FormatString = "<FOR_DUMMY>";
            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        // 指定位置の数量テキストを取得
        public override string GetDataStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // Both helpers receive the column context shifted down by one, as
            // DetectRowColumnFromEventArg also does. CT_3D_BAR_HOR_COMPO uses the stacked helper,
            // and every other chart type uses the vertical-bar helper.
            if (m_spec.ChartType == EChartType.CT_3D_BAR_HOR_COMPO)
            {
                return SCSpecElement.GetDataStringOfHorStack(((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(),
                rowContext, columnContext -1
                );
            }
            else
            {
                return SCSpecElement.GetDataStringOfVerBar(((CChartSourceCross)m_source).CrossTable, m_spec, IdentChartCategory(),
                    rowContext, columnContext -1
                    );
            }
        }

        // 指定位置のランキング値(順位 or 順位表記)を取得
        public override string GetRankingStringAt(int rowContext, int columnContext, string RowItemName, string ColumnItemName)
        {
            // A stored rank of 0 means there is no rank, and it is shown as an empty string, as is
            // an unset (DBNull) cell of an item without ranking.
            if (RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext)) return "";
            // Unlike GetDataStringAt, both contexts index the ranking table unshifted. The
            // unboxing cast requires the cell to hold a double; a stored rank of 3 comes back as
            // "3".
            double dRank = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];
            if (dRank == 0)
            {
                return "";
            }
            else
            {
                return dRank.ToString();
            }
        }
    }
}
