/*
 * Week of the month in which a trigger runs: 1 to 4, or 5 for the last week.
 * EnumDisplayNameConverter shows each value by its EnumDisplayName text.
 */
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// 月の第何週にトリガーを実行するかを示す列挙体です。
	/// </summary>
	[TypeConverter(typeof(EnumDisplayNameConverter))]
	public enum WhichWeek : short
	{
		[EnumDisplayName("第1週")]
		FirstWeek = 1,
		[EnumDisplayName("第2週")]
		SecondWeek = 2,
		[EnumDisplayName("第3週")]
		ThirdWeek = 3,
		[EnumDisplayName("第4週")]
		FourthWeek = 4,
		[EnumDisplayName("最終週")]
		LastWeek = 5,
	}
}
