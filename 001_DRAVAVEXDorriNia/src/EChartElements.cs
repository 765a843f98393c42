/*
 * Members are numbered from 0 in declaration order, so RA_DOME is 0 and RA_COUNT, declared last,
 * is 36; inserting or reordering members shifts every later index and the count.
 */
namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// グラフ要素の色のスロット (CSpecColor の配列の添字). RA_COUNT はスロット数.
	/// </summary>
	public enum EChartElements
	{
		RA_DOME,
		RA_BAR,
		RA_SAND,
		RA_RHOMBUS,
		RA_STAIRS,
		RA_HEXAGON,
		RA_ELLIPSE,
		RA_TRIANGLE,
		RA_ROUNDHEX,
		RA_SIRIUS,
		RA_FOMALHAUT,
		RA_PEACE,
		RA_DAMASK,
		RA_PERSIAN,
		RA_REDVIOLET,
		RA_ICEBERG,
		RA_TITANIUM,
		RA_CHUCK,
		RA_MARS,
		RA_SUN,
		RA_FUKA,
		RA_IDA,
		RA_ELDA,
		RA_DORA,
		RA_KAGYO,
		RA_KUMA,
		RA_KUSHIDA,
		RA_GHOST,
		RA_ONI,
		RA_CHATONE,
		RA_SUSHIO,
		RA_AMAHIME,
		RA_MANAMO,
		RA_ULTRA,
		RA_ALIEN,
		RA_METRON,
		RA_COUNT
	}
}
