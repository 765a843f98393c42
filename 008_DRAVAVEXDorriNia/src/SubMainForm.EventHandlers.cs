/*
 * Handles the events of the form's processing editor: the process-order list and its tabs, the
 * numeric formula and item-combine text builders, the target-column pickers, the
 * character-position range selector used for splitting strings, and import and export of the rank
 * and replacement grids. Many handlers pass their work to helpers of the partial class, such as
 * SetListViewItemNameToTextBox, SelectTargetColumn, GetImportDataArray and SetImportData. The
 * position selector shares m_nDividStartPos, m_nDividEndPos and m_poiMouseDown across the mouse
 * handlers, the scroll timer, the up-down fields and the paint handler. In those fields, -1 means
 * no selection and Point.Empty means no drag is in progress. The flag m_fNoSelectClear links
 * list-selection changes to tab changes so that one does not undo the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class SubMainForm : Form
    {
        /// <summary>
        /// プロセス順序タブの下処理毎のタブ制御を行います。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void tabProcessing_SelectedIndexChanged(object sender, EventArgs e)
        {
            // plNumeric follows the selected page of tabCalculation: it is shown only while that
            // page is tabpNumericCalculation, whichever tab control raised this event.
            if (tabCalculation.SelectedTab == tabpNumericCalculation)
            {
                this.plNumeric.Visible = true;
            }
            else
            {
                this.plNumeric.Visible = false;
            }
            // The rest runs only while m_fNoSelectClear is false.
            // lvProcessOrder_SelectedIndexChanged sets it to true around SetSelectedProcessing, so
            // a tab change raised during that call leaves the list selection as it is.
            if (this.m_fNoSelectClear == false)
            {
                SCDefine.EProcessType eProcessType;
                // Deselects every item in the process-order list before the controls are refreshed
                // for the newly active tab.
                foreach (ListViewItem lvi in lvProcessOrder.Items)
                {
                    lvi.Selected = false;
                }
                // gbSelectTarget is shown only for process types that
                // SCProcessing.IsNeedTargetColumnSelected accepts; when GetActiveProcessType
                // returns false, its visibility is left as it was.
                if (GetActiveProcessType(out eProcessType) == true)
                {
                    if (SCProcessing.IsNeedTargetColumnSelected(eProcessType))
                    {
                        gbSelectTarget.Visible = true;
                    }
                    else
                    {
                        gbSelectTarget.Visible = false;
                    }
                }
                // No list item is selected after the loop above, so the modify button is disabled
                // before UpdateActiveProcessingControl refreshes the active tab's controls.
                this.btnProcessModify.Enabled = false;
                UpdateActiveProcessingControl();
            }
        }

        /// <summary>
        /// クレンジングの処理許可チェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void Cleasing_CheckedChanged(object sender, EventArgs e)
        {
            // Each enable checkbox has its own handler here that only re-evaluates the control
            // states of its section; none of them read sender or e.
            SetCleasingControlState();
        }
        /// <summary>
        /// 日付計算の処理許可チェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void DateCalculation_CheckedChanged(object sender, EventArgs e)
        {
            SetDateCalculationControlState();
        }
        /// <summary>
        /// ランキングの処理許可チェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void Ranking_CheckedChanged(object sender, EventArgs e)
        {
            SetRankingControlState();
        }
        /// <summary>
        /// 補助計算の処理許可チェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void Assist_CheckedChanged(object sender, EventArgs e)
        {
            SetAssistControlState();
        }
        /// <summary>
        /// 期間計算の処理許可チェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void Period_CheckedChanged(object sender, EventArgs e)
        {
            SetPeriodControlState();
        }
        /// <summary>
        /// データ置換の処理許可チェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void Replace_CheckedChanged(object sender, EventArgs e)
        {
            SetReplaceControlState();
        }
        /// <summary>
        /// データ置換区分のチェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void ReplaceKind_CheckedChanged(object sender, EventArgs e)
        {
            // The enable checkbox and the replace-kind options both call SetReplaceControlState,
            // so either change re-evaluates the same set of controls.
            SetReplaceControlState();
        }
        /// <summary>
        /// 登録・修正サイドの処理一覧で選択項目変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void lvProcessOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag stays raised while SetSelectedProcessing runs, so
            // tabProcessing_SelectedIndexChanged skips its clearing step if the tab changes during
            // that call. It is lowered afterwards so that tab changes made by the user clear the
            // selection again.
            this.m_fNoSelectClear = true;

            SetSelectedProcessing();

            this.m_fNoSelectClear = false;
        }
        /// <summary>
        /// 登録・修正サイドの処理順序の選択が変更されたイベントで反映用のメソッドを呼び出します。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void lvProcessOrder_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // クォートの文字カラーを初期化　20160420
            if (lvProcessOrder.SelectedItems.Count == 0 && tabProcessing.SelectedTab == tabpItem && tabItemOperate.SelectedTab == tabpItemSeparate)
            {
                // Runs only when the list has no selection while tabpItem and its sub-page
                // tabpItemSeparate are both showing.
                QuotationClear();
            }
            // Refreshed on every selection change, whatever the conditions above.
            UpdateDividDigitString();
        }
        /// <summary>
        /// ここ以下のイベントは設定グリッド関連
        /// 行番号を描画時に一緒に描画（DataGridView用共通）
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void cdgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Row header cells are painted with ColumnIndex -1 and the column header row with
            // RowIndex -1, so this branch handles only the row headers of data rows; all other
            // cells keep default painting.
            if (e.ColumnIndex < 0 &&     //行番号のセルを描画するとき
                e.RowIndex >= 0)
            {
                //背景を描画する
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                //行番号を描画する範囲を決定する
                //e.AdvancedBorderStyleやe.CellStyle.Paddingは無視しています
                Rectangle indexRect = e.CellBounds;
                // Shrinks the text area by 2 pixels on each side, so a 40×22 header cell gives a
                // 36×18 text box.
                indexRect.Inflate(-2, -2);
                //行番号を描画する
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.CellStyle.Font,
                    indexRect,
                    e.CellStyle.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                // Setting Handled stops the grid from painting the cell again over the number.
                // Numbers start at 1, so row index 0 shows "1".
                e.Handled = true;
            }
        }
        /// <summary>
        /// IFメソッドの項目追加ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnIf_Click(object sender, EventArgs e)
        {
            // A new ListView is filled by UpdateSourceAndCreateItemNameListView and handed to
            // IfMethodForm as its item list; it is never added to this form.
            ListView lvwShowItemNameOfNumeric = new ListView();
            UpdateSourceAndCreateItemNameListView(ref lvwShowItemNameOfNumeric, true);

            // The using block disposes the dialog once ShowDialog returns, whether or not OK was
            // pressed.
            using (IfMethodForm cIfMethodForm = new IfMethodForm(lvwShowItemNameOfNumeric))
            {
                if (cIfMethodForm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result inserts the dialog's IfMethod text into the numeric
                    // formula box, through InputTextBox.
                    InputTextBox(cIfMethodForm.IfMethod, this.tbNumericCalculation);
                }
            }
        }
        /// <summary>
        /// ＋－×÷（）ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnNumericCalculation_Click(object sender, EventArgs e)
        {
            // Shared by the operator and parenthesis buttons. Each button's Tag holds the text to
            // insert, so a new operator button needs only a Tag and this handler. A sender that is
            // not a Button is ignored; a Button with a null Tag would throw at ToString.
            Button btnClick = sender as Button;
            if (btnClick == null)
            {
                return;
            }
            InputTextBox(btnClick.Tag.ToString(), this.tbNumericCalculation);
        }
        /// <summary>
        /// 数値計算のクリアボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnNumericCalculationClear_Click(object sender, EventArgs e)
        {
            // Clears the formula and its item-name rendering together, so the converted display
            // does not keep a formula that has been removed.
            this.tbNumericCalculation.Text = string.Empty;
            this.tbShowItemNameOfNumeric.Text = string.Empty;

        }
        /// <summary>
        /// 項目名変換ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnShowItemNameOfNumeric_Click(object sender, EventArgs e)
        {
            // The display box is rebuilt from the current formula text by ConvertItemName on each
            // press.
            this.tbShowItemNameOfNumeric.Text = ConvertItemName(tbNumericCalculation.Text);
        }
        /// <summary>
        /// 選択中の項目名の追加ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnNumericAdd_Click(object sender, EventArgs e)
        {
            // Same action as double-clicking lvSelectColumn: the list and the formula box are
            // passed to SetListViewItemNameToTextBox.
            SetListViewItemNameToTextBox(this.lvSelectColumn, this.tbNumericCalculation);
        }
        /// <summary>
        /// 列選択リストのダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void lvSelectColumn_DoubleClick(object sender, EventArgs e)
        {
            SetListViewItemNameToTextBox(this.lvSelectColumn, this.tbNumericCalculation);

        }
        /// <summary>
        /// 項目間計算の１つ目の列選択ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnItemADateSelectTarget_Click(object sender, System.EventArgs e)
        {
            // The picker is seeded with the stored type and index of the first date item, so
            // SelectTargetColumn starts from the current choice.
            SCDefine.CColumnInfo cColumnInfo = new SCDefine.CColumnInfo();

            cColumnInfo.ColumnType = this.m_eLeftDateItemType;
            cColumnInfo.Index = this.m_nLeftDateItemIndex;
            // The text box and stored fields change only when SelectTargetColumn returns true; a
            // cancelled pick keeps the previous column. The shown name comes from
            // GetTargetColumnName on the updated info.
            if (SelectTargetColumn(ref cColumnInfo))
            {
                this.tbDateItemA.Text = GetTargetColumnName(cColumnInfo);
                this.m_eLeftDateItemType = cColumnInfo.ColumnType;
                this.m_nLeftDateItemIndex = cColumnInfo.Index;
            }
        }
        /// <summary>
        /// 項目間計算の２つ目の列選択（日付選択の場合）ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnItemBDateSelectTarget_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the first date item, using m_eRightDateItemType,
            // m_nRightDateItemIndex and tbDateItemB.
            SCDefine.CColumnInfo cColumnInfo = new SCDefine.CColumnInfo();

            cColumnInfo.ColumnType = this.m_eRightDateItemType;
            cColumnInfo.Index = this.m_nRightDateItemIndex;
            if (SelectTargetColumn(ref cColumnInfo))
            {
                this.tbDateItemB.Text = GetTargetColumnName(cColumnInfo);
                this.m_eRightDateItemType = cColumnInfo.ColumnType;
                this.m_nRightDateItemIndex = cColumnInfo.Index;
            }
        }
        /// <summary>
        /// 項目間計算の時刻指定の１つ目の列選択ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnItemATimeSelectTarget_Click(object sender, System.EventArgs e)
        {
            // Same pattern for the first time item, which keeps its choice in m_eLeftTimeItemType
            // and m_nLeftTimeItemIndex.
            SCDefine.CColumnInfo cColumnInfo = new SCDefine.CColumnInfo();
            
            cColumnInfo.ColumnType = this.m_eLeftTimeItemType;
            cColumnInfo.Index = this.m_nLeftTimeItemIndex;
            if (SelectTargetColumn(ref cColumnInfo))
            {
                this.tbTimeItemA.Text = GetTargetColumnName(cColumnInfo);
                this.m_eLeftTimeItemType = cColumnInfo.ColumnType;
                this.m_nLeftTimeItemIndex = cColumnInfo.Index;
            }
        }
        /// <summary>
        /// 項目間計算の時刻指定の２つ目の列選択ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnItemBTimeSelectTarget_Click(object sender, System.EventArgs e)
        {
            // Same pattern for the second time item, stored in the right-hand time fields and
            // shown in tbTimeItemB.
            SCDefine.CColumnInfo cColumnInfo = new SCDefine.CColumnInfo();

            cColumnInfo.ColumnType = this.m_eRightTimeItemType;
            cColumnInfo.Index = this.m_nRightTimeItemIndex;
            if (SelectTargetColumn(ref cColumnInfo))
            {
                this.tbTimeItemB.Text = GetTargetColumnName(cColumnInfo);
                this.m_eRightTimeItemType = cColumnInfo.ColumnType;
                this.m_nRightTimeItemIndex = cColumnInfo.Index;
            }
        }
        /// <summary>
        /// 文字分割の分割一覧での削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnDividStringDelete_Click(object sender, EventArgs e)
        {
            SelectedRowRemove(dgvDividString);
        }
        /// <summary>
        /// 文字分割の分割一覧での全削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnDividStringDeleteAll_Click(object sender, EventArgs e)
        {
            AllClear(dgvDividString);
        }
        /// <summary>
        /// 文字分割の設定行数固定の設定行数フィールドの値変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void nudDividStringCount_ValueChanged(object sender, EventArgs e)
        {
            // Changing the fixed row count re-runs UpdateDividStringTargetPos.
            UpdateDividStringTargetPos();
        }
        /// <summary>
        /// 文字分割の文字位置指定の文字位置表示領域の再描画イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void pnlDividDigitRange_Paint(object sender, PaintEventArgs e)
        {
            int nStart = 0;
            int nEnd = 0;
            SolidBrush sbr = new SolidBrush(Color.Yellow);
            Rectangle rSelect;
            rSelect = new Rectangle();
            Font fDividDigit = new Font(STR_FONTNAME, 16);
            SolidBrush sbrDividDigit = new SolidBrush(Color.Black);

            // A value of -1 in either position means there is no selection, so only the digit
            // string is drawn.
            if (this.m_nDividStartPos != -1 &&
                this.m_nDividEndPos != -1)
            {
                // Start and end are put in order, so dragging leftward draws the same shape as
                // dragging rightward; for positions 5 and 2, nStart is 2 and nEnd is 5.
                nStart = this.m_nDividStartPos < this.m_nDividEndPos ? this.m_nDividStartPos : this.m_nDividEndPos;
                nEnd = this.m_nDividStartPos < this.m_nDividEndPos ? this.m_nDividEndPos : this.m_nDividStartPos;

                // Each position is a boundary line; boundaries are m_nDividLineW pixels apart,
                // starting at m_nDividLineX. With LineX 10, width 8, start 2 and end 5, the
                // rectangle starts at x 26 and is 24 pixels wide.
                rSelect.X = this.m_nDividLineX + (this.m_nDividLineW * nStart);
                rSelect.Width = this.m_nDividLineW * (nEnd - nStart);
                // The rectangle leaves a 2-pixel margin above and below within the panel height.
                rSelect.Y = 2;
                rSelect.Height = this.pnlDividDigitRange.Height - 4;
                // A range of at least one character is filled yellow and outlined. Equal positions
                // draw only a vertical caret line at that boundary.
                if (this.m_nDividStartPos != this.m_nDividEndPos)
                {
                    e.Graphics.FillRectangle(sbr, rSelect);
                    e.Graphics.DrawRectangle(Pens.Black, rSelect);
                }
                else
                {
                    // The caret runs from y 2 down to y equal to the rectangle height, which is
                    // the panel height minus 4.
                    e.Graphics.DrawLine(Pens.Black, rSelect.X, rSelect.Y, rSelect.X, rSelect.Height);
                }
            }

            // 文字列表示はタレット内の先頭へ
            e.Graphics.DrawString(this.m_strDividDigit, fDividDigit, sbrDividDigit, 0, 15);

            sbrDividDigit.Dispose();
            sbr.Dispose();
        }

        /// <summary>
        /// マウスでひし形をクリックしたイベント文字分割の文字位置選択を行います。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void pnlDividDigitRange_MouseDown(object sender, MouseEventArgs e)
        {
            int nLineX = 0;
            short nBasIndex = 0;
            bool fBefore = false;

            //左クリックの場合にする
            //（内容変更無しでも表示測定処理するので動きがうるさく＆重いので 20160416）
            if (!e.Button.Equals(MouseButtons.Left)){return;}

            // Any earlier selection is cleared before hit-testing, so a left press that misses
            // every boundary leaves both positions at -1.
            this.m_nDividStartPos = -1;
            this.m_nDividEndPos = -1;

            // Boundaries 0 through 256 are tested, giving 257 positions for up to 256 characters.
            // Boundary i sits at m_nDividLineX + m_nDividLineW * i and owns a band that starts
            // half a width to its left; an odd width's extra pixel goes to the right. For width 9,
            // the band runs from lineX-4 up to, but not including, lineX+5.
            for (int i = 0; i <= 256; i++)
            {
                nLineX = this.m_nDividLineX + (this.m_nDividLineW * i);
                if (nLineX - (this.m_nDividLineW / 2) <= e.X && nLineX + (this.m_nDividLineW / 2) + (this.m_nDividLineW % 2) > e.X)
                {
                    // The bands of neighbouring boundaries meet without gaps or overlap, so at
                    // most one boundary matches a given x.
                    nBasIndex = (short)i;
                    fBefore = true;
                    break;
                }
            }
            if (!fBefore) { return; }

            // Storing the press location starts a drag, since MouseMove ignores movement while
            // this value is Point.Empty. Start and end both begin at the pressed boundary, a
            // zero-length selection drawn as a caret.
            this.m_poiMouseDown = e.Location;
            this.m_nDividStartPos = nBasIndex;
            this.m_nDividEndPos = nBasIndex;
            this.pnlDividDigitRange.Invalidate();
            // The panel is repainted, and SetNudStartPosAndLengthValue carries the new positions
            // to the up-down fields.
            SetNudStartPosAndLengthValue();
        }

        /// <summary>
        /// マウスがひし形を移動し、クリックを解除しないイベント文字分割の文字位置選択を行います。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void pnlDividDigitRange_MouseMove(object sender, MouseEventArgs e)
        {
            int nLineX = 0;
            short nBasIndex = 0;
            bool fBefore = false;

            // Movement counts only while the left button is held and a press was recorded by
            // MouseDown. MouseUp resets the press point to end the drag.
            if (!e.Button.Equals(MouseButtons.Left) || this.m_poiMouseDown == Point.Empty) { return; }

            // Same boundary hit-test as in MouseDown.
            for (int i = 0; i <= 256; i++)
            {
                nLineX = this.m_nDividLineX + (this.m_nDividLineW * i);
                if (nLineX - (this.m_nDividLineW / 2) <= e.X && nLineX + (this.m_nDividLineW / 2) + (this.m_nDividLineW % 2) > e.X)
                {
                    nBasIndex = (short)i;
                    fBefore = true;
                    break;
                }
            }
            if (!fBefore) { return; }

            // The hit boundary must lie inside the visible part of the scrolled panel. The panel's
            // Left is the negative scroll offset, so -Left is the first visible x. With Left -100
            // and a back panel 400 wide, only boundaries from x 102 to x 498 are accepted.
            nLineX = this.m_nDividLineX + (this.m_nDividLineW * nBasIndex);
            if (nLineX < (this.pnlDividDigitRange.Left * -1) + 2 ||    //配置データ表示領域端ライン位置
                nLineX > (this.pnlDividDigitRange.Left * -1) + this.pnlDividDigitBack.ClientRectangle.Width - 2)
            { return; }

            // Only the end moves during a drag. The start stays at the pressed boundary, and Paint
            // puts the two in order.
            this.m_nDividEndPos = nBasIndex;

            this.pnlDividDigitRange.Invalidate();
            SetNudStartPosAndLengthValue();

            // The scroll timer is started on the first accepted move. tmScrollTimer_Tick then
            // keeps moving the end while the cursor is past either end of the scroll bar.
            if (!this.tmScrollTimer.Enabled)
            {
                this.tmScrollTimer.Enabled = true;
            }
        }

        /// <summary>
        /// マウスでクリックしたものを開放したイベント文字分割の文字位置選択を行います。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void pnlDividDigitRange_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the press point ends the drag for MouseMove, and stopping the timer keeps
            // the selection from growing further.
            this.m_poiMouseDown = Point.Empty;
            if (this.tmScrollTimer.Enabled)
            {
                this.tmScrollTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Scrolls the digit panel by shifting it left inside its parent: a scroll value of 30 sets
        /// its Left to -30. MouseMove and the timer read the offset back from this Left.
        /// </summary>
        private void pnlDividDigitRange_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.OldValue != e.NewValue)
            {
                this.pnlDividDigitRange.Left = e.NewValue * -1;
            }
        }

        /// <summary>
        /// マウスがひし形から外れた場合に処理を続けるイベント文字分割の文字位置選択を行います。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void tmScrollTimer_Tick(object sender, EventArgs e)
        {
            Point poiMouseMove = new Point();
            int nScrollPoint = 0;

            // The cursor is read in the scroll bar's client coordinates and compared with the
            // bar's Left and Right. While it lies between them, the tick does nothing.
            poiMouseMove = this.hsbDividDigit.PointToClient(Cursor.Position);

            if (poiMouseMove.X < this.hsbDividDigit.Left)
            {
                // Left of the bar, the value drops by SmallChange, floored at Minimum: value 5,
                // small change 10 and minimum 0 give 0.
                nScrollPoint = this.hsbDividDigit.Value - this.hsbDividDigit.SmallChange > this.hsbDividDigit.Minimum ? this.hsbDividDigit.Value - this.hsbDividDigit.SmallChange : this.hsbDividDigit.Minimum;
            }
            else if (poiMouseMove.X > this.hsbDividDigit.Right)
            {
                // Right of the bar, the value rises by SmallChange unless value plus SmallChange
                // plus LargeChange would reach Maximum; then it is capped at Maximum minus
                // LargeChange. With maximum 100, large change 20 and small change 10, value 75
                // gives 80 instead of 85.
                nScrollPoint = this.hsbDividDigit.Value + this.hsbDividDigit.SmallChange + this.hsbDividDigit.LargeChange < this.hsbDividDigit.Maximum ? this.hsbDividDigit.Value + this.hsbDividDigit.SmallChange : this.hsbDividDigit.Maximum - this.hsbDividDigit.LargeChange;
            }
            else
            {
                return;
            }

            // Only a tick that changes the value moves the selection, so once the bar is pinned at
            // an end, further ticks do nothing.
            if (nScrollPoint != this.hsbDividDigit.Value)
            {
                // The end position follows the scroll direction by one boundary per tick, clamped
                // to 0 through 256, the same range as the hit-test.
                if (nScrollPoint < this.hsbDividDigit.Value)
                {
                    this.m_nDividEndPos = (short)(this.m_nDividEndPos - 1 <= 0 ? 0 : this.m_nDividEndPos - 1);
                }
                else
                {
                    this.m_nDividEndPos = (short)(this.m_nDividEndPos + 1 >= 256 ? 256 : this.m_nDividEndPos + 1);
                }

                SetNudStartPosAndLengthValue();
                this.hsbDividDigit.Value = nScrollPoint;
                // The panel offset is applied here as well, because assigning Value in code does
                // not raise the Scroll event that pnlDividDigitRange_Scroll handles.
                this.pnlDividDigitRange.Left = nScrollPoint * -1;
                this.pnlDividDigitRange.Invalidate();

            }
        }

        /// <summary>
        /// 文字分割の文字位置指定の文字位置表示領域の行数値変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void nudDigitRowNo_ValueChanged(object sender, EventArgs e)
        {
            // Changing the row number re-runs UpdateDividDigitString, the same refresh used on
            // list selection changes.
            UpdateDividDigitString();
        }
        private void nudStartPosAndLength_ValueChanged(object sender, EventArgs e)
        {
            // Shared by nudDigitStartPos and nudDigitLength, which are told apart by Name. A
            // sender that is not a NumericUpDown throws at the cast.
            NumericUpDown nudChanged = null;
            decimal dBase;
            dBase = new decimal();
            nudChanged = (NumericUpDown)sender;
            if (nudChanged.Name == this.nudDigitStartPos.Name)
            {
                // When the start changes, the length limit becomes 256 minus the start, so start
                // plus length stays within 256; start 200 allows a length of at most 56. The
                // handler is detached while Maximum changes, because lowering it can clamp the
                // length's Value, which would raise ValueChanged and re-enter here.
                this.nudDigitLength.ValueChanged -= new EventHandler(nudStartPosAndLength_ValueChanged);
                dBase = 256 - this.nudDigitStartPos.Value;
                this.nudDigitLength.Maximum = dBase;
                this.nudDigitLength.ValueChanged += new EventHandler(nudStartPosAndLength_ValueChanged);
            }

            // Start and end are recomputed from both fields, whichever one changed: start 10 and
            // length 5 give end 15. The panel is then repainted.
            this.m_nDividStartPos = (short)this.nudDigitStartPos.Value;
            dBase = this.nudDigitStartPos.Value + this.nudDigitLength.Value;;
            this.m_nDividEndPos = (short)dBase;
            this.pnlDividDigitRange.Invalidate();
        }
        /// <summary>
        /// 文字分割の方法区分のチェックボタンのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void rbDividDigit_CheckedChanged(object sender, EventArgs e)
        {
            // Exactly one of the two setting groups is visible: split by position shows
            // gbDividDigit, and any other choice shows gbDividString.
            if (this.rbDividDigit.Checked)
            {
                this.gbDividDigit.Visible = true;
                this.gbDividString.Visible = false;
            }
            else
            {
                this.gbDividDigit.Visible = false;
                this.gbDividString.Visible = true;
            }
        }
        /// <summary>
        /// 項目結合の項目結合フィールドのクリアボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnCombineClear_Click(object sender, EventArgs e)
        {
            this.tbCombine.Text = string.Empty;
        }
        /// <summary>
        /// 項目結合の名称変換ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnShowItemNameOfCombine_Click(object sender, EventArgs e)
        {
            // Same conversion as the numeric formula: tbShowItemCombine is rebuilt from tbCombine
            // by ConvertItemName on each press.
            this.tbShowItemCombine.Text = ConvertItemName(tbCombine.Text);
        }
        /// <summary>
        /// 項目結合のダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void lvCombineItem_DoubleClick(object sender, EventArgs e)
        {
            // The double-click and the add button both pass lvCombineItem and tbCombine to
            // SetListViewItemNameToTextBox.
            SetListViewItemNameToTextBox(this.lvCombineItem, this.tbCombine);
        }
        /// <summary>
        /// 項目結合の項目名追加ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnCombineAdd_Click(object sender, EventArgs e)
        {
            SetListViewItemNameToTextBox(this.lvCombineItem, this.tbCombine);
        }
        /// <summary>
        /// 項目結合の”ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnCombineDoubleQuote_Click(object sender, EventArgs e)
        {
            // Inserts a single double-quote character into tbCombine through InputTextBox, the
            // same helper the plus button and numeric buttons use.
            InputTextBox('"'.ToString(), this.tbCombine);
        }
        /// <summary>
        /// 項目結合の＋ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnCombinePlus_Click(object sender, EventArgs e)
        {
            InputTextBox("+", this.tbCombine);
        }
        /// <summary>
        /// ランク許可地テキストボックスのランク指定フィールドのチェック状態変更イベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void cbRankAutoChecked_Click(object sender, EventArgs e)
        {
            // Wired to Click rather than CheckedChanged; each click re-runs RankingUpdate.
            RankingUpdate();
        }
        /// <summary>
        /// ランク定義の全削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnRankAllDelete_Click(object sender, EventArgs e)
        {
            AllClear(this.cdgvRankList);
        }
        /// <summary>
        /// ランク定義の削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnRankDelete_Click(object sender, EventArgs e)
        {
            SelectedRowRemove(this.cdgvRankList);
        }
        /// <summary>
        /// ランク定義の完了ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnRankDone_Click(object sender, EventArgs e)
        {

            // IsRightAutoRank gives back the offending control and its message. On failure, focus
            // moves to that control before the warning shows; on success, nothing else happens
            // here.
            Control cObjControl;
            string strMassage;
            if (IsRightAutoRank(out cObjControl, out strMassage) == false)
            {
                this.ActiveControl = cObjControl;
                CWarningMassage cWarningMassage = new CWarningMassage(strMassage);
                cWarningMassage.ShowMessage();
            }
        }
        /// <summary>
        /// インポートした行の指定範囲にデータがあるかどうかをチェックする
        /// </summary>
        /// <param name="vstrDatas">インポートした行のデータ</param>
        /// <param name="ndxBegin">チェック開始位置</param>
        /// <param name="ndxEnd">チェック終了位置</param>
        /// <returns>真:データあり 偽:データなし</returns>
        bool _IsDataAvailable(List<string> vstrDatas, int ndxBegin, int ndxEnd)
        {
            // Counts the non-empty cells from ndxBegin to ndxEnd inclusive and returns true if
            // there is at least one. An empty row returns false without looping.
            bool flag = false;
            int nCount = 0;
            if (0 < vstrDatas.Count)
            {
                for (int i = ndxBegin; i <= ndxEnd; i++)
                {
                    // Indices past the row's end count as empty. Once a non-empty cell has been
                    // found, each such index appends an empty string, so the caller's row is
                    // lengthened to cover the range. For the row a, b with range 1 to 2, b is
                    // counted and the row grows to three entries. For the row a alone with the
                    // same range, nothing is added and the result is false.
                    if (i < vstrDatas.Count)
                    {
                        if (!string.IsNullOrEmpty(vstrDatas[i]))
                        {
                            nCount++;
                        }
                    }
                    else
                    {
                        if (0 < nCount)
                        {
                            vstrDatas.Add(string.Empty);
                        }
                    }
                }
                if (0 < nCount)
                {
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        /// ランク定義のインポートボタンを押した時のイベントです。
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnRankImport_Click(object sender, EventArgs e)
        {
            string strFilePath = string.Empty;
            bool fSuccess = false;
            try
            {
                // Leaving on cancel still runs the finally block, which logs the attempt with the
                // failure outcome because fSuccess is still false.
                if (GetImportFilePath(out strFilePath) == false)
                {
                    //「OK」を押下されていない場合は処理を抜ける
                    return;
                }

                //インポートファイルからデータを抽出する
                List<List<string>> lstImportList;
                // A false result from GetImportDataArray ends the import before the grid is
                // touched.
                if (GetImportDataArray(strFilePath, out lstImportList) == false)
                {
                    return;
                }

                //20151202 項目存在チェックに変更
                for (int i = lstImportList.Count - 1; 0 <= i; i--)
                {
                    // Rows are scanned from the end, so RemoveAt does not shift rows still waiting
                    // to be checked. A rank row is kept only when column 1 or column 2 has data.
                    if (!_IsDataAvailable(lstImportList[i], 1, 2))
                    {
                        lstImportList.RemoveAt(i);
                    }
                }

                //ランク定義が上限値を超えていないか
                if (99 < lstImportList.Count)
                {
                    // With more than 99 rows, the user may accept truncation. Anything other than
                    // OK abandons the import with the grid untouched; otherwise rows past the 99th
                    // are dropped from the end.
                    CWarningMassage cWarningMassage = new CWarningMassage("インポートしたランク名称が、登録数の上限(99個)を超えています。\r\n上限を超えたデータを無視して、処理を続けますか？");

                    //処理OKでなければ処理を抜ける
                    if (cWarningMassage.ShowMessage() != DialogResult.OK)
                    {
                        return;
                    }
                    //99個を超えていたら99個になるまで削除を続ける
                    while (99 < lstImportList.Count)
                    {
                        lstImportList.RemoveAt(lstImportList.Count - 1);
                    }
                }

                //ランク設定リスト初期化
                this.cdgvRankList.Rows.Clear();
                // After clearing, the grid gets one row more than the imported data, and
                // SetImportData fills it using the count from GetRankRangeRowCount.
                this.cdgvRankList.RowCount = lstImportList.Count + 1;

                //抽出した対象データをランク設定リストにセットする
                SetImportData(lstImportList, this.cdgvRankList, GetRankRangeRowCount());
                fSuccess = true;
            }
            catch (Exception ex)
            {
                // Any exception shows its message and is logged as an error; it is not rethrown.
                CErrorMassage cError = new CErrorMassage(ex.Message);
                cError.ShowMessage();
                fSuccess = false;
            }
            finally
            {
                // Runs on every exit, early returns included. It records the operation name, the
                // outcome and the chosen path, which stays empty when the dialog was cancelled.
                SCDefine.WriteOperationLog(m_cLogClient, "ランク設定インポート", fSuccess ? "成功" : "エラー", strFilePath);
            }
        }
        /// <summary>
        /// ランク定義のエクスポートボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnRankExport_Click(object sender, EventArgs e)
        {
            string strFilePath = string.Empty;
            bool fSuccess = false;
            try
            {
                // Cancelling the save dialog returns through the finally block and is logged as an
                // error with an empty path.
                if (GetExportFilePath(out strFilePath) == false)
                {
                    //「OK」を押下されていない場合は処理を抜ける
                    return;
                }

                //エクスポート実行
                if (ExportDataGridView(strFilePath, this.cdgvRankList, GetRankRangeRowCount()) == false)
                {
                    // A false result from ExportDataGridView ends here, without the success
                    // message.
                    return;
                }

                // The success message and the success log entry are reached only when the export
                // has completed.
                CInformationMassage cInformation = new CInformationMassage("ランク値のエクスポートが正常に終了しました。");
                cInformation.ShowMessage();
                fSuccess = true;
            }
            catch (Exception ex)
            {
                CErrorMassage cError = new CErrorMassage(ex.Message);
                cError.ShowMessage();
                fSuccess = false;
            }
            finally
            {
                SCDefine.WriteOperationLog(m_cLogClient, "ランク設定エクスポート", fSuccess ? "成功" : "エラー", strFilePath);
            }
        }

        /// <summary>
        /// ランク定義のファイルを変更ボタンのクリックイベント（ランク取込ファイル）
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnFileRank_Click(object sender, EventArgs e)
        {
            string strFilePath = string.Empty;
            bool fSuccess = false;
            try
            {

                // Unlike the import button, this one takes the file from RankFileDialog and shows
                // its path in tbFileRank before the data is read, so the box shows the chosen file
                // even if reading fails.
                if (this.RankFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strFilePath = this.RankFileDialog.FileName;
                }
                else
                {
                    //「OK」を押下されていない場合は処理を抜ける
                    return;
                }
                this.tbFileRank.Text = strFilePath;

                //インポートファイルからデータを抽出する
                List<List<string>> lstImportList;
                if (GetImportDataArray(strFilePath, out lstImportList) == false)
                {
                    return;
                }

                //20151201 項目存在チェックに戻す
                for (int i = lstImportList.Count - 1; 0 <= i; i--)
                {
                    if (!_IsDataAvailable(lstImportList[i], 1, 2))
                    {
                        lstImportList.RemoveAt(i);
                    }
                }

                //ランク定義が上限値を超えていないか
                if (99 < lstImportList.Count)
                {
                    // This path confirms truncation with a Yes/No box, and only Yes continues.
                    if (DialogResult.Yes != SCMessageBoxWrapper.ShowMsgBoxWarningYesNo("指定したランク設定ファイルが、登録数の上限(99個)を超えています。\r\n上限を超えたデータを無視して、処理を続けますか？"))
                    {
                        return;
                    }
                    //99個を超えていたら99個になるまで削除を続ける
                    while (99 < lstImportList.Count)
                    {
                        lstImportList.RemoveAt(lstImportList.Count - 1);
                    }
                }

                //ランク設定リスト初期化
                this.cdgvRankList.Rows.Clear();
                // Filtering, truncation and filling match btnRankImport_Click; only the
                // confirmation box and the log label differ.
                this.cdgvRankList.RowCount = lstImportList.Count + 1;

                //抽出した対象データをランク設定リストにセットする
                SetImportData(lstImportList, this.cdgvRankList, GetRankRangeRowCount());
                fSuccess = true;
            }
            catch (Exception ex)
            {
                CErrorMassage cError = new CErrorMassage(ex.Message);
                cError.ShowMessage();
                fSuccess = false;
            }
            finally
            {
                SCDefine.WriteOperationLog(m_cLogClient, "ランク設定ファイルの変更", fSuccess ? "成功" : "エラー", strFilePath);
            }
        }
        /// <summary>
        /// ”変換前の文字列”の全削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnReplaceAllClear_Click(object sender, EventArgs e)
        {
            AllClear(this.cdgvReplace);
        }
        /// <summary>
        /// ”変換前の文字列”の個別削除ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnReplacePartClear_Click(object sender, EventArgs e)
        {
            SelectedRowRemove(this.cdgvReplace);

        }
        /// <summary>
        /// データ置換のインポートボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnReplaceImport_Click(object sender, EventArgs e)
        {
            string strFilePath = string.Empty;
            bool fSuccess = false;
            try
            {
                if (GetImportFilePath(out strFilePath) == false)
                {
                    //「OK」を押下されていない場合は処理を抜ける
                    return;
                }

                //インポートファイルからデータを抽出する
                List<List<string>> lstImportList;
                if (GetImportDataArray(strFilePath, out lstImportList) == false)
                {
                    return;

                }

                //20151207 項目存在チェックに変更 1つ目のデータだけ空白でインポート状況が分からない
                for (int i = lstImportList.Count - 1; 0 <= i; i--)
                {
                    // A replacement row is kept when column 0 or column 1 has data, so a row with
                    // only one of the two filled is still imported.
                    if (!_IsDataAvailable(lstImportList[i], 0, 1))
                    {
                        lstImportList.RemoveAt(i);
                    }
                }

                //置換対象文字が上限値を超えていないか
                if (99 < lstImportList.Count)
                {
                    CWarningMassage cWarningMassage = new CWarningMassage("インポートした置換対象文字列が、登録数の上限(99個)を超えています。\r\n上限を超えたデータを無視して、処理を続けますか？");

                    //処理OKでなければ処理を抜ける
                    if (cWarningMassage.ShowMessage() != DialogResult.OK)
                    {
                        return;
                    }
                    //99個を超えていたら99個になるまで削除を続ける
                    while (99 < lstImportList.Count)
                    {
                        lstImportList.RemoveAt(lstImportList.Count - 1);
                    }
                }

                this.cdgvReplace.Rows.Clear();
                // The grid is sized to the imported count plus one, and SetImportData is passed
                // RowCount - 1, which equals the imported count.
                this.cdgvReplace.RowCount = lstImportList.Count + 1;

                //抽出した対象データをデータ置換に表示する
                SetImportData(lstImportList, this.cdgvReplace, this.cdgvReplace.RowCount - 1);  //タイトルの固定行数を減数
                fSuccess = true;
            }
            catch (Exception ex)
            {
                CErrorMassage cError = new CErrorMassage(ex.Message);
                cError.ShowMessage();
                fSuccess = false;
            }
            finally
            {
                SCDefine.WriteOperationLog(m_cLogClient, "データ置換設定インポート", fSuccess ? "成功" : "エラー", strFilePath);
            }
        }
        /// <summary>
        /// データ置換のエクスポートボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnReplaceExport_Click(object sender, EventArgs e)
        {
            bool fSuccess = false;
            string strFilePath = string.Empty;
            try
            {
                if (GetExportFilePath(out strFilePath) == false)
                {
                    //「OK」を押下されていない場合は処理を抜ける
                    return;
                }

                // Passes RowCount - 1, one less than the grid's rows, so a grid with 10 rows
                // exports 9.
                if (ExportDataGridView(strFilePath, this.cdgvReplace, this.cdgvReplace.RowCount - 1) == false)//タイトルの固定行数を減数
                {
                    //エラーが発生したら処理を抜ける
                    return;
                }

                CInformationMassage cInformation = new CInformationMassage("データ置換のエクスポートが正常に終了しました。");
                cInformation.ShowMessage();
                fSuccess = true;
            }
            catch (Exception ex)
            {
                CErrorMassage cError = new CErrorMassage(ex.Message);
                cError.ShowMessage();
                fSuccess = false;
            }
            finally
            {
                SCDefine.WriteOperationLog(m_cLogClient, "データ置換設定エクスポート", fSuccess ? "成功" : "エラー", strFilePath);
            }
        }
        /// <summary>
        /// データ置換のファイルを変更ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnFileReplace_Click(object sender, EventArgs e)
        {
            string strFilePath = string.Empty;
            bool fSuccess = false;
            try
            {
                // Same flow as btnReplaceImport_Click, except that the file comes from
                // ReplaceFileDialog and its path is shown in tbFileReplace before reading.
                if (this.ReplaceFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strFilePath = this.ReplaceFileDialog.FileName;
                }
                else
                {
                    //「OK」を押下されていない場合は処理を抜ける
                    return;
                }
                this.tbFileReplace.Text = strFilePath;

                //インポートファイルからデータを抽出する
                List<List<string>> lstImportList;
                if (GetImportDataArray(strFilePath, out lstImportList) == false)
                {
                    return;

                }

                //20151202 項目存在チェックに戻す
                for (int i = lstImportList.Count - 1; 0 <= i; i--)
                {
                    if (!_IsDataAvailable(lstImportList[i], 0, 1))
                    {
                        lstImportList.RemoveAt(i);
                    }
                }

                //置換対象文字が上限値を超えていないか
                if (99 < lstImportList.Count)
                {
                    CWarningMassage cWarningMassage = new CWarningMassage("インポートした置換対象文字列が、登録数の上限(99個)を超えています。\r\n上限を超えたデータを無視して、処理を続けますか？");

                    //処理OKでなければ処理を抜ける
                    if (cWarningMassage.ShowMessage() != DialogResult.OK)
                    {
                        return;
                    }
                    //99個を超えていたら99個になるまで削除を続ける
                    while (99 < lstImportList.Count)
                    {
                        lstImportList.RemoveAt(lstImportList.Count - 1);
                    }
                }

                this.cdgvReplace.Rows.Clear();
                this.cdgvReplace.RowCount = lstImportList.Count + 1;

                //抽出した対象データをデータ置換に表示する
                SetImportData(lstImportList, this.cdgvReplace, this.cdgvReplace.RowCount - 1);  //タイトルの固定行数を減数
                fSuccess = true;
            }
            catch (Exception ex)
            {
                CErrorMassage cError = new CErrorMassage(ex.Message);
                cError.ShowMessage();
                fSuccess = false;
            }
            finally
            {
                SCDefine.WriteOperationLog(m_cLogClient, "データ置換設定ファイルの変更", fSuccess ? "成功" : "エラー", strFilePath);
            }
        }
        /// <summary>
        /// 作成した列情報を返却します。
        /// </summary>
        /// <param name="cColumnData">作成した列情報(アドレスを返却)</param>
        /// <returns>真:成功し返却を行いました。 偽:何か不具合が起こったようです。</returns>
        public bool GetColumnData(out CColumnData cColumnData)
        {
            // Copies the item name from tbItemName into m_cColumnData before handing it out, so
            // the caller always receives the current name. The out value is set even when the
            // result is false; true means the column data holds at least one processing entry.
            bool fGood = false;
            this.m_cColumnData.Name = this.tbItemName.Text;
            cColumnData = this.m_cColumnData;
            if (0 < cColumnData.ProcessingCount) { fGood = true; }
            return fGood;
        }
        /// <summary>
        /// ヘルプボタンを押下するとブラウザが開き別タブで新しいサイトを開くか
        /// またはすでに開いているヘルプがあればそこに移動して開くイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void SubMainForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens help with this dialog's context id through SCServerHelp. e.Cancel is left
            // false, so the form still carries on with its default help-button handling
            // afterwards.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DataProcess_DLG_MakeRevise);
        }
        #region 20160318
        /// <summary>
        /// 日付選択タイプで「項目指定」と「数値指定」を切り替える事が出来る
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void rbDateItem_CheckedChanged(object sender, EventArgs e)
        {
            // Both-items mode shows the second date item picker; otherwise the numeric input panel
            // for the second operand is shown instead.
            if (this.rbBothDateItem.Checked)
            {
                this.gbDateItemB.Visible = true;
                this.plNumericItemB.Visible = false;
            }
            else
            {
                this.gbDateItemB.Visible = false;
                this.plNumericItemB.Visible = true;
            }
        }
        /// <summary>
        /// 日付選択タイプで「入力」選択で入力部分を非表示に
        /// 項目指定では指定項目部分を出す
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void cbDateSelectType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 shows the direct-input group, and every other index shows the numeric value
            // group.
            if (this.cbDateSelectType.SelectedIndex == 0)
            {
                this.gbSelectInputValue.Visible = true;
                this.gbSelectNumericValue.Visible = false;
            }
            else
            {
                this.gbSelectInputValue.Visible = false;
                this.gbSelectNumericValue.Visible = true;
            }
        }
        /// <summary>
        /// 列選択ボタンのクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnSelectNumericValue_Click(object sender, System.EventArgs e)
        {
            // Same column-picker pattern, keeping the choice in m_eRightDateNumericItemType and
            // m_nRightDateNumericItemIndex and showing it in tbSelectNumericValue.
            SCDefine.CColumnInfo cColumnInfo = new SCDefine.CColumnInfo();

            cColumnInfo.ColumnType = this.m_eRightDateNumericItemType;
            cColumnInfo.Index = this.m_nRightDateNumericItemIndex;
            if (SelectTargetColumn(ref cColumnInfo))
            {
                this.tbSelectNumericValue.Text = GetTargetColumnName(cColumnInfo);
                this.m_eRightDateNumericItemType = cColumnInfo.ColumnType;
                this.m_nRightDateNumericItemIndex = cColumnInfo.Index;
            }
        }
        #endregion
        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's container is disposed only on explicit disposal, not from the
            // finalizer, and only if it was created. The base class then releases the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
