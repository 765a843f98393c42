/*
 * Opens a modal, read-only grid window that previews a comma-separated file. The constructor lays
 * out the grid and reads the file through CFilterEngine.ReadCsv without treating the first line as
 * a header. It sizes the columns to the widest row and fills in up to PREVIEW_MAXROWS rows,
 * numbered from 1. ShowPreview creates the form, shows it and disposes of it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ソースファイル(カンマ区切りテキスト)のプレビューフォーム
    /// </summary>
    public class CSourceFileViewForm : Form
    {
        /// <summary>プレビューする最大行数</summary>
        private const int PREVIEW_MAXROWS = 1000;

        private DataGridView dgvPreview;

        public CSourceFileViewForm(string strFilePath, string strTitle)
        {
            this.dgvPreview = new DataGridView();
            this.dgvPreview.Dock = DockStyle.Fill;
            this.dgvPreview.ReadOnly = true;
            this.dgvPreview.AllowUserToAddRows = false;
            this.dgvPreview.AllowUserToDeleteRows = false;
            this.dgvPreview.RowHeadersWidth = 50;
            this.Controls.Add(this.dgvPreview);
            this.Font = new Font("Meiryo UI", 9F);
            this.ClientSize = new Size(640, 400);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = strTitle;

            // 1行目も見出しにせず、そのまま表示する(列見出しは列番号)
            CCsvTable table;
            // Only a return value of 0 fills the grid; any other result leaves a grid with no
            // columns, and the window still opens empty.
            if (CFilterEngine.ReadCsv(strFilePath, false, out table) == 0)
            {
                int nCols = 0;
                // Rows can differ in length, so the column count is the longest row's length; e.g.
                // rows of 3 and 5 fields give columns headed 1 to 5, and the 3-field row leaves
                // its last two cells empty.
                foreach (string[] row in table.Rows) nCols = Math.Max(nCols, row.Length);
                for (int i = 0; i < nCols; i++) this.dgvPreview.Columns.Add("c" + i, (i + 1).ToString());
                for (int r = 0; r < table.Rows.Count && r < PREVIEW_MAXROWS; r++)
                {
                    // Rows.Add takes the row's strings as cell values and returns the new row's
                    // index, which is used to label its header with the 1-based line number.
                    int n = this.dgvPreview.Rows.Add(table.Rows[r]);
                    this.dgvPreview.Rows[n].HeaderCell.Value = (r + 1).ToString();
                }
            }
        }

        /// <summary>
        /// ファイルをプレビュー表示します(モーダル)。
        /// </summary>
        public static void ShowPreview(string strFilePath, string strTitle)
        {
            // The using block disposes of the form and its grid once the dialog is closed.
            using (CSourceFileViewForm form = new CSourceFileViewForm(strFilePath, strTitle))
            {
                form.ShowDialog();
            }
        }
    }
}
