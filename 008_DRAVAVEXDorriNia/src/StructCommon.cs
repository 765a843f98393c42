/*
 * Declares the option enums and small value holders that the processing settings share, such as
 * column references, substring ranges, rank bounds and calculation operands. Most types carry no
 * logic: CNumericData parses its text once at construction, CRangeInfo can be put back to its
 * defaults with Reset, and CRankInfo tests whether a value lies within its bounds. Some enums
 * cover the same ideas with members in different orders, for example EDayOfWeekType and EDayOfWeek
 * against EWeek. An integer cast is therefore only meaningful against the enum it came from.
 */
using System;

namespace DRAVAVEX.DorriNia
{
	/// <summary>
	/// NONE is 0, so a default-initialised field of this type reads as NONE. SD and RC are the same
	/// prefixes the form puts before created-column and source-column IDs.
	/// </summary>
	public enum EDataType
	{
		NONE,
		SD,
		RC,
	}

	/// <summary>
	/// Holds a column reference fixed at construction: its kind, display name and position. It is a
	/// separate type from SCDefine.CColumnInfo, which the form builds from a kind and an index
	/// only.
	/// </summary>
	public class CColumnInfo
	{
		/// <summary>列の種類</summary>
		public SCDefine.EColumnType ColumnType { get; }
		/// <summary>列の表示名</summary>
		public string ColumnName { get; }
		public int Index { get; }

		public CColumnInfo(SCDefine.EColumnType eColumnType, string strColumnName, int nIndex)
		{
			ColumnType = eColumnType;
			ColumnName = strColumnName;
			Index = nIndex;
		}
	}

	/// <summary>
	/// 文字列型が数値化する方法
	/// </summary>
	public enum ETextCalculation
	{
		/// <summary>先頭から見て数値化する。（主に文字あり数値の際に使用）</summary>
		DIRECT_NUMBER,
		/// <summary>区切って数値化する（主に区切り記号がある場合に使用）</summary>
		DELIMITER,
		/// <summary>先頭から数列選択して数値化する（主に右詰前ゼロの場合に使用）</summary>
		RECODE,
	}

	public enum EItemCalType
	{
		ITEM,
		IMMEDATE,
	}

	/// <summary>
	/// ADD is 0 here, while in ECalculationType2 the same operations sit one higher behind NONE, so
	/// values of the two enums do not line up when cast across.
	/// </summary>
	public enum ECalculationType
	{
		ADD,
		SUB,
		MUL,
		DIV,
	}

	public enum EDateType
	{
		YMD,
		YM,
		Y
	}

	/// <summary>
	/// Start and Length are stored as given with no range check, so a caller must keep them within
	/// the text it cuts.
	/// </summary>
	public class CSubstring
	{
		public int Start { get; }
		public int Length { get; }

		public CSubstring(int start, int length)
		{
			Start = start;
			Length = length;
		}
	}

	/// <summary>
	/// 全角：半角
	/// </summary>
	public enum EFullSize
	{
		/// <summary>全角</summary>
		FULL,
		/// <summary>半角</summary>
		HALF,
	}

	public enum ECharType
	{
		ALPHA,
		NUM,
		KANA,
		ALPHANUM,
	}

	public enum EDividType
	{
		/// <summary>文字数分割</summary>
		DIVIDE,
		/// <summary>区切り分割</summary>
		SEPARATION,
	}

	/// <summary>
	/// 文字列に空白が入っている場合にトリムする方向
	/// </summary>
	public enum ETrimType
	{
		/// <summary>先頭トリム</summary>
		TOP_TRIM,
		/// <summary>末端トリム</summary>
		END_TRIM,
		/// <summary>両端トリム</summary>
		BOTH_END_TRIM,
	}

	/// <summary>
	/// 比較結果
	/// </summary>
	public enum ECompareType
	{
		/// <summary>等しい</summary>
		EQUAL,
		/// <summary>値Aより値Bの方が大きい</summary>
		LARGE,
		/// <summary>値Aより値Bの方が小さい</summary>
		SMALL,
	}

	public enum ECreateColumn
	{
		COMPARE,
		LOGICAL,
		TEST,
		THREE_VALUE,
		ANTERIOR_CONSTANT,
		POSTERIOR_CONSTANT,
	}

	public enum EOrderType
	{
		ASC,
		DESC,
	}

	/// <summary>
	/// Keeps the original text next to its numeric reading. double.TryParse runs with the current
	/// culture; on failure, including null input, NumData stays 0 and IsNumeric stays false. So
	/// "12.5" gives 12.5 and true, while "abc" gives 0 and false. Check IsNumeric before using
	/// NumData, since a real "0" and unparsable text give the same NumData.
	/// </summary>
	public class CNumericData
	{
		public string Data { get; }
		public double NumData { get; }
		public bool IsNumeric { get; }

		public CNumericData(string data)
		{
			Data = data;
			if (double.TryParse(data, out double numData))
			{
				NumData = numData;
				IsNumeric = true;
			}
		}
	}

