using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;

using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// Abstract creator for line charts drawn from a cross table; it overrides how the item axis
    /// labels look, which table conversion feeds the chart, how the numeric axis range is found,
    /// how a chart event maps back to a cross-table cell, and how tooltip and ranking text are
    /// produced.
    /// </summary>
    abstract class VCChartCreatorLine : VCChartCreatorStandardCross {
        /// <summary>
        /// Sets the item axis label orientation and font from the spec's orientation type, then
        /// gives axis labels and series labels the same colour; an orientation type not listed in
        /// the switch leaves the orientation and font unchanged.
        /// </summary>
        protected override void ProcessItemAxis(UltraChart chart, AxisAppearance itemAxis) {
            Color reverseFore;

            // setting for item axis label display
            switch (m_spec.ItemAxis.OrientationType) {

            case CSpecItemAxis.ETextOrientation.TO_VERTICAL_LEFT_FACING:
                itemAxis.Labels.Orientation = TextOrientation.VerticalLeftFacing;
                itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                break;

            case CSpecItemAxis.ETextOrientation.TO_VERTICAL_RIGHT_FACING:
                itemAxis.Labels.Orientation = TextOrientation.VerticalRightFacing;
                itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                break;

            case CSpecItemAxis.ETextOrientation.TO_HORIZONTAL:
                itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                break;

            case CSpecItemAxis.ETextOrientation.TO_CUSTOM:
                itemAxis.Labels.Orientation = TextOrientation.Custom;
                // The spec's angle is negated for the chart; for a negative spec angle, 180 is
                // added and the text flipped, e.g. spec 30 gives -30 with no flip, while spec -30
                // gives 30 + 180 = 210 with Flip true.
                itemAxis.Labels.OrientationAngle = -m_spec.ItemAxis.OrientationAngle;
                itemAxis.Labels.Flip = false;
                if (m_spec.ItemAxis.OrientationAngle < 0) {
                    itemAxis.Labels.OrientationAngle += 180;
                    itemAxis.Labels.Flip = true;
                }
                itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                break;

            case CSpecItemAxis.ETextOrientation.TO_COLUMNAR:
                // hash is the same object as m_labelHash, so the entry lands in the member table;
                // Hashtable.Add throws if "VERT" is already present, so this case can run only
                // once per label table.
                Hashtable hash = m_labelHash; // trick for convenience
                hash.Add("VERT", new CCustomLabelItem());

                itemAxis.Labels.ItemFormat = AxisItemLabelFormat.Custom;
                // The "<VERT>" token names the key added above, so the label text comes from the
                // CCustomLabelItem and not from the default item format.
                itemAxis.Labels.ItemFormatString = "<VERT>";
                // Orientation is forced to horizontal at angle 0, so any angle from the spec is
                // ignored for columnar labels.
                itemAxis.Labels.Orientation = TextOrientation.Horizontal;
                itemAxis.Labels.OrientationAngle = 0;
                itemAxis.Labels.Font = m_spec.ItemAxis.ScaleFont;
                // Hands the label table to the chart so the "<VERT>" token can be resolved at
                // render time.
                chart.LabelHash = hash;
                break;
            }

            // setting for item axis label color
            reverseFore = CChartConst.GetReverseColor(m_spec.MainBackColor);
            itemAxis.Labels.FontColor = reverseFore;
            itemAxis.Labels.SeriesLabels.FontColor = reverseFore;
        }

        /// <summary>
        /// Picks the table conversion by chart category, always passing false; an unrecognised
        /// category falls back to ConvertType2, the same as the single-number cases without rcs.
        /// </summary>
        protected override void CreateChartTable() {
            switch (IdentChartCategory()) {
            // 단일조항x가로
            case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
            // 단일조항x세로
            case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                ConvertType2(false);
                break;
            // 단일조항x가로rcs
            case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
            // 단일조항x세로rcs
            case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                ConvertType1(false);
                break;
            // 복수조항x가로
            case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                ConvertType81(false);
                break;
            // 복수조항x가로rcs
            case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                ConvertType71(false);
                break;
            // 복수조항x세로
            case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                ConvertType8(false);
                break;
            // 복수조항x세로rcs
            case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                ConvertType7(false);
                break;

            default:
                ConvertType2(false);
                break;
            }
        }

        /// <summary>
        /// Returns the stored range only when it exists and is enabled; otherwise the minimum and
        /// maximum are recomputed from the cross table on each read and stored in m_axisRange after
        /// CalcNumAxisMinMax.
        /// </summary>
        protected override CMinMaxVal AxisRange {
            get {
                if( m_axisRange!=null && m_axisRange.m_enabled==true ) {
                    return m_axisRange;
                }

                CCrossTableContents crossMerged = ((CChartSourceCross)m_source).CrossTable;

                int rowNum = crossMerged.RowDataList.Count;
                int colNum = crossMerged.ColDataList.Count;
                // Only the first selected number id is used, and only by the single-number
                // categories and the default.
                int numItemSelected = m_spec.NumSelection.GetSelectedNumId(0);
                // An ItemSelection of -1 selects the total row or column instead of one specified
                // item.
                long itemDataSelected = m_spec.ItemSelection;
                // The selected number orders limit which number items the multi-number range
                // lookups take into account.
                List<int> orders = m_spec.NumSelection.ExtractSelectedOrders(crossMerged.NumDataItems);

                switch (IdentChartCategory()) {
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                    m_minMaxCurrent = crossMerged.GetMinMaxValue(numItemSelected);
                    break;

                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                    if( itemDataSelected == -1 ) {
                        itemDataSelected = rowNum;
                        m_minMaxCurrent = crossMerged.GetMinMaxValueTotalRow(orders);
                    } else {
                        m_minMaxCurrent = crossMerged.GetMinMaxValueSpecifiedRow(itemDataSelected, orders);
                    }
                    break;
                // With rcs on, the row-number category reads columns, the reverse of the rcs-off
                // case above it.
                case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                    if( itemDataSelected == -1 ) {
                        m_minMaxCurrent = crossMerged.GetMinMaxValueTotalColumn(orders);
                    } else {
                        m_minMaxCurrent = crossMerged.GetMinMaxValueSpecifiedColumn(itemDataSelected, orders);
                    }
                    break;
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                    if( itemDataSelected == -1 ) {
                        itemDataSelected = colNum;
                        m_minMaxCurrent = crossMerged.GetMinMaxValueTotalColumn(orders);
                    } else {
                        m_minMaxCurrent = crossMerged.GetMinMaxValueSpecifiedColumn(itemDataSelected, orders);
                    }
                    break;
                // Likewise, the column-number category with rcs on reads rows instead of columns.
                case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                    if( itemDataSelected == -1 ) {
                        m_minMaxCurrent = crossMerged.GetMinMaxValueTotalRow(orders);
                    } else {
                        m_minMaxCurrent = crossMerged.GetMinMaxValueSpecifiedRow(itemDataSelected, orders);
                    }
                    break;

                default:
                    m_minMaxCurrent = crossMerged.GetMinMaxValue(numItemSelected);
                    break;
                }

                m_axisRange = VCChartCreator.CalcNumAxisMinMax(m_minMaxCurrent);

                return m_axisRange;
            }
        }

        /// <summary>
        /// Maps the chart's DataRow and DataColumn back to a cross-table row and column, always
        /// returning true; the chart column is one ahead of the table index, so DataColumn 3 gives
        /// index 2.
        /// </summary>
        public override bool DetectRowColumnFromEventArg(ChartDataEventArgs e, out int row, out int column) {
            bool operable=true;
            int colContext = e.DataColumn;

            switch (IdentChartCategory()) {
            case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWOFF:
            case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWOFF:
                row = e.DataRow;
                column = colContext-1;
                break;

            // With rcs on, row and column swap roles relative to the rcs-off cases above.
            case EChartCategoryFromSpec.CFS_ROWNUM_SINGLENUM_RCSWON:
            case EChartCategoryFromSpec.CFS_COLNUM_SINGLENUM_RCSWON:
                row = colContext - 1;
                column = e.DataRow;
                break;

            case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWOFF:
                // In the multi-number categories one coordinate is fixed to ItemSelection and the
                // other comes from the event, swapped again when rcs is on.
                row = m_spec.ItemSelection;
                column = colContext - 1;
                break;
            case EChartCategoryFromSpec.CFS_ROWNUM_MULTINUM_RCSWON:
                row = colContext-1;
                column = m_spec.ItemSelection;
                break;
            case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWOFF:
                row = e.DataRow;
                column = m_spec.ItemSelection;
                break;
            case EChartCategoryFromSpec.CFS_COLNUM_MULTINUM_RCSWON:
                row = m_spec.ItemSelection;
                column = e.DataRow;
                break;
            default:
                row = e.DataRow;
                column = colContext - 1;
                break;
            }

            return operable;
        }

        /// <summary>
        /// Registers a custom tooltip value under "FOR_DUMMY" in the same label table used for
        /// columnar labels and points the tooltip format at that key; as with "VERT", Hashtable.Add
        /// throws if the key is already there.
        /// </summary>
        protected override void ProcessTooltip(UltraChart chart) {
            CCustomTooltipValue customTooltipValue = 
                new CCustomTooltipValue(m_spec.NumAxis.VisibleTooltipValue, 
                m_spec.NumAxis.VisibleTooltipName, 
                m_spec.NumAxis.VisibleTooltipRank, 
                0.0, this);
            m_labelHash.Add("FOR_DUMMY", customTooltipValue);
            chart.Tooltips.FormatString = "<FOR_DUMMY>";

            chart.Tooltips.Font = m_spec.NumAxis.TooltipFont;
        }

        /// <summary>
        /// Uses the vertical bar's data-string routine, shifting the column down by one as
        /// DetectRowColumnFromEventArg does.
        /// </summary>
        public override string GetDataStringAt(int rowContext, int columnContext, 
            string RowItemName, string ColumnItemName) {

            return SCSpecElement.GetDataStringOfVerBar(((CChartSourceCross)m_source).CrossTable, 
                m_spec, IdentChartCategory(), columnContext - 1, rowContext);
        }

        public override string GetRankingStringAt(int rowContext, int columnContext, 
            string RowItemName, string ColumnItemName) {

            // An unset (DBNull) cell, of an item without ranking, is shown as an empty string.
            if( RankingTableForUltraChart.Rows[rowContext].IsNull(columnContext) ) return "";
            // The cell must hold a double, since the cast throws for any other non-null type.
            double r = (double)RankingTableForUltraChart.Rows[rowContext][columnContext];

            // A rank of zero is treated as no rank and shown as empty; e.g. 3 becomes "3" and 0
            // becomes "".
            if( r!=0 ) {
                return r.ToString();
            } else {
                return "";
            }
        }
    }
}
