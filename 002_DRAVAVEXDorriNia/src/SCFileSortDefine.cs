/*
 * Holds the sort engine's shared constants and converts the order and data type enums to and from
 * their Japanese display labels. Unknown labels convert to Ascending or String, and enum values
 * outside the cases convert to the ascending or string label.
 */
using System;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
	public static class SCFileSortDefine
	{
		public const int BUFFER_SIZE = 32000;
		public const string STR_FILE_SORT_MSG = "ソート実行中";
		public const string STR_ADD_KEY_BREAK_MSG = "キーブレイク項目追加中";
		/// <summary>
		/// Multiplies a memory setting given in MB into bytes, as CanUseMemorySort and the run-size
		/// check do.
		/// </summary>
		public const int USE_MEMORY_SIZE_BASE_VALUE = 1048576;		//1MByte
		public const int USE_INITIAL_MEMORY_SIZE = 300;				//300MByte
		/// <summary>
		/// Number of tracked writers CItemFileSort allows before it disposes them all.
		/// </summary>
		public const int STREAM_MAX_COUNT = 5000;
		/// <summary>
		/// Full scale of the progress dialog, which CSortMngr passes as the whole sort's range.
		/// </summary>
		public const int PROGRESS_MAX_VALUE = 1000;
		public const int PROGRESS_UNIT_VALUE = 10;
		public const string STR_SORT_NA_FILE_NAME = "SortNA.tmp";
		public const string STR_COMBINE_FILE_NAME = "Combine.tmp";
		public const string STR_COMBINE_DIVID_FILE_NAME = "_";
		public const string STR_DIVID_FILE_EXTENSION = ".tmp";

		private const string STR_ASCENDING = "昇順";
		private const string STR_DESCENDING = "降順";
		private const string STR_STRING_TYPE = "文字型";
		private const string STR_NUMERIC_TYPE = "数値型";

		public enum EOrder
		{
			Ascending,
			Descending
		}
		public enum EDataType
		{
			String,
			Numeric
		}

		public static string ConvertString(this EOrder eOrder)
		{
			string RetValue = string.Empty;
			switch (eOrder)
			{
				case EOrder.Ascending:
					RetValue = STR_ASCENDING;
					break;
				case EOrder.Descending:
					RetValue = STR_DESCENDING;
					break;
				default:
					RetValue = STR_ASCENDING;
					break;
			}
			return RetValue;
		}
		public static EOrder ConvertEOrder(this string strValue)
		{
			EOrder RetValue = EOrder.Ascending;
			switch (strValue)
			{
				case STR_ASCENDING:
					RetValue = EOrder.Ascending;
					break;
				case STR_DESCENDING:
					RetValue = EOrder.Descending;
					break;
				default:
					break;
			}
			return RetValue;
		}

		public static string ConvertString(this EDataType eDataType)
		{
			string RetValue = string.Empty;
			switch (eDataType)
			{
				case EDataType.String:
					RetValue = STR_STRING_TYPE;
					break;
				case EDataType.Numeric:
					RetValue = STR_NUMERIC_TYPE;
					break;
				default:
					RetValue = STR_STRING_TYPE;
					break;
			}
			return RetValue;
		}

		public static EDataType ConvertEDataType(this string strValue)
		{
			EDataType RetValue = EDataType.String;
			switch (strValue)
			{
				case STR_STRING_TYPE:
					RetValue = EDataType.String;
					break;
				case STR_NUMERIC_TYPE:
					RetValue = EDataType.Numeric;
					break;
				default:
					break;
			}
			return RetValue;
		}

		/// <summary>
		/// Returns true only when both rows have the same cell count and every pair of cells holds
		/// equal strings by ordinal comparison; two empty rows count as equal.
		/// </summary>
		public static bool ListCompare(List<string> LeftStringList, List<string> RightStringList)
		{
			bool RetValue = true;
			if(LeftStringList.Count != RightStringList.Count)
			{
				return false;
			}
			for (int i = 0; i < LeftStringList.Count; i++)
			{
				if (LeftStringList[i] != RightStringList[i])
				{
					RetValue = false;
					break;
				}
			}
			return RetValue;
		}
	}
}
