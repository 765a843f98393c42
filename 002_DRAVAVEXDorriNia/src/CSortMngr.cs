/*
 * Runs either a whole sort or a key-break numbering pass under a progress dialog. Sort creates a
 * uniquely named work folder and picks the per-key or the run-based sorter at condition index 0
 * with header rows enabled. It gives that sorter the dialog's full progress range and deletes the
 * work folder afterwards, ignoring any failure to delete it. AddKeyBreakColumn rewrites a file
 * through a temporary copy, adding a name to the first header row and a running counter to each
 * data row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public class CSortMngr
	{
		private string m_TargetFilePath;
		private string m_SortedFilePath;
		public bool ProgressDialogVisible { get; set; }

		public CSortMngr(string TargetFilePath, string SortedFilePath)
		{
			m_TargetFilePath = TargetFilePath;
			m_SortedFilePath = SortedFilePath;
			this.ProgressDialogVisible = true;
		}

		public bool Sort(CFileSortCondition cFileSortCondition, string TemporaryDirectoryPath)
		{
			bool RetValue = true;
			using (CProgressDialog cProgressDialog = new CProgressDialog())
			{
				cProgressDialog.Style = ProgressBarStyle.Blocks;
				cProgressDialog.ProgressMinValue = 0;
				cProgressDialog.ProgressMaxValue = SCFileSortDefine.PROGRESS_MAX_VALUE;
				cProgressDialog.Visible = this.ProgressDialogVisible;
				cProgressDialog.ProcessContents = SCFileSortDefine.STR_FILE_SORT_MSG;
				cProgressDialog.Show();
				cProgressDialog.TopMost = false;
				cProgressDialog.TopMost = true;

				string WorkDirectoryPath = CreateWorkDirectoryPath(TemporaryDirectoryPath);
				try
				{
					VCFileSort cFileSort = null;
					// ITEM selects the per-key split sorter. Every other divide type uses
					// the run-based merge sort.
					if (CFileSortCondition.EDividType.ITEM == cFileSortCondition.DividType)
					{
						cFileSort = new CItemFileSort(m_TargetFilePath, 0, m_SortedFilePath);
					}
					else
					{
						cFileSort = new CSizeFileSort(m_TargetFilePath, 0, m_SortedFilePath);
					}
					cFileSort.ExistNoSortItem = true;
					RetValue = cFileSort.Sort(
										cFileSortCondition,
										WorkDirectoryPath,
										new CSortProgressWrapper(cProgressDialog),
										cProgressDialog.ProgressMaxValue);
				}
				finally
				{
					// Runs whether the sorter finished, was cancelled or threw, and removes every
					// temporary file the sorter left in the folder.
					try
					{
						Directory.Delete(WorkDirectoryPath, true);
					}
					catch
					{ }
				}
			}
			return RetValue;
		}

		/// <summary>
		/// Appends a key-break column to FileNamePath. The result goes to a random temporary file
		/// and is copied over the source only when not cancelled. With DataStartRow 0 no header
		/// name is added at all.
		/// </summary>
		public bool AddKeyBreakColumn(CFileSortCondition cFileSortCondition, int nKeyBreakConditionIndex, string ItemName, string FileNamePath, string TemporaryDirectoryPath)
		{
			bool RetValue = true;
			using (CProgressDialog cProgressDialog = new CProgressDialog())
			{
				cProgressDialog.Style = ProgressBarStyle.Blocks;
				cProgressDialog.ProgressMinValue = 0;
				cProgressDialog.ProgressMaxValue = SCFileSortDefine.PROGRESS_MAX_VALUE;
				cProgressDialog.Visible = this.ProgressDialogVisible;
				cProgressDialog.ProcessContents = SCFileSortDefine.STR_ADD_KEY_BREAK_MSG;
				cProgressDialog.Show();
				cProgressDialog.TopMost = false;
				cProgressDialog.TopMost = true;

				string TemporaryFilePath = Path.Combine(TemporaryDirectoryPath, Path.GetRandomFileName());

				CReadFileInfo cReadFileInfo = new CReadFileInfo(FileNamePath);
				cReadFileInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;

				using (CCsvRead cCsvRead = new CCsvRead(cReadFileInfo))
				using (CCsvWrite cCsvWrite = new CCsvWrite(TemporaryFilePath))
				{
					//ソート対象外を項目行から書き込む
					for (int loopCount = 0; loopCount < cFileSortCondition.DataStartRow && cCsvRead.Peek; loopCount++)
					{
						List<string> CellDataList = new List<string>();
						cCsvRead.GetCellData(ref CellDataList);
						if (0 == loopCount)
						{
							if (string.IsNullOrEmpty(ItemName))
							{
								// A first header row of 5 cells gets the default label numbered 6.
								ItemName = string.Format("項目{0}", CellDataList.Count + 1);
							}
							CellDataList.Add(ItemName);
						}
						cCsvWrite.WriteCellData(CellDataList);
					}

					RetValue = InternalAddKeyBreakColumn(cCsvRead, cCsvWrite, cFileSortCondition, nKeyBreakConditionIndex, cProgressDialog);
				}
				if (RetValue)
				{
					File.Copy(TemporaryFilePath, FileNamePath, true);
					File.Delete(TemporaryFilePath);
				}
			}
			return RetValue;
		}

		/// <summary>
		/// The counter restarts at 1 whenever IsSame reports that the row differs from the previous
		/// one at nKeyBreakConditionIndex, so keys A, A, B, B, B get 1, 2, 1, 2, 3. Every 100 rows,
		/// starting with the first, progress is set straight to ReadRatio and the dialog is checked
		/// for a cancel.
		/// </summary>
		private bool InternalAddKeyBreakColumn(CCsvRead cCsvRead, CCsvWrite cCsvWrite, CFileSortCondition cFileSortCondition, int nKeyBreakConditionIndex, CProgressDialog cProgressDialog)
		{
			bool RetValue = true;
			int nLoopCount = 0;

			int nKeyBreakCount = 1;
			// Starts empty, so the first data row is compared against an empty list.
			List<string> PreCellDataList = new List<string>();
			while (cCsvRead.Peek)
			{
				List<string> CellDataList = new List<string>();
				cCsvRead.GetCellData(ref CellDataList);
				if (false == cFileSortCondition.IsSame(nKeyBreakConditionIndex, PreCellDataList, CellDataList))
				{
					nKeyBreakCount = 1;
				}
				CellDataList.Add(nKeyBreakCount.ToString());
				cCsvWrite.WriteCellData(CellDataList);

				PreCellDataList = CellDataList;

				//キャンセル処理
				if (0 == nLoopCount % 100)
				{
					cProgressDialog.ProgressValue = cCsvRead.ReadRatio;
					Application.DoEvents();
					if (cProgressDialog.IsCancel)
					{
						RetValue = false;
						break;
					}
				}
				nLoopCount++;
				nKeyBreakCount++;
			}
			return RetValue;
		}

		/// <summary>
		/// Draws random names until one does not already exist, then creates that folder.
		/// </summary>
		private string CreateWorkDirectoryPath(string TemporaryFolderPath)
		{
			string WorkDirectoryPath = string.Empty;
			do
			{
				WorkDirectoryPath = Path.Combine(TemporaryFolderPath, Path.GetRandomFileName());
			} while (Directory.Exists(WorkDirectoryPath));

			Directory.CreateDirectory(WorkDirectoryPath);
			return WorkDirectoryPath;
		}
	}
}
