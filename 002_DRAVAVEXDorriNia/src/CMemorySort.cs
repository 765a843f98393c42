/*
 * Sorts a whole CSV file in memory. It reads any header rows and then every remaining row into
 * lists, sorts the data rows with CListCompare from condition 0, and writes the headers followed
 * by the sorted rows to the output path. Half of the progress range covers reading, and the
 * writing loop reuses that half-width from wherever progress then stands; at the end progress is
 * set to the start plus the full range. A cancel during reading returns false before the output
 * file is opened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
	public class CMemorySort
	{
		private string m_TargetFilePath;
		private string m_SortedFilePath;
		public bool ExistNoSortItem { get; set; }

		public CMemorySort(string TargetFilePath, string SortedFilePath)
		{
			m_TargetFilePath = TargetFilePath;
			m_SortedFilePath = SortedFilePath;
			this.ExistNoSortItem = false;
		}
		public bool Sort(CFileSortCondition cFileSortCondition, CSortProgressWrapper cSortProgressWrapper, int nProgressValueRange)
		{
			bool RetValue = true;
			int nProgressValue = cSortProgressWrapper.InnerInitialValue = cSortProgressWrapper.ProgressValue;
			cSortProgressWrapper.InnerRange = nProgressValueRange / 2;

			List<List<string>> SortNACellDatas = new List<List<string>>();
			List<List<string>> SortTargetCellDatas = new List<List<string>>();

			CReadFileInfo cReadFileInfo = new CReadFileInfo(m_TargetFilePath);
			cReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;

			using (CCsvRead cCsvRead = new CCsvRead(cReadFileInfo))
			{
				//ソート対象外のものが存在するとき
				if (this.ExistNoSortItem)
				{
					//ソート対象外の項目を先頭から抜き出す
					for (int loopCount = 0; loopCount < cFileSortCondition.DataStartRow && cCsvRead.Peek; loopCount++)
					{
						List<string> NACellData = new List<string>();
						cCsvRead.GetCellData(ref NACellData);
						SortNACellDatas.Add(NACellData);
					}
				}

				//ソート対象のものをSortTargetCellDatasに格納
				int nLoopCount = 0;
				cSortProgressWrapper.Denominator = SCFileDifine.RATION_DENOMINATOR;
				while (RetValue && cCsvRead.Peek)
				{
					List<string> ChildCellData = new List<string>();
					cCsvRead.GetCellData(ref ChildCellData);
					SortTargetCellDatas.Add(ChildCellData);
					if (!cSortProgressWrapper.Update(nLoopCount, cCsvRead.ReadRatio))
					{
						//キャンセルしたとき
						RetValue = false;
					}
					nLoopCount++;
				}
			}
			if (!RetValue)
			{
				//キャンセル時終了
				return RetValue;
			}

			var oComparitor = new CListCompare(0, cFileSortCondition);
			// List.Sort is not stable, so rows equal on every condition may come out in any
			// relative order.
			SortTargetCellDatas.Sort(oComparitor.Compare);

			using (CCsvWrite cCsvWrite = new CCsvWrite(m_SortedFilePath))
			{
				cSortProgressWrapper.InnerInitialValue = cSortProgressWrapper.ProgressValue;
				//ソート対象外のものが存在するとき
				if (0 < SortNACellDatas.Count)
				{
					//ソートしないものは先頭から出力
					for (int loopCount = 0; loopCount < SortNACellDatas.Count; loopCount++)
					{
						cCsvWrite.WriteCellData(SortNACellDatas[loopCount]);
					}
				}
				cSortProgressWrapper.Denominator = SortTargetCellDatas.Count;
				// Update runs after each write, using the index before the increment, so a cancel
				// stops writing after the current row and returns false with the rows written so
				// far.
				for (int i = 0 ; (RetValue && i < SortTargetCellDatas.Count); RetValue = cSortProgressWrapper.Update(i, i), i++)
				{
					cCsvWrite.WriteCellData(SortTargetCellDatas[i]);
				}
			}
			cSortProgressWrapper.ProgressValue = nProgressValue + nProgressValueRange;
			return RetValue;
		}
	}
}
