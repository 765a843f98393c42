/*
 * Picks and constructs the chart-creator object that will build a chart, from the chart type in
 * the spec and the summary table type. A single static method first splits on whether the table
 * type is SS_CROSS, then switches on the chart type. For pie, doughnut, radar and (in the
 * non-SS_CROSS branch) pareto charts it also reads a flag from the spec's per-chart-type options
 * to choose between two creators. Each call returns a freshly constructed creator, and no state is
 * kept between calls.
 */
using System.Windows.Forms;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Shared.Events;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Core.Layers;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Holds only the static factory method below and has no fields, so callers never need an
    /// instance of it.
    /// </summary>
    internal class SCChartCreatorBuilder
    {
        /// <summary>
        /// Returns a new creator for every call and never null, because every case of both
        /// switches, including the defaults, assigns one. spec must not be null. The pie, doughnut,
        /// radar and list-branch pareto cases also dereference spec.ForOwnChartTypes and the
        /// matching sub-object, so those must be set for those chart types.
        /// </summary>
        public static VCChartCreator CreateChartBuilder( CChartSpec spec, ESumTableType tableType )
        {
            // The chart type is read once here and then used as the key for whichever of the two
            // switches runs.
            EChartType chartType = spec.ChartType;
            VCChartCreator chartTypeCreator;
            // Only SS_CROSS selects this first set of creators. Every other ESumTableType value
            // falls to the else branch and gets the creator classes whose names end in List.
            if( tableType == ESumTableType.SS_CROSS ) {
                switch( chartType ) {
                    // The explicit vertical 2D bar case builds CChartCreatorBarVerRealStd. This is
                    // a different class from CChartCreatorBar2DVer, which the default case at the
                    // end of this switch returns.
                    case EChartType.CT_2D_BAR_VER: chartTypeCreator = new CChartCreatorBarVerRealStd(); break;
                    case EChartType.CT_2D_BAR_HOR: chartTypeCreator = new CChartCreatorBarHorRealStd(); break;

                    case EChartType.CT_3D_BAR_VER: chartTypeCreator = new CChartCreatorBar3DVer(); break;
                    case EChartType.CT_3D_BAR_HOR: chartTypeCreator = new CChartCreatorBar3DHor(); break;

                    case EChartType.CT_2D_BAR_VER_STACK: chartTypeCreator = new CChartCreatorBar2DVerStack(); break;
                    case EChartType.CT_2D_BAR_HOR_STACK: chartTypeCreator = new CChartCreatorBar2DHorStack(); break;

                    case EChartType.CT_3D_BAR_VER_STACK: chartTypeCreator = new CChartCreatorBar3DVerStack(); break;
                    case EChartType.CT_3D_BAR_HOR_STACK: chartTypeCreator = new CChartCreatorBar3DHorStack(); break;

                    case EChartType.CT_2D_BAR_VER_DEVIA: chartTypeCreator = new CChartCreatorBar2DVerDevia(); break;
                    case EChartType.CT_2D_BAR_HOR_DEVIA: chartTypeCreator = new CChartCreatorBar2DHorDevia(); break;

                    case EChartType.CT_2D_BAR_VER_DEVIA_STACK: chartTypeCreator = new CChartCreatorBar2DVerDeviaStack(); break;
                    case EChartType.CT_2D_BAR_HOR_DEVIA_STACK: chartTypeCreator = new CChartCreatorBar2DHorDeviaStack(); break;

                    case EChartType.CT_2D_BAR_VER_COMPO: chartTypeCreator = new CChartCreatorBar2DVerCompo(); break;
                    case EChartType.CT_2D_BAR_HOR_COMPO: chartTypeCreator = new CChartCreatorBar2DHorCompo(); break;

                    case EChartType.CT_3D_BAR_VER_COMPO: chartTypeCreator = new CChartCreatorBar3DVerCompo(); break;
                    case EChartType.CT_3D_BAR_HOR_COMPO: chartTypeCreator = new CChartCreatorBar3DHorCompo(); break;

                    case EChartType.CT_2D_LINE: chartTypeCreator = new CChartCreatorLine2D(); break;
                    case EChartType.CT_3D_LINE: chartTypeCreator = new CChartCreatorLine3D(); break;

                    case EChartType.CT_2D_PIE:
                        // DisplayBySingle set gives the single-pie creator. When it is clear, the
                        // plain 2D pie creator is used.
                        if( spec.ForOwnChartTypes.ForPieChart.DisplayBySingle ) chartTypeCreator = new CChartCreatorSinglePie2D();
                        else chartTypeCreator = new CChartCreatorPie2D();
                        break;

                    case EChartType.CT_3D_PIE: chartTypeCreator = new CChartCreatorPie3D(); break;

                    case EChartType.CT_2D_DOUGHNUT:
                        // When DisplayBySingle is clear, a 2D doughnut is handed to
                        // CChartCreatorPie2D, the same class the non-single 2D pie case uses. No
                        // doughnut-specific class is used on that path.
                        if( spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle ) chartTypeCreator = new CChartCreatorSingleDoughnut2D();
                        else chartTypeCreator = new CChartCreatorPie2D();
                        break;

                    case EChartType.CT_3D_DOUGHNUT: chartTypeCreator = new CChartCreatorDoughnut3D(); break;

                    case EChartType.CT_2D_CONCENTRIC: chartTypeCreator = new CChartCreatorConcentric2D(); break;
                    case EChartType.CT_3D_CONCENTRIC: chartTypeCreator = new CChartCreatorConcentric3D(); break;

                    case EChartType.CT_2D_AREA: chartTypeCreator = new CChartCreatorArea(); break;
                    case EChartType.CT_2D_AREA_COMPO: chartTypeCreator = new CChartCreatorAreaCompo(); break;

                    case EChartType.CT_2D_BAR_LINE: chartTypeCreator = new CChartCreatorBarLine(); break;

                    case EChartType.CT_2D_RADAR:
                        // The radar flag is DivorcedChart rather than DisplayBySingle. True gives
                        // the divorced radar creator, and false gives the single radar creator.
                        if( spec.ForOwnChartTypes.ForRadarChart.DivorcedChart ) chartTypeCreator = new CChartCreatorRadarDivorced();
                        else chartTypeCreator = new CChartCreatorRadarSingle();
                        break;

                    // In this branch the pareto case ignores ForParetoChart and always builds the
                    // single-pareto creator, unlike the list branch below.
                    case EChartType.CT_2D_PARETO: chartTypeCreator = new CChartCreatorSinglePareto(); break;
                    case EChartType.CT_2D_SCATTER: chartTypeCreator = new CChartCreatorScatter(); break;
                    case EChartType.CT_2D_BUBBLE: chartTypeCreator = new CChartCreatorBubble(); break;
                    // Any chart type not listed above, including values added to EChartType later,
                    // falls back to a vertical 2D bar creator instead of failing.
                    default: chartTypeCreator = new CChartCreatorBar2DVer(); break;
                }
            } else {
                // Mirrors the switch above case for case, using the List creator classes. The one
                // difference in control flow is at the pareto case, which reads an option here.
                switch( chartType ) {
                    // As in the first branch, the explicit vertical 2D bar case
                    // (CChartCreatorBarVerStdList) differs from the default's class
                    // (CChartCreatorBar2DVerList).
                    case EChartType.CT_2D_BAR_VER: chartTypeCreator = new CChartCreatorBarVerStdList(); break;
                    case EChartType.CT_2D_BAR_HOR: chartTypeCreator = new CChartCreatorBar2DHorList(); break;

                    case EChartType.CT_3D_BAR_VER: chartTypeCreator = new CChartCreatorBar3DVerList(); break;
                    case EChartType.CT_3D_BAR_HOR: chartTypeCreator = new CChartCreatorBar3DHorList(); break;

                    case EChartType.CT_2D_BAR_VER_STACK: chartTypeCreator = new CChartCreatorBar2DVerStackList(); break;
                    case EChartType.CT_2D_BAR_HOR_STACK: chartTypeCreator = new CChartCreatorBar2DHorStackList(); break;

                    case EChartType.CT_3D_BAR_VER_STACK: chartTypeCreator = new CChartCreatorBar3DVerStackList(); break;
                    case EChartType.CT_3D_BAR_HOR_STACK: chartTypeCreator = new CChartCreatorBar3DHorStackList(); break;

                    case EChartType.CT_2D_BAR_VER_DEVIA: chartTypeCreator = new CChartCreatorBar2DVerDeviaList(); break;
                    case EChartType.CT_2D_BAR_HOR_DEVIA: chartTypeCreator = new CChartCreatorBar2DHorDeviaList(); break;

                    case EChartType.CT_2D_BAR_VER_DEVIA_STACK: chartTypeCreator = new CChartCreatorBar2DVerDeviaStackList(); break;
                    case EChartType.CT_2D_BAR_HOR_DEVIA_STACK: chartTypeCreator = new CChartCreatorBar2DHorDeviaStackList(); break;

                    case EChartType.CT_2D_BAR_VER_COMPO: chartTypeCreator = new CChartCreatorBar2DVerCompoList(); break;
                    case EChartType.CT_2D_BAR_HOR_COMPO: chartTypeCreator = new CChartCreatorBar2DHorCompoList(); break;

                    case EChartType.CT_3D_BAR_VER_COMPO: chartTypeCreator = new CChartCreatorBar3DVerCompoList(); break;
                    case EChartType.CT_3D_BAR_HOR_COMPO: chartTypeCreator = new CChartCreatorBar3DHorCompoList(); break;

                    case EChartType.CT_2D_LINE: chartTypeCreator = new CChartCreatorLine2DList(); break;
                    case EChartType.CT_3D_LINE: chartTypeCreator = new CChartCreatorLine3DList(); break;

                    case EChartType.CT_2D_PIE:
                        // Same DisplayBySingle choice as the first branch, picking between the
                        // single and plain 2D pie list creators.
                        if( spec.ForOwnChartTypes.ForPieChart.DisplayBySingle ) chartTypeCreator = new CChartCreatorSinglePie2DList();
                        else chartTypeCreator = new CChartCreatorPie2DList();
                        break;

                    case EChartType.CT_3D_PIE: chartTypeCreator = new CChartCreatorPie3DList(); break;

                    case EChartType.CT_2D_DOUGHNUT:
                        // A non-single 2D doughnut again maps to the pie list creator,
                        // CChartCreatorPie2DList, matching the first branch's pairing.
                        if( spec.ForOwnChartTypes.ForDoughnutChart.DisplayBySingle ) chartTypeCreator = new CChartCreatorSingleDoughnut2DList();
                        else chartTypeCreator = new CChartCreatorPie2DList();
                        break;

                    case EChartType.CT_3D_DOUGHNUT: chartTypeCreator = new CChartCreatorDoughnut3DList(); break;

                    case EChartType.CT_2D_CONCENTRIC: chartTypeCreator = new CChartCreatorConcentric2DList(); break;
                    case EChartType.CT_3D_CONCENTRIC: chartTypeCreator = new CChartCreatorConcentric3DList(); break;

                    case EChartType.CT_2D_AREA: chartTypeCreator = new CChartCreatorAreaList(); break;
                    case EChartType.CT_2D_AREA_COMPO: chartTypeCreator = new CChartCreatorAreaCompoList(); break;

                    case EChartType.CT_2D_BAR_LINE: chartTypeCreator = new CChartCreatorBarLineList(); break;

                    case EChartType.CT_2D_RADAR:
                        // DivorcedChart chooses between the divorced and single radar list
                        // creators, the same way as in the first branch.
                        if( spec.ForOwnChartTypes.ForRadarChart.DivorcedChart ) chartTypeCreator = new CChartCreatorRadarDivorcedList();
                        else chartTypeCreator = new CChartCreatorRadarSingleList();
                        break;

                    case EChartType.CT_2D_PARETO:
                        // Only in this branch does the pareto case read
                        // ForParetoChart.DisplayBySingle, so spec.ForOwnChartTypes.ForParetoChart
                        // must be set here. For example, a pareto spec with DisplayBySingle false
                        // yields CChartCreatorParetoList for a non-SS_CROSS table but
                        // CChartCreatorSinglePareto for SS_CROSS.
                        if( spec.ForOwnChartTypes.ForParetoChart.DisplayBySingle ) chartTypeCreator = new CChartCreatorSingleParetoList();
                        else chartTypeCreator = new CChartCreatorParetoList();
                        break;

                    case EChartType.CT_2D_SCATTER: chartTypeCreator = new CChartCreatorScatterList(); break;
                    case EChartType.CT_2D_BUBBLE: chartTypeCreator = new CChartCreatorBubbleList(); break;
                    // Unlisted chart types fall back to the vertical 2D bar list creator, matching
                    // the default of the first branch.
                    default: chartTypeCreator = new CChartCreatorBar2DVerList(); break;
                }
            }

            // chartTypeCreator is definitely assigned on every path because both switches end in a
            // default. That means the compiler accepts this return without an initial value.
            return chartTypeCreator;
        }
    }
}
