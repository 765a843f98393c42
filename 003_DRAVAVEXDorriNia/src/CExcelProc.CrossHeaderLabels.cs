/*
 * Writes the header labels of a cross-tabulated Excel sheet: the name block for the column total
 * and the corner cells that name the row and column axes. Each method draws floor indexes and
 * item-name lists from the CCrossSetting it is given, fills cell values, and applies formats
 * through SetCellFormat with m_cColumnFormat or m_cColumnNameFormat. The total block also reads
 * class state (m_nMaxCol, m_colCol, m_eColTotalPosition) and the conditional-format lookups in
 * CImportHelper. The two corner writers differ in layout: WriteColumnName can use floors passed in
 * by the caller's mode, while WriteColumnName_SingleTotalSpace always reads the current floor and
 * can fold both axes into one cell.
 */
using Infragistics.Documents.Excel;

namespace DRAVAVEX.DorriNia
{
	public partial class CExcelProc
	{
		/// <summary>
		/// Writes the column-total item name and formats its header rectangle, but only on the
		/// first column floor and while unCellCol is still left of m_nMaxCol. The ref arguments are
		/// only read here; no position is advanced for the caller.
		/// </summary>
		private void GetColumnItemNameBlock_ColumnTotoal( ref CCrossSetting cCrossSetting,
														  Worksheet wsSheet,
														  uint unCellCol,
														  ref uint unCellRow,
														  ref uint unColFloor,
														 ref uint unColLoop)
		{
			string strTotalItemName = "";
			int nCellCol;
			int nCellRow;
			if (cCrossSetting.ShowColSum && unCellCol < m_nMaxCol && unColFloor == 0)
			{
				/// <<合計項目名の取得>>
				this.GetTotalItemName( CImportHelper.ECrossDir.HSM_COL,
									   unColFloor,
									   out strTotalItemName);
				/// <<合計項目名の書き込み>>

				int nTmpY = 1;
				int loopMaxY = (int)unColLoop;
				// Flat column patterns keep the total label on one row, whatever unColLoop says.
				if (cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT
					|| cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
				{
					loopMaxY = 1;
				}

				// With Continuation and several total sum items, the same name is repeated across
				// one column per item; otherwise it goes into a single cell.
				if (cCrossSetting.Continuation && cCrossSetting.ColTotalSumItemNameList.Count > 1)
				{
					nTmpY = cCrossSetting.ColTotalSumItemNameList.Count;
				}

				/// <<合計項目名の書き込み>>
				for (nCellCol = 0; nCellCol < nTmpY; nCellCol++)
				{
					wsSheet.Rows[(int)unCellRow].Cells[(int)(unCellCol + nCellCol)].Value = strTotalItemName;
				}

				// The formatted width follows the sum-item count even without Continuation. With 3
				// items and Continuation off, the name fills 1 cell but format and borders cover 3
				// columns.
				if (cCrossSetting.ColTotalSumItemNameList.Count > 1)
				{
					nTmpY = cCrossSetting.ColTotalSumItemNameList.Count;
				}

				/// <<合計項目名セルの条件付き書式の取得>>
				uint unFormatID = 0;
				CFormat cFormat = m_cColumnFormat.Clone();

				/// <<合計項目名の合計色の取得>>
				cFormat.BackColor = CCommon.GetTotalColor(m_colCol);
				// A matching conditional format for the total-name cell overrides bold and italic,
				// and replaces the total back color only when that style enables a back color.
				if (CImportHelper.CrossGetHitConditionalFormatForTotalItemNameCell(CImportHelper.ECrossDir.HSM_COL,
																			ref unFormatID))
				{
					cFormat.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS,
																						unFormatID);

					cFormat.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS,
																						unFormatID);

					if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS,
																						unFormatID))
					{
						cFormat.BackColor = System.Drawing.Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS,
																						unFormatID));
					}
				}

				// The rectangle is loopMaxY rows by nTmpY columns from (unCellRow, unCellCol). For
				// example, unColLoop 2, a non-flat pattern and 3 items give rows r..r+1 and
				// columns c..c+2.
				int nTotalItemNameRow = (int)unCellRow + loopMaxY;
				int nTotalItemNameCol = (int)unCellCol + nTmpY;

				for (nCellRow = (int)unCellRow; nCellRow < nTotalItemNameRow; nCellRow++)
				{
					for (nCellCol = (int)unCellCol; nCellCol < nTotalItemNameCol; nCellCol++)
					{
						this.SetCellFormat(cCrossSetting.ExportExcelKind,
											wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat,
											cFormat);
					}
				}

				// borderLeft stays Default for every cell of the first row and becomes None for
				// later rows, so only the top row of the block gets left borders.
				CellBorderLineStyle borderTop = CellBorderLineStyle.Default;
				CellBorderLineStyle borderLeft = CellBorderLineStyle.Default;
				CellBorderLineStyle borderRight = CellBorderLineStyle.None;

				for (nCellRow = (int)unCellRow; nCellRow < nTotalItemNameRow; nCellRow++)
				{
					// Each row's first cell gets a double top line when column totals sit at the
					// top; the value is reset at the start of every row.
					if (this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_TOP)
					{
						borderTop = CellBorderLineStyle.Double;
					}
					else
					{
						borderTop = CellBorderLineStyle.Default;
					}

					borderRight = CellBorderLineStyle.None;

					for (nCellCol = (int)unCellCol; nCellCol < nTotalItemNameCol; nCellCol++)
					{
						// Only the last column of each row gets a right border: double for the
						// regular total position, default otherwise.
						if (nCellCol == nTotalItemNameCol - 1)
						{
							if (this.m_eColTotalPosition == CImportHelper.EPatList.HSM_PATLIST_REGULAR)
							{
								borderRight = CellBorderLineStyle.Double;
							}
							else
							{
								borderRight = CellBorderLineStyle.Default;
							}
						}

						this.WriteBorderTopLeftRight(cCrossSetting.ExportExcelKind,
															wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat,
															System.Drawing.Color.Black,
															borderLeft,
															System.Drawing.Color.Black,
															borderTop,
															System.Drawing.Color.Black,
															borderRight);
						// After the first cell of a row, the top line drops to Default under
						// Continuation and to None otherwise.
						if (cCrossSetting.Continuation)
						{
							borderTop = CellBorderLineStyle.Default;
						}
						else
						{
							borderTop = CellBorderLineStyle.None;
						}
					}

					borderLeft = CellBorderLineStyle.None;
				}
			}
		}

		/// <summary>
		/// Writes the axis-name labels in the corner of a cross table when ColumnName is set.
		/// Column names go down one column and row names across one row, or a chain of names is
		/// joined with " &gt; " into one cell.
		/// </summary>
		private void WriteColumnName(CCrossSetting cCrossSetting,
			Worksheet wsSheet,
			uint unCellRow,
			uint unCellCol,
			bool bOutputMode)
		{
			uint unRowFloor = 0;
			uint unColFloor = 0;
			int nColCount = 0, nRowCount = 0;
			int nTmpCount = 0;
			int nCellCol = 0, nCellRow = 0;
			string strColumnName = string.Empty;
			// Without output mode both floors stay 0, so the names are read from the start of
			// ColNameList and RowNameList.
			if (bOutputMode)
			{
				CImportHelper.hsmCrossGetCurrentFloor(ref unRowFloor,
					ref unColFloor);
			}
			nColCount = (int)unColFloor;
			nRowCount = (int)unRowFloor;

			if (cCrossSetting.ColumnName)
			{
				uint unColFloorCnt = cCrossSetting.MaxColFloor + 1;
				// One extra row slot is counted when there is more than one row sum item. The
				// loops that use this count still stop after MaxRowFloor + 1 names.
				uint unRowFloorCnt = cCrossSetting.MaxRowFloor + 1 + (uint)(1 < cCrossSetting.RowSumItemNameList.Count ? 1 : 0);

				if (cCrossSetting.ColSumItemNameList.Count == 0 && cCrossSetting.RowSumItemNameList.Count == 0)
				{
					// With one floor on each axis, a single cell holds "row×column".
					if (cCrossSetting.MaxColFloor == 0 && cCrossSetting.MaxRowFloor == 0)
					{
						wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = cCrossSetting.RowNameList[nRowCount] + "×" + cCrossSetting.ColNameList[nColCount].ToString();
						this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, m_cColumnNameFormat);
					}
					else if (cCrossSetting.MaxRowFloor > cCrossSetting.MaxColFloor)
					{
						// When the row axis has more floors, column names run down the column just
						// right of the row-header columns. The loop stops once nColCount passes
						// MaxColFloor + unColFloor.
						nCellCol = (int)cCrossSetting.MaxRowFloor + (int)unCellCol;
						for (nCellRow = (int)unCellRow; nCellRow < cCrossSetting.MaxColFloor + 1 + unCellRow; nCellRow++)
						{
							wsSheet.Rows[nCellRow].Cells[nCellCol].Value = cCrossSetting.ColNameList[nColCount].ToString();
							this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat, m_cColumnNameFormat);
							nColCount++;
							if (nColCount > cCrossSetting.MaxColFloor + unColFloor)
							{
								break;
							}
						}
						strColumnName = string.Empty;
						nCellRow = (int)cCrossSetting.MaxColFloor + (int)unCellRow;
						if (cCrossSetting.RowSumItemNameList.Count > 0)
						{
							nCellRow++;
						}
						// The row names join into one label, e.g. MaxRowFloor 2 gives "A > B > C"
						// in the row below the column names.
						for (nTmpCount = 0; nTmpCount < unRowFloorCnt; nTmpCount++)
						{
							strColumnName += cCrossSetting.RowNameList[nRowCount];
							nRowCount++;
							if (nTmpCount < unRowFloorCnt - 1)
							{
								strColumnName += " > ";
							}
						}
						wsSheet.Rows[nCellRow].Cells[(int)unCellCol].Value = strColumnName;
						this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellRow].Cells[(int)unCellCol].CellFormat, m_cColumnNameFormat);
					}
					else
					{
						// When the column axis has at least as many floors, the column chain is
						// joined into the top cell and the row names are spread across the last
						// header row.
						strColumnName = string.Empty;
						nCellCol = (int)cCrossSetting.MaxRowFloor + (int)unCellCol;
						for (nTmpCount = 0; nTmpCount < unColFloorCnt; nTmpCount++)
						{
							strColumnName += cCrossSetting.ColNameList[nColCount];
							nColCount++;
							if (nTmpCount < unColFloorCnt - 1)
							{
								strColumnName += " > ";
							}
						}
						wsSheet.Rows[(int)unCellRow].Cells[nCellCol].Value = strColumnName;
						this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[nCellCol].CellFormat, m_cColumnNameFormat);
						nCellRow = (int)cCrossSetting.MaxColFloor + (int)unCellRow;
						if (cCrossSetting.RowSumItemNameList.Count > 0)
						{
							nCellRow++;
						}
						for (nCellCol = (int)unCellCol; nCellCol < unRowFloorCnt + unCellCol; nCellCol++)
						{
							wsSheet.Rows[nCellRow].Cells[nCellCol].Value = cCrossSetting.RowNameList[nRowCount];
							this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat, m_cColumnNameFormat);
							nRowCount++;
							if (nRowCount > cCrossSetting.MaxRowFloor + unRowFloor)
							{
								break;
							}
						}
					}
				}
				else
				{
					// When sum item names exist, each axis is laid out per cell. Each header is
					// shifted by one cell when the other axis has sum items, leaving room for the
					// sum-item label.
					nCellCol = (int)cCrossSetting.MaxRowFloor + (int)unCellCol;
					if (cCrossSetting.RowSumItemNameList.Count > 0)
					{
						nCellCol++;
					}
					for (nCellRow = (int)unCellRow; nCellRow < cCrossSetting.MaxColFloor + 1 + unCellRow; nCellRow++)
					{
						wsSheet.Rows[nCellRow].Cells[nCellCol].Value = cCrossSetting.ColNameList[nColCount];
						this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat, m_cColumnNameFormat);
						nColCount++;
						if (nColCount > cCrossSetting.MaxColFloor + unColFloor)
						{
							break;
						}
					}
					nCellRow = (int)cCrossSetting.MaxColFloor + (int)unCellRow;
					if (cCrossSetting.ColSumItemNameList.Count > 0)
					{
						nCellRow++;
					}
					// The bound can be MaxRowFloor + 2 columns, but the break after MaxRowFloor +
					// 1 names keeps RowNameList reads within the current floor range.
					for (nCellCol = (int)unCellCol; nCellCol < unRowFloorCnt + unCellCol; nCellCol++)
					{
						wsSheet.Rows[nCellRow].Cells[nCellCol].Value = cCrossSetting.RowNameList[nRowCount];

						this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat, m_cColumnNameFormat);
						nRowCount++;
						if (nRowCount > cCrossSetting.MaxRowFloor + unRowFloor)
						{
							break;
						}
					}
				}
			}

		}

		/// <summary>
		/// Corner-label writer that reads the current floors itself and puts both axes in one cell
		/// when neither axis needs a merged span of two.
		/// </summary>
		private void WriteColumnName_SingleTotalSpace(CCrossSetting cCrossSetting,
												Worksheet wsSheet,
												uint unCellRow,
												uint unCellCol)
		{
			uint unRowFloor = 0;
			uint unColFloor = 0;
			int nColCount = 0, nRowCount = 0;
			int nTmpCount = 0;
			int nCellCol = 0, nCellRow = 0;
			string strColumnName = string.Empty;
			string strTmp = string.Empty;

			CImportHelper.hsmCrossGetCurrentFloor(ref unRowFloor, ref unColFloor);
			nColCount = (int)unColFloor;
			nRowCount = (int)unRowFloor;

			if (cCrossSetting.ColumnName)
			{
				uint nMergeSizeRow;
				uint nMergeSizeCol;

				// Each merge size counts up to two reasons for extra header space: more than one
				// floor, and more than one sum item. It therefore ranges from 0 to 2.
				nMergeSizeCol = (uint)((0u < cCrossSetting.MaxColFloor ? 1 : 0) + (1 < cCrossSetting.ColSumItemNameList.Count ? 1 : 0));
				nMergeSizeRow = (uint)((0u < cCrossSetting.MaxRowFloor ? 1 : 0) + (1 < cCrossSetting.RowSumItemNameList.Count ? 1 : 0));

				if (cCrossSetting.MaxColFloor == 0 && cCrossSetting.MaxRowFloor == 0)
				{
					wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = cCrossSetting.RowNameList[nRowCount] + "×" + cCrossSetting.ColNameList[nColCount].ToString();
					this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, m_cColumnNameFormat);
				}
				else
				{
					strColumnName = string.Empty;
					strTmp = string.Empty;
					for (nTmpCount = 0; nTmpCount <= cCrossSetting.MaxRowFloor; nTmpCount++)
					{
						strColumnName += cCrossSetting.RowNameList[nRowCount];
						nRowCount++;
						if (nTmpCount < cCrossSetting.MaxRowFloor)
						{
							strColumnName += " > ";
						}
					}
					for (nTmpCount = 0; nTmpCount <= cCrossSetting.MaxColFloor; nTmpCount++)
					{
						strTmp += cCrossSetting.ColNameList[nColCount];
						nColCount++;
						if (nTmpCount < cCrossSetting.MaxColFloor)
						{
							strTmp += " > ";
						}
					}
					// All four pairs within 0..1 are listed, so only a merge size of 2 on either
					// axis leads to split labels. With both sizes 0 or 1, the cell reads "rows ×
					// columns".
					if (nMergeSizeRow == 0 && nMergeSizeCol == 0 ||
						nMergeSizeRow == 1 && nMergeSizeCol == 1 ||
						nMergeSizeRow == 1 && nMergeSizeCol == 0 ||
						nMergeSizeRow == 0 && nMergeSizeCol == 1)
					{
						strColumnName += " × ";
						strColumnName += strTmp;
						wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].Value = strColumnName;
						this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unCellRow].Cells[(int)unCellCol].CellFormat, m_cColumnNameFormat);
					}
					else
					{
						nCellCol = (int)unCellCol;
						nCellRow = (int)unCellRow;
						int nCellT = (int)unCellCol;
						int nCellR = (int)unCellRow;
						// A flat column pattern places the joined column chain in the top row. It
						// moves one cell right past the row sum-item slot and past the row-floor
						// columns unless the row pattern is also flat.
						if (cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT
							|| cCrossSetting.PatCrossCol == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
						{
							if (cCrossSetting.RowSumItemNameList.Count > 0) nCellT++;
							if (cCrossSetting.PatCrossRow != CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT
								&& cCrossSetting.PatCrossRow != CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
							{
								nCellT += (int)cCrossSetting.MaxRowFloor;
							}
							wsSheet.Rows[nCellR].Cells[nCellT].Value = strTmp;
							this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellR].Cells[nCellT].CellFormat, m_cColumnNameFormat);
						}
						else
						{
							// Joining strTmp advanced nColCount, so it is reset before the names
							// are written one per row down the first column.
							nColCount = (int)unColFloor;
							if (cCrossSetting.RowTotalSumItemNameList.Count > 0) nCellT++;

							for (nTmpCount = 0; nTmpCount <= cCrossSetting.MaxColFloor; nTmpCount++)
							{
								strTmp = cCrossSetting.ColNameList[nColCount];
								wsSheet.Rows[nCellR].Cells[nCellT].Value = strTmp;
								this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellR].Cells[nCellT].CellFormat, m_cColumnNameFormat);
								nColCount++;
								nCellR += 1;
							}
						}

						// The row side follows the same scheme: a joined chain for a flat row
						// pattern, otherwise one name per column.
						if (cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT
							|| cCrossSetting.PatCrossRow == CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
						{
							if (cCrossSetting.ColSumItemNameList.Count > 0) nCellRow++;
							if (cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT
								&& cCrossSetting.PatCrossCol != CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT)
							{
								nCellRow += (int)cCrossSetting.MaxColFloor;
							}
							wsSheet.Rows[nCellRow].Cells[nCellCol].Value = strColumnName;
							this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat, m_cColumnNameFormat);
						}
						else
						{
							nRowCount = (int)unRowFloor;
							// Because nMergeSizeCol is at least 1 whenever there is more than one
							// column sum item, this shifts the row names down one row in that
							// case.
							if (cCrossSetting.ColSumItemNameList.Count > 1) nCellRow += nMergeSizeCol > 0 ? 1 : 0;
							for (nTmpCount = 0; nTmpCount <= cCrossSetting.MaxRowFloor; nTmpCount++)
							{
								strColumnName = cCrossSetting.RowNameList[nRowCount];
								wsSheet.Rows[nCellRow].Cells[nCellCol].Value = strColumnName;
								this.SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[nCellRow].Cells[nCellCol].CellFormat, m_cColumnNameFormat);
								nRowCount++;
								nCellCol += 1;
							}
						}
					}
				}
			}

		}
	}
}
