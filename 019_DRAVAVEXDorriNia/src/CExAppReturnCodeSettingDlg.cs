/*
 * A modal dialog that edits two lists of return codes, one for success and one for failure, each
 * in an editable grid with No., return code and explanation columns. The caller assigns
 * RetuenCodeSuccess and RetuenCodeError before showing it. On Load, InitControl builds the grid
 * columns and SetCodeList copies the private lists into the grids. On OK, btnOK_Click rejects a
 * code found in both grids, then GetCodeList validates each grid and rebuilds the matching private
 * list. The caller then reads the lists back through the getters, which pass every item through
 * Clone in both directions.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// リターンコード設定
    /// </summary>
    public class CExAppReturnCodeSettingDlg : Form
    {
        #region 列挙

        //DataGridView
        private enum ORDER_DGV
        {
            /// <summary>
            /// Cell indices for the grids. They must follow the order of the AddColumn_* calls in
            /// InitControl; the fourth column, added by AddColumn_BlankAdjust, has no entry here.
            /// </summary>
            NO = 0,
            RETURN_CODE = 1,
            EXPANATION = 2,
        }

        #endregion

        #region 定数

        /// <summary>
        /// Applied in InitControl, which runs on Load after InitializeComponent, so it replaces the
        /// designer's RowTemplate.Height of 21 for rows added later.
        /// </summary>
        private const int ROW_HEIGHT_DGV = 17;
        /// <summary>
        /// No.の最大長サイズ
        /// </summary>
        private const int MAXLEN_ERROR_NO = 4;
        /// <summary>
        /// エラーコードの最大長サイズ
        /// </summary>
        private const int MAXLEN_ERROR_CODE = 6;
        /// <summary>
        /// 説明の最大文字数
        /// </summary>
        private const int MAXLEN_EXPANATION = 100;
        /// <summary>
        /// No.の表示サイズ
        /// </summary>
        private const int WIDTH_ERROR_NO = 40;
        /// <summary>
        /// エラーコードの表示サイズ
        /// </summary>
        private const int WIDTH_ERROR_CODE = 100;
        /// <summary>
        /// 説明の表示サイズ
        /// </summary>
        private const int WIDTH_EXPANATION = 300;

        #endregion

        #region クラス変数

        /// <summary>
        /// Backing list for the success grid: SetCodeList reads it on Load, and GetCodeList clears
        /// and refills it when OK is pressed.
        /// </summary>
        private List<CReturnCodeItem> m_listCodeSuccessRetuen = new List<CReturnCodeItem>();
        /// <summary>
        /// Backing list for the error grid, with the same Load/OK life cycle as the success list.
        /// </summary>
        private List<CReturnCodeItem> m_listRetuenCodeError = new List<CReturnCodeItem>();
        // 成功時リターンコード一覧用DataGridViewのソート用
        private CCustomDataGridComparer m_Sorter_Success;
        // エラー時リターンコード一覧用DataGridViewのソート用
        private CCustomDataGridComparer m_SorterError;

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// 成功時リターンコードの取得/設定
        /// </summary>
        public List<CReturnCodeItem> RetuenCodeSuccess
        {
            // Builds a fresh list of Clone results on each call, so adding to or removing from the
            // returned list leaves the dialog's own list untouched.
            get
            {
                List<CReturnCodeItem> Ret
                    = new List<CReturnCodeItem>();
                foreach (CReturnCodeItem Item in m_listCodeSuccessRetuen)
                {
                    Ret.Add((CReturnCodeItem)Item.Clone());
                }
                return Ret;
            }
            set
            {
                m_listCodeSuccessRetuen.Clear();
                // An empty input list does not leave the success grid empty: a single default item
                // with code 0 and explanation 成功 is stored instead, the same row
                // btnDeleteAll_Success_Click restores.
                if (value.Count > 0)
                {
                    // リストに追加先(インスタンスごとコピー)
                    foreach (CReturnCodeItem Item in value)
                    {
                        m_listCodeSuccessRetuen.Add((CReturnCodeItem)Item.Clone());
                    }
                }
                else
                {
                    // リストに追加(新規)
                    CReturnCodeItem ItemAdd = new CReturnCodeItem();
                    ItemAdd.ErrorCode = 0;
                    ItemAdd.Explanation = "成功";
                    m_listCodeSuccessRetuen.Add(ItemAdd);
                }
            }
        }

        /// <summary>
        /// エラー時リターンコードの取得/設定
        /// </summary>
        public List<CReturnCodeItem> RetuenCodeError
        {
            get
            {
                List<CReturnCodeItem> Ret
                    = new List<CReturnCodeItem>();
                foreach (CReturnCodeItem Item in m_listRetuenCodeError)
                {
                    Ret.Add((CReturnCodeItem)Item.Clone());
                }
                return Ret;
            }
            // Unlike the success setter, an empty list is kept as is, so the error grid may start
            // with no data rows.
            set
            {
                m_listRetuenCodeError.Clear();
                // リストに追加(インスタンスごとコピー)
                foreach (CReturnCodeItem Item in value)
                {
                    m_listRetuenCodeError.Add((CReturnCodeItem)Item.Clone());
                }
            }
        }

        #endregion

        #region 実装
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExAppReturnCodeSettingDlg()
        {
            // Only creates the designer controls; the grid columns do not exist until InitControl
            // runs in the Load handler.
            InitializeComponent();
        }

        #region 各種イベントハンドラ

        /// <summary>
        /// Load時にデータをセット
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CExAppReturnCodeSettingDlg_Load(object sender, EventArgs e)
        {
            // InitControl must come first, because SetCodeList writes cells by ORDER_DGV index and
            // those columns are only added by InitControl.
            InitControl();
            SetCodeList(dgvCodeList_Success, m_listCodeSuccessRetuen);
            SetCodeList(dgvCodeList_Error, m_listRetuenCodeError);
        }

        /// <summary>
        /// タイトルに行数を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 行がないのにペインティングしようとしたときは例外となります
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {

                // 背景を描画します
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                // インデックスを描く範囲を決めます
                Rectangle indexRect = e.CellBounds;
                indexRect.Inflate(-2, -2);

                // インデックスを描画します
                TextRenderer.DrawText(e.Graphics,
                   (e.RowIndex + 1).ToString(),
                   e.CellStyle.Font,
                   indexRect,
                   e.CellStyle.ForeColor,
                   TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Column header clicks only reach this handler because InitControl sets every column to
        /// Programmatic sort mode. The clicked column index is handed to the comparer before
        /// sorting. The No. cells are not renumbered afterwards, so each number stays with its row.
        /// </summary>
        private void dgvCodeList_Success_ColumnHeaderMouseClick(
            object sender, DataGridViewCellMouseEventArgs e)
        {
            // DGVをソートする順序を決定
            // プログラムによるソートを開始する前で
            // 指定したマウス・ボタンにより、
            // クリックが起こった列をここで指定。
            m_Sorter_Success.ColumnIndex = e.ColumnIndex;

            // DataGridView.SortメソッドはIcomparerを引数に取る
            // したがって、本クラスのインスタンスを指定する必要あり
            this.dgvCodeList_Success.Sort(m_Sorter_Success);
        }
        /// <summary>
        /// Same as the success grid handler, but uses the separate comparer for the error grid.
        /// </summary>
        private void dgvCodeList_Error_ColumnHeaderMouseClick(
            object sender, DataGridViewCellMouseEventArgs e)
        {
            // DGVをソートする順序を決定
            // プログラムによるソートを開始する前で
            // 指定したマウス・ボタンにより、
            // クリックが起こった列をここで指定。
            m_SorterError.ColumnIndex = e.ColumnIndex;

            // DataGridView.SortメソッドはIcomparerを引数に取る
            // したがって、本クラスのインスタンスを指定する必要あり
            this.dgvCodeList_Error.Sort(m_SorterError);
        }
        /// <summary>
        /// Runs when the user starts typing in the trailing new row. Rows.Count already includes
        /// that row, so with 2 data rows the count is 3 and the new row gets No. 3. The empty
        /// strings pass the null checks in GetCodeList, and a row left blank is then skipped as not
        /// entered.
        /// </summary>
        private void dgvCodeList_Success_DefaultValuesNeeded(
            object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[(int)ORDER_DGV.NO].Value
                = dgvCodeList_Success.Rows.Count.ToString();
            e.Row.Cells[(int)ORDER_DGV.RETURN_CODE].Value = "";
            e.Row.Cells[(int)ORDER_DGV.EXPANATION].Value = "";
        }

        /// <summary>
        /// Error grid counterpart; numbering works the same way, since Rows.Count includes the row
        /// being created.
        /// </summary>
        private void dgvCodeList_Error_DefaultValuesNeeded(
            object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[(int)ORDER_DGV.NO].Value
                = dgvCodeList_Error.Rows.Count.ToString();
            e.Row.Cells[(int)ORDER_DGV.RETURN_CODE].Value = "";
            e.Row.Cells[(int)ORDER_DGV.EXPANATION].Value = "";
        }

        /// <summary>
        /// 選択行の削除(成功)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Success_Click(object sender, EventArgs e)
        {
            DeleteItem(dgvCodeList_Success);
        }

        /// <summary>
        /// リストの全項目削除(成功)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteAll_Success_Click(object sender, EventArgs e)
        {
            // Clearing the success grid keeps the new-row placeholder, because AllowUserToAddRows
            // is true. Rows.Add then inserts before that placeholder, so Rows[0] is the added row,
            // which receives the default code 0 / 成功 so the success list is not left empty.
            dgvCodeList_Success.Rows.Clear();
            dgvCodeList_Success.Focus();
            dgvCodeList_Success.Rows.Add(new DataGridViewRow());
            dgvCodeList_Success.Rows[0].Cells[(int)ORDER_DGV.NO].Value = "1";
            // Stored as the string "0", while SetCodeList stores an int. Both forms work, since
            // btnOK_Click compares ToString() results and GetCodeList parses the text.
            dgvCodeList_Success.Rows[0].Cells[(int)ORDER_DGV.RETURN_CODE].Value = (0).ToString();
            dgvCodeList_Success.Rows[0].Cells[(int)ORDER_DGV.EXPANATION].Value = "成功";
        }

        /// <summary>
        /// 選択行の削除(失敗)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Error_Click(object sender, EventArgs e)
        {
            DeleteItem(dgvCodeList_Error);
        }

        /// <summary>
        /// リストの全項目削除(失敗)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteAll_Error_Click(object sender, EventArgs e)
        {
            // No default row here, so after this the error grid holds only the new-row placeholder
            // and an empty error list is accepted on OK.
            dgvCodeList_Error.Rows.Clear();
            dgvCodeList_Error.Focus();
        }

        /// <summary>
        /// OKイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Cross-grid check, run before either list is rebuilt. Every non-empty success code is
            // compared as text with every non-empty error code, so a stored int 5 and a typed "5"
            // count as the same code.
            foreach (DataGridViewRow RowSuccess in dgvCodeList_Success.Rows)
            {
                if (RowSuccess.Cells[(int)ORDER_DGV.RETURN_CODE].Value != null
                    && !string.IsNullOrEmpty(RowSuccess.Cells[(int)ORDER_DGV.RETURN_CODE].Value.ToString()))
                {
                    foreach (DataGridViewRow RowError in dgvCodeList_Error.Rows)
                    {
                        if (RowError.Cells[(int)ORDER_DGV.RETURN_CODE].Value != null
                            && !string.IsNullOrEmpty(RowError.Cells[(int)ORDER_DGV.RETURN_CODE].Value.ToString())
                            && RowError.Cells[(int)ORDER_DGV.RETURN_CODE].Value.ToString() == RowSuccess.Cells[(int)ORDER_DGV.RETURN_CODE].Value.ToString())
                        {
                            SCMessageBoxWrapper.ShowMsgBoxInformation("入力されたリターンコードは既に設定されています。", this.Text);
                            // btnOK has DialogResult.OK set in the designer; resetting it to None
                            // keeps the dialog open after the message so the user can correct the
                            // grids.
                            DialogResult = DialogResult.None;
                            return;
                        }
                    }
                }
            }

            // Because of short-circuit evaluation, the error grid is only checked once the success
            // grid has passed. If the error grid then fails, m_listCodeSuccessRetuen has already
            // been rebuilt, but a later OK rebuilds it again from the grid.
            if (!GetCodeList(dgvCodeList_Success, m_listCodeSuccessRetuen)
                || !GetCodeList(dgvCodeList_Error, m_listRetuenCodeError))
            {
                DialogResult = DialogResult.None;
                return;
            }

            // Reached only when both grids passed; the form then closes with OK and the caller can
            // read the rebuilt lists through the getters.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ヘルプボタンイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CExAppReturnCodeSettingDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens context help for this dialog; e.Cancel is left as is.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_External_Prop_ProgramSelect_CodeSet);
        }

        #endregion

        #endregion

        #region メソッド
        /// <summary>
        /// 各コントロールを初期化します。
        /// </summary>
        private void InitControl()
        {
            // Runtime texts replace the designer placeholders such as label1 and the button names.
            this.Text = "リターンコード設定";

            labelCodeList_Success.Text = "処理成功時のリターンコード：";
            labelCodeList_Error.Text = "処理失敗時のリターンコード：";
            btnDelete_Success.Text = "削除";
            btnDeleteAll_Success.Text = "全削除";
            btnDelete_Error.Text = "削除";
            btnDeleteAll_Error.Text = "全削除";

            dgvCodeList_Success.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCodeList_Error.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Editable grids with AllowUserToAddRows set below, so each grid always ends in a
            // new-row placeholder; DeleteItem relies on this and never removes the last row.
            dgvCodeList_Success.ReadOnly = false;
            dgvCodeList_Error.ReadOnly = false;

            this.dgvCodeList_Success.RowHeadersVisible = false;  // 行ヘッダを表示しない
            this.dgvCodeList_Error.RowHeadersVisible = false;  // 行ヘッダを表示しない
            dgvCodeList_Success.AllowUserToResizeRows = false;
            dgvCodeList_Error.AllowUserToResizeRows = false;

            dgvCodeList_Success.AllowUserToAddRows = true;
            dgvCodeList_Error.AllowUserToAddRows = true;

            dgvCodeList_Success.RowTemplate.Height = ROW_HEIGHT_DGV;
            dgvCodeList_Error.RowTemplate.Height = ROW_HEIGHT_DGV;

            this.dgvCodeList_Success.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvCodeList_Error.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dgvCodeList_Success.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvCodeList_Error.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // The column order here defines ORDER_DGV: No. at 0, return code at 1, explanation at
            // 2. Changing it breaks every cell index in this class.
            dgvCodeList_Success.AddColumn_TypeNumber("No.", MAXLEN_ERROR_NO);
            dgvCodeList_Success.AddColumn_TypeNumeric("リターンコード", MAXLEN_ERROR_CODE, MAXLEN_ERROR_CODE, 0, true);
            dgvCodeList_Success.AddColumn_TypeString("説明", MAXLEN_EXPANATION);
            dgvCodeList_Success.AddColumn_BlankAdjust();

            dgvCodeList_Error.AddColumn_TypeNumber("No.", MAXLEN_ERROR_NO);
            dgvCodeList_Error.AddColumn_TypeNumeric("リターンコード", MAXLEN_ERROR_CODE, MAXLEN_ERROR_CODE, 0, true);
            dgvCodeList_Error.AddColumn_TypeString("説明", MAXLEN_EXPANATION);
            dgvCodeList_Error.AddColumn_BlankAdjust();

            // Widths are set only for the three ORDER_DGV columns; the blank-adjust column keeps
            // whatever width AddColumn_BlankAdjust gives it.
            dgvCodeList_Success.Columns[(int)ORDER_DGV.NO].Width = WIDTH_ERROR_NO;
            dgvCodeList_Success.Columns[(int)ORDER_DGV.RETURN_CODE].Width = WIDTH_ERROR_CODE;
            dgvCodeList_Success.Columns[(int)ORDER_DGV.EXPANATION].Width = WIDTH_EXPANATION;

            dgvCodeList_Error.Columns[(int)ORDER_DGV.NO].Width = WIDTH_ERROR_NO;
            dgvCodeList_Error.Columns[(int)ORDER_DGV.RETURN_CODE].Width = WIDTH_ERROR_CODE;
            dgvCodeList_Error.Columns[(int)ORDER_DGV.EXPANATION].Width = WIDTH_EXPANATION;

            // No. is derived from row position: SetCodeList, DefaultValuesNeeded and DeleteItem
            // fill it, so users are kept from editing it.
            dgvCodeList_Success.Columns[(int)ORDER_DGV.NO].ReadOnly = true;
            dgvCodeList_Error.Columns[(int)ORDER_DGV.NO].ReadOnly = true;

            // プログラムによるカラムのソート機能を使用可能としセルの値を書き換える場合は
            // SortModeプロパティにDataGridViewColumnSortMode.Programmaticを
            // 指定するのが良いと思われる。
            foreach (DataGridViewColumn dgc in this.dgvCodeList_Success.Columns)
            {
                // With Programmatic mode, clicking a header does not sort by itself; sorting
                // happens only through the ColumnHeaderMouseClick handlers and their comparers.
                dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            foreach (DataGridViewColumn dgc in this.dgvCodeList_Error.Columns)
            {
                dgc.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            // DGVをソートするために使用する比較クラスの初期化
            // キー列となる列を数値型に変更した時は適宜変更する必要がある。

            // DGVをソートするために使用する比較クラスの初期化
            // ここから ---------------------------------------
            m_Sorter_Success = new CCustomDataGridComparer();
            // Each grid gets its own comparer, because each handler stores the clicked column on
            // its comparer before calling Sort.
            m_SorterError = new CCustomDataGridComparer();
            
            // ソート用キー(ここにある例は１，２，３列目をキーとしてソート)
            m_Sorter_Success.ComparerModes = new int[] {
                1, 
                1, 
                0,
            };
            // One ComparerModes entry per ORDER_DGV column, the same for both grids; the meaning
            // of the values lies in CCustomDataGridComparer.
            m_SorterError.ComparerModes = new int[] {
                1, 
                1, 
                0,
            };
            // ここまで ---------------------------------------

            this.dgvCodeList_Success.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgvCodeList_Success_ColumnHeaderMouseClick);
            // Handlers are attached here rather than in InitializeComponent, so header clicks and
            // default values only take effect once Load has run InitControl.
            this.dgvCodeList_Error.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dgvCodeList_Error_ColumnHeaderMouseClick);

            this.dgvCodeList_Success.DefaultValuesNeeded += new DataGridViewRowEventHandler(dgvCodeList_Success_DefaultValuesNeeded);
            this.dgvCodeList_Error.DefaultValuesNeeded += new DataGridViewRowEventHandler(dgvCodeList_Error_DefaultValuesNeeded);
        }

        /// <summary>
        /// 選択項目の削除
        /// </summary>
        /// <param name="dgvTarget">対象データグリッド</param>
        private void DeleteItem(DataGridView dgvTarget)
        {
            // Removes every row that has a selected cell, except the trailing new row, then
            // renumbers the No. column so it again equals position + 1.
            int iSelect = 0;
            int[] Select = null;
            IEnumerable<int> Result = null;
            CIntDESCSorter comparer = new CIntDESCSorter();
            int i = 0;

            //選択件数
            iSelect = dgvTarget.SelectedCells.Count;
            if (iSelect == 0) // 選択がなければ抜ける
            {
                return;
            }
            Select = new int[iSelect];
            for (i = 0; i < iSelect; ++i)
            {
                // With FullRowSelect, each selected row contributes one entry per cell. For
                // example, selecting rows 1 and 3 in a four-column grid yields eight entries
                // holding only 1 and 3.
                Select[i] = dgvTarget.SelectedCells[i].RowIndex;
            }
            // 降順でソート
            Array.Sort(Select, comparer);
            // Distinct drops the repeated indices so each row is removed once. Removal order
            // matters because every RemoveAt shifts later rows up by one; going from the highest
            // index down keeps the remaining indices valid.
            Result = Select.Distinct();

            foreach (int SelItem in Result)
            {
                // The last index is the new-row placeholder, which DataGridView does not allow to
                // be removed. For example, with Count 5 and selection {4, 2}, index 4 is skipped
                // and row 2 is removed.
                if (SelItem != dgvTarget.Rows.Count - 1) // 最下行（入力行は消して欲しくない）
                {
                    dgvTarget.Rows.RemoveAt(SelItem);
                }
            }

            // Noの入替え
            for(int Index = 0; Index < dgvTarget.Rows.Count; Index++)
            {
                // Renumbering covers every row, including the trailing new row, so numbers stay
                // continuous after a removal from the middle.
                dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.NO].Value = (Index + 1).ToString();
            }
        }

        /// <summary>
        /// Rebuilds the grid from the list in list order. Rows.Add inserts before the new-row
        /// placeholder, so Rows[Index] is always the row just added. The return code is stored as
        /// the item's int ErrorCode.
        /// </summary>
        private void SetCodeList(DataGridView dgvTarget, List<CReturnCodeItem> ListItems)
        {
            dgvTarget.Rows.Clear();
            for (int Index = 0; Index < ListItems.Count; Index++)
            {
                dgvTarget.Rows.Add();
                dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.NO].Value = (Index + 1).ToString();
                dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.RETURN_CODE].Value = ListItems[Index].ErrorCode;
                dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.EXPANATION].Value = ListItems[Index].Explanation;
            }
        }

        /// <summary>
        /// リターンコードのチェックを行うためにViewからModelに値を移す。（チェックに失敗した場合はエラーを表示して変更しない）
        /// </summary>
        /// <returns>処理の成否(true)、失敗(false)</returns>
        private bool GetCodeList(DataGridView dgvTarget, List<CReturnCodeItem> ListItems)
        {
            // 型チェック
            for (int Index = 0; Index < dgvTarget.Rows.Count; Index++)
            {
                // First pass validates only, before the list is cleared. A row where exactly one
                // of code and explanation is filled stops the method with a warning. Rows with a
                // null code or explanation cell are skipped in both passes.
                if (   dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.RETURN_CODE].Value != null
                    && dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.EXPANATION].Value != null)
                {
                    string ErrorCode = dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.RETURN_CODE].Value.ToString();
                    string Explanation = dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.EXPANATION].Value.ToString();
                    if (  !string.IsNullOrEmpty(ErrorCode)
                        || !string.IsNullOrEmpty(Explanation))
                    {
                        // Example: code empty and explanation "x" gives the return code warning;
                        // code "3" and explanation empty gives the explanation warning; both empty
                        // passes silently.
                        if (string.IsNullOrEmpty(ErrorCode))
                        {
                            SCMessageBoxWrapper.ShowMsgBoxWarning("リターンコードを設定してください。", this.Text);
                            return false;
                        }
                        if (string.IsNullOrEmpty(Explanation))
                        {
                            SCMessageBoxWrapper.ShowMsgBoxWarning("説明を設定してください。", this.Text);
                            return false;
                        }
                    }
                }
            }

            // Viewから取得
            ListItems.Clear();
            for (int Index = 0; Index < dgvTarget.Rows.Count; Index++)
            {
                if (   dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.RETURN_CODE].Value != null
                    && dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.EXPANATION].Value != null)
                {
                    CReturnCodeItem Item = new CReturnCodeItem();
                    string ErrorCode       = dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.RETURN_CODE].Value.ToString();
                    string Explanation     = dgvTarget.Rows[Index].Cells[(int)ORDER_DGV.EXPANATION].Value.ToString();
                    // 入力されていない場合は無視する
                    if (  !string.IsNullOrEmpty(ErrorCode)
                        || !string.IsNullOrEmpty(Explanation))
                    {
                        // By this point the first pass guarantees the text is non-empty. int.Parse
                        // still throws on text that is not an integer or is outside the int range,
                        // and nothing in this method catches that.
                        Item.ErrorCode = int.Parse(ErrorCode);
                        Item.Explanation = Explanation;
                        // A null result from FindSameValue is treated as no earlier row with this
                        // code, so the item is added. A repeated code stops the method after the
                        // list was cleared, leaving it holding only the rows before the duplicate.
                        if (CReturnCodeItem.FindSameValue(ListItems, Item.ErrorCode) == null)
                        {
                            ListItems.Add(Item);
                        }
                        else
                        {
                            SCMessageBoxWrapper.ShowMsgBoxInformation("入力されたリターンコードは既に存在しています。", this.Text);
                            return false;
                        }
                    }
                }
            }

            // The grids are told apart by control Name, set in InitializeComponent. Only the
            // success grid must yield at least one item; an empty error list returns true.
            if (dgvTarget.Name == "dgvCodeList_Success" && ListItems.Count <= 0)
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("処理成功時のリターンコードを設定してください。", this.Text);
                return false;
            }

            return true;
        }
        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private CCustomDataGridView dgvCodeList_Success;
        private CCustomDataGridView dgvCodeList_Error;
        private Label labelCodeList_Success;
        private Label labelCodeList_Error;
        private Button btnDelete_Success;
        private Button btnDeleteAll_Success;
        private Button btnDelete_Error;
        private Button btnDeleteAll_Error;

        #region Windows Form Designer generated code

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle_Success = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle_Error = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();

            // ベースフォーム作成中は離しておくこと
            this.labelCodeList_Success = new System.Windows.Forms.Label();
            this.dgvCodeList_Success = new DRAVAVEX.DorriNia.CCustomDataGridView();

            this.labelCodeList_Error = new System.Windows.Forms.Label();
            this.dgvCodeList_Error = new DRAVAVEX.DorriNia.CCustomDataGridView();

            this.btnDelete_Success = new System.Windows.Forms.Button();
            this.btnDeleteAll_Success = new System.Windows.Forms.Button();
            this.btnDelete_Error = new System.Windows.Forms.Button();
            this.btnDeleteAll_Error = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)(this.dgvCodeList_Success)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodeList_Error)).BeginInit();

            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(490, 328);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(398, 328);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            // 
            // labelCodeList_Success
            // 
            this.labelCodeList_Success.AutoSize = true;
            this.labelCodeList_Success.Location = new System.Drawing.Point(10, 9);
            this.labelCodeList_Success.Name = "labelCodeList_Success";
            this.labelCodeList_Success.Size = new System.Drawing.Size(41, 15);
            this.labelCodeList_Success.TabIndex = 0;
            this.labelCodeList_Success.Text = "label1";

            // 
            // labelCodeList_Error
            // 
            this.labelCodeList_Error.AutoSize = true;
            this.labelCodeList_Error.Location = new System.Drawing.Point(10, 141);
            this.labelCodeList_Error.Name = "labelCodeList_Error";
            this.labelCodeList_Error.Size = new System.Drawing.Size(41, 15);
            this.labelCodeList_Error.TabIndex = 2;
            this.labelCodeList_Error.Text = "label1";

            // 
            // btnDelete_Success
            // 
            this.btnDelete_Success.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete_Success.Location = new System.Drawing.Point(490, 26);
            this.btnDelete_Success.Name = "btnDelete_Success";
            this.btnDelete_Success.Size = new System.Drawing.Size(86, 23);
            this.btnDelete_Success.TabIndex = 6;
            this.btnDelete_Success.Text = "btnDelete_Success";
            this.btnDelete_Success.UseVisualStyleBackColor = true;
            this.btnDelete_Success.Click += new System.EventHandler(this.btnDelete_Success_Click);

            this.btnDeleteAll_Success.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAll_Success.Location = new System.Drawing.Point(490, 55);
            this.btnDeleteAll_Success.Name = "btnDeleteAll_Success";
            this.btnDeleteAll_Success.Size = new System.Drawing.Size(86, 23);
            this.btnDeleteAll_Success.TabIndex = 7;
            this.btnDeleteAll_Success.Text = "btnDeleteAll_Success";
            this.btnDeleteAll_Success.UseVisualStyleBackColor = true;
            this.btnDeleteAll_Success.Click += new System.EventHandler(this.btnDeleteAll_Success_Click);

            this.btnDelete_Error.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete_Error.Location = new System.Drawing.Point(490, 156);
            this.btnDelete_Error.Name = "btnDelete_Error";
            this.btnDelete_Error.Size = new System.Drawing.Size(86, 23);
            this.btnDelete_Error.TabIndex = 8;
            this.btnDelete_Error.Text = "btnDelete_Error";
            this.btnDelete_Error.UseVisualStyleBackColor = true;
            this.btnDelete_Error.Click += new System.EventHandler(this.btnDelete_Error_Click);

            this.btnDeleteAll_Error.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteAll_Error.Location = new System.Drawing.Point(490, 185);
            this.btnDeleteAll_Error.Name = "btnDeleteAll_Error";
            this.btnDeleteAll_Error.Size = new System.Drawing.Size(86, 23);
            this.btnDeleteAll_Error.TabIndex = 9;
            this.btnDeleteAll_Error.Text = "btnDeleteAll_Error";
            this.btnDeleteAll_Error.UseVisualStyleBackColor = true;
            this.btnDeleteAll_Error.Click += new System.EventHandler(this.btnDeleteAll_Error_Click);

            // 
            // dgvCodeList_Success
            // 
            this.dgvCodeList_Success.AllowUserToDeleteRows = false;
            dataGridViewCellStyle_Success.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle_Success.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle_Success.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle_Success.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle_Success.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle_Success.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle_Success.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCodeList_Success.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle_Success;
            this.dgvCodeList_Success.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCodeList_Success.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCodeList_Success.Location = new System.Drawing.Point(12, 26);
            this.dgvCodeList_Success.Name = "dgvCodeList_Success";
            this.dgvCodeList_Success.RowTemplate.Height = 21;
            this.dgvCodeList_Success.ShowEditingIcon = false;
            this.dgvCodeList_Success.Size = new System.Drawing.Size(462, 95);
            this.dgvCodeList_Success.TabIndex = 1;

            // 
            // dgvCodeList_Error
            // 
            this.dgvCodeList_Error.AllowUserToDeleteRows = false;
            dataGridViewCellStyle_Error.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle_Error.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle_Error.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle_Error.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle_Error.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle_Error.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle_Error.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCodeList_Error.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle_Error;
            this.dgvCodeList_Error.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCodeList_Error.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCodeList_Error.Location = new System.Drawing.Point(12, 156);
            this.dgvCodeList_Error.Name = "dgvCodeList_Error";
            this.dgvCodeList_Error.RowTemplate.Height = 21;
            this.dgvCodeList_Error.ShowEditingIcon = false;
            this.dgvCodeList_Error.Size = new System.Drawing.Size(462, 156);
            this.dgvCodeList_Error.TabIndex = 3;

            // 
            // CExAppReturnCodeSettingDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(586, 363);
            this.Controls.Add(this.btnDeleteAll_Error);
            this.Controls.Add(this.btnDelete_Error);
            this.Controls.Add(this.btnDeleteAll_Success);
            this.Controls.Add(this.btnDelete_Success);
            this.Controls.Add(this.labelCodeList_Error);
            this.Controls.Add(this.labelCodeList_Success);
            this.Controls.Add(this.dgvCodeList_Error);
            this.Controls.Add(this.dgvCodeList_Success);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);

            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExAppReturnCodeSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CExAppReturnCodeSettingDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CExAppReturnCodeSettingDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(CExAppReturnCodeSettingDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodeList_Error)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCodeList_Success)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        #endregion
    }
}
