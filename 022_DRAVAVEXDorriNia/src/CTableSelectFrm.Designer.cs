namespace DRAVAVEX.DorriNia {
    partial class CTableSelectFrm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tvDBTable = new CCustomTreeView(this.components);
            this.scTreeView = new System.Windows.Forms.SplitContainer();
            this.plDBTable = new System.Windows.Forms.Panel();
            this.lblDBTable = new System.Windows.Forms.Label();
            this.scSelectTable = new System.Windows.Forms.SplitContainer();
            this.lblButtonOrder = new System.Windows.Forms.Label();
            this.cbButtonOrder = new System.Windows.Forms.ComboBox();
            this.plTableButton = new System.Windows.Forms.Panel();
            this.lblTableButton = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnOrder = new System.Windows.Forms.Button();
            this.cmsButtonPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNonOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAscending = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiConfirmColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.plSelectedTable = new System.Windows.Forms.Panel();
            this.lblSelectedTable = new System.Windows.Forms.Label();
            this.tvSelectedTable = new CCustomTreeView(this.components);
            this.btnSelectedTableDelete = new System.Windows.Forms.Button();
            this.lblContents = new System.Windows.Forms.Label();
            this.btnSelectedTable = new System.Windows.Forms.Button();
            this.btnDBTable = new System.Windows.Forms.Button();
            this.tsmiAliasName = new System.Windows.Forms.ToolStripMenuItem();
            this.cbpTableList = new CButtonPanel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scTreeView)).BeginInit();
            this.scTreeView.Panel1.SuspendLayout();
            this.scTreeView.Panel2.SuspendLayout();
            this.scTreeView.SuspendLayout();
            this.plDBTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSelectTable)).BeginInit();
            this.scSelectTable.Panel1.SuspendLayout();
            this.scSelectTable.Panel2.SuspendLayout();
            this.scSelectTable.SuspendLayout();
            this.plTableButton.SuspendLayout();
            this.cmsButtonPanel.SuspendLayout();
            this.plSelectedTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvDBTable
            // 
            this.tvDBTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvDBTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvDBTable.HideSelection = false;
            this.tvDBTable.Location = new System.Drawing.Point(0, 24);
            this.tvDBTable.Name = "tvDBTable";
            this.tvDBTable.ShowNodeToolTips = true;
            this.tvDBTable.Size = new System.Drawing.Size(180, 460);
            this.tvDBTable.TabIndex = 0;
            this.tvDBTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvTableSelect_AfterSelect);
            // 
            // scTreeView
            // 
            this.scTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scTreeView.Location = new System.Drawing.Point(-1, 60);
            this.scTreeView.Name = "scTreeView";
            // 
            // scTreeView.Panel1
            // 
            this.scTreeView.Panel1.Controls.Add(this.plDBTable);
            this.scTreeView.Panel1.Controls.Add(this.tvDBTable);
            // 
            // scTreeView.Panel2
            // 
            this.scTreeView.Panel2.Controls.Add(this.scSelectTable);
            this.scTreeView.Size = new System.Drawing.Size(908, 518);
            this.scTreeView.SplitterDistance = 180;
            this.scTreeView.TabIndex = 2;
            // 
            // plDBTable
            // 
            this.plDBTable.BackColor = System.Drawing.Color.SkyBlue;
            this.plDBTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plDBTable.Controls.Add(this.lblDBTable);
            this.plDBTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.plDBTable.Location = new System.Drawing.Point(0, 0);
            this.plDBTable.Name = "plDBTable";
            this.plDBTable.Size = new System.Drawing.Size(180, 25);
            this.plDBTable.TabIndex = 1;
            this.plDBTable.Resize += new System.EventHandler(this.plDBTable_Resize);
            // 
            // lblDBTable
            // 
            this.lblDBTable.AutoSize = true;
            this.lblDBTable.Location = new System.Drawing.Point(30, 5);
            this.lblDBTable.Name = "lblDBTable";
            this.lblDBTable.Size = new System.Drawing.Size(121, 15);
            this.lblDBTable.TabIndex = 1;
            this.lblDBTable.Text = "対象データソースの選択";
            this.lblDBTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // scSelectTable
            // 
            this.scSelectTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSelectTable.Location = new System.Drawing.Point(0, 0);
            this.scSelectTable.Name = "scSelectTable";
            // 
            // scSelectTable.Panel1
            // 
            this.scSelectTable.Panel1.Controls.Add(this.lblButtonOrder);
            this.scSelectTable.Panel1.Controls.Add(this.cbButtonOrder);
            this.scSelectTable.Panel1.Controls.Add(this.plTableButton);
            this.scSelectTable.Panel1.Controls.Add(this.btnClear);
            this.scSelectTable.Panel1.Controls.Add(this.btnAllSelect);
            this.scSelectTable.Panel1.Controls.Add(this.btnSearch);
            this.scSelectTable.Panel1.Controls.Add(this.btnOrder);
            this.scSelectTable.Panel1.Controls.Add(this.cbpTableList);
            // 
            // scSelectTable.Panel2
            // 
            this.scSelectTable.Panel2.Controls.Add(this.plSelectedTable);
            this.scSelectTable.Panel2.Controls.Add(this.tvSelectedTable);
            this.scSelectTable.Panel2.Controls.Add(this.btnSelectedTableDelete);
            this.scSelectTable.Size = new System.Drawing.Size(724, 518);
            this.scSelectTable.SplitterDistance = 537;
            this.scSelectTable.TabIndex = 2;
            // 
            // lblButtonOrder
            // 
            this.lblButtonOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblButtonOrder.AutoSize = true;
            this.lblButtonOrder.Location = new System.Drawing.Point(38, 495);
            this.lblButtonOrder.Name = "lblButtonOrder";
            this.lblButtonOrder.Size = new System.Drawing.Size(102, 15);
            this.lblButtonOrder.TabIndex = 8;
            this.lblButtonOrder.Text = "ボタンの並び方向：";
            // 
            // cbButtonOrder
            // 
            this.cbButtonOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cbButtonOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbButtonOrder.FormattingEnabled = true;
            this.cbButtonOrder.Items.AddRange(new object[] {
            "横並び",
            "縦並び"});
            this.cbButtonOrder.Location = new System.Drawing.Point(143, 492);
            this.cbButtonOrder.Name = "cbButtonOrder";
            this.cbButtonOrder.Size = new System.Drawing.Size(67, 23);
            this.cbButtonOrder.TabIndex = 7;
            this.cbButtonOrder.SelectedIndexChanged += new System.EventHandler(this.cbButtonOrder_SelectedIndexChanged);
            // 
            // plTableButton
            // 
            this.plTableButton.BackColor = System.Drawing.Color.SkyBlue;
            this.plTableButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plTableButton.Controls.Add(this.lblTableButton);
            this.plTableButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTableButton.Location = new System.Drawing.Point(0, 0);
            this.plTableButton.Name = "plTableButton";
            this.plTableButton.Size = new System.Drawing.Size(537, 25);
            this.plTableButton.TabIndex = 6;
            this.plTableButton.Resize += new System.EventHandler(this.plTableButton_Resize);
            // 
            // lblTableButton
            // 
            this.lblTableButton.AutoSize = true;
            this.lblTableButton.Location = new System.Drawing.Point(112, 5);
            this.lblTableButton.Name = "lblTableButton";
            this.lblTableButton.Size = new System.Drawing.Size(177, 15);
            this.lblTableButton.TabIndex = 3;
            this.lblTableButton.Text = "対象スキーマ：◯◯  データ形式：";
            this.lblTableButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(297, 490);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAllSelect.Location = new System.Drawing.Point(216, 490);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(75, 23);
            this.btnAllSelect.TabIndex = 4;
            this.btnAllSelect.Text = "全選択";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.Location = new System.Drawing.Point(378, 490);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnOrder
            // 
            this.btnOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOrder.Location = new System.Drawing.Point(459, 490);
            this.btnOrder.Name = "btnOrder";
            this.btnOrder.Size = new System.Drawing.Size(75, 23);
            this.btnOrder.TabIndex = 2;
            this.btnOrder.Text = "並べ替え";
            this.btnOrder.UseVisualStyleBackColor = true;
            this.btnOrder.Click += new System.EventHandler(this.btnOrder_Click);
            // 
            // cmsButtonPanel
            // 
            this.cmsButtonPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOrder,
            this.tsmiConfirmColumn,
            this.tsmiAliasName});
            this.cmsButtonPanel.Name = "cmsButtonPanel";
            this.cmsButtonPanel.Size = new System.Drawing.Size(281, 70);
            this.cmsButtonPanel.Opening += new System.ComponentModel.CancelEventHandler(this.cmsButtonPanel_Opening);
            // 
            // tsmiOrder
            // 
            this.tsmiOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNonOrder,
            this.tsmiAscending,
            this.tsmiDescending});
            this.tsmiOrder.Name = "tsmiOrder";
            this.tsmiOrder.Size = new System.Drawing.Size(280, 22);
            this.tsmiOrder.Text = "並べ替え";
            // 
            // tsmiNonOrder
            // 
            this.tsmiNonOrder.Checked = true;
            this.tsmiNonOrder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiNonOrder.Name = "tsmiNonOrder";
            this.tsmiNonOrder.Size = new System.Drawing.Size(124, 22);
            this.tsmiNonOrder.Text = "指定なし";
            this.tsmiNonOrder.Click += new System.EventHandler(this.tsmiNonOrder_Click);
            // 
            // tsmiAscending
            // 
            this.tsmiAscending.Name = "tsmiAscending";
            this.tsmiAscending.Size = new System.Drawing.Size(124, 22);
            this.tsmiAscending.Text = "昇順";
            this.tsmiAscending.Click += new System.EventHandler(this.tsmiAscending_Click);
            // 
            // tsmiDescending
            // 
            this.tsmiDescending.Name = "tsmiDescending";
            this.tsmiDescending.Size = new System.Drawing.Size(124, 22);
            this.tsmiDescending.Text = "降順";
            this.tsmiDescending.Click += new System.EventHandler(this.tsmiDescending_Click);
            // 
            // tsmiConfirmColumn
            // 
            this.tsmiConfirmColumn.Name = "tsmiConfirmColumn";
            this.tsmiConfirmColumn.Size = new System.Drawing.Size(280, 22);
            this.tsmiConfirmColumn.Text = "カラム一覧参照...";
            this.tsmiConfirmColumn.Click += new System.EventHandler(this.tsmiConfirmColumn_Click);
            // 
            // plSelectedTable
            // 
            this.plSelectedTable.BackColor = System.Drawing.Color.SkyBlue;
            this.plSelectedTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plSelectedTable.Controls.Add(this.lblSelectedTable);
            this.plSelectedTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.plSelectedTable.Location = new System.Drawing.Point(0, 0);
            this.plSelectedTable.Name = "plSelectedTable";
            this.plSelectedTable.Size = new System.Drawing.Size(183, 25);
            this.plSelectedTable.TabIndex = 3;
            this.plSelectedTable.Resize += new System.EventHandler(this.plSelectedTable_Resize);
            // 
            // lblSelectedTable
            // 
            this.lblSelectedTable.AutoSize = true;
            this.lblSelectedTable.Location = new System.Drawing.Point(47, 5);
            this.lblSelectedTable.Name = "lblSelectedTable";
            this.lblSelectedTable.Size = new System.Drawing.Size(93, 15);
            this.lblSelectedTable.TabIndex = 3;
            this.lblSelectedTable.Text = "抽出対象テーブル";
            this.lblSelectedTable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tvSelectedTable
            // 
            this.tvSelectedTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tvSelectedTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvSelectedTable.CheckBoxes = true;
            this.tvSelectedTable.Location = new System.Drawing.Point(0, 24);
            this.tvSelectedTable.Name = "tvSelectedTable";
            this.tvSelectedTable.ShowNodeToolTips = true;
            this.tvSelectedTable.Size = new System.Drawing.Size(183, 460);
            this.tvSelectedTable.TabIndex = 2;
            this.tvSelectedTable.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvSelectedTable_AfterCheck);
            this.tvSelectedTable.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvSelectedTable_AfterSelect);
            // 
            // btnSelectedTableDelete
            // 
            this.btnSelectedTableDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectedTableDelete.Location = new System.Drawing.Point(105, 490);
            this.btnSelectedTableDelete.Name = "btnSelectedTableDelete";
            this.btnSelectedTableDelete.Size = new System.Drawing.Size(75, 23);
            this.btnSelectedTableDelete.TabIndex = 1;
            this.btnSelectedTableDelete.Text = "選択解除";
            this.btnSelectedTableDelete.UseVisualStyleBackColor = true;
            this.btnSelectedTableDelete.Click += new System.EventHandler(this.btnSelectedTableDelete_Click);
            // 
            // lblContents
            // 
            this.lblContents.AutoSize = true;
            this.lblContents.Location = new System.Drawing.Point(3, 0);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(269, 15);
            this.lblContents.TabIndex = 3;
            this.lblContents.Text = "抽出したいテーブルをテーブル一覧から選択してください。";
            // 
            // btnSelectedTable
            // 
            this.btnSelectedTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectedTable.Location = new System.Drawing.Point(879, 38);
            this.btnSelectedTable.Name = "btnSelectedTable";
            this.btnSelectedTable.Size = new System.Drawing.Size(25, 20);
            this.btnSelectedTable.TabIndex = 4;
            this.btnSelectedTable.Text = ">>";
            this.btnSelectedTable.UseVisualStyleBackColor = true;
            this.btnSelectedTable.Click += new System.EventHandler(this.btnSelectedTable_Click);
            // 
            // btnDBTable
            // 
            this.btnDBTable.Location = new System.Drawing.Point(2, 38);
            this.btnDBTable.Name = "btnDBTable";
            this.btnDBTable.Size = new System.Drawing.Size(25, 20);
            this.btnDBTable.TabIndex = 5;
            this.btnDBTable.Text = "<<";
            this.btnDBTable.UseVisualStyleBackColor = true;
            this.btnDBTable.Click += new System.EventHandler(this.btnDBTable_Click);
            // 
            // tsmiAliasName
            // 
            this.tsmiAliasName.Name = "tsmiAliasName";
            this.tsmiAliasName.Size = new System.Drawing.Size(280, 22);
            this.tsmiAliasName.Text = "このテーブルを別名で追加する";
            this.tsmiAliasName.Click += new System.EventHandler(this.tsmiAliasName_Click);
            // 
            // cbpTableList
            // 
            this.cbpTableList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbpTableList.BackColor = System.Drawing.Color.Silver;
            this.cbpTableList.BtnSize = new System.Drawing.Size(100, 30);
            this.cbpTableList.ButtonDefaultColor = System.Drawing.Color.DodgerBlue;
            this.cbpTableList.ButtonOrder = CButtonPanel.EButtonOrder.BUTTON_ORDER;
            this.cbpTableList.ButtonTransForm = CButtonPanel.EButtonTransForm.FIX;
            this.cbpTableList.ContextMenuStrip = this.cmsButtonPanel;
            this.cbpTableList.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.cbpTableList.HandChangeControlSize = CButtonPanel.EHandChangeButtonSize.BOTH;
            this.cbpTableList.Location = new System.Drawing.Point(0, 24);
            this.cbpTableList.Name = "cbpTableList";
            this.cbpTableList.SelectMaxNum = int.MaxValue;
            this.cbpTableList.SelectMode = CButtonPanel.ESelectMode.NEW_POLY;
            this.cbpTableList.Size = new System.Drawing.Size(537, 460);
            this.cbpTableList.TabIndex = 1;
            this.cbpTableList.ToolTipType = CDBAButton.EToolTipType.BUTTON_NAME;
            this.cbpTableList.ViewStyle = CButtonPosition.EViewStyle.POLY_HOR;
            // 
            // CTableSelectFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(907, 577);
            this.Controls.Add(this.btnDBTable);
            this.Controls.Add(this.btnSelectedTable);
            this.Controls.Add(this.lblContents);
            this.Controls.Add(this.scTreeView);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.Name = "CTableSelectFrm";
            this.ShowIcon = false;
            this.Text = "CTableSelectFrm";
            this.Load += new System.EventHandler(this.CTableSelectFrm_Load);
            this.scTreeView.Panel1.ResumeLayout(false);
            this.scTreeView.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scTreeView)).EndInit();
            this.scTreeView.ResumeLayout(false);
            this.plDBTable.ResumeLayout(false);
            this.plDBTable.PerformLayout();
            this.scSelectTable.Panel1.ResumeLayout(false);
            this.scSelectTable.Panel1.PerformLayout();
            this.scSelectTable.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSelectTable)).EndInit();
            this.scSelectTable.ResumeLayout(false);
            this.plTableButton.ResumeLayout(false);
            this.plTableButton.PerformLayout();
            this.cmsButtonPanel.ResumeLayout(false);
            this.plSelectedTable.ResumeLayout(false);
            this.plSelectedTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private CCustomTreeView tvDBTable;
        private CButtonPanel cbpTableList;
        private System.Windows.Forms.SplitContainer scTreeView;
        private System.Windows.Forms.SplitContainer scSelectTable;
        private System.Windows.Forms.Button btnOrder;
        private System.Windows.Forms.Button btnSelectedTableDelete;
        private System.Windows.Forms.Label lblContents;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnSearch;
        private CCustomTreeView tvSelectedTable;
        private System.Windows.Forms.Button btnSelectedTable;
        private System.Windows.Forms.Button btnDBTable;
        private System.Windows.Forms.Panel plDBTable;
        private System.Windows.Forms.Panel plSelectedTable;
        private System.Windows.Forms.Label lblSelectedTable;
        private System.Windows.Forms.Label lblDBTable;
        private System.Windows.Forms.ContextMenuStrip cmsButtonPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmiOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiAscending;
        private System.Windows.Forms.ToolStripMenuItem tsmiDescending;
        private System.Windows.Forms.ToolStripMenuItem tsmiNonOrder;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel plTableButton;
        private System.Windows.Forms.Label lblTableButton;
        private System.Windows.Forms.Label lblButtonOrder;
        private System.Windows.Forms.ComboBox cbButtonOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiConfirmColumn;
        private System.Windows.Forms.ToolStripMenuItem tsmiAliasName;
    }
}
