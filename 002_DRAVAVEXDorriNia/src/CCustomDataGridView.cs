/*
 * Extends the WinForms DataGridView with text-box columns whose input type comes from
 * CCustomTextBox.ETextBoxType, commands that move selected rows up, down, to the top or to the
 * bottom, drag-and-drop reordering of one row at a time, and Tab/Enter navigation that skips
 * read-only or hidden cells and hands focus to neighbouring form controls at the grid's ends.
 * Every row move, from the move methods or a drop, goes through MoveDataValue, which removes a row
 * and reinserts a clone of it, and then makes the moved row current. Drag state is carried across
 * events in fields: OnMouseDown records the pressed row, OnMouseMove starts the drag, OnDragOver
 * records the target and invalidates rows so OnRowPostPaint draws an insertion line, and
 * OnDragDrop performs the move. A filler column named BlankAdjust takes up the remaining width and
 * is kept out of the header-click, formatting and value-needed handling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Designer properties below appear under a shared category; DragDropRow and
    /// FocusOnReadOnlyColumn switch the drag and mouse-focus behaviour on or off.
    /// </summary>
    public class CCustomDataGridView : DataGridView
    {
        /// <summary>
        /// Signature of handlers that see command keys before the grid does; the bool result
        /// decides whether the grid's own ProcessCmdKey runs.
        /// </summary>
        public delegate bool ProcessCmdKeyEventHandler(ref Message msg, Keys keys);

        /// <summary>
        /// Raised from ProcessCmdKey before base processing; when several handlers are attached,
        /// only the last one's return value counts, as with any multicast delegate.
        /// </summary>
        public event ProcessCmdKeyEventHandler OnProcessCmdKey = null;

        /// <summary>
        /// Row over which the insertion line is drawn during a drag; it only has meaning while
        /// m_fDropDestinationIsValid is true.
        /// </summary>
        private int m_nDropDestinationRowIndex = 0;
        /// <summary>
        /// Whether the last drag-over position gave a usable target; it gates the drawing of the
        /// insertion line.
        /// </summary>
        private bool m_fDropDestinationIsValid = false;
        /// <summary>
        /// True when the line goes at the bottom edge of the target row, so the dragged row lands
        /// after it; this is set when the target index is greater than the source.
        /// </summary>
        private bool m_fDropDestinationIsNextRow = false;
        private bool m_fDragDropRow = false;
        private bool m_fFocusOnReadOnlyColumn = false;

        /// <summary>
        /// Row pressed with the left button while drag-and-drop is on; -1 means no drag may start
        /// from the current press.
        /// </summary>
        private int m_n_OwnBeginGrabRowIndex = -1;

        [Category("CCustomDataGridViewの設定")]
        [DefaultValue(false)]
        [Description("ドラッグ＆ドロップで行移動を可能するか設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool DragDropRow
        {
            get { return m_fDragDropRow; }
            set
            {
                // Switching this off leaves AllowDrop as it is; only enabling forces it on.
                m_fDragDropRow = value;

                // ドラッグ＆ドロップを有効にした場合、DataGridViewの設定も有効にする
                if (value && !this.AllowDrop)
                {
                    this.AllowDrop = true;
                }
            }
        }

        /// <summary>
        /// When false, OnMouseDown swallows presses on read-only cells so the mouse cannot focus
        /// them; OnReadOnlyChanged overwrites this value whenever the grid's ReadOnly changes.
        /// </summary>
        [Category("CCustomDataGridViewの設定")]
        [DefaultValue(false)]
        [Description("ReadOnlyのカラム(セル)にフォーカスを許可するか設定します")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool FocusOnReadOnlyColumn
        {
            get { return m_fFocusOnReadOnlyColumn; }
            set
            {
                m_fFocusOnReadOnlyColumn = value;
            }
        }

        /// <summary>
        /// Exposes the protected DoubleBuffered flag so it can be set from the designer or from
        /// outside the class.
        /// </summary>
        [Category("CCustomDataGridViewの設定")]
        [DefaultValue(false)]
        [Description("ダブルバッファリングを有効にするか否かを設定します")]
        public bool DoubleBufferedProperty
        {
            get { return base.DoubleBuffered; }
            set
            {
                base.DoubleBuffered = value;
            }
        }


        // -----------------------
        // コンストラクタ
        // -----------------------
        public CCustomDataGridView()
        {
            // Creates the components container that Dispose releases.
            InitializeComponent();

            // Cells enter edit mode as soon as they become current, so moving with Tab or Enter
            // lands directly in an editor.
            EditMode = DataGridViewEditMode.EditOnEnter;
            // Users cannot delete rows with the keyboard; rows are removed only by code, as in
            // MoveDataValue.
            AllowUserToDeleteRows = false;
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ShowEditingIcon = false; //カラム行の編集中のマーク表示をしない
        }


        /// <summary>
        /// データテーブルに文字列タイプのカラムを追加する
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="nMaxByteLength"></param>
        public void AddColumn_TypeString(string strText, int nMaxByteLength)
        {
            // The text becomes both the column Name and HeaderText, so it is also the key for
            // Columns[...] lookups.
            CCustomDataGridViewTextBoxColumn dgvColum =
                new CCustomDataGridViewTextBoxColumn();

            dgvColum.Name = strText;
            dgvColum.HeaderText = strText;
            // The input type and byte limit are stored on the column; the column and text-box
            // classes apply them during editing.
            dgvColum.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_STRING;
            dgvColum.MaxByteLength = nMaxByteLength;
            // Clicking the header does not sort, so the displayed order stays the one set by the
            // move commands and drops.
            dgvColum.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvColum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            Columns.Add(dgvColum);
        }

        /// <summary>
        /// データテーブルに半角英数タイプのカラムを追加する
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="nMaxByteLength"></param>
        public void AddColumn_TypeAlphaNumeric(string strText, int nMaxByteLength)
        {
            CCustomDataGridViewTextBoxColumn dgvColum =
                new CCustomDataGridViewTextBoxColumn();

            dgvColum.Name = strText;
            dgvColum.HeaderText = strText;
            // Same as the string column apart from the input type.
            dgvColum.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_ALPHANUMERIC;
            dgvColum.MaxByteLength = nMaxByteLength;
            dgvColum.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvColum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            Columns.Add(dgvColum);
        }

        /// <summary>
        /// データテーブルに数字のみタイプのカラムを追加する
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="nMaxByteLength"></param>
        public void AddColumn_TypeNumber(string strText, int nMaxByteLength)
        {
            CCustomDataGridViewTextBoxColumn dgvColum =
                new CCustomDataGridViewTextBoxColumn();

            dgvColum.Name = strText;
            dgvColum.HeaderText = strText;
            dgvColum.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMBER;
            dgvColum.MaxByteLength = nMaxByteLength;
            dgvColum.SortMode = DataGridViewColumnSortMode.NotSortable;
            // Number columns are right-aligned, unlike the two text column kinds.
            dgvColum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            Columns.Add(dgvColum);
        }

        /// <summary>
        /// データテーブルに数字タイプのカラムを追加する
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="nMaxByteLength"></param>
        /// <param name="nIntegralByteLength"></param>
        /// <param name="nDecimalByteLength"></param>
        /// <param name="fMinusValueFlg"></param>
        public void AddColumn_TypeNumeric(string strText, int nMaxByteLength,
            int nIntegralByteLength, int nDecimalByteLength, bool fMinusValueFlg)
        {
            CCustomDataGridViewTextBoxColumn dgvColum =
                new CCustomDataGridViewTextBoxColumn();

            dgvColum.Name = strText;
            dgvColum.HeaderText = strText;
            // Numeric columns also carry IntegralByteLength, DecimalByteLength and MinusValueFlg
            // in addition to MaxByteLength.
            dgvColum.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMERIC;
            dgvColum.MaxByteLength = nMaxByteLength;
            dgvColum.IntegralByteLength = nIntegralByteLength;
            dgvColum.DecimalByteLength = nDecimalByteLength;
            dgvColum.MinusValueFlg = fMinusValueFlg;
            dgvColum.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgvColum.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            Columns.Add(dgvColum);
        }

        /// <summary>
        /// 空白をAutoSizeModeにするためのカラムの追加
        /// </summary>
        public void AddColumn_BlankAdjust()
        {
            // Adds at most one filler column; a second call does nothing because of the Contains
            // check.
            if (!Columns.Contains("BlankAdjust"))
            {
                // Built as a one-byte string column and then adjusted; the name is the same
                // literal that the event overrides test.
                AddColumn_TypeString("BlankAdjust", 1);
                Columns["BlankAdjust"].HeaderText = "";
                // Being read-only keeps Tab/Enter navigation from stopping in it, because
                // GetMovableCell skips read-only columns.
                Columns["BlankAdjust"].ReadOnly = true;
                // Fill mode makes this column take whatever width the other columns leave, and
                // MinimumWidth keeps it at least 2 pixels wide.
                Columns["BlankAdjust"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                Columns["BlankAdjust"].MinimumWidth = 2;
                Columns["BlankAdjust"].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }


        // ---------- ▲ボタン処理 ----------

        /// <summary>
        /// 一つ上に選択項目を移動する
        /// </summary>
        /// <returns></returns>
        /// <remarks>複数行選択されていても一つしか移動されない</remarks>
        public bool UpperMoveSelectedItem()
        {
            bool blnRet = false;

            // Returns false without moving anything when no row is selected.
            if (Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return blnRet;
            }

            int r = RowCount; // 入れ替え先を探しやすくするために、最大行+1を格納しておく
            // Finds the smallest selected index, and only that row moves. Example: with rows 2 and
            // 4 selected, r becomes 2 and row 2 moves to 1.
            for (int i = 0; i < SelectedRows.Count; i++)
            {
                if (SelectedRows[i].Index < r)
                {
                    r = SelectedRows[i].Index;
                }
            }
            // The top row (index 0) has nowhere to go, so the method reports false.
            if (r <= 0)
            {
                return blnRet;
            }
            // MoveRow also makes the moved row current, keeping the current column.
            MoveRow(r, r - 1);

            return true;
        }

        /// <summary>
        /// 一つ上に選択項目を移動する
        /// </summary>
        /// <returns></returns>
        /// <remarks>一行しか選択されていないか、連続している行が選択されていないとエラーになる</remarks>
        public bool UpperMoveSelectedItems()
        {
            bool blnRet = false;

            if (Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return blnRet;
            }

            List<int> selectedIndex = new List<int>();
            List<int> moveIndex = new List<int>();
            int index;

            for (int i = 0; i < SelectedRows.Count; i++)
            {
                selectedIndex.Add(SelectedRows[i].Index);
            }
            // Ascending order matters here: moving the upper rows first leaves the indexes of the
            // lower ones unchanged, because each move only shifts rows above them.
            selectedIndex.Sort();

            // The block is placed starting one row above its first member; if that member is
            // already row 0, the method returns false.
            index = selectedIndex[0] - 1;
            if (index >= 0)
            {
                // Example: with rows 3 and 4 of A,B,C,D,E selected, MoveRow(3,2) gives A,B,D,C,E
                // and MoveRow(4,3) gives A,B,D,E,C. Selections with gaps are gathered into
                // consecutive rows: rows 1 and 3 give B,D,A,C,E.
                for (int i = 0; i < selectedIndex.Count; i++)
                {
                    MoveRow(selectedIndex[i], index);
                    moveIndex.Add(index);
                    index++;
                }
            }
            else
            {
                return blnRet; //インデックスがマイナスだと落ちるの回避
            }

            // 移動後の行の色付け用
            moveIndex.Sort();

            // Marks the rows at their new positions as selected; other selected rows are not
            // cleared here.
            foreach (DataGridViewRow row in Rows)
            {
                for (int i = 0; i < moveIndex.Count; i++)
                {
                    if (row.Index == moveIndex[i])
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 最上部に選択項目を移動する
        /// </summary>
        /// <returns></returns>
        public bool TopMoveSelectedItems()
        {
            bool blnRet = false;

            if (Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return blnRet;
            }

            List<int> selectedIndex = new List<int>();
            List<int> moveIndex = new List<int>();
            int index;

            for (int i = 0; i < SelectedRows.Count; i++)
            {
                selectedIndex.Add(SelectedRows[i].Index);
            }
            selectedIndex.Sort();

            // Selected rows are placed from row 0 downward in their current order.
            index = 0;
            if (index >= 0)
            {
                // Example: with rows 2 and 4 of A,B,C,D,E selected, MoveRow(2,0) gives C,A,B,D,E
                // and MoveRow(4,1) gives C,E,A,B,D.
                for (int i = 0; i < selectedIndex.Count; i++)
                {
                    MoveRow(selectedIndex[i], index);
                    moveIndex.Add(index);
                    index++;
                }
            }
            else
            {
                return blnRet; //インデックスがマイナスだと落ちるの回避
            }

            // 移動後の行の色付け用
            moveIndex.Sort();

            foreach (DataGridViewRow row in Rows)
            {
                for (int i = 0; i < moveIndex.Count; i++)
                {
                    if (row.Index == moveIndex[i])
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }

            return true;
        }



        // ---------- ▼ボタン処理 ----------

        /// <summary>
        /// 新規行（プレースホルダー）を除いた最後の行のインデックス
        /// </summary>
        private int LastDataRowIndex
        {
            // Example: five data rows plus the new-row placeholder give NewRowIndex 5 and a result
            // of 4; without the placeholder, Rows.Count is 5, which also gives 4. With no data
            // rows the result is -1.
            get { return (NewRowIndex != -1) ? NewRowIndex - 1 : Rows.Count - 1; }
        }

        /// <summary>
        /// 一つ下に選択項目を移動する
        /// </summary>
        /// <returns></returns>
        public bool LowerMoveSelectedItem()
        {
            bool blnRet = false;

            if (Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return blnRet;
            }

            // Like UpperMoveSelectedItem, this picks the smallest selected index, so with rows 1
            // and 3 selected only row 1 moves, to row 2.
            int r = RowCount;
            for (int i = 0; i < SelectedRows.Count; i++)
            {
                if (SelectedRows[i].Index < r)
                {
                    r = SelectedRows[i].Index;
                }
            }
            // A row already at the last data row cannot move down, so the method returns false.
            if (r >= LastDataRowIndex)
            {
                return blnRet;
            }
            MoveRow(r, r + 1);

            return true;
        }

        /// <summary>
        /// 一つ下に選択項目を移動する
        /// </summary>
        /// <returns></returns>
        /// <remarks>一行しか選択されていないか、連続している行が選択されていないとエラーになる</remarks>
        public bool LowerMoveSelectedItems()
        {
            bool blnRet = false;

            if (Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return blnRet;
            }

            List<int> selectedIndex = new List<int>();
            List<int> moveIndex = new List<int>();
            int index;

            for (int i = 0; i < SelectedRows.Count; i++)
            {
                selectedIndex.Add(SelectedRows[i].Index);
            }
            selectedIndex.Sort();

            // The target is one below the last selected row, and it must still be a data row,
            // never the placeholder.
            index = selectedIndex[selectedIndex.Count - 1] + 1;
            if (index <= LastDataRowIndex)
            {
                // Moves run from the bottom member upward so each move leaves the indexes of the
                // remaining rows unchanged. Example: with rows 1 and 2 of A,B,C,D,E selected,
                // MoveRow(2,3) gives A,B,D,C,E and MoveRow(1,2) gives A,D,B,C,E.
                for (int i = selectedIndex.Count - 1; i >= 0; i--)
                {
                    MoveRow(selectedIndex[i], index);
                    moveIndex.Add(index);
                    index--;
                }
            }
            else
            {
                return blnRet;
            }

            // 移動後の行の色付け用
            moveIndex.Sort();

            foreach (DataGridViewRow row in Rows)
            {
                for (int i = 0; i < moveIndex.Count; i++)
                {
                    if (row.Index == moveIndex[i])
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 最下部に選択項目を移動する
        /// </summary>
        /// <returns></returns>
        public bool BottomMoveSelectedItems()
        {
            bool blnRet = false;

            if (Rows.GetRowCount(DataGridViewElementStates.Selected) == 0)
            {
                return blnRet;
            }

            List<int> selectedIndex = new List<int>();
            List<int> moveIndex = new List<int>();
            int index;

            for (int i = 0; i < SelectedRows.Count; i++)
            {
                selectedIndex.Add(SelectedRows[i].Index);
            }
            selectedIndex.Sort();

            // Rows.Count includes the new-row placeholder when AllowUserToAddRows is on, so the
            // target is the row just above that placeholder.
            index = LastDataRowIndex;
            // The index is always below Rows.Count, so the else branch is never taken.
            if (index < (Rows.Count))
            {
                // Example with A,B,C,D,E and rows 1 and 2 selected: index starts at 4;
                // MoveRow(2,4) gives A,B,D,E,C and MoveRow(1,3) gives A,D,E,B,C.
                for (int i = selectedIndex.Count - 1; i >= 0; i--)
                {
                    MoveRow(selectedIndex[i], index);
                    moveIndex.Add(index);
                    index--;
                }
            }
            else
            {
                return blnRet;
            }

            // 移動後の行の色付け用
            moveIndex.Sort();

            foreach (DataGridViewRow row in Rows)
            {
                for (int i = 0; i < moveIndex.Count; i++)
                {
                    if (row.Index == moveIndex[i])
                    {
                        row.Selected = true;
                        break;
                    }
                }
            }

            return true;
        }


        // ---------- 共通処理 ----------

        /// <summary>
        /// 選択項目を移動する(上・下・最上位・最下位)
        /// </summary>
        /// <param name="nIndexFrom">選択位置</param>
        /// <param name="nIndexTo">移動先インデックス</param>
        /// <remarks>カレントセルを更新するために必要</remarks>
        public void MoveRow(int nIndexFrom, int nIndexTo)
        {
            // MoveDataValue returns the row's index after reinsertion, which differs from nIndexTo
            // when the row had to be appended.
            int n = MoveDataValue(nIndexFrom, nIndexTo);

            // Reads CurrentCell.ColumnIndex, so a current cell must exist; setting CurrentCell
            // puts the moved row in focus in the same column.
            CurrentCell = this[CurrentCell.ColumnIndex, n];
        }


        // -------------------- イベント処理部 --------------------

        // ---------------------------------------------
        // OnReadOnlyChanged
        // ---------------------------------------------
        protected override void OnReadOnlyChanged(EventArgs e)
        {
            // Mirrors ReadOnly into FocusOnReadOnlyColumn so a read-only grid still accepts mouse
            // presses, which OnMouseDown would otherwise drop on cells that report read-only.
            if (ReadOnly)
            {
                FocusOnReadOnlyColumn = true;
            }
            else
            {
                FocusOnReadOnlyColumn = false;
            }

            base.OnReadOnlyChanged(e);
        }


        // ---------------------------------------------
        // OnEnter
        // ---------------------------------------------
        protected override void OnEnter(EventArgs e)
        {
            // Tab押下でデータグリット表示時の先頭セルを有効化
            if (CurrentCell == null)
            {
                // GetMovableCell returns the first editable, visible cell scanning from the
                // top-left, or null when there is none, which leaves no current cell.
                CurrentCell = GetMovableCell(0, 0);
            }

            base.OnEnter(e);
        }


        // ---------------------------------------------
        // ProcessDialogKey
        // ---------------------------------------------
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // MoveCellByKeyDown returns false once it has handled Tab or Enter; returning true
            // then marks the key as processed, so the default handling does not move the cell a
            // second time.
            if (MoveCellByKeyDown(keyData) == false)
            {
                return true;
            }

            return base.ProcessDialogKey(keyData);
        }


        // ---------------------------------------------
        // ProcessDataGridViewKey
        // ---------------------------------------------
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Same check as in ProcessDialogKey; covering both hooks catches Tab and Enter
            // whichever route the grid sends them through.
            if (MoveCellByKeyDown(e.KeyData) == false)
            {
                return true;
            }

            return base.ProcessDataGridViewKey(e);
        }


        // ---------------------------------------------
        // ProcessCmdKey
        // ---------------------------------------------
        // フォームのイベントメソッド呼び出し(タイミング調整)
        //    ※ フォーカスのない状態(順):FORM→INPUT
        //    ※ フォーカスあり状態(順) :INPUT→FORM

        protected override bool ProcessCmdKey(ref Message msg, Keys keys)
        {
            bool fRet = true;

            // If a handler returns false, the base processing is skipped and the method returns
            // false; with no handler or a true result, the base result is returned.
            if (OnProcessCmdKey != null)
            {
                fRet = OnProcessCmdKey(ref msg, keys);
            }
            if (fRet == true)
            {
                fRet = base.ProcessCmdKey(ref msg, keys);
            }

            return fRet;
        }


        // ---------------------------------------------
        // OnMouseDown
        // ---------------------------------------------
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // When read-only cells may not take focus, a press on one returns without calling the
            // base, so the cell is neither selected nor made current and no drag can start from
            // it.
            if (FocusOnReadOnlyColumn == false)
            {
                int nRow = HitTest(e.X, e.Y).RowIndex;
                int nCol = HitTest(e.X, e.Y).ColumnIndex;

                // Header areas give -1 for the row or column and are left to the normal handling.
                if (nCol > -1 && nRow > -1)
                {
                    //読み取り専用のカラムならイベント処理をしない
                    if ((Columns[nCol].ReadOnly == true) ||
                        (Rows[nRow].Cells[nCol].ReadOnly == true))
                    {
                        return;
                    }
                }
            }


            //ドラッグ＆ドロップ処理
            if (DragDropRow)
            {
                // Cleared on every press, so only a left press on a cell arms a drag.
                m_n_OwnBeginGrabRowIndex = -1;

                //マウスの左ボタン以外なら無処理
                if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                {
                    base.OnMouseDown(e);
                    return;
                }

                HitTestInfo hit = this.HitTest(e.X, e.Y);

                //セル部以外なら無処理
                if (hit.Type != DataGridViewHitTestType.Cell)
                {
                    base.OnMouseDown(e);
                    return;
                }

                // Recorded for OnMouseMove, which starts the drag while the button stays down.
                m_n_OwnBeginGrabRowIndex = hit.RowIndex;
            }

            base.OnMouseDown(e);
        }


        // ---------------------------------------------
        // OnRowPostPaint
        // ---------------------------------------------
        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            //ドラッグ&ドロップが有効で
            //ドロップ先が有効で
            //ドロップ先の行が描画対象であれば
            if (DragDropRow && m_fDropDestinationIsValid == true &&
                m_nDropDestinationRowIndex == e.RowIndex)
            {
                //ペンの作成
                Pen p = new Pen(Color.Orange, 4.0F);
                int left = e.RowBounds.X;

                //表示カラムの最大値を算出
                int right = 0;
                // The line spans from the row's left edge to the combined width of the row header
                // (when shown) and every column.
                if (RowHeadersVisible)
                {
                    right = RowHeadersWidth;
                }
                for (int i = 0; i < Columns.Count; i++)
                {
                    right += Columns[i].Width;
                }

                //上ラインか、下ラインかを判定
                int h;
                // A target after the source gets its line just inside the bottom edge, otherwise
                // just inside the top edge, matching where MoveDataValue will insert the row.
                if (!m_fDropDestinationIsNextRow)
                {
                    h = e.RowBounds.Y + 2;
                }
                else
                {
                    h = e.RowBounds.Bottom - 2;
                }

                //ラインの表示
                e.Graphics.DrawLine(p, left, h, right, h);

                //後処理
                p.Dispose();
            }

            base.OnRowPostPaint(e);
        }


        // ---------------------------------------------
        // OnMouseMove
        // ---------------------------------------------
        protected override void OnMouseMove(MouseEventArgs e)
        {
            //ドラッグ＆ドロップ処理
            if (DragDropRow)
            {
                // マウスの左ボタン以外なら無処理
                if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                {
                    base.OnMouseMove(e);
                    return;
                }
                // MouseDownが無効だったら無処理
                if (m_n_OwnBeginGrabRowIndex == -1)
                {
                    base.OnMouseMove(e);
                    return;
                }

                // The payload is the grabbed row index as an int, which
                // DecideDropDestinationRowIndex reads back; DoDragDrop does not return until the
                // drag ends.
                this.DoDragDrop(m_n_OwnBeginGrabRowIndex, DragDropEffects.Move);
            }

            base.OnMouseMove(e);
        }


        // ---------------------------------------------
        // OnDragOver
        // ---------------------------------------------
        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (DragDropRow)
            {
                int nIndexFrom = 0;
                int nIndexTo = 0;
                bool fNext = false;

                // Move is shown over the whole grid; whether a drop actually moves a row is
                // decided again in OnDragDrop.
                drgevent.Effect = DragDropEffects.Move;

                //判定処理
                bool fWk = DecideDropDestinationRowIndex(drgevent,
                    out nIndexFrom, out nIndexTo, out fNext);

                //表示を更新する必要があるかを判定する
                bool fUpdate = (fWk != m_fDropDestinationIsValid);
                if (fWk == true)
                {
                    // A change in validity, target row or edge is the only trigger for repainting,
                    // so rows are not invalidated on every mouse move.
                    fUpdate = (fUpdate || (nIndexTo != m_nDropDestinationRowIndex) ||
                        (fNext != m_fDropDestinationIsNextRow));
                }

                //表示の更新
                if (fUpdate == true)
                {
                    //以前のドロップ先が有効な値であれば、その行を再描画させる
                    if (m_fDropDestinationIsValid == true)
                    {
                        // Invalidating the old row erases its line, and invalidating the new one
                        // makes OnRowPostPaint draw the line there.
                        InvalidateRow(m_nDropDestinationRowIndex);
                    }
                    if (fWk == true)
                    {
                        InvalidateRow(nIndexTo);
                    }
                }

                //ドロップ先情報の更新
                m_nDropDestinationRowIndex = nIndexTo;
                // These fields are what OnRowPostPaint reads; the index is stored even when
                // invalid, since painting checks the valid flag first.
                m_fDropDestinationIsValid = fWk;
                m_fDropDestinationIsNextRow = fNext;
            }

            base.OnDragOver(drgevent);
        }


        // ---------------------------------------------
        // OnDragLeave
        // ---------------------------------------------
        protected override void OnDragLeave(EventArgs e)
        {
            if (DragDropRow)
            {
                //無効なドロップ先となる
                if (m_fDropDestinationIsValid == true)
                {
                    // Clearing the flag before invalidating makes the repaint draw the row without
                    // the line.
                    m_fDropDestinationIsValid = false;
                    InvalidateRow(m_nDropDestinationRowIndex);
                }
            }

            base.OnDragLeave(e);
        }


        // ---------------------------------------------
        // OnDragDrop
        // ---------------------------------------------
        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (DragDropRow)
            {
                int nIndexFrom = 0;
                int nIndexTo = 0;
                bool fNext = false;

                //判定処理
                if (!DecideDropDestinationRowIndex(drgevent, out nIndexFrom,
                    out nIndexTo, out fNext))
                {
                    // A drop whose data is not a row index, that starts on the placeholder, or
                    // that lands on the source row falls through to the base without moving
                    // anything.
                    base.OnDragDrop(drgevent);
                    return;
                }

                //行を移動
                int iWk = MoveDataValue(nIndexFrom, nIndexTo);
                // Same follow-up as MoveRow: the moved row becomes current in the current column,
                // which requires a current cell.
                CurrentCell = this[CurrentCell.ColumnIndex, iWk];

                //初期化
                m_n_OwnBeginGrabRowIndex = 0;

                // The drop-target state is reset so later repaints draw no insertion line.
                m_nDropDestinationRowIndex = 0;
                m_fDropDestinationIsValid = false;
                m_fDropDestinationIsNextRow = false;
            }

            base.OnDragDrop(drgevent);
        }


        // ---------------------------------------------
        // OnColumnHeaderMouseClick
        // ---------------------------------------------
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            //AutoSizeModeがFillであるため
            if (Columns[e.ColumnIndex].Name == "BlankAdjust")
            {
                // Header clicks on the filler column stop here, so ColumnHeaderMouseClick handlers
                // never see them.
                return;
            }
            
            base.OnColumnHeaderMouseClick(e);
        }


        // ---------------------------------------------
        // OnCellFormatting
        // ---------------------------------------------
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            //AutoSizeModeがFillであるため
            if (e.ColumnIndex >= 0 && Columns[e.ColumnIndex].Name == "BlankAdjust")
            {
                // Skipping the base means CellFormatting handlers are not called for the filler
                // column; the ColumnIndex check covers -1, used for row-header cells.
                return;
            }

            base.OnCellFormatting(e);
        }


        // ---------------------------------------------
        // OnCellValueNeeded
        // ---------------------------------------------
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            //AutoSizeModeがFillであるため
            if (Columns[e.ColumnIndex].Name == "BlankAdjust")
            {
                // CellValueNeeded handlers are likewise not called for the filler column.
                return;
            }

            base.OnCellValueNeeded(e);
        }


        //プライベートメソッド定義部********************************

        /// <summary>
        /// キーダウンによるセル移動
        /// [Enter][Tab][Shift+Tab][Shift+Enter]を使用
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        private bool MoveCellByKeyDown(Keys keyData)
        {
            // Tab or Enter 押下
            if (keyData == Keys.Tab || keyData == Keys.Enter)
            {
                // Only plain Tab or Enter match here; with Ctrl or Alt held, the key falls through
                // and true is returned.
                MoveNextCell(keyData);
                return false;
            }
            // Shift + Tab or Shift + Enter 押下
            else if (keyData == (Keys.Shift | Keys.Tab) ||
            keyData == (Keys.Shift | Keys.Enter))
            {
                // Shift+Tab and Shift+Enter walk backward through the cells.
                MovePreCell(keyData);
                return false;
            }

            // True means the key was not handled here and normal processing should continue.
            return true;
        }

        /// <summary>
        /// 指定されたセルからカーソル移動(Read/Only以外)
        /// </summary>
        /// <param name="nRowCnt"></param>
        /// <param name="nColCnt"></param>
        /// <returns></returns>
        private DataGridViewCell GetMovableCell(int nRowCnt, int nColCnt)
        {
            int nColNo = 0;
            int nRowNo = 0;
            bool fFound = false;

            // A start column past the last one wraps to column 0 of the next row. Example: with 3
            // columns, (row 1, column 3) becomes (row 2, column 0).
            if (nColCnt > (ColumnCount - 1))
            {
                nColCnt = 0;
                nRowCnt = nRowCnt + 1;
            }

            // Scans row by row, left to right, from the start cell; a cell qualifies only if both
            // its column and the cell itself are visible and not read-only. RowCount includes the
            // new-row placeholder, so a cell in it can be returned.
            while (nRowCnt < RowCount)
            {
                while (nColCnt < ColumnCount)
                {
                    // 移動可能であれば取得して終了！
                    if (!(Columns[nColCnt].ReadOnly) &&
                        (Columns[nColCnt].Visible == true) &&
                        !(Rows[nRowCnt].Cells[nColCnt].ReadOnly) &&
                        (Rows[nRowCnt].Cells[nColCnt].Visible == true))
                    {
                        // 移動できるセルが見つかったか？の判定を行いたかったので、
                        // nColNo、nRowNoに格納更新するように急遽変更
                        nColNo = nColCnt;
                        nRowNo = nRowCnt;

                        fFound = true;
                        break;
                    }
                    nColCnt++;
                }
                if (fFound)
                {
                    break;
                }

                nColCnt = 0;
                nRowCnt++;
            }

            // Null tells callers that no editable cell remains at or after the start position.
            if (!fFound)
            {
                return null;
            }

            return Rows[nRowNo].Cells[nColNo];
        }

        /// <summary>
        /// 次のセルに移動する
        /// </summary>
        /// <param name="keyData"></param>
        private void MoveNextCell(Keys keyData)
        {
            // データグリットビューにデータが全くない
            if (RowCount == 0)
            {
                // With no rows there is nothing to move through; MoveParentControl moves focus out
                // for Tab only.
                MoveParentControl(keyData);
                return;
            }

            // 最終行、最終列の時
            if ((CurrentCell.ColumnIndex == (ColumnCount - 1)) &&
                (CurrentCell.RowIndex == (RowCount - 1)))
            {
                // The bottom-right cell has no next cell, so the key goes to the form.
                MoveParentControl(keyData);
                return;
            }

            // Searches from the cell to the right; GetMovableCell wraps to the next row and skips
            // read-only or hidden cells.
            DataGridViewCell dgvcWk =
                GetMovableCell(CurrentCell.RowIndex, CurrentCell.ColumnIndex + 1);

            if (dgvcWk != null)
            {
                // 次の移動セルにカーソル位置を設定
                CurrentCell = dgvcWk;
            }
            else
            {
                // No editable cell remains to the right or below, so this is handled the same way
                // as being at the last cell.
                MoveParentControl(keyData);
                return;
            }

        }

        /// <summary>
        /// 前のセルに移動する
        /// </summary>
        /// <param name="keyData"></param>
        private void MovePreCell(Keys keyData)
        {
            int nColCnt = 0;
            int nRowCnt = 0;
            int nColNo = 0;
            int nRowNo = 0;
            bool fFound = false;

            // データグリットビューにデータが全くない
            if (RowCount == 0)
            {
                MoveParentControl(keyData);
                return;
            }

            // 先頭行、先頭列の時
            if (CurrentCell.ColumnIndex == 0 && CurrentCell.RowIndex == 0)
            {
                MoveParentControl(keyData);
                return;
            }

            // Starts one column to the left, wrapping to the last column of the previous row.
            // Example: from (row 2, column 0) the scan starts at (row 1, last column).
            nColCnt = CurrentCell.ColumnIndex - 1;
            nRowCnt = CurrentCell.RowIndex;

            if (nColCnt < 0)
            {
                nColCnt = ColumnCount - 1;
                nRowCnt = CurrentCell.RowIndex - 1;
            }

            // Scans right to left and upward with the same qualifying rule as GetMovableCell.
            while (nRowCnt >= 0)
            {
                while (nColCnt >= 0)
                {
                    // 移動可能であれば取得して終了！
                    if (!(Columns[nColCnt].ReadOnly == true) &&
                        (Columns[nColCnt].Visible == true) &&
                        !(Rows[nRowCnt].Cells[nColCnt].ReadOnly) &&
                        (Rows[nRowCnt].Cells[nColCnt].Visible == true))
                    {
                        // 移動できるセルが見つかったか？の判定を行いたかったので、
                        // nColNo、nRowNoに格納更新するように急遽変更
                        nColNo = nColCnt;
                        nRowNo = nRowCnt;

                        fFound = true;
                        break;
                    }
                    nColCnt--;
                }
                if (fFound)
                {
                    break;
                }

                nColCnt = ColumnCount - 1;
                nRowCnt--;
            }

            if (fFound)
            {
                CurrentCell = Rows[nRowNo].Cells[nColNo];
                return;
            }

            // No editable cell comes before the current one, so Shift+Tab moves focus to the
            // previous form control.
            MoveParentControl(keyData);
            return;
        }

        /// <summary>
        /// 親コンテナに制御を渡す
        /// </summary>
        /// <param name="keyData"></param>
        private void MoveParentControl(Keys keyData)
        {
            // Only Tab and Shift+Tab leave the grid; Enter and Shift+Enter match no case, so at
            // the grid's ends they leave focus where it is.
            switch (keyData)
            {
                case Keys.Tab:    // to next Control
                case (Keys.Shift | Keys.Tab):    // to previous Control
                    // The containing form drives the tab order.
                    Form frm_parentform_top = FindForm();
                    bool fForward = true;

                    if (keyData == (Keys.Shift | Keys.Tab))
                    {
                        fForward = false;
                    }
                    else
                    {
                        fForward = true;
                    }
                    // フォームのイベントで元のコントロールの値を判定する為
                    // 勝手にForm側のコントロールがフォーカスを得てしまうので
                    // 元のコントロールにフォーカスを設定してから
                    // Form上で次のコントロールにフォーカスを移動させる
                    this.Focus();

                    // Arguments: start from this grid, the direction, tab-stop controls only,
                    // include nested controls, and wrap around the form's tab order.
                    frm_parentform_top.SelectNextControl(this, fForward, true, true, true);

                    break;
            }
        }

        /// <summary>
        /// ドロップされた行番号の判定
        /// </summary>
        /// <param name="e"></param>
        /// <param name="nIndexFrom"></param>
        /// <param name="nIndexTo"></param>
        /// <param name="fNext"></param>
        /// <returns></returns>
        private bool DecideDropDestinationRowIndex(DragEventArgs e,
            out int nIndexFrom, out int nIndexTo, out bool fNext)
        {
            //行番号以外のデータなら無理
            if (e.Data == null || !e.Data.GetDataPresent(typeof(int)))
            {
                // Only an int payload, as set by OnMouseMove, is accepted; any other drag is
                // rejected.
                nIndexFrom = 0;
                nIndexTo = 0;
                fNext = false;
                return false;
            }

            //対象行番号
            nIndexFrom = ((int)e.Data.GetData(typeof(int)));

            //新規行番号の時は無理
            if ((NewRowIndex != -1) && (NewRowIndex == nIndexFrom))
            {
                // The new-row placeholder cannot be the dragged row.
                nIndexTo = 0;
                fNext = false;
                return false;
            }

            //対象行以外なら
            Point p = this.PointToClient(new Point(e.X, e.Y));
            // Drag event coordinates are in screen terms, hence PointToClient before the hit test.
            HitTestInfo hit = this.HitTest(p.X, p.Y);

            nIndexTo = hit.RowIndex;
            if (nIndexTo == -1)
            {
                //ヘッダー領域かどうかを判定する
                int nHeadHeight = 0;
                if (ColumnHeadersVisible)
                {
                    nHeadHeight = ColumnHeadersHeight;
                }

                // Above the bottom of the column headers the target is the first displayed row;
                // anywhere else outside the rows, such as below the last row, it is the last row.
                if ((nHeadHeight + 1) > p.Y)
                {
                    //表示位置が最初の行
                    nIndexTo = FirstDisplayedCell.RowIndex;
                }
                else
                {
                    //行の最後の行
                    nIndexTo = Rows.Count - 1;
                }
            }

            if (nIndexTo == NewRowIndex)
            {
                // The placeholder is never a target, and the row just above it is used instead.
                // Example: with four data rows and the placeholder at 4, a drop on 4 targets 3.
                nIndexTo -= 1;
            }

            //判定値
            fNext = (nIndexTo > nIndexFrom);

            // fNext true puts the line at the target's bottom edge, and a drop on the source row
            // is not valid. Example: dragging row 2 onto row 5 gives fNext true, and the row ends
            // up just after the row that was at 5.
            return (nIndexFrom != nIndexTo);
        }

        /// <summary>
        /// 行の移動処理
        /// </summary>
        /// <param name="nIndexFrom"></param>
        /// <param name="nIndexTo"></param>
        /// <returns></returns>
        private int MoveDataValue(int nIndexFrom, int nIndexTo)
        {
            //コピー
            DataGridViewRow rowWk = (DataGridViewRow)Rows[nIndexFrom].Clone();
            // Copies each cell's value onto the clone before the source row is removed.
            for (int i = 0; i < Rows[nIndexFrom].Cells.Count; i++)
            {
                rowWk.Cells[i].Value = Rows[nIndexFrom].Cells[i].Value;
            }

            //行削除
            Rows.RemoveAt(nIndexFrom);

            //行挿入
            if (nIndexTo > Rows.Count)
            {
                // A target past the end of the shortened collection appends the row.
                Rows.Add(rowWk);
            }
            else
            {
                // Removal happens first, so nIndexTo counts positions after removal. Example:
                // moving row 5 to 2 inserts it before the former row 2, while moving row 2 to 5
                // places it after the former row 5.
                Rows.Insert(nIndexTo, rowWk);
            }

            // The final index is looked up rather than assumed, because appending can place the
            // row somewhere other than nIndexTo.
            return Rows.IndexOf(rowWk);
        }


        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent and is disposed only on explicit
            // disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        //コンポーネント定義部
        private System.ComponentModel.IContainer components;

        #endregion

    }
}
