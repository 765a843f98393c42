/*
 * Opens a read-only grid of the rows loaded from a source file, sized to fill the window. There is
 * one column per source column, titled with its item name. There is one row per loaded row, headed
 * with its 1-based number. Sorting is turned off so the grid keeps the file's order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 基ファイルプレビュー画面（MainForm の「基ファイルプレビュー」から開かれる、モードレス）
    /// 読み込まれた基ファイルの見本行を、項目名を列見出しにして表示します。
    /// </summary>
    public class SourceFileViewForm : Form
    {
        private readonly DataGridView dgvSource = new DataGridView();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cSourceDataMngr">基ファイルデータ</param>
        public SourceFileViewForm(CSourceDataMngr cSourceDataMngr)
        {
            Text = "基ファイルプレビュー - " + cSourceDataMngr.FilePath;
            ClientSize = new Size(640, 360);
            StartPosition = FormStartPosition.CenterParent;

            dgvSource.Name = "dgvSource";
            dgvSource.Dock = DockStyle.Fill;
            dgvSource.ReadOnly = true;
            dgvSource.AllowUserToAddRows = false;
            dgvSource.AllowUserToDeleteRows = false;
            dgvSource.RowHeadersWidth = 60;
            Controls.Add(dgvSource);

            // Column and row counts are cast to int once so they can drive the loops and size the
            // value arrays.
            int nColumnCount = (int)cSourceDataMngr.ColumnCount;
            for (int nColumn = 0; nColumn < nColumnCount; nColumn++)
            {
                // Columns are named "RC1", "RC2" and so on, 1-based.
                int nIndex = dgvSource.Columns.Add("RC" + (nColumn + 1), cSourceDataMngr.GetItemName(nColumn));
                dgvSource.Columns[nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int nRow = 0; nRow < (int)cSourceDataMngr.RowCount; nRow++)
            {
                // Each row is collected into an array of nColumnCount strings and added in one
                // call.
                string[] values = new string[nColumnCount];
                for (int nColumn = 0; nColumn < nColumnCount; nColumn++)
                {
                    values[nColumn] = cSourceDataMngr.GetData(nRow, nColumn);
                }
                int nRowIndex = dgvSource.Rows.Add(values);
                // The row header shows the 1-based row number; for example, data row 0 is shown as
                // "1".
                dgvSource.Rows[nRowIndex].HeaderCell.Value = (nRow + 1).ToString();
            }
        }
    }
}