	/// <summary>
	/// 曜日の種類
	/// </summary>
	public enum EDayOfWeekType
	{
		/// <summary>
		/// SUNDAY is 0 and SATURDAY 6, the same order as System.DayOfWeek. EWeek instead starts at
		/// MON, so the same day has a different number there.
		/// </summary>
		SUNDAY,
		MONDAY,
		TUESDAY,
		WEDNESDAY,
		THURSDAY,
		FRIDAY,
		SATURDAY,
	}

	/// <summary>
	/// A, B, C and CalcData begin as empty strings rather than null, so they can be read or
	/// concatenated before anything is assigned.
	/// </summary>
	public class CCalculationData
	{
		public string A { get; set; }
		public string B { get; set; }
		public string C { get; set; }
		/// <summary>
		/// 計算したデータ
		/// </summary>
		public string CalcData { get; set; }

		public CCalculationData()
		{
			A = string.Empty;
			B = string.Empty;
			C = string.Empty;
			CalcData = string.Empty;
		}
	}

	/// <summary>
	/// 範囲外の処理
	/// </summary>
	public enum EOutOfRange
	{
		/// <summary>最小値で置換する</summary>
		MIN,
		/// <summary>最大値で置換する</summary>
		MAX,
		/// <summary>除外する</summary>
		IGNORE,
		/// <summary>特定の値に置換する</summary>
		SPECIFY,
	}

	/// <summary>
	/// 四捨五入等の処理タイプ
	/// </summary>
	public enum ERoundType
	{
		/// <summary>整数にする</summary>
		INTEGER,
		/// <summary>n桁にする</summary>
		DEGIT,
	}

	public enum ECalculationType2
	{
		/// <summary>()()の設定が無効</summary>
		NONE,
		/// <summary>数値の加算</summary>
		ADD,
		/// <summary>数値の減算</summary>
		SUB,
		/// <summary>数値の乗算</summary>
		MUL,
		/// <summary>数値の除算</summary>
		DIV,
		///<summary>数値の剰余</summary>
		MOD,
	}

	public enum ECalcString
	{
		FIXED,
		REPEAT,
		ROUND,
	}

	/// <summary>
	/// 文字数表示の方法
	/// </summary>
	public enum ECharLengthRule
	{
		/// <summary>通常</summary>
		NORMAL,
		/// <summary>全角で数える</summary>
		FULLSIZE,
		/// <summary>半角で数える</summary>
		HALFSIZE,
	}

	/// <summary>
	/// 分けるスタイル
	/// </summary>
	public enum EDividStyle
	{
		PREDICATE,
		FIXED,
		REPEAT,
	}

	/// <summary>
	/// 指定範囲の取得方法
	/// </summary>
	public class CRangeInfo
	{
		/// <summary>開始位置</summary>
		public int Start { get; set; }
		/// <summary>なんバイトか</summary>
		public int? Length { get; set; }

		/// <summary>
		/// Reset gives the starting state: Start 0 and Length null, meaning no length has been
		/// given.
		/// </summary>
		public CRangeInfo()
		{
			Reset();
		}

		public void Reset()
		{
			Start = 0;
			Length = null;
		}
	}

	/// <summary>
	/// Both strings stay null until assigned, unlike CCalculationData, whose fields start empty.
	/// </summary>
	public class CReplaceData
	{
		public string Source { get; set; }
		public string Destination { get; set; }
	}

	public class CRankInfo
	{
		/// <summary>ランキングレベル名</summary>
		public string Name { get; set; }
		/// <summary>ランキングの最小値</summary>
		public double? MinValue { get; set; }
		/// <summary>ランキングの最大値</summary>
		public double? MaxValue { get; set; }

		/// <summary>
		/// IsLimitMin and IsLimitMax only test whether the matching bound is set; they compare no
		/// value.
		/// </summary>
		public bool IsLimitMin()
		{
			return null != MinValue;
		}

		public bool IsLimitMax()
		{
			return null != MaxValue;
		}

		/// <summary>
		/// Both bounds must be set and both ends are inclusive. With MinValue 10 and MaxValue 20,
		/// the values 10, 15 and 20 give true and 20.1 gives false. If either bound is null the
		/// result is false for every value, so a rank with only one limit never matches here.
		/// </summary>
		public bool IsRange(double dRValue)
		{
			bool fIsRange = false;
			if (null != MinValue && null != MaxValue)
			{
				if (MinValue <= dRValue && dRValue <= MaxValue)
				{
					fIsRange = true;
				}
			}
			return fIsRange;
		}
	}

	public enum ELimit
	{
		UNDER,
		OVER,
	}

	public enum EPeriodType
	{
		YEARLY,
		HALF_YEAR,
		QUATER,
		MONTHLY,
		WEEKLY,
		DAILY,
		YEAR_MONTH,
		MONTH_DAY,
		YEAR_WEEK,
		NONE,
	}

