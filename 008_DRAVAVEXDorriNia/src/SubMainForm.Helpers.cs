/*
 * Helper methods of the sub form that edit a generated column as an ordered list of processing
 * steps. The steps live in m_cColumnData and lvProcessOrder mirrors them; the selected item
 * decides which step's settings are loaded into the tabbed panels. Each panel is reached through a
 * CProcessingProperty that bundles the get, set, validate, clear and update methods of one
 * processing type. GetActiveProcessType maps the visible tab and sub-tab to a type,
 * GetActiveProcessing validates that panel and returns its step, and UpdatePreview runs the steps
 * to fill the preview grid and a per-step result cache that UpdateDividDigitString reads. Other
 * helpers enable controls by the current choices and move rank or replace tables to and from CSV
 * files.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public partial class SubMainForm : Form
	{
		/// <summary>
		/// 加工設定作業をする処理タイプを設定する
		/// </summary>
		/// <param name="nProcessingIndex">加工オーダーのインデックス</param>
		private void SetProcessing(int nProcessingIndex)
		{
			// Returns without change when the index has no step or its type has no panel.
			// Otherwise it switches to that type's tab, pushes the step's settings into the
			// controls, and shows the target-column group only for types that need a target.
			VCProcessing vcProcessing;
			if (!m_cColumnData.GetProcessing(nProcessingIndex, out vcProcessing))
			{
				return;
			}

			CProcessingProperty cProcessingProperty;
			if (!GetProcessingProperty(vcProcessing.ProcessType, out cProcessingProperty))
			{
				return;
			}

			SetActiveProcessType(vcProcessing);
			cProcessingProperty.SetProcess(vcProcessing);

			gbSelectTarget.Visible = SCProcessing.IsNeedTargetColumnSelected(vcProcessing.ProcessType);
		}

		/// <summary>
		/// 加工順リストボックスの加工順をコントロールの加工オーダデータに更新する
		/// </summary>
		private void UpdateProcessOrder()
		{
			// 以前選択していたアイテムを保存
			bool fIsSelectedPrevIndex = false;
			// Only the first selected item's position is kept, because the list items are reused
			// rather than rebuilt below.
			int nSelectedIndex = 0;
			if (0 < lvProcessOrder.SelectedItems.Count)
			{
				fIsSelectedPrevIndex = true;
				nSelectedIndex = lvProcessOrder.SelectedItems[0].Index;
			}

			// 追加、削除
			if (lvProcessOrder.Items.Count < m_cColumnData.ProcessingCount)
			{
				// Items are added or removed only at the end to match ProcessingCount; for
				// example, 2 items and 4 steps add 2 blank items. Each new item gets an empty
				// second subitem so SubItems[1] exists when the names are written below.
				int diff = m_cColumnData.ProcessingCount - lvProcessOrder.Items.Count;
				for (int i = 0; i < diff; i++)
				{
					ListViewItem tmp = new ListViewItem();
					tmp.SubItems.Add(string.Empty);
					lvProcessOrder.Items.Add(tmp);
				}
			}
			else if (m_cColumnData.ProcessingCount < lvProcessOrder.Items.Count)
			{
				// Trims from the end, so items before the cut keep their positions.
				int diff = lvProcessOrder.Items.Count - m_cColumnData.ProcessingCount;
				for (int i = 0; i < diff; i++)
				{
					lvProcessOrder.Items.RemoveAt(lvProcessOrder.Items.Count - 1);
				}
			}

			// 加工順と加工名を更新
			for (int i = 0; i < m_cColumnData.ProcessingCount; i++)
			{
				// Every item is renumbered 1-based and renamed from its step, so after a delete or
				// reorder the list matches m_cColumnData position by position.
				lvProcessOrder.Items[i].SubItems[0].Text = (i + 1).ToString();

				VCProcessing vcProcessing;
				m_cColumnData.GetProcessing(i, out vcProcessing);
				lvProcessOrder.Items[i].SubItems[1].Text = vcProcessing.ToProcessingName();
			}


			// 以前選択していたアイテムを選択し直す
			if (fIsSelectedPrevIndex)
			{
				// When the old position still exists, SetSelectedProcessing reloads the settings
				// of the item now selected and refreshes the buttons. Otherwise the last item is
				// selected: deleting the selected last of 3 steps selects index 1.
				if (nSelectedIndex < lvProcessOrder.Items.Count)
					// 以前選択していたアイテムの数がまだ存在する場合、再度選択
				{
					SetSelectedProcessing();
				}

				// そうでない場合、項目削除になったと考えられるため、末端のリストボックス項目を選択
				else
				{
					if (0 < lvProcessOrder.Items.Count)
					{
						lvProcessOrder.Items[lvProcessOrder.Items.Count - 1].Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// 結果プレビューデータグリッドの表示を更新
		/// </summary>
		private void UpdatePreview()
		{
			// 加工オーダーが登録されていない場合、列をクリアする
			if (0 == m_cColumnData.ProcessingCount)
			{
				cdgvPreview.RowCount = 0;
				cdgvPreview.ColumnCount = 0;
				return;
			}

			// データグリッドの設定
			cdgvPreview.ColumnCount = 1;
			// One row per source row. Rows beyond the returned preview count stay empty because
			// the loop below stops at the shorter length.
			cdgvPreview.RowCount = (int)m_cSourceDataMngr.RowCount;
			// 生成列プレビューを取得する
			CProcessExcute tmpProcessExcute = new CProcessExcute(m_cDataProcessingInfo);
			// A new CProcessExcute runs all steps of m_cColumnData for the created column at
			// m_nCurrentCreateIndex; both data managers are passed by ref.
			var tmpColumnPreview = tmpProcessExcute.GetCreateColumnData(ref m_cSourceDataMngr, ref m_cCreateDataMngr, m_cColumnData, m_nCurrentCreateIndex);

			// プレビューデータグリッドを更新する。
			for (int i = 0; i < cdgvPreview.RowCount && i < tmpColumnPreview.Count; i++)
			{
				cdgvPreview.Rows[i].Cells[0].Value = tmpColumnPreview[i];
			}

			// 分割開始桁数
			m_DividDigitStringList.Clear();
			CColumnData vtmpColumnData = new CColumnData();
			vtmpColumnData.TargetColumnIndex = m_cColumnData.TargetColumnIndex;
			vtmpColumnData.TargetColumnType = m_cColumnData.TargetColumnType;
			for (int i = 0; i < m_cColumnData.ProcessingCount; i++)
			{
				m_cColumnData.GetProcessing(i, out VCProcessing vcProcessing);
				vtmpColumnData.AddProcessing(vcProcessing);

				var tmpColumnPreviewList = tmpProcessExcute.GetCreateColumnData(ref m_cSourceDataMngr, ref m_cCreateDataMngr, vtmpColumnData, m_nCurrentCreateIndex);

				m_DividDigitStringList.Add(tmpColumnPreviewList);
			}


			// 表示設定
			cdgvPreview.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// The preview is made read-only, unsortable and without a new-row line, so the user
			// can neither edit, reorder nor add rows.
			cdgvPreview.AllowUserToAddRows = false;
			for (int i = 0; i < cdgvPreview.Columns.Count; i++)
			{
				cdgvPreview.Columns[i].ReadOnly = true;
				cdgvPreview.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
		}

		/// <summary>
		/// 編集をしている加工設定コントロールを更新する。
		/// </summary>
		private void UpdateActiveProcessingControl()
		{
			// Refreshes only the panel of the tab now shown; when GetActiveProcessingProperty
			// reports failure nothing is updated.
			CProcessingProperty cProcessingProperty;
			if (GetActiveProcessingProperty(out cProcessingProperty))
			{
				cProcessingProperty.Update();
			}
		}

		/// <summary>
		/// リストビューから選択された文字列をテキストボックスのカーソルの位置に入力
		/// </summary>
		/// <param name="cListView">リストビューオブジェクト</param>
		/// <param name="cTextBox">テキストボックスオブジェクト</param>
		private void SetListViewItemNameToTextBox(ListView cListView, TextBox cTextBox)
		{
			// Only the first selected item's Text is inserted, such as SD1 or RC2 when the list
			// comes from UpdateSourceAndCreateItemNameListView. With no selection nothing changes.
			if (0 < cListView.SelectedItems.Count)
			{
				var tmpSelectedItem = cListView.SelectedItems[0];
				InputTextBox(tmpSelectedItem.Text, cTextBox);
			}
		}

		/// <summary>
		/// テキストボックスのカーソルの位置に文字列を入力
		/// </summary>
		/// <param name="InputData">挿入文字列</param>
		/// <param name="cTextBox">テキストボックスオブジェクト</param>
		private void InputTextBox(string InputData, TextBox cTextBox)
		{
			// Inserts at SelectionStart without removing any selected text, then puts the caret
			// after the inserted text, because assigning Text resets the caret. With text "AB",
			// caret 1 and input "xy", the result is "AxyB" with the caret at 3.
			int nStart = cTextBox.SelectionStart;
			cTextBox.Text = cTextBox.Text.Insert(cTextBox.SelectionStart, InputData);
			cTextBox.SelectionStart = nStart + InputData.Length;
		}

		/// <summary>
		/// 指定のデータグリッドビューのデータを全て削除
		/// </summary>
		/// <param name="dgv">指定のデータグリッドビュー</param>
		private void AllClear(DataGridView dgv)
		{
			// Rows past the first are removed. When AllowUserToAddRows is true the remaining row
			// is the new-row line; otherwise any values in the first row stay.
			dgv.RowCount = 1;
		}

		/// <summary>
		/// 指定のデータグリッドビューの一番始めに選択されているセルを削除
		/// </summary>
		/// <param name="dgv">指定のデータグリッドビュー</param>
		private void SelectedRowRemove(DataGridView dgv)
		{
			// Acts on the row of the first selected cell only. It never removes the grid's last
			// row, which is the new-row line when AllowUserToAddRows is true; DataGridView does
			// not allow that row to be removed.
			if (0 == dgv.SelectedCells.Count)
			{
				return;
			}
			int nSelectedRowYPos = dgv.SelectedCells[0].RowIndex;
			if (nSelectedRowYPos == dgv.RowCount - 1)
			{
				return;
			}
			dgv.Rows.RemoveAt(nSelectedRowYPos);
		}

		/// <summary>
		/// 対象項目の表示文字列を取得
		/// </summary>
		/// <returns>対象項目の表示文字列</returns>
		private string GetTargetColumnName(SCDefine.CColumnInfo cColumnInfo)
		{
			// Builds "name :(生成列)" for a created column and "name :(csv)" for a source column,
			// taking the name by Index from the matching data manager. Any other column type, such
			// as MYSELF, gives an empty string.
			string strTgtColName = string.Empty;
			switch (cColumnInfo.ColumnType)
			{
				case SCDefine.EColumnType.CREATOR:
					strTgtColName = string.Format("{0} :({1})", m_cCreateDataMngr.GetItemName(cColumnInfo.Index), "生成列");
					break;
				case SCDefine.EColumnType.SOURCE:
					strTgtColName = string.Format("{0} :({1})", m_cSourceDataMngr.GetItemName(cColumnInfo.Index), "csv");
					break;
				default:
					break;
			}
			return strTgtColName;
		}


		/// <summary>
		/// 対象項目を選択
		/// </summary>
		/// <returns>選択フラグ データ取得成功の場合、true</returns>
		private bool SelectTargetColumn(ref SCDefine.CColumnInfo cColumnInfo)
		{
			// Returns false without showing a dialog when the source has 0 columns or more than
			// 500.
			bool fSuccess = false;

			// 対象項目選択の生成列データリストが多いと動作が重くなるため、0または500を超える場合、警告を表示する
			if (0 == m_cSourceDataMngr.ColumnCount || 500 < m_cSourceDataMngr.ColumnCount)
			{
				CWarningMassage cWarningMassage = new CWarningMassage("対象列の選択画面を表示できません。\r\n" + "基ファイルが正常に読み込まれていない可能性があります。\r\n" + "基ファイル情報設定が正しいか、または、基ファイルを他のアプリケーションで開いていないか、ご確認ください。");
				cWarningMassage.ShowMessage();
				return fSuccess;
			}

			// 対象項目を選択データ作成
			ListView cListView = new ListView();
			// The choice list holds created and source columns only, without the in-progress
			// column.
			UpdateSourceAndCreateItemNameListView(ref cListView, false);

			// 以前、対象としていた項目を選択する。
			for (int i = 0; i < cListView.Items.Count; ++i)
			{
				// An item is matched on both ColumnType and Index, since created and source
				// columns both number from 0; the first match is preselected.
				SCDefine.CColumnInfo tmpSelectedColumnInfo = cListView.Items[i].Tag as SCDefine.CColumnInfo;
				if (tmpSelectedColumnInfo.ColumnType == cColumnInfo.ColumnType && tmpSelectedColumnInfo.Index == cColumnInfo.Index)
				{
					cListView.Items[i].Selected = true;
					break;
				}
			}

			// 対象項目を選択ダイアログを作成し、対象項目を取得する。
			using (SelectItemForm cSelectItemForm = new SelectItemForm(cListView))
			{
				// cColumnInfo is replaced only when the dialog closes with OK; cancelling leaves
				// the caller's value as it was and returns false.
				if (DialogResult.OK == cSelectItemForm.ShowDialog())
				{
					if (cSelectItemForm.GetTargetColumn(out cColumnInfo))
					{
						fSuccess = true;
					}
				}
			}
			return fSuccess;

		}

		/// <summary>
		/// 加工設定作業をする処理タイプを設定する
		/// </summary>
		private void SetSelectedProcessing()
		{
			// Loads settings only when exactly one step is selected, but refreshes the button
			// states in every case.
			int nProcessOrderSelectedIndex;
			if (GetProcessOrderSelectIndex(out nProcessOrderSelectedIndex))
			{
				SetProcessing(nProcessOrderSelectedIndex);
			}

			SetButtomControlState();
		}

		/// <summary>
		/// 加工順リストビューでアイテムが1つ選択されているかを取得する
		/// </summary>
		/// <returns>リストビューが選択されているか</returns>
		private bool IsProcessOrderSelected()
		{
			bool fIsSelected = false;
			// True only for exactly one selected item; none or several give false.
			if (1 == lvProcessOrder.SelectedItems.Count)
			{
				fIsSelected = true;
			}
			return fIsSelected;
		}

		/// <summary>
		/// 加工順リストビューで選択している場合、選択アイテムのインデックスを取得する
		/// </summary>
		/// <param name="nSelectIndex">選択インデックス</param>
		/// <returns>選択しているか</returns>
		private bool GetProcessOrderSelectIndex(out int nSelectIndex)
		{
			bool fIsSelected = false;
			nSelectIndex = 0;
			if (IsProcessOrderSelected())
			{
				nSelectIndex = lvProcessOrder.SelectedItems[0].Index;
				fIsSelected = true;
			}
			return fIsSelected;
		}

		/// <summary>
		/// 指定の加工処理が取り除けるかどうかを取得
		/// </summary>
		/// <param name="nRemoveIndex">取り除く加工処理インデックス</param>
		/// <returns>取り除けるか</returns>
		private bool CanRemoveProcessing(int nRemoveIndex)
		{
			// Only removal of the first step can be refused. It is blocked when a second step of
			// type RANK, ASSIST, PERIOD or COMBINE exists, since that step would then move to the
			// first position. Removing any later step, or a first step that is alone, is allowed.
			bool fCanRemove = true;

			if (0 == nRemoveIndex && 1 < m_cColumnData.ProcessingCount)
			{
				if (m_cColumnData.GetProcessing(1, out VCProcessing vcProcessing))
				{
					switch (vcProcessing.ProcessType)
					{
						case SCDefine.EProcessType.RANK:
						case SCDefine.EProcessType.ASSIST:
						case SCDefine.EProcessType.PERIOD:
						case SCDefine.EProcessType.COMBINE:
							fCanRemove = false;
							break;
						default:
							break;

					}
				}
			}

			return fCanRemove;
		}

		/// <summary>
		/// 左下部のパーツのボタンの状態を設定
		/// </summary>
		private void SetButtomControlState()
		{
			// 加工順リストボックスにアイテムが存在するか
			btnOK.Enabled = (0 < lvProcessOrder.Items.Count);

			// 加工順が0の場合、対象列選択を可視化
			gbSelectTarget.Enabled = (0 >= lvProcessOrder.Items.Count);

			// The target-column group is enabled when there are no steps or when the first step is
			// selected, so the target can only be changed at the start of the chain. A selection
			// enables Delete and Modify and disables Add; no selection does the reverse.
			if (0 < lvProcessOrder.SelectedItems.Count)
			{
				if (0 == lvProcessOrder.SelectedItems[0].Index)
				{
					gbSelectTarget.Enabled = true;
				}

				btnDeleteProcess.Enabled = btnProcessModify.Enabled = true;
				btnProcessAdd.Enabled = false;
			}
			else
			{
				btnDeleteProcess.Enabled = btnProcessModify.Enabled = false;
				btnProcessAdd.Enabled = true;
			}
		}

		/// <summary>
		/// 基ファイルと生成列の項目名リストビューのアイテムを更新する
		/// </summary>
		/// <param name="cListView">更新する項目</param>
		/// <param name="fIsAddSelfColumn">自分列追加フラグ、追加する場合、true</param>
		private void UpdateSourceAndCreateItemNameListView(ref ListView cListView, bool fIsAddSelfColumn)
		{
			// IDs are 1-based and listed in this order: created columns as SD1, SD2, then source
			// columns as RC1, RC2. Each Tag holds the 0-based index, so 2 created and 3 source
			// columns give SD1, SD2, RC1, RC2, RC3 with tags CREATOR 0, CREATOR 1 and SOURCE 0, 1,
			// 2.
			cListView.Items.Clear();
			// 生成列のアイテムを追加
			List<string> tmpCreateItemNameList = CreateDataItemNameList;
			for (int i = 0; i < tmpCreateItemNameList.Count; ++i)
			{
				ListViewItem vcColumnData = new ListViewItem();

				// 列IDを設定
				vcColumnData.Text = "SD" + (i + 1).ToString();
				// 列名を設定
				vcColumnData.SubItems.Add(tmpCreateItemNameList[i]);
				// 列情報を設定
				vcColumnData.SubItems.Add("生成列");
				vcColumnData.Tag = new SCDefine.CColumnInfo(SCDefine.EColumnType.CREATOR, i);

				cListView.Items.Add(vcColumnData);
			}

			// 基ファイルのアイテムを追加
			List<string> tmpSourceDataItemList = SourceDataItemNameList;
			for (int i = 0; i < tmpSourceDataItemList.Count; ++i)
			{
				ListViewItem vcColumnData = new ListViewItem();

				// 列IDを設定
				vcColumnData.Text = "RC" + (i + 1).ToString();
				// 列名を設定
				vcColumnData.SubItems.Add(tmpSourceDataItemList[i]);
				// 列情報を設定
				vcColumnData.SubItems.Add("csv");
				vcColumnData.Tag = new SCDefine.CColumnInfo(SCDefine.EColumnType.SOURCE, i);
				cListView.Items.Add(vcColumnData);
			}

			// 作成中の列追加
			if (fIsAddSelfColumn)
			{
				// The in-progress column is appended only when asked for and at least one step
				// exists. It has ID SD0 and tag MYSELF 0. It is not added while the first step is
				// selected, but it is added when no step is selected. Unlike the other items it
				// has no third subitem.
				if (0 < lvProcessOrder.Items.Count)
				{
					int nProcessOrderSelectIndex;
					if (GetProcessOrderSelectIndex(out nProcessOrderSelectIndex))
					{
						// 加工順選択が1アイテム目の場合、自分列追加未対応
						if (0 == nProcessOrderSelectIndex)
						{
							return;
						}
					}
					ListViewItem vcColumnData = new ListViewItem();

					// 列IDを設定
					vcColumnData.Text = "SD" + (0).ToString();
					// 列名を設定
					vcColumnData.SubItems.Add("作成中の列");
					vcColumnData.Tag = new SCDefine.CColumnInfo(SCDefine.EColumnType.MYSELF, 0);

					cListView.Items.Add(vcColumnData);
				}
			}
		}

		/// <summary>
		/// クレンジングパネル内コントロールの状態を設定
		/// </summary>
		private void SetCleasingControlState()
		{
			// 不一致データ指定
			tbSpecifyString.Enabled = rbInvaldDataSpecifyString.Checked;

			// 文字挿入
			gbInsertChar.Enabled = cbInsertCharAdjustDigit.Checked;
			// Digit count and add-position follow the adjust-digit check box; the specify-char box
			// needs both that box and the specify-char option.
			nudInsertCharDigit.Enabled = cbInsertCharAddPosition.Enabled = cbInsertCharAdjustDigit.Checked;
			tbInsertCharSpecifyChar.Enabled = (cbInsertCharAdjustDigit.Checked && rbInsertCharSpecifyChar.Checked) ? true : false;

			// 日付区切り変更
			gbSeparate.Enabled = cbChageDate.Enabled = cbBaseDate.Enabled = cbChangeDate.Checked;
		}

		/// <summary>
		/// 日付計算パネル内コントロールの状態を設定
		/// </summary>
		private void SetDateCalculationControlState()
		{
			// Each date-format combo is usable only when its item is read as a numeric value.
			cbItemADateFormat.Enabled = rbItemANumeric.Checked;
			cbItemBDateFormat.Enabled = rbItemBNumeric.Checked;
		}

		#region ListViewのアイテム並び替え
		private void InitLineRect()
		{
			// Measures where the first character of "1234567890" lands when drawn in a 16-point
			// STR_FONTNAME font. It stores that character's left edge minus 2 in m_nDividLineX and
			// its width in m_nDividLineW.
			Graphics g = this.CreateGraphics();
			Font tmpFont = new Font(STR_FONTNAME, 16);
			StringFormat tmpStringFormat = new StringFormat();
			CharacterRange[] tmpCharacterRange = { new CharacterRange(0, 1) };
			RectangleF tmpRect = new RectangleF(0, 0, 500, 100);
			Region[] region = null;
			tmpStringFormat.SetMeasurableCharacterRanges(tmpCharacterRange);
			region = g.MeasureCharacterRanges("1234567890", tmpFont, tmpRect, tmpStringFormat);
			RectangleF rect1 = region[0].GetBounds(g);
			m_nDividLineX = (int)rect1.X - 2;
			m_nDividLineW = (int)rect1.Width;
		}

		private void UpdateDividDigitString()
		{
			bool fIsProcessOrderSelectedFirstIndex = false;
			// The default index is the item count, so with steps but no selection the last cache
			// entry, the result of all steps, is shown.
			int nProssOrderSelectedIndex = lvProcessOrder.Items.Count;
			if (0 == lvProcessOrder.Items.Count)
			{
				fIsProcessOrderSelectedFirstIndex = true;
			}
			else if (0 < lvProcessOrder.SelectedItems.Count)
			{
				if (0 == lvProcessOrder.SelectedItems[0].Index)
				{
					fIsProcessOrderSelectedFirstIndex = true;
				}
				else
				{
					nProssOrderSelectedIndex = lvProcessOrder.SelectedItems[0].Index;
				}
			}


			// nudDigitRowNo is 1-based; the row read is one less.
			int nRowNo = (int)nudDigitRowNo.Value - 1;

			if (fIsProcessOrderSelectedFirstIndex)
			{
				// With no steps or the first step selected, the raw value of the target column is
				// shown because no earlier step has changed it. Other column types leave
				// m_strDividDigit unchanged.
				int nTargetColIndex = m_cColumnData.TargetColumnIndex;
				switch (m_cColumnData.TargetColumnType)
				{
					case SCDefine.EColumnType.SOURCE:
						// 選択している行を表示する。
						m_strDividDigit = m_cSourceDataMngr.GetData(nRowNo, nTargetColIndex);
						break;
					case SCDefine.EColumnType.CREATOR:
						// 選択している行を表示する。
						m_strDividDigit = m_cCreateDataMngr.GetData(nRowNo, nTargetColIndex);
						break;
				}
			}
			else
			{
				// For a selected step k, cache entry k-1 is the output of steps 0..k-1, which is
				// the input step k works on. Selecting the third step (index 2) reads entry 1, the
				// result after the first two steps.
				m_strDividDigit = m_DividDigitStringList[nProssOrderSelectedIndex - 1][nRowNo];
			}
			// Invalidate makes the panel repaint with the new string.
			pnlDividDigitRange.Invalidate();
		}

		private void UpdateDividStringTargetPos()
		{
			// The label shows the range 1 to the piece count, such as "1～4". The target position
			// is lowered first so it is never above the new Maximum.
			lblDividStringTargetPos2.Text = string.Format("1～{0}", (int)nudDividStringCount.Value);
			if (nudDividStringCount.Value < nudDividStringTargetPos.Value)
			{
				nudDividStringTargetPos.Value = nudDividStringCount.Value;
			}

			nudDividStringTargetPos.Maximum = nudDividStringCount.Value;
		}

		/// <summary>
		/// 文字列分割で分ける場所をセットしたとき、開始と長さをセット
		/// </summary>
		private void SetNudStartPosAndLengthValue()
		{
			// The handlers are detached while the values are written, so these assignments do not
			// raise nudStartPosAndLength_ValueChanged; they are attached again at the end.
			nudDigitStartPos.ValueChanged -= nudStartPosAndLength_ValueChanged;
			nudDigitLength.ValueChanged -= nudStartPosAndLength_ValueChanged;
			// The two marks can be in either order: start 5 and end 2 give start 2 and length 3.
			// The length's Maximum is then set to QUOTE_WIDTH_MAX minus the start.
			nudDigitStartPos.Value = Math.Min(m_nDividStartPos, m_nDividEndPos);
			nudDigitLength.Value = Math.Abs(m_nDividEndPos - m_nDividStartPos);
			nudDigitLength.Maximum = SCDefine.QUOTE_WIDTH_MAX - nudDigitStartPos.Value;
			nudDigitStartPos.ValueChanged += nudStartPosAndLength_ValueChanged;
			nudDigitLength.ValueChanged += nudStartPosAndLength_ValueChanged;
		}
		#endregion

		/// <summary>
		/// ランキングパネル内コントロールの状態を設定
		/// </summary>
		private void SetRankingControlState()
		{
			// ファイル設定の場合
			if (rbFileRank.Checked)
			{
				// File mode hides the auto group, shows the file group and locks the grid and all
				// four table buttons.
				gbRankAutoSetting.Visible = false;
				gbRankFileSetting.Visible = true;

				// データグリッドは編集不可
				cdgvRankList.Enabled = false;
				btnRankDelete.Enabled = false;
				btnRankAllDelete.Enabled = false;
				btnRankImport.Enabled = false;
				btnRankExport.Enabled = false;
			}
			// 自動または手動の場合、
			else
			{
				gbRankAutoSetting.Visible = true;
				gbRankFileSetting.Visible = false;

				// データグリッドは編集可
				cdgvRankList.Enabled = true;
				btnRankDelete.Enabled = true;
				btnRankAllDelete.Enabled = true;
				btnRankImport.Enabled = true;
				btnRankExport.Enabled = true;


				// 手動の場合、自動設定の項目を無効にする。
				tbRankMinValue.Enabled = tbRankMaxValue.Enabled = cbLessThan.Enabled = cbMoreThan.Enabled = nudDividCount.Enabled = btnRankDone.Enabled = rbAutoRank.Checked;

				// 自動の場合、操作ボタンを編集不可にする。
				bool fIsRankManual = !rbAutoRank.Checked;
				// The four button states set above are replaced here. The table buttons stay
				// usable only in manual mode, while the min, max, less-than, more-than, count and
				// done controls are usable only in auto mode.
				btnRankDelete.Enabled = btnRankAllDelete.Enabled = btnRankImport.Enabled = btnRankExport.Enabled = fIsRankManual;

				// Columns are indexed by the SCDefine rank constants only when the grid has more
				// than 2 columns. Auto mode makes the bound columns read-only and blocks new rows.
				if (2 < cdgvRankList.ColumnCount)
				{
					// 表示設定
					cdgvRankList.Columns[SCDefine.RANK_OVER_COLUMN].ReadOnly = rbAutoRank.Checked;
					cdgvRankList.Columns[SCDefine.RANK_UNDER_COLUMN].ReadOnly = rbAutoRank.Checked;
					cdgvRankList.AllowUserToAddRows = !rbAutoRank.Checked;
				}

				// Choosing auto mode regenerates the table at once.
				if (rbAutoRank.Checked)
				{
					SetRankAutoData();
				}
			}
		}

		private int GetRankRangeRowCount()
		{
			// Counts data rows only: the new-row line is left out when adding is allowed, so 5
			// rows shown with adding on give 4.
			int nRowCnt = cdgvRankList.RowCount;
			if (cdgvRankList.AllowUserToAddRows)
			{
				nRowCnt--;
			}

			return nRowCnt;
		}

		/// <summary>
		/// 自動ランキング設定
		/// </summary>
		private void SetRankAutoData()
		{
			// Returns without touching the table when either bound is empty.
			if (string.IsNullOrEmpty(tbRankMinValue.Text))
			{
				return;
			}
			if (string.IsNullOrEmpty(tbRankMaxValue.Text))
			{
				return;
			}
			CAutoRankInfo cRankInfo = new CAutoRankInfo();
			// Non-numeric text is skipped in the same way as empty text.
			if (!double.TryParse(tbRankMinValue.Text, out double dMinValue) || !double.TryParse(tbRankMaxValue.Text, out double dMaxValue))
			{
				return;
			}
			cRankInfo.MinValue = dMinValue;
			cRankInfo.MaxValue = dMaxValue;
			cRankInfo.AddLessThan = cbLessThan.Checked;
			cRankInfo.AddMoreThan = cbMoreThan.Checked;
			cRankInfo.DividCount = (int)nudDividCount.Value;

			// テーブルに格納されているレベル名を取得
			List<string> tmpLevelNameList = new List<string>();
			int nRowCnt = GetRankRangeRowCount();
			for (int i = 0; i < nRowCnt; i++)
			{
				tmpLevelNameList.Add(ConvertStringFromObject(cdgvRankList.Rows[i].Cells[SCDefine.RANK_NAME_COLUMN].Value));
			}

			List<string> tmpRankNameList = new List<string>();
			List<CMinMaxValue> tmpAutoRankRangeList = new List<CMinMaxValue>();
			// When GetRankNameList fails the table keeps its old rows.
			if (!cRankInfo.GetRankNameList(tmpLevelNameList, out tmpRankNameList, out tmpAutoRankRangeList))
			{
				return;
			}

			// テーブルレイアウトを設定
			cdgvRankList.RowCount = tmpRankNameList.Count;
			for (int i = 0; i < tmpRankNameList.Count; ++i)
			{
				cdgvRankList.Rows[i].Cells[SCDefine.RANK_NAME_COLUMN].Value = tmpRankNameList[i];
				cdgvRankList.Rows[i].Cells[SCDefine.RANK_OVER_COLUMN].Value = double.IsNaN(tmpAutoRankRangeList[i].MinValue) ? string.Empty : tmpAutoRankRangeList[i].MinValue.ToString();
				cdgvRankList.Rows[i].Cells[SCDefine.RANK_UNDER_COLUMN].Value = double.IsNaN(tmpAutoRankRangeList[i].MaxValue) ? string.Empty : tmpAutoRankRangeList[i].MaxValue.ToString();
			}

			// 表示設定
			cdgvRankList.Columns[SCDefine.RANK_OVER_COLUMN].ReadOnly = true;
			cdgvRankList.Columns[SCDefine.RANK_UNDER_COLUMN].ReadOnly = true;
			cdgvRankList.AllowUserToAddRows = false;
		}

		/// <summary>
		/// 補助列パネル内コントロールの状態を設定
		/// </summary>
		private void SetAssistControlState()
		{
			tbAssistSpecify.Enabled = rbAssistSpecify.Checked;
			cbAssistOrderDate.Enabled = rbAssistTargetDate.Checked;
		}

		/// <summary>
		/// 期間パネル内コントロールの状態を設定
		/// </summary>
		private void SetPeriodControlState()
		{
			// The format combo is usable only for numeric period data. The start-month, close-day
			// and reflect-close-day combos follow the period type chosen in cbPeriodType.
			cbPeriodDateFormat.Enabled = rbPeriodNumericData.Checked;

			cbStartMonth.Enabled = IsNeedCloseDay() || IsWeekType();
			cbCloseDay.Enabled = IsNeedCloseDay() || IsCloseDayType();
			cbReflectCloseDay.Enabled = IsNeedCloseDay();

			cbStartWeekDay.Enabled = cbFirstWeek.Enabled = IsWeekType();
			cbExpressFormat.Enabled = IsWeekType();
		}

		private bool IsNeedCloseDay()
		{
			bool fIsNeedCloseDay = false;
			// SelectedIndex is compared with SCDefine.EPeriodType values cast to int. YEAR,
			// HALF_YEAR and QUARTER_YEAR are therefore found only while the combo items keep the
			// enum order.
			int nPeriodType = cbPeriodType.SelectedIndex;
			switch (nPeriodType)
			{
				case (int)SCDefine.EPeriodType.YEAR:
				case (int)SCDefine.EPeriodType.HALF_YEAR:
				case (int)SCDefine.EPeriodType.QUARTER_YEAR:
					fIsNeedCloseDay = true;
					break;
			}
			return fIsNeedCloseDay;
		}

		private bool IsWeekType()
		{
			// This compares a raw combo index: 7 is the eighth item in the combo box, which lines
			// up with SCDefine.EPeriodType.WEEK only if the combo items follow the enum order.
			return 7 == cbPeriodType.SelectedIndex;
		}

		private bool IsCloseDayType()
		{
			// Index 9 is compared the same way; in SCDefine.EPeriodType, 9 is CLOSE_DAY.
			return 9 == cbPeriodType.SelectedIndex;
		}

		/// <summary>
		/// 置換パネル内コントロールの状態を設定
		/// </summary>
		private void SetReplaceControlState()
		{
			// 置換方法の設定による状態の更新
			if (!rbManualReplace.Checked)
			{
				// Any mode other than manual uses the file settings and locks the table; manual
				// does the reverse.
				gbReplaceFileSetting.Enabled = true;
				cdgvReplace.Enabled = false;
			}
			else
			{
				gbReplaceFileSetting.Enabled = false;
				cdgvReplace.Enabled = true;
			}

			// その他の設定項目状態の更新
			tbReplaceSpecify.Enabled = rbNotMatchSpecify.Checked;

		}

		private bool GetImportFilePath(out string ImportFilePath)
		{
			bool fIsSelected = false;
			ImportFilePath = string.Empty;

			// FileName is cleared first so the dialog does not open with the previous choice; on
			// cancel the method returns false with an empty path.
			ImportFileDialog.FileName = string.Empty;

			if (DialogResult.OK == ImportFileDialog.ShowDialog())
			{
				ImportFilePath = ImportFileDialog.FileName;
				fIsSelected = true;
			}
			return fIsSelected;
		}

		private bool GetExportFilePath(out string ExportFilePath)
		{
			bool fIsSelected = false;
			ExportFilePath = string.Empty;

			// Cleared for the same reason as in GetImportFilePath; cancel gives false and an empty
			// path.
			ExportFileDialog.FileName = string.Empty;

			if (DialogResult.OK == ExportFileDialog.ShowDialog())
			{
				ExportFilePath = ExportFileDialog.FileName;
				fIsSelected = true;
			}
			return fIsSelected;
		}

		/// <summary>
		/// CSVファイルからデータを取得する。
		/// </summary>
		/// <param name="ImportFilePath">CSVファイルパス</param>
		/// <param name="ImportDataArray">CSVのデータ</param>
		/// <returns>取得成功フラグ 成功した場合、true</returns>
		private bool GetImportDataArray(string ImportFilePath, out List<List<string>> ImportDataArray)
		{
			bool fSuccess = false;
			// Each CSV line becomes one inner list, in file order, for as long as Peek reports
			// more data; the result is true once reading ends.
			ImportDataArray = new List<List<string>>();
			using (CCsvRead cCsvRead = new CCsvRead(ImportFilePath))
			{
				while (cCsvRead.Peek)
				{
					List<string> tmpReadOneLineDataStrArray = new List<string>();
					cCsvRead.GetCellData(ref tmpReadOneLineDataStrArray);
					ImportDataArray.Add(tmpReadOneLineDataStrArray);
				}
				fSuccess = true;
			}
			return fSuccess;
		}

		/// <summary>
		/// 取り込んだデータを指定のデータグリッドに設定する。
		/// </summary>
		/// <param name="ImportDataArray">取り込んだデータの配列</param>
		/// <param name="ImportDataGridView">指定のデータグリッド</param>
		/// <param name="nMaxRow">最大行数</param>
		private void SetImportData(List<List<string>> ImportDataArray, DataGridView ImportDataGridView, int nMaxRow)
		{
			// Copies at most nMaxRow rows and at most as many columns as the grid has. Extra CSV
			// cells are dropped, and short lines leave the rest of their row as it was. The grid
			// must already hold enough rows, as none are added here.
			for (int nRowPos = 0; nRowPos < ImportDataArray.Count && nRowPos < nMaxRow; nRowPos++)
			{
				for (int nColPos = 0; nColPos < ImportDataArray[nRowPos].Count && nColPos < ImportDataGridView.ColumnCount; nColPos++)
				{
					ImportDataGridView.Rows[nRowPos].Cells[nColPos].Value = ImportDataArray[nRowPos][nColPos];
				}
			}
		}

		/// <summary>
		/// 指定のデータグリッドビューのデータをCSVに出力
		/// </summary>
		/// <param name="ExportFilePath">指定のCSVファイルパス</param>
		/// <param name="ExportDataGridView">指定のデータグリッドビュー</param>
		/// <param name="nMaxRow">データグリッドの最大行</param>
		/// <returns>エクスポートが成功したか 成功した場合、true</returns>
		private bool ExportDataGridView(string ExportFilePath, DataGridView ExportDataGridView, int nMaxRow)
		{
			bool fSuccess = false;
			using (CCsvWrite cCsvWrite = new CCsvWrite(ExportFilePath))
			{
				// Writes exactly nMaxRow rows of every column, turning each cell value into text
				// with ConvertStringFromObject. One list is cleared and reused for each row. The
				// grid must have at least nMaxRow rows.
				List<string> tmpWriteOneLineData = new List<string>();
				for (int nRowPos = 0; nRowPos < nMaxRow; nRowPos++)
				{
					tmpWriteOneLineData.Clear();
					for (int nColPos = 0; nColPos < ExportDataGridView.ColumnCount; nColPos++)
					{
						tmpWriteOneLineData.Add(ConvertStringFromObject(ExportDataGridView.Rows[nRowPos].Cells[nColPos].Value));
					}
					cCsvWrite.WriteCellData(tmpWriteOneLineData);

				}
				fSuccess = true;
			}

			return fSuccess;

		}

		/// <summary>
		/// 編集している処理タイプを取得
		/// </summary>
		/// <param name="eProcessType">処理タイプ</param>
		/// <returns>取得成功の場合、true</returns>
		private bool GetActiveProcessType(out SCDefine.EProcessType eProcessType)
		{
			bool fSuccess = true;

			// Starts as CLEANSING so the out value is set on every path. A failed mapping
			// therefore returns false with CLEANSING, not a meaningful type.
			eProcessType = SCDefine.EProcessType.CLEANSING;
			switch (tabProcessing.SelectedIndex)
			{
				// クレンジング
				case MAIN_TAB_CLEASING:
					eProcessType = SCDefine.EProcessType.CLEANSING;
					break;
				// 計算
				case MAIN_TAB_CALCULATION:
					// The calculation and item tabs need their sub-tab to pick the type; an
					// unknown sub-tab makes the method return false.
					switch (tabCalculation.SelectedIndex)
					{
						case SUB_CAL_TAB_NUM:
							eProcessType = SCDefine.EProcessType.NUMERIC_CALCULATION;
							break;
						case SUB_CAL_TAB_DATE:
							eProcessType = SCDefine.EProcessType.DATE_CALCULATION;
							break;
						case SUB_CAL_TAB_TIME:
							eProcessType = SCDefine.EProcessType.TIME_CALCULATION;
							break;
						default:
							fSuccess = false;
							break;
					}
					break;
				// 項目操作
				case MAIN_TAB_ITEM:
					switch (tabItemOperate.SelectedIndex)
					{
						case SUB_ITEM_TAB_DIVID:
							eProcessType = SCDefine.EProcessType.QUOTE;
							break;
						case SUB_ITEM_TAB_COMBINE:
							eProcessType = SCDefine.EProcessType.COMBINE;
							break;
						default:
							fSuccess = false;
							break;
					}
					break;
				// 集計
				case MAIN_TAB_RANKING:
					eProcessType = SCDefine.EProcessType.RANK;
					break;
				// 補助列
				case MAIN_TAB_ASSIST:
					eProcessType = SCDefine.EProcessType.ASSIST;
					break;
				// 期間
				case MAIN_TAB_PERIOD:
					eProcessType = SCDefine.EProcessType.PERIOD;
					break;
				// 置換
				case MAIN_TAB_REPLACE:
					eProcessType = SCDefine.EProcessType.REPLACE;
					break;
				default:
					fSuccess = false;
					break;
			}
			return fSuccess;
		}

		/// <summary>
		/// 編集している加工データを取得
		/// </summary>
		/// <param name="vcProcessing">加工</param>
		/// <returns>取得成功の場合、true</returns>
		private bool GetActiveProcessing(out VCProcessing vcProcessing)
		{
			// Checks run in this order: tab to type, target check, panel lookup, input check, then
			// GetProcess. The target check applies only when the step list is empty and the type
			// needs a target column.
			vcProcessing = null;
			if (!GetActiveProcessType(out SCDefine.EProcessType eProcessType))
			{
				return false;
			}

			// 加工順に表示されているアイテムが存在しない場合、格納先を指定しているか確認
			if ((0 == lvProcessOrder.Items.Count) && SCProcessing.IsNeedTargetColumnSelected(eProcessType))
			{
				if (SCDefine.EColumnType.NONE == m_cColumnData.TargetColumnType)
				{
					new CWarningMassage("加工対象の項目を選択してください。").ShowMessage();
					return false;
				}
			}

			if (!GetProcessingProperty(eProcessType, out CProcessingProperty cProcessingProperty))
			{
				return false;
			}

			if (!cProcessingProperty.IsRightInput(out Control cFocusControl, out string strMsg))
			{
				// On invalid input the control returned by IsRightInput gets focus before the
				// warning is shown, and vcProcessing stays null.
				ActiveControl = cFocusControl;
				new CWarningMassage(strMsg).ShowMessage();
				return false;
			}
			vcProcessing = cProcessingProperty.GetProcess();
			return true;
		}

		/// <summary>
		/// 編集しているプロセッシングプロパティーを取得する。
		/// </summary>
		/// <param name="cProcessingProperty">プロセッシングプロパティー</param>
		private bool GetActiveProcessingProperty(out CProcessingProperty cProcessingProperty)
		{
			bool fSuccess = true;
			cProcessingProperty = null;
			// Resolves the tab's type first, then the panel for that type.
			if (GetActiveProcessType(out SCDefine.EProcessType eProcessType))
			{
				fSuccess = GetProcessingProperty(eProcessType, out cProcessingProperty);
			}
			return fSuccess;
		}

		/// <summary>
		/// プロセッシングプロパティーを取得する。
		/// </summary>
		/// <param name="eProcessType">処理タイプ</param>
		/// <param name="cProcessingProperty">プロセッシングプロパティー</param>
		private bool GetProcessingProperty(SCDefine.EProcessType eProcessType, out CProcessingProperty cProcessingProperty)
		{
			// A new CProcessingProperty is built on every call, so nothing is kept between calls.
			// Each one binds five form methods of one type, passed in the order get, set,
			// validate, clear, update. Types without a panel give false and a null property.
			bool fSuccess = true;
			cProcessingProperty = null;
			switch (eProcessType)
			{
				// クレンジング
				case SCDefine.EProcessType.CLEANSING:
					cProcessingProperty = new CProcessingProperty(GetCleansing, SetCleansing, IsRightCleansingInput, CleansingClear, CleansingUpdate);
					break;

				// 計算
				case SCDefine.EProcessType.NUMERIC_CALCULATION:
					cProcessingProperty = new CProcessingProperty(GetNumericCalculation, SetNumericCalculation, IsRightNumericCalculationInput, NumericCalculationClear, NumericCalculationUpdate);
					break;

				case SCDefine.EProcessType.DATE_CALCULATION:
					cProcessingProperty = new CProcessingProperty(GetDateCalculation, SetDateCalculation, IsRightDateCalculationInput, DateCalculationClear, DateCalculationUpdate);
					break;

				case SCDefine.EProcessType.TIME_CALCULATION:
					cProcessingProperty = new CProcessingProperty(GetTimeCalculation, SetTimeCalculation, IsRightTimeCalculationInput, TimeCalculationClear, TimeCalculationUpdate);
					break;

				// 項目操作
				case SCDefine.EProcessType.QUOTE:
					cProcessingProperty = new CProcessingProperty(GetQuotation, SetQuotation, IsRightQuotationInput, QuotationClear, QuotationUpdate);
					break;

				case SCDefine.EProcessType.COMBINE:
					cProcessingProperty = new CProcessingProperty(GetCombine, SetCombine, IsRightCombineInput, CombineClear, CombineUpdate);
					break;

				// 補助列
				case SCDefine.EProcessType.ASSIST:
					cProcessingProperty = new CProcessingProperty(GetAssist, SetAssist, IsRightAssistInput, AssistClear, AssistUpdate);
					break;

				// 集計
				case SCDefine.EProcessType.RANK:
					cProcessingProperty = new CProcessingProperty(GetRanking, SetRanking, IsRightRankingInput, RankingClear, RankingUpdate);
					break;

				// 期間
				case SCDefine.EProcessType.PERIOD:
					cProcessingProperty = new CProcessingProperty(GetPeriod, SetPeriod, IsRightPeriodInput, PeriodClear, PeriodUpdate);
					break;

				// 置換
				case SCDefine.EProcessType.REPLACE:
					cProcessingProperty = new CProcessingProperty(GetReplace, SetReplace, IsRightReplaceInput, ReplaceClear, ReplaceUpdate);
					break;
				default:
					fSuccess = false;
					break;
			}
			return fSuccess;
		}
	}
}
