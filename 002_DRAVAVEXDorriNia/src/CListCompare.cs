/*
 * Orders two rows by applying the sort conditions from a starting index up to ColumnSortCount and
 * returning the first nonzero result. Rows equal on every condition, or a start index at or beyond
 * the count, compare as 0.
 */
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
	public class CListCompare : IComparer<List<string>>
	{
		private int m_nStartIndex;
		private CFileSortCondition m_cFileSortCondition;

		public CListCompare(int nStartIndex, CFileSortCondition cFileSortCondition)
		{
			m_nStartIndex = nStartIndex;
			m_cFileSortCondition = cFileSortCondition;
		}

		public int Compare(List<string> LeftStringList, List<string> RightStringList)
		{
			int nValue = 0;
			for (int loopCount = m_nStartIndex; loopCount < m_cFileSortCondition.ColumnSortCount; loopCount++)
			{
				nValue = m_cFileSortCondition.Compare(loopCount, LeftStringList, RightStringList);
				if (0 != nValue)
				{
					break;
				}
			}
			return nValue;
		}
	}
}
