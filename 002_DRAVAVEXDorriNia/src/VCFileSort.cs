/*
 * Base class for the file sorters, holding the paths, the current condition index and the work
 * folder. CreateSortNAFile copies the first DataStartRow rows to SortNA.tmp in the work folder, so
 * m_WorkFolderPath must already be set and no rows read when it is called. With DataStartRow 0 no
 * file is created.
 */
using System.Collections.Generic;
using System.IO;

namespace DRAVAVEX.DorriNia
{
	public abstract class VCFileSort
	{
		protected int m_nSortConditionIndex;

		protected string m_TargetFilePath;
		protected string m_SortedFilePath;
		public bool ExistNoSortItem { get; set; }
		protected string m_WorkFolderPath = string.Empty;

		public abstract bool Sort(CFileSortCondition cFileSortCondition, string TemporaryFolderPath, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange);

		protected void CreateSortNAFile(CCsvRead cCsvRead, CFileSortCondition cFileSortCondition)
		{
			if (0 == cFileSortCondition.DataStartRow)
			{
				//ソート対象外の明細行がないのでreturnするだけ
				return;
			}
			List<string> CellDataList = new List<string>();
			using (CCsvWrite cCsvWrite = new CCsvWrite(Path.Combine(m_WorkFolderPath, SCFileSortDefine.STR_SORT_NA_FILE_NAME)))
			{
				//ソート対象外の明細行があるとき
				for (int loopCount = 0; loopCount < cFileSortCondition.DataStartRow && cCsvRead.Peek; loopCount++)
				{
					cCsvRead.GetCellData(ref CellDataList);
					cCsvWrite.WriteCellData(CellDataList);
				}
			}
		}

		/// <summary>
		/// Estimates memory as six times the file size and allows memory sorting only when that is
		/// strictly below UseMemorySize MB. With 300 the limit is 314,572,800, so files under
		/// 52,428,800 bytes qualify.
		/// </summary>
		protected bool CanUseMemorySort(CFileSortCondition cFileSortCondition)
		{
			bool IsSuccess = false;
			long nTotalUseMemory = 0;

			System.IO.FileInfo fi = new System.IO.FileInfo(m_TargetFilePath);
			//UnicodeのUTF-16の場合（NT系はUTF16で扱っている。）
			//最大文字列長　String:2byte/1文字 × n文字
			nTotalUseMemory = fi.Length * 6;
			if (nTotalUseMemory < SCFileSortDefine.USE_MEMORY_SIZE_BASE_VALUE * cFileSortCondition.UseMemorySize)
			{
				IsSuccess = true;
			}
			return IsSuccess;
		}
	}
}
