/*
 * Writes one target row of a cross tabulation into an Excel worksheet as one sheet row per row-sum
 * item, and returns the sheet row it stopped on. For each of those sheet rows, GetRowLine fills
 * cells left to right from m_StartCell: one header cell per row level, an optional row-sum item
 * name cell, a value cell for every cross column and column-sum item, then column-total cells that
 * either go in a block reserved before the values or follow them. Names, spans, joins and
 * conditional formats come from CImportHelper and SCOutputCommon, and values come from
 * SetCellDataForCross. Styling goes through SetCellFormat and the WriteBorder helpers. The method
 * also stores RefJoin1 and RefJoin2 into the passed setting, and writing stops at m_nMaxRow and
 * m_nMaxCol.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Documents.Excel;

namespace DRAVAVEX.DorriNia {
	/// <summary>
	/// クロス集計出力Excel処理用のデータクラス
	/// </summary>
	public partial class CExcelProc {
    #region メソッド

    /// <summary>
    /// クロスの行項目出力．
    /// </summary>
    /// <param name="cCrossSetting">クロス集計出力設定．</param>
    /// <param name="unStartRow">行開始．</param>
    /// <param name="wsSheet">シート．</param>
    /// <param name="unTargetRow">対象行．</param>
    /// <returns>出力した行</returns>
    private uint GetRowLine(CExcelProc.CCrossSetting cCrossSetting, uint unStartRow, Worksheet wsSheet, uint unTargetRow)
		{
			//unTargetRow行の属する拡張項目において何番目の内訳か．
			bool bIsMainItemSpanningCell = false;
			// The ref results of the expandable-cell check are read again by the BEFORE, AFTER and
			// HIDEUPPER blanking rules, so the check must run before the header loop.
			bool bTailInExpandableCell = false;
			uint unSpanInCell = 0;
			// bThickBorderLeft draws no border in this method; when set, every value cell of this
			// row gets the sum-value background.
			bool bThickBorderLeft = false;
			bool bThickBorderTopForColumn = false;
			// These column-direction results are refilled for each value cell. A false return can
			// leave stale values in them, so bThickBorderTopForColumn is reset before each check.
			uint unSpanInCellForColumn = 0;
			bool bIsMainItemSpanningCellForColumn = false;
			bool bTailInExpandableCellForColumn = false;
			if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_ROW, unTargetRow, ref unSpanInCell, 
				ref bIsMainItemSpanningCell, ref bTailInExpandableCell))
			{
				// 自セルが拡張項目の先頭の内訳（unSpanInCell==0）で，
				// かつ末尾にあるとき（bTailInExpandableCell）は強調表示する。 
				bThickBorderLeft = (unSpanInCell > 0 || false == bTailInExpandableCell ? false : true);
			}
			string strItemName;
			//集計行数分回す．
			//行集計長さ取得．
			int nSumItemNameList = (0 >= cCrossSetting.RowSumItemNameList.Count ? 1 : cCrossSetting.RowSumItemNameList.Count);
			uint    unSumItemNameList     = (uint)nSumItemNameList;
			int nColSumItemNameList = (0 >= cCrossSetting.ColSumItemNameList.Count ? 1 : cCrossSetting.ColSumItemNameList.Count);
			uint    unColSumItemNameList  = (uint)nColSumItemNameList;
			int nColTotalSumItemNameList = (0 >= cCrossSetting.ColTotalSumItemNameList.Count ? 1 : cCrossSetting.ColTotalSumItemNameList.Count);
			uint    unColTotalSumItemNameList  = (uint)nColTotalSumItemNameList;

			uint unR = 0;
      uint unC = 0;
			uint unDstC = 0;
			uint unDstR = 0;
			// colRow holds the last background chosen for a header cell. A blanked cell at a
			// deeper level takes the color of the cell to its left, and the value carries over
			// between sum-item rows.
			Color colRow = this.m_colRow;
			bool bCalcPivot = (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT ? true : false);

			for(unR = 0; unR < unSumItemNameList; ++unR)
			{
				// With unStartRow 5, sum item 0 lands on sheet row 6 and sum item 1 on row 7.
				unDstR = unR+unStartRow+1;
				if(unDstR >= m_nMaxRow)
        {
          // On overflow, the row returned is the first one not written, not the last one written.
          return unDstR;
        }
				unC = (uint)this.m_StartCell.ColumnIndex;

				uint unBreakCountForRow;
				// Flat patterns print only one header column per row; other patterns print one
				// column per level, so MaxRowFloor 2 gives three columns.
				if (CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT == cCrossSetting.PatCrossRow || CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT == cCrossSetting.PatCrossRow)
				{
					unBreakCountForRow = 1;
				}
				else
				{
					unBreakCountForRow = cCrossSetting.MaxRowFloor + 1;
				}

				for (uint i = 0;i < unBreakCountForRow && unC < (uint)m_nMaxCol;++i, ++unC)
				{
					// Each header cell starts from its own clone of m_cRowFormat, so color changes
					// below are made on the clone.
					CFormat format = m_cRowFormat.Clone();
					bool bNeedBorderTop = false;
					bool bLeftBorderCell = true;
					uint unOrgTargetRow = unTargetRow;
					uint unThisSpanInCell;

					if (CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT == cCrossSetting.PatCrossRow || CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT == cCrossSetting.PatCrossRow)
					{
						strItemName = SCOutputCommon.CrossGetRowName(unTargetRow, unSpanInCell);
						unThisSpanInCell = 1;
						// With a break count of 1, setting i to unSpanInCell makes ++i end the
						// loop after this pass. For the rest of this pass, i equals unSpanInCell,
						// which is the index used by the join lookup below.
						i = unSpanInCell;//縦結合ではなく、単品で出力なので無限ループを防止するため
					}
					else
					{
            strItemName = SCOutputCommon.CrossGetRowName(unTargetRow, i);
						unOrgTargetRow = unTargetRow;
						// The span call may rewrite unOrgTargetRow. The checks below treat
						// unOrgTargetRow == unTargetRow as the row where this level's name starts.
						unThisSpanInCell = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unOrgTargetRow, i);
					}
        
					bool bBigTitleRow = false;
					// A one-row level below the first can sit where the previous level's span
					// begins (BEFORE) or ends (AFTER). For example, a previous origin of 4 with
					// span 3 ends at row 6, so row 6 matches in AFTER patterns.
					if (1 == unThisSpanInCell && 0 < i)
					{
						uint unBeforeOrgTargetRow = unTargetRow;
						uint unBeforeSpanInCell = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unBeforeOrgTargetRow, i - 1);
						switch (cCrossSetting.PatCrossRow)
						{
						case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
						case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
							if (unTargetRow == unBeforeOrgTargetRow)
							{
								bBigTitleRow = true;
							}
							break;
						case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
						case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
							if (unTargetRow == unBeforeOrgTargetRow + unBeforeSpanInCell - 1)
							{
								bBigTitleRow = true;
							}
							break;
						default:
							break;
						}
					}
					// Join positions and the reference item name are applied only outside that
					// case. DrawRefItemName returns the name to print through its out parameter.
					if (!bBigTitleRow)
					{
						cCrossSetting.RefJoin1 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 0, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, i));
						cCrossSetting.RefJoin2 = CImportHelper.hsmGetJointPosManyRefItem(CImportHelper.ESumTable.SUMTABLE_CROSS, 1, CImportHelper.hsmGetCrossManyRefBtnClsId(CImportHelper.ECrossDir.HSM_ROW, i));
						DrawRefItemName(CImportHelper.ECrossDir.HSM_ROW, strItemName, unTargetRow, i, cCrossSetting.RefJoin1, cCrossSetting.RefJoin2, format, out strItemName);
					}

					// Only levels after the first go through these rules. Each rule either blanks
					// the name, drops the left border and reuses colRow, or picks the 2nd-level or
					// 3rd-level background and records it in colRow.
					if (0 != i)
					{
						uint unOrgTargetRowBefore = unTargetRow;
						switch (cCrossSetting.PatCrossRow)
						{
						// In REGULAR, a level gets no name when it starts at this row and its
						// index is not unSpanInCell. Levels past the third keep the 2nd-level
						// color.
						case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
							//斜棒．
							if ((i != unSpanInCell) && (unOrgTargetRow == unTargetRow))
							{							
								//２個目出力以降の場合ブランクの場合．
								strItemName = string.Empty; //名称は出力しない．
								bLeftBorderCell = false;
								format.BackColor = colRow;
							}
							else
							{
								format.BackColor = m_RowItemBackColor_2ndItem;
								if (2 == i)
								{
									format.BackColor = m_RowItemBackColor_3rdItem;
								}
								colRow = format.BackColor;
							}
							break;
						case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
							//縦棒．
							CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unOrgTargetRowBefore, 0);
							if ((2 == i && (unTargetRow == unOrgTargetRowBefore))
								|| ((i != unSpanInCell) && (false == bTailInExpandableCell) && (2 != unSpanInCell)))
							{
								//２個目出力以降の場合ブランクの場合．
								strItemName = string.Empty; //名称は出力しない．
								bLeftBorderCell = false;
								format.BackColor = colRow;
							}
							else if (bBigTitleRow)
							{
								format.BackColor = colRow;
							}
							else
							{
								if (1 == i)
								{
									format.BackColor = m_RowItemBackColor_2ndItem;
								}
								else if (2 == i)
								{
									format.BackColor = m_RowItemBackColor_3rdItem;
								}
								colRow = format.BackColor;
							}
							break;
						case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
							// 四隅縦項目上．
							uint unSpanInCellBefore = CImportHelper.hsmCrossGetCellSpan(CImportHelper.ECrossDir.HSM_ROW, ref unOrgTargetRowBefore, 0);
							if ((2 == i && (unTargetRow == (unOrgTargetRowBefore + unSpanInCellBefore - 1)))//ひとつ前のindexが 2で その場所はひとつ前のSPANの数-1 を足した場所だった
								|| ((i != unSpanInCell) && (false == bTailInExpandableCell) && (2 != unSpanInCell)))
							{
								//２個目出力以降の場合ブランクの場合．
								strItemName = string.Empty;//名称は出力しない．
								bLeftBorderCell = false;
								format.BackColor = colRow;
							}
							else if (bBigTitleRow)
							{
								format.BackColor = colRow;
							}
							else
							{
								if (1 == i)
								{
									format.BackColor = m_RowItemBackColor_2ndItem;
								}
								else if (2 == i)
								{
									format.BackColor = m_RowItemBackColor_3rdItem;
								}
								colRow = format.BackColor;
							}
							break;
						case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
							//結合．
							if ((i != unSpanInCell) && (2 != unSpanInCell) && (false == bTailInExpandableCell))
							{
								//２個目出力以降の場合ブランクの場合．
								strItemName = string.Empty; //名称は出力しない．
								bLeftBorderCell = false;
								format.BackColor = colRow;
							}
							else
							{
								//セルの背景色決める．
								if (1 == i)
								{
									format.BackColor = m_RowItemBackColor_2ndItem;
								}
								else if (2 == i)
								{
									format.BackColor = m_RowItemBackColor_3rdItem;
								}
								colRow = format.BackColor;
							}
							break;
						}
					}
					// Flat patterns pick the background from the breakdown position instead of the
					// level index; breakdown 0 keeps the row format color.
					if (CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT == cCrossSetting.PatCrossRow || CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT == cCrossSetting.PatCrossRow)
					{
						//内訳の位置に応じて背景色を決める．
						if (1 == unSpanInCell)
						{
							format.BackColor = m_RowItemBackColor_2ndItem;
						}
						else if (2 == unSpanInCell)
						{
							format.BackColor = m_RowItemBackColor_3rdItem;
						}
					}

					//当該セルが連続で出力されるべきかチェック．
					if (cCrossSetting.Continuation)
					{
						//連続出力．
						bNeedBorderTop = true;
					}
					else
					{
						if (0 != unR || unOrgTargetRow != unTargetRow)
						{
							strItemName = string.Empty; //名称ブランク．
						}
					}
  
					//当該セルが集計アイテムに対する条件付き書式適用セルか判断し、
					//適用セルであったら、条件付き書式のスタイルを利用する.
					//２次元以上の項目は、最下層の項目でのみ判定する。
					bool bRowCondition = false;
					// This is the cell that may take a conditional format: the starting row in
					// REGULAR, a one-row span in BEFORE and AFTER patterns, and index at least
					// unSpanInCell in HIDEUPPER. Other patterns never qualify.
					switch (cCrossSetting.PatCrossRow)
					{
					case CImportHelper.EPatCross.HSM_PATCROSS_REGULAR:
						bRowCondition = (unOrgTargetRow == unTargetRow);
						break;
					case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE:
					case CImportHelper.EPatCross.HSM_PATCROSS_AFTER:
					case CImportHelper.EPatCross.HSM_PATCROSS_BEFORE_FLAT:
					case CImportHelper.EPatCross.HSM_PATCROSS_AFTER_FLAT:
						bRowCondition = (1 == unThisSpanInCell);
						break;
					case CImportHelper.EPatCross.HSM_PATCROSS_HIDEUPPER:
						bRowCondition = (unSpanInCell <= i);
						break;
					}
					if (bRowCondition)
					{
						uint unCfsClsId = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForRowColItemNameCell(CImportHelper.ECrossDir.HSM_ROW, unTargetRow, ref unCfsClsId))
						{
							format.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId);
							format.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId);
							if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId))
							{
								format.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId));
							}
						}
					}
					
					//フォーマット設定
					SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, format);
					wsSheet.Rows[(int)unDstR].Cells[(int)unC].Value = strItemName;
					// The first sum-item row of a level's starting row always gets a top border,
					// whether continuation is on or off.
					if (0 == unR && unOrgTargetRow == unTargetRow)
					{
						bNeedBorderTop = true;
					}
					if (bNeedBorderTop)
					{
						WriteBorderTop(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, Color.Black, CellBorderLineStyle.Default);
					}
					if (bLeftBorderCell)
					{
						WriteBorderLeft(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, Color.Black, CellBorderLineStyle.Default);
					}
					//集計値の直下にセルが来ないようにする．
					if (
						(CImportHelper.EPatList.HSM_PATLIST_REGULAR == this.m_eRowTotalPosition && false == cCrossSetting.ShowRowSum && (cCrossSetting.RowCount - 1) == unTargetRow && ((unR + 1) == unSumItemNameList))
                        ||
                        (CImportHelper.EPatList.HSM_PATLIST_TOP == this.m_eRowTotalPosition && ((cCrossSetting.RowCount - 1) == unTargetRow) && ((unR + 1) == unSumItemNameList))
                        )
                    {
						WriteBorderBottom(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, Color.Black, CellBorderLineStyle.Default);
					}
				}

				//行の集計値項目を出力する．
				if (unC < m_nMaxCol && 1 <= cCrossSetting.RowSumItemNameList.Count  &&(unR < cCrossSetting.RowSumItemNameList.Count))
				{
					SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, m_cSumFormat);
					wsSheet.Rows[(int)unDstR].Cells[(int)unC].Value = cCrossSetting.RowSumItemNameList[(int)unR];
					WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default);
					unC++;
				}

        #region 列合計出力処理
        // unDstC records where the column totals go when they are on top. The values then start
        // after the reserved block: with unC 3 and 2 total items, values begin at column 5 and
        // totals fill columns 3 and 4.
        unDstC = unC;   //先に列集計を記録しておく
				if (cCrossSetting.ShowColSum && CImportHelper.EPatList.HSM_PATLIST_TOP == m_eColTotalPosition)
				{
					// 列項目数分，項目名ブランクを作成しておく
					unDstC = unC;//先に列集計を記録しておく
					unC += (UInt32)(cCrossSetting.ColTotalSumItemNameList.Count <= 0 ? 1 : cCrossSetting.ColTotalSumItemNameList.Count);//つぎに項目を出力するスタート位置
				}
				//集計セル出力
				uint unLoopCountCol = 0;

				// One cell is written per cross column and column-sum item, so 3 columns with 2
				// items give 6 cells, cut short at m_nMaxCol.
				for (unLoopCountCol = 0; unLoopCountCol < cCrossSetting.ColCount && (uint)m_nMaxCol > unC; ++unLoopCountCol)
				{
					for (uint unRowSumLoop = 0; unRowSumLoop < unColSumItemNameList && (uint)m_nMaxCol > unC; unRowSumLoop++,unC++)//つぎに項目を出力するスタート位置
					{
						CFormat format = new CFormat();
						//セルに対してデータを設定する．
						SetCellDataForCross(wsSheet, unDstR, unC, unTargetRow, unLoopCountCol, unR,
							unRowSumLoop, ref format, bCalcPivot);
						bThickBorderTopForColumn = false;

						// A column at breakdown 0 that is also the tail of an expandable item
						// marks its value cells the same way bThickBorderLeft marks the row.
						if (CImportHelper.hsmCrossIsExpandableCell(CImportHelper.ECrossDir.HSM_COL, unLoopCountCol, ref unSpanInCellForColumn, 
							ref bIsMainItemSpanningCellForColumn, ref bTailInExpandableCellForColumn))
						{
							// 自セルが拡張項目の先頭の内訳（unSpanInCellForColumn==0）で，
							// かつ末尾にあるとき（bTailInExpandableCellForColumn）は強調表示する。 
							bThickBorderTopForColumn = (unSpanInCellForColumn > 0 || false == bTailInExpandableCellForColumn ? false : true);
						}						
						if (bThickBorderLeft || bThickBorderTopForColumn)
						{
							format.BackColor = Color.FromArgb(CImportHelper.CrossGetDispFormBgcolor(CImportHelper.EKindDispForm.HSM_KDF_SUMVALUE));
						}
						//当該セルが集計値に対する条件付き書式適用セルか判断し、
						//適用セルであったら、条件付き書式のスタイルを利用する.
						uint unCfsClsId = 0;
						// A matching conditional format overrides bold, italic and optionally the
						// background.
						if (CImportHelper.CrossGetHitConditionalFormatForSumValueCell(unTargetRow, unLoopCountCol, unR, unRowSumLoop, ref unCfsClsId))
						{
							format.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId);
							format.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId);
							if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId))
							{
								format.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId));

								//赤字以外または背景色と同じ文字色の場合は背景色から文字色を決める．
								if ((format.TextColor.ToArgb() != Color.Red.ToArgb()) || (format.TextColor.ToArgb() == format.BackColor.ToArgb()))
								{
									format.TextColor = CCommon.ColorFromBackColor(format.BackColor, true);
								}
							}
						}

						SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, format);

						// Data-format exports right-align value cells after SetCellFormat.
						if (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
						{
							wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat.Alignment = HorizontalCellAlignment.Right;
						}

						WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default);
					}
				}

        #region 列合計出力処理
        if (cCrossSetting.ShowColSum)
				{

					if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eColTotalPosition)
					{
						// Totals on top are written back into the block reserved at unDstC;
						// otherwise they continue to the right of the values.
						unC = unDstC;   //先に記録しておいた列集計の左寄せスタート位置まで戻して出力する
					}

					//集計列ループ
					for (unLoopCountCol = 0; unLoopCountCol < unColTotalSumItemNameList && (uint)m_nMaxCol > unC; unLoopCountCol++, unC++)//つぎに項目を出力するスタート位置
					{
						CFormat format = new CFormat();
						// Totals pass uint.MaxValue where the value loop passes a column index.
						SetCellDataForCross(wsSheet, unDstR, unC, unTargetRow, uint.MaxValue, unR,
							unLoopCountCol, ref format, bCalcPivot);

						// The total background is derived from whatever background
						// SetCellDataForCross left in the format.
						format.BackColor = CCommon.GetTotalColor(format.BackColor);
						//当該セルが集計値に対する条件付き書式適用セルか判断し、
						//適用セルであったら、条件付き書式のスタイルを利用する.
						uint unCfsClsId = 0;
						if (CImportHelper.CrossGetHitConditionalFormatForTotalValueCell(CImportHelper.ECrossDir.HSM_COL,
							unTargetRow, unR, unLoopCountCol, ref unCfsClsId))
						{
							format.Bold = CImportHelper.hsmGetBoldConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId);
							format.Italic = CImportHelper.hsmGetItalicConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId);
							if (CImportHelper.hsmGetUseBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId))
							{
								format.BackColor = Color.FromArgb(CImportHelper.hsmGetBackColorConditionalFormatStyle(CImportHelper.ESumTable.SUMTABLE_CROSS, unCfsClsId));
								if ((format.TextColor.ToArgb() != Color.Red.ToArgb()) || (format.TextColor.ToArgb() == format.BackColor.ToArgb()))
								{
									format.TextColor = CCommon.ColorFromBackColor(format.BackColor, true);
								}
							}
						}

						SetCellFormat(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, format);

						if (cCrossSetting.ExportExcelKind == SCOutputCommon.EExportExcelKind.DATA_FORMAT)
						{
							wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat.Alignment = HorizontalCellAlignment.Right;
						}

						// A double line separates totals from values: on the right edge of the
						// last total column when totals are on top, otherwise on the left edge of
						// the first one. An empty total list counts index 0 as last.
						CellBorderLineStyle bdstyleleft = CellBorderLineStyle.Default;
						CellBorderLineStyle bdstyleright = CellBorderLineStyle.Default;
						if (CImportHelper.EPatList.HSM_PATLIST_TOP == m_eColTotalPosition)
						{
							if (unLoopCountCol == (cCrossSetting.ColTotalSumItemNameList.Count <= 0 ? 0 : cCrossSetting.ColTotalSumItemNameList.Count - 1))
								bdstyleright = CellBorderLineStyle.Double;
						}
						else
						{
							if (unLoopCountCol == 0)
								bdstyleleft = CellBorderLineStyle.Double;
						}
						WriteBorderTopBottomLeftRight(cCrossSetting.ExportExcelKind, wsSheet.Rows[(int)unDstR].Cells[(int)unC].CellFormat, Color.Black, CellBorderLineStyle.Default, Color.Black, CellBorderLineStyle.Default, Color.Black, bdstyleleft, Color.Black, bdstyleright);
					}
				}
				
				#endregion
			}
			// Returns the sheet row of the last sum item written for this target row.
			return unDstR;
    }
    #endregion
    #endregion
	}
}
