/*
 * Declares more chart option enumerations: limit categories, drill-down direction, summary and
 * table layouts, the chart control variant in use, and how null values are plotted.
 */
using System.Windows.Forms;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;

using Infragistics.UltraChart.Core;
using Infragistics.UltraChart.Core.Layers;
using Infragistics.UltraChart.Core.Primitives;
using Infragistics.UltraChart.Data;
using Infragistics.UltraChart.Data.Series;
using Infragistics.UltraChart.Resources.Appearance;
using Infragistics.UltraChart.Shared.Styles;
using Infragistics.Win.UltraWinChart;

namespace DRAVAVEX.DorriNia
{
    public enum ELimitType
    {
        LT_BAR = 0,
        LT_BAR_STD,
        LT_BAR_STACK,
        LT_BAR_COMPO,
        LT_LINE,
        LT_PIE,
        LT_PIE_STD,
        LT_PIE_DOUGHNUT,
        LT_PIE_MULTI,
        LT_LAYER,
        LT_ALL,
    };

    public enum EDrillDownDir
    {
        DD_ROW = 0,
        DD_COL,
        DD_ROWCOL
    };

    public enum ESumTableType
    {
        SS_CROSS = 0,
        SS_LIST
    }

    public enum ETableType
    {
        TT_LIKE_STDBAR,
        TT_LIKE_LINE,
        TT_LIKE_PIE
    }

    /// <summary>
    /// It has no access modifier, so it is internal to the assembly, unlike the other enumerations
    /// here.
    /// </summary>
    enum EWhichUltraChart
    {
        WUC_STD = 0,
        WUC_COMPO,
        WUC_3D,
    }

    public enum ENullHandling
    {
        /// <summary>
        /// Values start at 1, so default(ENullHandling) is 0, which matches no named member.
        /// </summary>
        NH_ZERO = 1,
        NH_DONTPLOT,
    };
}
