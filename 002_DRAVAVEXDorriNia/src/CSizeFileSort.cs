/*
 * Sorts a CSV file too large for memory with an external merge sort. DividFile copies the header
 * rows to SortNA.tmp, then cuts the data into runs. Each run is read until an estimate of its
 * memory use passes the configured limit, sorted in memory and written to its own numbered file.
 * FileCombine then writes the headers and merges all runs k ways into Combine.tmp, which is copied
 * over the output. Sort gives half the progress range to each step, or uses CMemorySort when the
 * whole file fits.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
	public class CSizeFileSort : VCFileSort
	{
		/// <summary>
		/// Set to the final loop counter, which starts at 1, so it is one more than the number of
		/// data rows; FileCombine uses it as the progress denominator.
		/// </summary>
		private int RowCount { get; set; }

		/// <summary>
		/// One writer per run, keyed by the loop counter at the run's end; FileCombine opens each
		/// of their files as a merge input.
		/// </summary>
		private Dictionary<string, CCsvWrite> m_AllCsvWriteList = new Dictionary<string, CCsvWrite>();

		public CSizeFileSort(string TargetFilePath, int nSortConditionIndex, string SortedFilePath)
		{
			m_TargetFilePath = TargetFilePath;
			m_nSortConditionIndex = nSortConditionIndex;
			m_SortedFilePath = SortedFilePath;
		}

		/// <summary>
		/// Header rows are always split off here, whatever ExistNoSortItem holds. The finally block
		/// disposes every run writer and moves progress to the end of this step's range, even on
		/// cancel or exception.
		/// </summary>
		private bool DividFile(CReadFileInfo cReadFileInfo, CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			bool RetValue = true;
			m_AllCsvWriteList.Clear();
			int nProgressValue = cSortProgressWrapper.ProgressValue;
			try
			{
				FileInfo fi = new FileInfo(cReadFileInfo.FilePath);
				
				using (CCsvRead cCsvRead = new CCsvRead(cReadFileInfo))
				{
					//ソート対象外を先頭行から書き込む
					CreateSortNAFile(cCsvRead, cFileSortCondition);

					RetValue = InternalDividFile(cCsvRead, cFileSortCondition, cSortProgressWrapper, nProgressValueRange);
				}
			}
			finally
			{
				//分割に使用したFileStreamの開放
				foreach (CCsvWrite cCsvWrite in m_AllCsvWriteList.Values)
				{
					cCsvWrite.Dispose();
				}
				cSortProgressWrapper.ProgressValue = nProgressValue + nProgressValueRange;
			}
			return RetValue;
		}

		private bool InternalDividFile(CCsvRead cCsvRead, CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			int nProgressValue = cSortProgressWrapper.ProgressValue;

			int nLoopCount = 1;
			// Each outer pass builds one run; a run is only begun while rows remain, so every run
			// file holds at least one row.
			while (cCsvRead.Peek)
			{
				int nOldRatio = cCsvRead.ReadRatio;
				cSortProgressWrapper.InnerRange = (nProgressValueRange * 2 / 3);
				cSortProgressWrapper.InnerInitialValue = nProgressValue + nProgressValueRange * cCsvRead.ReadRatio / SCFileDifine.RATION_DENOMINATOR;
				cSortProgressWrapper.Denominator = SCFileDifine.RATION_DENOMINATOR;

				List<List<string>> CellDatas = new List<List<string>>();
				while (cCsvRead.Peek)
				{
					List<string> CellData = new List<string>();
					cCsvRead.GetCellData(ref CellData);
					CellDatas.Add(CellData);
					nLoopCount++;

					if (!cSortProgressWrapper.Update(nLoopCount, cCsvRead.ReadRatio - nOldRatio))
					{
						return false;
					}

					// Checked every 100 rows, the estimate treats the ReadRatio gained during this
					// run as thousandths of Length and multiplies it by 6. With UseMemorySize 300
					// the limit is 314,572,800; a Length of 1,000,000,000 and a gain of 53 give
					// 318,000,000, which ends the run.
					if (nLoopCount % 100 == 0 && SCFileSortDefine.USE_MEMORY_SIZE_BASE_VALUE * cFileSortCondition.UseMemorySize
										< (cCsvRead.ReadRatio - nOldRatio) * cCsvRead.Length * 6L * 0.001)
					{
						break;
					}
				}
				//ソート
				var oComparitor = new CListCompare(0, cFileSortCondition);
				CellDatas.Sort(oComparitor);

				// nLoopCount only grows, so each run gets a new key and GetCsvWrite creates a new
				// file.
				using (CCsvWrite cCsvWrite = GetCsvWrite(nLoopCount.ToString()))
				{
					cSortProgressWrapper.InnerInitialValue = cSortProgressWrapper.ProgressValue;
					cSortProgressWrapper.InnerRange = nProgressValueRange * cCsvRead.ReadRatio / SCFileDifine.RATION_DENOMINATOR - cSortProgressWrapper.InnerInitialValue;
					cSortProgressWrapper.Denominator = CellDatas.Count;
					int nIndex = 0;
					foreach (List<string> CellData in CellDatas)
					{
						cCsvWrite.WriteCellData(CellData);
						if (!cSortProgressWrapper.Update(nIndex, nIndex))
						{
							return false;
						}
						nIndex++;
					}
				}
			}
			this.RowCount = nLoopCount;
			return true;
		}
		/// <summary>
		/// Merges the header file and all runs into Combine.tmp and then copies that over the
		/// output. A failed copy throws to the caller; false means a cancel.
		/// </summary>
		private bool FileCombine(CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			string CombineFilePath = Path.Combine(m_WorkFolderPath, SCFileSortDefine.STR_COMBINE_FILE_NAME);
			using (CCsvWrite cCsvWrite = new CCsvWrite(CombineFilePath))
			{
				//ソート対象外を先頭行から書き込む
				CombineSortNAFile(cCsvWrite);

				cSortProgressWrapper.InnerInitialValue = cSortProgressWrapper.ProgressValue;
				cSortProgressWrapper.InnerRange = nProgressValueRange;
				cSortProgressWrapper.Denominator = (long)this.RowCount;

				Dictionary<CCsvRead, List<string>> CsvReadList = new Dictionary<CCsvRead, List<string>>();
				try
				{
					//準備
					foreach (CCsvWrite cCsvWriteStreamWriter in m_AllCsvWriteList.Values)
					{
						// Each run's first row becomes its current head before merging starts;
						// this read is always possible because every run has at least one row.
						CCsvRead cCsvRead = new CCsvRead(cCsvWriteStreamWriter.FilePath);
						List<string> CellData = new List<string>();
						cCsvRead.GetCellData(ref CellData);
						CsvReadList.Add(cCsvRead, CellData);
					}
					//結合
					if (!InternalFileCombine(cCsvWrite, CsvReadList, cFileSortCondition, cSortProgressWrapper))
					{
						//キャンセルしたとき
						return false;
					}
				}
				finally
				{
					foreach (CCsvRead cCsvRead in CsvReadList.Keys)
					{
						cCsvRead.Dispose();
					}
				}
			}
			File.Copy(CombineFilePath, m_SortedFilePath, true);
			try
			{
				File.Delete(CombineFilePath);
			}
			catch
			{ }
			return true;
		}

		/// <summary>
		/// Each pass sorts the current heads, writes the smallest, and advances the reader whose
		/// head equals it. Exhausted readers are disposed and removed, and the loop ends when none
		/// remain. Heads [B], [A], [A] write A from one reader, then the other A on the next pass.
		/// </summary>
		private bool InternalFileCombine(CCsvWrite cCsvWrite, Dictionary<CCsvRead, List<string>> CsvReadList, CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper)
		{
			CListCompare oComparator = new CListCompare(0, cFileSortCondition);
			int nProgressValue = 0;
			while (0 < CsvReadList.Count)
			{
				List<List<string>> Datas = new List<List<string>>(CsvReadList.Values);
				Datas.Sort(oComparator.Compare);
				cCsvWrite.WriteCellData(Datas[0]);

				foreach (CCsvRead cCsvRead in CsvReadList.Keys)
				{
					// Only the first reader whose head matches cell by cell is advanced, and the
					// break right after the dictionary is changed ends the enumeration there.
					if (SCFileSortDefine.ListCompare(Datas[0], CsvReadList[cCsvRead]))
					{
						if (cCsvRead.Peek)
						{
							List<string> CellData = new List<string>();
							cCsvRead.GetCellData(ref CellData);
							CsvReadList[cCsvRead] = CellData;
						}
						else
						{
							cCsvRead.Dispose();
							CsvReadList.Remove(cCsvRead);
						}
						break;
					}
				}
				//キャンセル処理
				if (!cSortProgressWrapper.Update(nProgressValue, nProgressValue))
				{
					return false;
				}
				nProgressValue++;
			}
			return true;
		}


		/// <summary>
		/// Copies the header rows from SortNA.tmp row by row into the combined file; when
		/// DataStartRow was 0 that file was never created and nothing is written.
		/// </summary>
		private void CombineSortNAFile(CCsvWrite cCsvWrite)
		{
			string CombineFilePath = Path.Combine(m_WorkFolderPath, SCFileSortDefine.STR_SORT_NA_FILE_NAME);

			if (!File.Exists(CombineFilePath))
			{
				return;
			}
			CReadFileInfo cReadFileInfo = new CReadFileInfo(CombineFilePath);
			cReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;

			using (CCsvRead cCsvRead = new CCsvRead(cReadFileInfo))
			{
				List<string> CellDataList = new List<string>();
				while (cCsvRead.Peek)
				{
					cCsvRead.GetCellData(ref CellDataList);
					cCsvWrite.WriteCellData(CellDataList);
				}
			}
		}

		/// <summary>
		/// Creates run files in the work folder, named by the current writer count: 0.tmp, 1.tmp
		/// and so on.
		/// </summary>
		private CCsvWrite GetCsvWrite(string DividFileName)
		{
			//リストから分割ファイルのファイル名を取得
			CCsvWrite cCsvWrite = null;
			if (!m_AllCsvWriteList.TryGetValue(DividFileName, out cCsvWrite))
			{
				string NewDividFilePath = Path.Combine(m_WorkFolderPath, m_AllCsvWriteList.Count.ToString() + SCFileSortDefine.STR_DIVID_FILE_EXTENSION);
				cCsvWrite = new CCsvWrite(NewDividFilePath);
				m_AllCsvWriteList.Add(DividFileName, cCsvWrite);
			}
			return cCsvWrite;
		}

		public override bool Sort(CFileSortCondition cFileSortCondition, string TemporaryFolderPath, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			bool RetValue = false;
			if (this.CanUseMemorySort(cFileSortCondition))
			{
				// The memory path is always told header rows exist, so the first DataStartRow rows
				// stay unsorted at the top.
				RetValue = new DRAVAVEX.DorriNia.CMemorySort(m_TargetFilePath, m_SortedFilePath)
				{
					ExistNoSortItem = true
				}
				.Sort(cFileSortCondition, cSortProgressWrapper, nProgressValueRange);
			}
			else
			{
				m_WorkFolderPath = Path.Combine(TemporaryFolderPath, Path.GetFileNameWithoutExtension(m_TargetFilePath));
				if (!Directory.Exists(m_WorkFolderPath))
				{
					Directory.CreateDirectory(m_WorkFolderPath);
				}

				CReadFileInfo cReadFileInfo = new CReadFileInfo(m_TargetFilePath);
				cReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;

				// A range of 1000 gives 500 to building runs and 500 to merging.
				int nProgressValueRangeParts = nProgressValueRange / 2;
				if (!DividFile(cReadFileInfo, cFileSortCondition, cSortProgressWrapper, nProgressValueRangeParts))
				{
					//キャンセルしたとき
					return false;
				}
				RetValue = FileCombine(cFileSortCondition, cSortProgressWrapper, nProgressValueRangeParts);
			}
			return RetValue;
		}
	}
}
