/*
 * Shows a read-only grid preview of the CSV file given at construction. The first record sets the
 * column count, with columns named 1, 2, 3 and so on, and it also fills the first grid row. Later
 * records fill further rows until the reader reports no more data or 100 rows are shown. Row
 * headers show 1-based row numbers, and the form centers itself over its owner when loaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CPreviewFrm : Form
    {
        /// <summary>
        /// Caps the rows shown, counting the first record, so a 500-line file previews rows 0
        /// through 99.
        /// </summary>
        const int ROW_MAX = 100;

        private IContainer components;
        private CCustomDataGridView dgvPreview;
        private Button btnCancl;

        public CPreviewFrm(string FilePath)
        {
            InitializeComponent();

            Initialize(FilePath);
        }

        private void dgbPreview_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Handles only the row header cells (column index -1) of real rows. It keeps the
            // default painting, then draws the row number inside a 2-pixel margin, so row index 0
            // shows "1".
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

                Rectangle indexRect = e.CellBounds;
                indexRect.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.CellStyle.Font,
                    indexRect,
                    e.CellStyle.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        private void Initialize(string FilePath)
        {
            AutoScaleMode = AutoScaleMode.Dpi;
            dgvPreview.AllowUserToAddRows = false;
            dgvPreview.ReadOnly = true;
            using (CCsvRead csv = new CCsvRead(FilePath))
            {
                List<string> Cells = new List<string>();

                //先頭行を取得しヘッダを作る
                csv.GetCellData(ref Cells);
                for (int i = 0; i < Cells.Count; i++)
                {
                    dgvPreview.AddColumn_TypeString((i + 1).ToString(), CImportHelper.CELLDATA_MAXLEN);
                }

                //先頭行をセット
                dgvPreview.Rows.Add();
                for (int i = 0; i < Cells.Count; i++)
                {
                    dgvPreview.Rows[0].Cells[i].Value = Cells[i];
                }

                // The first record fixes the column count, so later records cannot add columns.
                int col_num = Cells.Count;

                //データをセット
                for (int rowidx = 1; csv.Peek && rowidx < ROW_MAX; rowidx++)
                {
                    dgvPreview.Rows.Add();
                    csv.GetCellData(ref Cells);
                    // Both bounds apply: a 5-cell record in a 3-column grid fills only 3 cells,
                    // and a 2-cell record leaves the third cell empty.
                    for (int i = 0; i < Cells.Count && i < col_num; i++)
                    {
                        dgvPreview.Rows[rowidx].Cells[i].Value = Cells[i];
                    }
                }
            }
        }

        private void CPreviewFrm_Load(object sender, EventArgs e)
        {
            // Offsets the owner's position by half the size difference on each axis.
            Location = new Point(Owner.Location.X + (Owner.Width - this.Width) / 2,
                                 Owner.Location.Y + (Owner.Height - this.Height) / 2);
        }

        private void btnCancl_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.dgvPreview = new CCustomDataGridView();
            this.btnCancl = new Button();
            ((ISupportInitialize)(this.dgvPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPreview
            // 
            this.dgvPreview.AllowUserToDeleteRows = false;
            this.dgvPreview.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgvPreview.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvPreview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPreview.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgvPreview.Location = new Point(0, 0);
            this.dgvPreview.Name = "dgvPreview";
            this.dgvPreview.RowTemplate.Height = 21;
            this.dgvPreview.ShowEditingIcon = false;
            this.dgvPreview.Size = new Size(584, 329);
            this.dgvPreview.TabIndex = 0;
            this.dgvPreview.CellPainting += new DataGridViewCellPaintingEventHandler(this.dgbPreview_CellPainting);
            // 
            // btnCancl
            // 
            this.btnCancl.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancl.Location = new Point(497, 335);
            this.btnCancl.Name = "btnCancl";
            this.btnCancl.Size = new Size(75, 23);
            this.btnCancl.TabIndex = 1;
            this.btnCancl.Text = "閉じる";
            this.btnCancl.UseVisualStyleBackColor = true;
            this.btnCancl.Click += new EventHandler(this.btnCancl_Click);
            // 
            // CPreviewFrm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(584, 361);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancl);
            this.Controls.Add(this.dgvPreview);
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPreviewFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "データプレビュー";
            this.Load += new EventHandler(this.CPreviewFrm_Load);
            ((ISupportInitialize)(this.dgvPreview)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
