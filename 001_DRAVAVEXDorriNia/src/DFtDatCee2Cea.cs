/*
 * Declares enumerations for chart kinds, for how chart categories are taken from source data, and
 * for chart element groups; many members carry explicit numeric codes, so the values matter more
 * than their order.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public enum EChartType
    {
        /// <summary>
        /// Bar codes come in pairs: each explicit odd value is vertical, and the next implicit
        /// value is horizontal, e.g. CT_2D_BAR_HOR is 2.
        /// </summary>
        CT_2D_BAR_VER = 1,
        CT_2D_BAR_HOR,
        /// <summary>
        /// Each 3D kind is its 2D counterpart plus 10000, e.g. 10001 against 1.
        /// </summary>
        CT_3D_BAR_VER = 10001,
        CT_3D_BAR_HOR,
        CT_2D_BAR_VER_STACK = 3,
        CT_2D_BAR_HOR_STACK,
        CT_3D_BAR_VER_STACK = 10003,
        CT_3D_BAR_HOR_STACK,
        CT_2D_BAR_VER_DEVIA = 5,
        CT_2D_BAR_HOR_DEVIA,
        CT_2D_BAR_VER_DEVIA_STACK = 7,
        CT_2D_BAR_HOR_DEVIA_STACK,
        CT_2D_BAR_VER_COMPO = 9,
        CT_2D_BAR_HOR_COMPO,
        CT_3D_BAR_VER_COMPO = 10009,
        CT_3D_BAR_HOR_COMPO,
        CT_2D_LINE = 101,
        CT_3D_LINE = 10101,
        CT_2D_PIE = 201,
        CT_3D_PIE = 10201,
        CT_2D_DOUGHNUT = 202,
        CT_3D_DOUGHNUT = 10202,
        CT_2D_CONCENTRIC = 203,
        CT_3D_CONCENTRIC = 10203,
        CT_2D_AREA = 301,
        CT_2D_AREA_COMPO = 302,
        CT_2D_BAR_LINE = 401,
        CT_2D_RADAR = 501,
        CT_2D_PARETO = 601,
        CT_2D_SCATTER = 701,
        CT_2D_BUBBLE = 702,
        /// <summary>
        /// Listed last, yet it is 0, the default of an unset EChartType.
        /// </summary>
        CT_NONE = 0
    };

    public enum EChartCategoryFromSpec
    {
        CFS_ROWNUM_SINGLENUM_RCSWOFF,
        CFS_ROWNUM_SINGLENUM_RCSWON,
        CFS_ROWNUM_MULTINUM_RCSWOFF,
        CFS_ROWNUM_MULTINUM_RCSWON,
        CFS_COLNUM_SINGLENUM_RCSWOFF,
        CFS_COLNUM_SINGLENUM_RCSWON,
        CFS_COLNUM_MULTINUM_RCSWOFF,
        CFS_COLNUM_MULTINUM_RCSWON,
        // 元データの種類 (CChartSpec が項目の選択を探す向きを決める)
        SPEC_UNKOWN,
        /// <summary>
        /// Numbering continues after the eight CFS members, so SPEC_UNKOWN is 8 and SPEC_DATA is 9.
        /// </summary>
        SPEC_DATA,
        SPEC_LIST,
        SPEC_MLIST,
        SPEC_CROSS_COLUMN,
        SPEC_CROSS_ROW,
        SPEC_CROSS_COLUMN_T,
        SPEC_CROSS_ROW_T
    };

    public enum EChartElementType
    {
        CE_BAR_CHART = 1,
        CE_LINE_CHART = 2,
        CE_BAR_LINE_CHART = 3,
        CE_PIE_CHART = 4,
        CE_RADAR_CHART = 5,
        CE_PARETO_CHART = 6,
        CE_SCATTER_PLOTS = 7,

        /// <summary>
        /// Being 0, this is the default value though it is listed last.
        /// </summary>
        CE_NONE = 0,
    };
}
