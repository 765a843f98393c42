/*
 * Shows a read-only grid preview of generated data, with columns in the order the caller gives.
 * The constructor turns on double buffering, and then SetData copies item names into grid row 0
 * and data into the rows below. Each grid column is mapped through OutputOrderList to a source
 * column. The paint handler replaces the header text with 1-based numbers, and the formatting
 * handler colours row 0 as the title row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// データ加工設定の出力ファイルプレビュー用フォーム
    /// </summary>
    public partial class OutputViewForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <para>
        /// マルチスレッドの処理中にメインスレッドで動作するコールバック関数で
        /// Invokeメソッドを呼び出そうとした場合以下に該当する例外が発生するため
        /// 一時的にデータグリッドビューのダブルバッファ設定をtrueに設定
        /// </para>
        public OutputViewForm(CCreateDataMngr cCreateDataMngr, List<int> OutputOrderList)
        {
            InitializeComponent();
            // ダブルバッファ設定 ※マルチスレッドの処理中にInvoke(delegate ～)呼び出しで例外対策
            cdgvOutputData.DoubleBufferedProperty = true;
            SetData(cCreateDataMngr, OutputOrderList);
        }

        /// <summary>
        /// 表示データの設定
        /// </summary>
        /// <param name="cCreateDataMngr">プレビュー表示するデータ</param>
        /// <param name="OutputOrderList">出力順リスト</param>
        private void SetData(CCreateDataMngr cCreateDataMngr, List<int> OutputOrderList)
        {
            // データ加工設定「出力ファイルプレビュー」
            this.Text = "データ加工設定[出力ファイルプレビュー]";

            // There is one grid column per entry of OutputOrderList, and the entries are source
            // column indexes, so [2, 0] shows source column 2 first and then column 0.
            int  iColCnt = OutputOrderList.Count;
            // One extra row holds the item names: with a RowCount of 5 the grid gets 6 rows, and
            // grid row 3 shows data row 2 through GetData(iRow - 1, ...).
            int  iRowCnt = (int)cCreateDataMngr.RowCount + 1;

            // データ加工設定クラスから行数(テーブルの行数-表題行数)と出力順リスト数をセット
            cdgvOutputData.RowCount    = iRowCnt;
            cdgvOutputData.ColumnCount = iColCnt;

            // 作成したデータを出力順リスト分コピーする
            for (int iRow = 0; iRow < iRowCnt; iRow++)
            {
                // 1行目は表題行
                if (iRow == 0)
                {
                    // 表題列をセット
                    for (int iCol = 0; iCol < iColCnt; iCol++)
                    {
                        cdgvOutputData.Rows[iRow].Cells[iCol].Value = cCreateDataMngr.GetItemName(OutputOrderList[iCol]);
                    }
                }
                else
                {
                    // プレビュー用データをセット
                    for (int iCol = 0; iCol < iColCnt; iCol++)
                    {
                        // iRow-1としているのは、ひとつめの要素(0)に
                        // 項目の行が作成されているから
                        cdgvOutputData.Rows[iRow].Cells[iCol].Value =
                            cCreateDataMngr.GetData(iRow - 1, OutputOrderList[iCol]);
                    }
                }
            }

            // 行_項番のタイトルを設定
            cdgvOutputData.TopLeftHeaderCell.Value = "No.";

            // 列ヘッダを中央揃えにする
            cdgvOutputData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Columns are sized only after every value is in place, so AllCells measures both the
            // names and the data. Sorting is disabled so a header click cannot reorder the rows
            // and move the name row away from row 0.
            for (int iCnt = 0; iCnt < cdgvOutputData.Columns.Count; iCnt++)
            {
                // 列幅の自動調整
                cdgvOutputData.AutoResizeColumn(iCnt, DataGridViewAutoSizeColumnMode.AllCells);
                // ソート禁止
                cdgvOutputData.Columns[iCnt].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// データグリッドビューのセル描画時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">コールバック元</param>
        /// <param name="e">イベント引数</param>
        private void cdgvOutputData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 行のヘッダー(項番)作成 
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                // ペイント
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle rect = e.CellBounds;
                // This shrinks the text area by 2 pixels on each side, keeping the number off the
                // cell border.
                rect.Inflate(-2, -2);
                // Row headers show RowIndex + 1, so the item-name row is numbered 1 and the first
                // data row is numbered 2.
                TextRenderer.DrawText(e.Graphics,
                    ( e.RowIndex + 1).ToString(), e.CellStyle.Font,
                    rect, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                // Setting Handled stops the grid's own painting from drawing over the number just
                // drawn.
                e.Handled = true;
            }

            // 列のヘッダー(連番)作成
            if (e.RowIndex < 0 && e.ColumnIndex >= 0)
            {
                // ペイント
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                Rectangle rect = e.CellBounds;
                rect.Inflate(-2, -2);
                // Column headers show ColumnIndex + 1 rather than a header text, because the item
                // names sit in row 0 instead.
                TextRenderer.DrawText(e.Graphics,
                    (e.ColumnIndex + 1).ToString(), e.CellStyle.Font,
                    rect, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        /// <summary>
        /// This styles every cell of row 0 only; the data rows keep the grid defaults.
        /// </summary>
        private void cdgvOutputData_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // 1行目を項目名の色にする
            if (0 == e.RowIndex)
            {
                e.CellStyle.BackColor          = SCDefine.ITEM_NAME_BACK_COLOR;
                e.CellStyle.SelectionBackColor = SCDefine.ITEM_NAME_BACK_COLOR;
                // Keeping the selection colours equal to the normal ones means a selected title
                // cell looks the same as an unselected one.
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
    }
}
