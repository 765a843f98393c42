/*
 * Lists chart kinds by axis layout; CA_NONE is first, so it is the enum's default.
 */
namespace DRAVAVEX.DorriNia
{
    public enum EChartAxisType
    {
        CA_NONE,
        CA_2DV_CHART,
        CA_2DH_CHART,
        CA_3DV_CHART,
        CA_3DH_CHART,
        CA_BAR_LINE_CHART,
        CA_PIE_CHART,
        CA_RADAR_CHART,
        CA_PARETO_CHART,
        CA_SCATTER_PLOTS,
    }}
