namespace DRAVAVEX.DorriNia {

    partial class CWSideItemLimiter {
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.checkedListBox = new System.Windows.Forms.CheckedListBox();
            this.contextMenuStripSelect = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.panelInf = new System.Windows.Forms.Panel();
            this.labelInf = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.contextMenuStripSelect.SuspendLayout();
            this.panelInf.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListBox
            // 
            this.checkedListBox.CheckOnClick = true;
            this.checkedListBox.ContextMenuStrip = this.contextMenuStripSelect;
            this.checkedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBox.FormattingEnabled = true;
            this.checkedListBox.Location = new System.Drawing.Point(0, 0);
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.Size = new System.Drawing.Size(150, 92);
            this.checkedListBox.TabIndex = 0;
            this.checkedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox_ItemCheck);
            this.checkedListBox.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_SelectedIndexChanged);
            // 
            // contextMenuStripSelect
            // 
            this.contextMenuStripSelect.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSelectAll,
            this.toolStripMenuItemClearSelection});
            this.contextMenuStripSelect.Name = "contextMenuStripSelect";
            this.contextMenuStripSelect.Size = new System.Drawing.Size(171, 48);
            this.contextMenuStripSelect.Opened += new System.EventHandler(this.contextMenuStripSelect_Opened);
            // 
            // toolStripMenuItemSelectAll
            // 
            this.toolStripMenuItemSelectAll.Name = "toolStripMenuItemSelectAll";
            this.toolStripMenuItemSelectAll.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItemSelectAll.Text = "すべて選択";
            this.toolStripMenuItemSelectAll.Click += new System.EventHandler(this.toolStripMenuItemSelectAll_Click);
            // 
            // toolStripMenuItemClearSelection
            // 
            this.toolStripMenuItemClearSelection.Name = "toolStripMenuItemClearSelection";
            this.toolStripMenuItemClearSelection.Size = new System.Drawing.Size(170, 22);
            this.toolStripMenuItemClearSelection.Text = "すべての選択を解除";
            this.toolStripMenuItemClearSelection.Click += new System.EventHandler(this.toolStripMenuItemClearSelection_Click);
            // 
            // panelInf
            // 
            this.panelInf.Controls.Add(this.labelInf);
            this.panelInf.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelInf.Location = new System.Drawing.Point(0, 0);
            this.panelInf.Name = "panelInf";
            this.panelInf.Size = new System.Drawing.Size(150, 58);
            this.panelInf.TabIndex = 1;
            // 
            // labelInf
            // 
            this.labelInf.AutoSize = true;
            this.labelInf.Location = new System.Drawing.Point(10, 12);
            this.labelInf.Name = "labelInf";
            this.labelInf.Size = new System.Drawing.Size(41, 15);
            this.labelInf.TabIndex = 0;
            this.labelInf.Text = "label1";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.checkedListBox);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 58);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(150, 92);
            this.panelMain.TabIndex = 2;
            // 
            // CWSideItemLimiter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelInf);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWSideItemLimiter";
            this.Load += new System.EventHandler(this.CWSideItemLimiter_Load);
            this.contextMenuStripSelect.ResumeLayout(false);
            this.panelInf.ResumeLayout(false);
            this.panelInf.PerformLayout();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox checkedListBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSelect;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearSelection;
        private System.Windows.Forms.Panel panelInf;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Label labelInf;

    }
}
