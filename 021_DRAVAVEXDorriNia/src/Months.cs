/*
 * Bit flags, one per month, that combine to pick several months; for example, January with March
 * gives 0x5.
 */
using System;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// トリガーを実行する月を示す列挙体です（ビットの組み合わせ）。
	/// </summary>
	[Flags()]
	public enum Months : short
	{
		TASK_JANUARY = 0x1,
		TASK_FEBRUARY = 0x2,
		TASK_MARCH = 0x4,
		TASK_APRIL = 0x8,
		TASK_MAY = 0x10,
		TASK_JUNE = 0x20,
		TASK_JULY = 0x40,
		TASK_AUGUST = 0x80,
		TASK_SEPTEMBER = 0x100,
		TASK_OCTOBER = 0x200,
		TASK_NOVEMBER = 0x400,
		TASK_DECEMBER = 0x800,
	}
}
