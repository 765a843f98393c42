namespace DRAVAVEX.DorriNia
{
    partial class OutputViewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputViewForm));
            this.cdgvOutputData = new DRAVAVEX.DorriNia.CCustomDataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvOutputData)).BeginInit();
            this.SuspendLayout();
            // 
            // cdgvOutputData
            // 
            this.cdgvOutputData.AllowUserToAddRows = false;
            this.cdgvOutputData.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cdgvOutputData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.cdgvOutputData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvOutputData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cdgvOutputData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cdgvOutputData.FocusOnReadOnlyColumn = true;
            this.cdgvOutputData.Location = new System.Drawing.Point(0, 0);
            this.cdgvOutputData.Name = "cdgvOutputData";
            this.cdgvOutputData.ReadOnly = true;
            this.cdgvOutputData.RowTemplate.Height = 21;
            this.cdgvOutputData.ShowEditingIcon = false;
            this.cdgvOutputData.Size = new System.Drawing.Size(794, 452);
            this.cdgvOutputData.TabIndex = 0;
            this.cdgvOutputData.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.cdgvOutputData_CellFormatting);
            this.cdgvOutputData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.cdgvOutputData_CellPainting);
            // 
            // OutputViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(794, 452);
            this.Controls.Add(this.cdgvOutputData);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "OutputViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.cdgvOutputData)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CCustomDataGridView cdgvOutputData;
    }
}
