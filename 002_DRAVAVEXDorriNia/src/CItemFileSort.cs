/*
 * Sorts a CSV file by sending its rows to one temporary file per distinct value of the current
 * sort condition, sorting each of those files by the next condition, and joining them in sorted
 * key order after any header rows. Sort either gives the whole file to CMemorySort when it fits
 * the memory limit, or runs DividFile, SortLowOrder and FileCombine in that order inside a work
 * folder under the given temporary folder. Each child instance sorts its own split file in place,
 * one condition deeper, inside a subfolder of its parent's work folder. The progress range is
 * split two quarters, one quarter and one quarter across the three steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public class CItemFileSort : VCFileSort
	{
		/// <summary>
		/// Maps each distinct key value found at this sort level to the child sorter for that key's
		/// split file; FileCombine sorts these keys to decide the order in which the files are
		/// joined.
		/// </summary>
		private Dictionary<string, CItemFileSort> m_CombineFileList = new Dictionary<string, CItemFileSort>();
		public string SortedFilePath
		{
			get
			{
				return m_SortedFilePath;
			}
		}
		/// <summary>
		/// Every split-file writer created during DividFile, keyed by key value, so later rows with
		/// the same key reuse that writer.
		/// </summary>
		private Dictionary<string, CCsvWrite> m_AllCsvWriteList = new Dictionary<string, CCsvWrite>();
		/// <summary>
		/// Writers registered since the last cap reset; SetAliveCsvWrite disposes and clears them
		/// all once their count exceeds STREAM_MAX_COUNT, and DividFile disposes whatever remains
		/// at the end.
		/// </summary>
		private Dictionary<string, CCsvWrite> m_AliveCsvWriteList = new Dictionary<string, CCsvWrite>();

		public CItemFileSort(string TargetFilePath, int nSortConditionIndex, string SortedFilePath)
		{
			m_TargetFilePath = TargetFilePath;
			m_nSortConditionIndex = nSortConditionIndex;
			m_SortedFilePath = SortedFilePath;
			// Child sorters created in GetCsvWrite keep false, because header rows are split off
			// only at level 0.
			this.ExistNoSortItem = false;
		}
		/// <summary>
		/// Appends the raw bytes of a work-folder file to the open combined stream in chunks of at
		/// most BUFFER_SIZE (32000) bytes. A missing file, such as SortNA.tmp when there are no
		/// header rows, adds nothing. A 70,000-byte file is copied as 32000, 32000 and 6000 bytes.
		/// </summary>
		private void WriteCombineFile(FileStream cWriteFileStream, string CombineFileName)
		{
			string CombineFilePath = Path.Combine(m_WorkFolderPath, CombineFileName);
			if (!File.Exists(CombineFilePath))
			{
				return;
			}
			using (FileStream cReadFileStream = File.OpenRead(CombineFilePath))
			{
				int nFileLength = (int)cReadFileStream.Length;
				int nReadIndex = 0;
				byte[] Buffer = new byte[SCFileSortDefine.BUFFER_SIZE];
				while (nFileLength != nReadIndex)
				{
					int nLength = nFileLength - nReadIndex;
					if (SCFileSortDefine.BUFFER_SIZE < nLength)
					{
						nLength = SCFileSortDefine.BUFFER_SIZE;
					}
					cReadFileStream.Read(Buffer, 0, nLength);
					cWriteFileStream.Write(Buffer, 0, nLength);
					nReadIndex += nLength;
				}
			}
		}
		/// <summary>
		/// Builds Combine.tmp from the header-row file followed by each key's sorted split file, in
		/// the order returned by cFileSortCondition.Sort for this level. It then copies Combine.tmp
		/// over the output and deletes it. It returns false on cancel, before the copy, so the
		/// output is left untouched.
		/// </summary>
		private bool FileCombine(CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			string CombineFilePath = Path.Combine(m_WorkFolderPath, SCFileSortDefine.STR_COMBINE_FILE_NAME);

			using (FileStream cWriteFileStream = File.OpenWrite(CombineFilePath))
			{
				//ソート対象外の項目を先頭に結合する
				if (this.ExistNoSortItem)
				{
					WriteCombineFile(cWriteFileStream, SCFileSortDefine.STR_SORT_NA_FILE_NAME);
				}
				//ファイルの結合前に名前のソート処理
				List<string> SortedCombineFileNameList = cFileSortCondition.Sort(m_nSortConditionIndex,
																	new List<string>(m_CombineFileList.Keys));
				// The number of keys is the denominator, so progress moves across
				// nProgressValueRange as files are appended; Update only reports on every
				// hundredth file.
				cSortProgressWrapper.InnerInitialValue = cSortProgressWrapper.ProgressValue;
				cSortProgressWrapper.InnerRange = nProgressValueRange;
				cSortProgressWrapper.Denominator = (long)SortedCombineFileNameList.Count;
				int nLoopCount = 0;
				foreach (string DividFileName in SortedCombineFileNameList)
				{
					if (m_CombineFileList.ContainsKey(DividFileName))
					{
						// Child sorted files live directly in this work folder, so only their file
						// name is joined back onto m_WorkFolderPath.
						string ChildrenSortedFilePath = Path.GetFileName(m_CombineFileList[DividFileName].SortedFilePath);
						WriteCombineFile(cWriteFileStream, ChildrenSortedFilePath);
					}
					nLoopCount++;
					if (!cSortProgressWrapper.Update(nLoopCount, nLoopCount))
					{
						//キャンセルしたとき
						return false;
					}
				}
			}

			// For child sorters m_SortedFilePath is the same file as m_TargetFilePath, so the
			// combined result replaces the split file in place.
			File.Copy(CombineFilePath, m_SortedFilePath, true);
			File.Delete(CombineFilePath);
			return true;
		}

		/// <summary>
		/// Returns the writer for a key. On the first sight of a key it creates a file named by the
		/// running writer count (0.tmp, 1.tmp, ...) and a child sorter that will sort that same
		/// file in place at the next condition index.
		/// </summary>
		private CCsvWrite GetCsvWrite(string DividFileName, List<string> CellDataList)
		{
			//リストから分割ファイルのファイル名を取得
			CCsvWrite cCsvWrite = null;
			if (!m_AllCsvWriteList.TryGetValue(DividFileName, out cCsvWrite))
			{
				//上位において、完了している場合はリネームされているので、m_WorkFolderPath上ではなく、m_SortedFilePathとなる。
				//しかしながら、m_SortedFilePathが利用されることはないので、問題ない。
				string NewDividFilePath = Path.Combine(m_WorkFolderPath, m_AllCsvWriteList.Count.ToString() + SCFileSortDefine.STR_DIVID_FILE_EXTENSION);
				cCsvWrite = new CCsvWrite(NewDividFilePath);
				m_AllCsvWriteList.Add(DividFileName, cCsvWrite);
				//次のインデックスでのソートのデータのみ、持っておくソートの階層を増やす
				m_CombineFileList.Add(DividFileName, new CItemFileSort(NewDividFilePath, m_nSortConditionIndex + 1, NewDividFilePath));
			}
			return cCsvWrite;
		}

		/// <summary>
		/// Tracks a writer by key only the first time it is seen since the last reset. With
		/// STREAM_MAX_COUNT at 5000, adding the 5001st key disposes every tracked writer and
		/// empties the tracking list.
		/// </summary>
		private void SetAliveCsvWrite(string DividFileName, CCsvWrite cCsvWrite)
		{
			if(!m_AliveCsvWriteList.ContainsKey(DividFileName))
			{
				m_AliveCsvWriteList.Add(DividFileName, cCsvWrite);
				if(SCFileSortDefine.STREAM_MAX_COUNT < m_AliveCsvWriteList.Count)
				{
					//５０００以上は持たないようにする
					foreach (CCsvWrite cCsvWriteStreamWriter in m_AliveCsvWriteList.Values)
					{
						cCsvWriteStreamWriter.Dispose();
					}
					m_AliveCsvWriteList.Clear();
				}
			}
		}

		/// <summary>
		/// Resets both writer maps, then streams the target file through InternalDividFile. The
		/// finally block disposes the still-tracked writers and moves progress to the end of this
		/// step's range, even on cancel or exception.
		/// </summary>
		private bool DividFile(CReadFileInfo cReadFileInfo, CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			bool RetValue = true;
			m_AllCsvWriteList.Clear();
			m_AliveCsvWriteList.Clear();
			cSortProgressWrapper.InnerInitialValue = cSortProgressWrapper.ProgressValue;
			cSortProgressWrapper.InnerRange = nProgressValueRange;

			try
			{
				using (CCsvRead cCsvRead = new CCsvRead(cReadFileInfo))
				{
					RetValue = InternalDividFile(cCsvRead, cFileSortCondition, cSortProgressWrapper);

				}
			}
			finally
			{
				//分割に使用したFileStreamの開放
				foreach (CCsvWrite cCsvWrite in m_AliveCsvWriteList.Values)
				{
					cCsvWrite.Dispose();
				}
				cSortProgressWrapper.ProgressValue = cSortProgressWrapper.InnerInitialValue + nProgressValueRange;
			}
			return RetValue;
		}
		/// <summary>
		/// Routes each data row to the split file for its value at the current condition index,
		/// reporting progress by the reader's ReadRatio out of RATION_DENOMINATOR.
		/// </summary>
		private bool InternalDividFile(CCsvRead cCsvRead, CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper)
		{
			List<string> CellDataList = new List<string>();

			//ソート対象外を先頭行から書き込む
			if (m_nSortConditionIndex == 0)
			{
				// Only the top level holds header rows; child split files contain data rows only.
				CreateSortNAFile(cCsvRead, cFileSortCondition);
			}
			cSortProgressWrapper.Denominator = SCFileDifine.RATION_DENOMINATOR;
			int nLoopCount = 1;
			while (cCsvRead.Peek)
			{
				cCsvRead.GetCellData(ref CellDataList);

				// Rows with the same value at this condition index share one split file, keyed by
				// that value.
				string DividFileName = cFileSortCondition.GetSortTargetItemData(m_nSortConditionIndex, CellDataList);
				//ファイル分割
				CCsvWrite cCsvWrite = GetCsvWrite(DividFileName, CellDataList);
				cCsvWrite.WriteCellData(CellDataList);
				SetAliveCsvWrite(DividFileName, cCsvWrite);

				//キャンセル処理
				if (!cSortProgressWrapper.Update(nLoopCount, cCsvRead.ReadRatio))
				{
					return false;
				}
				nLoopCount++;
			}
			return true;
		}

		/// <summary>
		/// Sorts each split file by the next condition when one exists. Otherwise every split file
		/// already holds rows with one equal key, so joining them alone yields the order. The range
		/// is shared evenly, for example 250 over 4 keys gives each child 62, and the first
		/// cancelled child stops the rest.
		/// </summary>
		private bool SortLowOrder(CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			bool RetValue = true;
			if (cFileSortCondition.ExistLowOrderSortCondition(m_nSortConditionIndex))
			{
				int nNextProgressValueRange = nProgressValueRange / m_CombineFileList.Count;
				foreach (CItemFileSort cCsvFileSort in m_CombineFileList.Values)
				{
					// Passing this work folder makes each child create its own work folder beneath
					// it, named after its split file.
					RetValue = cCsvFileSort.Sort(cFileSortCondition, m_WorkFolderPath, cSortProgressWrapper, nNextProgressValueRange);
					if (!RetValue)
					{
						break;
					}
				}
			}
			return RetValue;
		}

		public override bool Sort(CFileSortCondition cFileSortCondition, string TemporaryFolderPath, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			bool RetValue = true;
			// A file small enough is sorted wholly in memory, which writes straight to
			// m_SortedFilePath and never creates a work folder.
			if (this.CanUseMemorySort(cFileSortCondition))
			{
				RetValue = new DRAVAVEX.DorriNia.CMemorySort(m_TargetFilePath, m_SortedFilePath)
				{
					ExistNoSortItem = this.ExistNoSortItem
				}
				.Sort(cFileSortCondition, cSortProgressWrapper, nProgressValueRange);
			}
			else
			{
				// Each level uses a folder named after its target file, so split file 3.tmp gets a
				// subfolder named 3.
				m_WorkFolderPath = Path.Combine(TemporaryFolderPath, Path.GetFileNameWithoutExtension(m_TargetFilePath));
				if (!Directory.Exists(m_WorkFolderPath))
				{
					Directory.CreateDirectory(m_WorkFolderPath);
				}
				// Recreated so that keys from an earlier Sort call on this instance are not joined
				// again.
				m_CombineFileList = new Dictionary<string, CItemFileSort>();

				CReadFileInfo cReadFileInfo = new CReadFileInfo(m_TargetFilePath);
				cReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;

				// A range of 1000 gives 500 to splitting, 250 to the child sorts and 250 to
				// combining; integer division drops any remainder.
				int nProgressValueRangeParts = nProgressValueRange / 4;
				if (!DividFile(cReadFileInfo, cFileSortCondition, cSortProgressWrapper, (nProgressValueRangeParts * 2)))
				{
					//キャンセルしたとき
					return false;
				}
				if (!SortLowOrder(cFileSortCondition, cSortProgressWrapper, nProgressValueRangeParts))
				{
					//キャンセルしたとき
					return false;
				}
				RetValue = FileCombine(cFileSortCondition, cSortProgressWrapper, nProgressValueRangeParts);
			}
			return RetValue;
		}

		public string GetTargetFilePath()
		{
			return m_TargetFilePath;
		}
	}
}