	/// <summary>
	/// 曜日の定義
	/// </summary>
	public enum EWeek
	{
		/// <summary>月曜日</summary>
		MON,
		/// <summary>火曜日</summary>
		TUE,
		/// <summary>水曜日</summary>
		WED,
		/// <summary>木曜日</summary>
		THU,
		/// <summary>金曜日</summary>
		FRI,
		/// <summary>土曜日</summary>
		SAT,
		/// <summary>日曜日</summary>
		SUN,
	}

	/// <summary>
	/// 不一致データの条件
	/// </summary>
	public enum EInvalidDataType
	{
		/// <summary>加工先のデータが数値以外</summary>
		NOT_NUMERIC,
		/// <summary>日付に変換できない</summary>
		NOT_DATETIME,
		/// <summary>1つ前の値を残す</summary>
		ANATERIOR_VALUE,
		/// <summary>1つ後の値を残す</summary>
		PANTERIOR_VALUE,
		/// <summary>指定の値にする</summary>
		SPECIFY_STRING,
		/// <summary>元の値を残す</summary>
		NOT_CHANGE,
	}

	/// <summary>
	/// Same three members in the same order as EDateType, so YMD is 0 in both.
	/// </summary>
	public enum EDateFormat
	{
		YMD,
		YM,
		Y,
	}

	/// <summary>
	/// 決め打ち文字列で区切る方法
	/// </summary>
	public enum EDefineDivideType
	{
		/// <summary>指定文字の前</summary>
		FORWARD,
		/// <summary>指定文字の後ろ</summary>
		BACKWARD,
	}
	/// <summary>
	/// 特定の文字列の位置（前、中、後）を取得する
	/// </summary>
	public enum EMatchType
	{
		/// <summary>すべて含む</summary>
		CONTAINS,
		/// <summary>文字列A</summary>
		STRING_A,
		/// <summary>中に文字列A</summary>
		IN_STRING_A,
		/// <summary>文字列Aの後ろ</summary>
		AFTER_STRING_A,
		/// <summary>文字列Aと文字列Bの間</summary>
		BETWEEN_STRING_A_AND_B,
		/// <summary>文字列Bの前</summary>
		BEFORE_STRING_B,
		/// <summary>中に文字列B</summary>
		IN_STRING_B,
		/// <summary>文字列B</summary>
		STRING_B,
	}

	/// <summary>
	/// 曜日の種類
	/// </summary>
	public enum EDayOfWeek
	{
		SUNDAY,
		MONDAY,
		TUESDAY,
		WEDNESDAY,
		THURSDAY,
		FRIDAY,
		SATURDAY,
	}

	/// <summary>
	/// 月締めの設定方法
	/// </summary>
	public enum EMCloseDaySetting
	{
		NONE,
		NEXT,// 翌月にする。
		BACK,//　前月にする。
		ALL,//　指定の月と同じ月にする。
	}

	/// <summary>
	/// 週を決める方法
	/// </summary>
	public enum EWeekType
	{
		/// <summary>始まりの曜日</summary>
		FIRST_WEEK_DAY_OF_WEEK,
		/// <summary>始まりの週</summary>
		FIRST_WEEK_OF_MONTH,
		/// <summary>指定の週</summary>
		SPECIFY_WEEK,
		/// <summary>ISO周</summary>
		ISO_WEEK,
		/// <summary>ISOの年と周</summary>
		ISO_YEAR_AND_WEEK,
	}

	public enum EPointerType
	{
		START_COLUMN,
		LAST_COLUMN,
	}

	/// <summary>
	/// 四半期の決め方
	/// </summary>
	public enum EQuarterFormat
	{
		/// <summary>1月,4月,7月,10月始まり</summary>
		JAN_APR_JUL_OCT,
		/// <summary>3月,6月,9月,12月始まり</summary>
		MAR_JUN_SEP_DEC,
	}

	public enum ELocalDataType
	{
		LOCAL_TIME,
		FIXED_TIME_LOCAL_ZONE,
		FIXED_TIME_ZONE,
	}

	public enum EWarningType
	{
		CALC,
	}

	public enum ECalculationWarningType
	{
		/// <summary>値A=*</summary>
		WARNING_A1,
		/// <summary>値B=*</summary>
		WARNING_B1,
		/// <summary>値C=*</summary>
		WARNING_C1,
		/// <summary>値A上限値=*</summary>
		WARNING_A2,
		/// <summary>値B上限値=*</summary>
		WARNING_B2,
		/// <summary>値C上限値=*</summary>
		WARNING_C2,
		/// <summary>値A下限値=*</summary>
		WARNING_A3,
		/// <summary>値B下限値=*</summary>
		WARNING_B3,
		/// <summary>値C下限値=*</summary>
		WARNING_C3,
		/// <summary>値A小数=*</summary>
		WARNING_A4,
		/// <summary>値B小数=*</summary>
		WARNING_B4,
		/// <summary>値C小数=*</summary>
		WARNING_C4,
		/// <summary>値A0=*</summary>
		WARNING_A5,
		/// <summary>値B0=*</summary>
		WARNING_B5,
	}
}
