namespace DRAVAVEX.DorriNia
{
    partial class CSortOrderDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.lvSortOrder = new System.Windows.Forms.ListView();
            this.chSortOrderNo = new System.Windows.Forms.ColumnHeader();
            this.chSchemaNo = new System.Windows.Forms.ColumnHeader();
            this.chTableNo = new System.Windows.Forms.ColumnHeader();
            this.chColumnNo = new System.Windows.Forms.ColumnHeader();
            this.chTotalMethodNo = new System.Windows.Forms.ColumnHeader();
            this.chSortMethodNo = new System.Windows.Forms.ColumnHeader();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbove = new System.Windows.Forms.Button();
            this.btnBelow = new System.Windows.Forms.Button();
            this.lblContents = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.chAttribute = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lvSortOrder
            // 
            this.lvSortOrder.AllowDrop = true;
            this.lvSortOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSortOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSortOrderNo,
            this.chSchemaNo,
            this.chTableNo,
            this.chColumnNo,
            this.chAttribute,
            this.chTotalMethodNo,
            this.chSortMethodNo,
            this.chNo});
            this.lvSortOrder.FullRowSelect = true;
            this.lvSortOrder.GridLines = true;
            this.lvSortOrder.HideSelection = false;
            this.lvSortOrder.Location = new System.Drawing.Point(12, 26);
            this.lvSortOrder.MultiSelect = false;
            this.lvSortOrder.Name = "lvSortOrder";
            this.lvSortOrder.Size = new System.Drawing.Size(546, 374);
            this.lvSortOrder.TabIndex = 0;
            this.lvSortOrder.UseCompatibleStateImageBehavior = false;
            this.lvSortOrder.View = System.Windows.Forms.View.Details;
            this.lvSortOrder.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.lvSortOrder_ItemDrag);
            this.lvSortOrder.SelectedIndexChanged += new System.EventHandler(this.lvSortOrder_SelectedIndexChanged);
            this.lvSortOrder.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvSortOrder_DragDrop);
            this.lvSortOrder.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvSortOrder_DragEnter);
            this.lvSortOrder.DragOver += new System.Windows.Forms.DragEventHandler(this.lvSortOrder_DragOver);
            this.lvSortOrder.DragLeave += new System.EventHandler(this.lvSortOrder_DragLeave);
            // 
            // chSortOrderNo
            // 
            this.chSortOrderNo.Text = "ソート順位";
            this.chSortOrderNo.Width = 65;
            // 
            // chSchemaNo
            // 
            this.chSchemaNo.Text = "スキーマ";
            // 
            // chTableNo
            // 
            this.chTableNo.Text = "テーブル";
            // 
            // chColumnNo
            // 
            this.chColumnNo.Text = "カラム";
            this.chColumnNo.Width = 100;
            // 
            // chTotalMethodNo
            // 
            this.chTotalMethodNo.Text = "集計方法";
            this.chTotalMethodNo.Width = 70;
            // 
            // chSortMethodNo
            // 
            this.chSortMethodNo.Text = "ソート方法";
            this.chSortMethodNo.Width = 70;
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.Width = 35;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(479, 406);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(398, 406);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbove
            // 
            this.btnAbove.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAbove.Location = new System.Drawing.Point(560, 187);
            this.btnAbove.Name = "btnAbove";
            this.btnAbove.Size = new System.Drawing.Size(25, 25);
            this.btnAbove.TabIndex = 3;
            this.btnAbove.Text = "▲";
            this.btnAbove.UseVisualStyleBackColor = true;
            this.btnAbove.Click += new System.EventHandler(this.btnAbove_Click);
            // 
            // btnBelow
            // 
            this.btnBelow.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnBelow.Location = new System.Drawing.Point(560, 218);
            this.btnBelow.Name = "btnBelow";
            this.btnBelow.Size = new System.Drawing.Size(25, 25);
            this.btnBelow.TabIndex = 4;
            this.btnBelow.Text = "▼";
            this.btnBelow.UseVisualStyleBackColor = true;
            this.btnBelow.Click += new System.EventHandler(this.btnBelow_Click);
            // 
            // lblContents
            // 
            this.lblContents.AutoSize = true;
            this.lblContents.Location = new System.Drawing.Point(12, 9);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(190, 15);
            this.lblContents.TabIndex = 5;
            this.lblContents.Text = "並び順通りにソート順位を変更します。";
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // chAttribute
            // 
            this.chAttribute.Text = "属性";
            // 
            // CSortOrderDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(585, 441);
            this.Controls.Add(this.btnBelow);
            this.Controls.Add(this.btnAbove);
            this.Controls.Add(this.lblContents);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lvSortOrder);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSortOrderDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ソート順位変更";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CSortOrderDlg_HelpButtonClicked);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView lvSortOrder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbove;
        private System.Windows.Forms.Button btnBelow;
        private System.Windows.Forms.ColumnHeader chSortOrderNo;
        private System.Windows.Forms.ColumnHeader chSchemaNo;
        private System.Windows.Forms.ColumnHeader chTableNo;
        private System.Windows.Forms.ColumnHeader chColumnNo;
        private System.Windows.Forms.ColumnHeader chTotalMethodNo;
        private System.Windows.Forms.ColumnHeader chSortMethodNo;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.Label lblContents;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ColumnHeader chAttribute;
    }
}
