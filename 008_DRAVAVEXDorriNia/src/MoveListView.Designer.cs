namespace DRAVAVEX.DorriNia
{
    partial class MoveListView
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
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
        private void InitializeComponent()
        {
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnAllClear = new System.Windows.Forms.Button();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.gbSelectedItem = new System.Windows.Forms.GroupBox();
            this.btnBottomMove = new System.Windows.Forms.Button();
            this.btnTopMove = new System.Windows.Forms.Button();
            this.btnDownMove = new System.Windows.Forms.Button();
            this.btnUpMove = new System.Windows.Forms.Button();
            this.lvSelectedItem = new System.Windows.Forms.ListView();
            this.chAddNo = new System.Windows.Forms.ColumnHeader();
            this.chAddColumnNo = new System.Windows.Forms.ColumnHeader();
            this.chAddItemName = new System.Windows.Forms.ColumnHeader();
            this.gbBaseItem = new System.Windows.Forms.GroupBox();
            this.lvBaseItem = new System.Windows.Forms.ListView();
            this.chBaseColumnNo = new System.Windows.Forms.ColumnHeader();
            this.chBaseItemName = new System.Windows.Forms.ColumnHeader();
            this.gbSelectedItem.SuspendLayout();
            this.gbBaseItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.Location = new System.Drawing.Point(279, 103);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(86, 23);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "<< 削除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Enabled = false;
            this.btnAdd.Location = new System.Drawing.Point(279, 74);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(86, 23);
            this.btnAdd.TabIndex = 10;
            this.btnAdd.Text = "追加 >>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnAllClear
            // 
            this.btnAllClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllClear.Location = new System.Drawing.Point(279, 278);
            this.btnAllClear.Name = "btnAllClear";
            this.btnAllClear.Size = new System.Drawing.Size(86, 23);
            this.btnAllClear.TabIndex = 40;
            this.btnAllClear.Text = "全クリア";
            this.btnAllClear.UseVisualStyleBackColor = true;
            this.btnAllClear.Click += new System.EventHandler(this.btnAllClear_Click);
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllSelect.Location = new System.Drawing.Point(279, 249);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(86, 23);
            this.btnAllSelect.TabIndex = 30;
            this.btnAllSelect.Text = "全選択";
            this.btnAllSelect.UseVisualStyleBackColor = true;
            this.btnAllSelect.Click += new System.EventHandler(this.btnAllSelect_Click);
            // 
            // gbSelectedItem
            // 
            this.gbSelectedItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSelectedItem.Controls.Add(this.btnBottomMove);
            this.gbSelectedItem.Controls.Add(this.btnTopMove);
            this.gbSelectedItem.Controls.Add(this.btnDownMove);
            this.gbSelectedItem.Controls.Add(this.btnUpMove);
            this.gbSelectedItem.Controls.Add(this.lvSelectedItem);
            this.gbSelectedItem.Location = new System.Drawing.Point(371, 1);
            this.gbSelectedItem.Name = "gbSelectedItem";
            this.gbSelectedItem.Size = new System.Drawing.Size(314, 310);
            this.gbSelectedItem.TabIndex = 100;
            this.gbSelectedItem.TabStop = false;
            this.gbSelectedItem.Text = "追加する項目";
            // 
            // btnBottomMove
            // 
            this.btnBottomMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBottomMove.Enabled = false;
            this.btnBottomMove.Image = global::DRAVAVEX.DorriNia.Properties.Resources.Karrow2_16px;
            this.btnBottomMove.Location = new System.Drawing.Point(283, 142);
            this.btnBottomMove.Name = "btnBottomMove";
            this.btnBottomMove.Size = new System.Drawing.Size(25, 25);
            this.btnBottomMove.TabIndex = 62;
            this.btnBottomMove.UseVisualStyleBackColor = true;
            this.btnBottomMove.Click += new System.EventHandler(this.btnBottomMove_Click);
            // 
            // btnTopMove
            // 
            this.btnTopMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTopMove.Enabled = false;
            this.btnTopMove.Image = global::DRAVAVEX.DorriNia.Properties.Resources.Karrow1_16px;
            this.btnTopMove.Location = new System.Drawing.Point(283, 49);
            this.btnTopMove.Name = "btnTopMove";
            this.btnTopMove.Size = new System.Drawing.Size(25, 25);
            this.btnTopMove.TabIndex = 61;
            this.btnTopMove.UseVisualStyleBackColor = true;
            this.btnTopMove.Click += new System.EventHandler(this.btnTopMove_Click);
            // 
            // btnDownMove
            // 
            this.btnDownMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownMove.Enabled = false;
            this.btnDownMove.Image = global::DRAVAVEX.DorriNia.Properties.Resources.Karrow4_16px;
            this.btnDownMove.Location = new System.Drawing.Point(283, 111);
            this.btnDownMove.Name = "btnDownMove";
            this.btnDownMove.Size = new System.Drawing.Size(25, 25);
            this.btnDownMove.TabIndex = 60;
            this.btnDownMove.UseVisualStyleBackColor = true;
            this.btnDownMove.Click += new System.EventHandler(this.btnDownMove_Click);
            // 
            // btnUpMove
            // 
            this.btnUpMove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpMove.Enabled = false;
            this.btnUpMove.Image = global::DRAVAVEX.DorriNia.Properties.Resources.Karrow3_16px;
            this.btnUpMove.Location = new System.Drawing.Point(283, 80);
            this.btnUpMove.Name = "btnUpMove";
            this.btnUpMove.Size = new System.Drawing.Size(25, 25);
            this.btnUpMove.TabIndex = 50;
            this.btnUpMove.UseVisualStyleBackColor = true;
            this.btnUpMove.Click += new System.EventHandler(this.btnUpMove_Click);
            // 
            // lvSelectedItem
            // 
            this.lvSelectedItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSelectedItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAddNo,
            this.chAddColumnNo,
            this.chAddItemName});
            this.lvSelectedItem.FullRowSelect = true;
            this.lvSelectedItem.GridLines = true;
            this.lvSelectedItem.HideSelection = false;
            this.lvSelectedItem.Location = new System.Drawing.Point(10, 20);
            this.lvSelectedItem.Name = "lvSelectedItem";
            this.lvSelectedItem.Size = new System.Drawing.Size(267, 280);
            this.lvSelectedItem.TabIndex = 0;
            this.lvSelectedItem.UseCompatibleStateImageBehavior = false;
            this.lvSelectedItem.View = System.Windows.Forms.View.Details;
            this.lvSelectedItem.SelectedIndexChanged += new System.EventHandler(this.lvSelectedItem_SelectedIndexChanged);
            // 
            // chAddNo
            // 
            this.chAddNo.Text = "No";
            this.chAddNo.Width = 42;
            // 
            // chAddColumnNo
            // 
            this.chAddColumnNo.Text = "列No";
            this.chAddColumnNo.Width = 45;
            // 
            // chAddItemName
            // 
            this.chAddItemName.Text = "項目名称";
            this.chAddItemName.Width = 180;
            // 
            // gbBaseItem
            // 
            this.gbBaseItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gbBaseItem.Controls.Add(this.lvBaseItem);
            this.gbBaseItem.Location = new System.Drawing.Point(1, 1);
            this.gbBaseItem.Name = "gbBaseItem";
            this.gbBaseItem.Size = new System.Drawing.Size(272, 310);
            this.gbBaseItem.TabIndex = 0;
            this.gbBaseItem.TabStop = false;
            this.gbBaseItem.Text = "基ファイルの項目";
            // 
            // lvBaseItem
            // 
            this.lvBaseItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lvBaseItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chBaseColumnNo,
            this.chBaseItemName});
            this.lvBaseItem.FullRowSelect = true;
            this.lvBaseItem.GridLines = true;
            this.lvBaseItem.HideSelection = false;
            this.lvBaseItem.Location = new System.Drawing.Point(10, 20);
            this.lvBaseItem.Name = "lvBaseItem";
            this.lvBaseItem.Size = new System.Drawing.Size(250, 280);
            this.lvBaseItem.TabIndex = 0;
            this.lvBaseItem.UseCompatibleStateImageBehavior = false;
            this.lvBaseItem.View = System.Windows.Forms.View.Details;
            this.lvBaseItem.SelectedIndexChanged += new System.EventHandler(this.lvBaseItem_SelectedIndexChanged);
            // 
            // chBaseColumnNo
            // 
            this.chBaseColumnNo.Text = "列No";
            this.chBaseColumnNo.Width = 45;
            // 
            // chBaseItemName
            // 
            this.chBaseItemName.Text = "項目名称";
            this.chBaseItemName.Width = 180;
            // 
            // MoveListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAllClear);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.gbSelectedItem);
            this.Controls.Add(this.gbBaseItem);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(500, 200);
            this.Name = "MoveListView";
            this.Size = new System.Drawing.Size(687, 312);
            this.gbSelectedItem.ResumeLayout(false);
            this.gbBaseItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAllClear;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.GroupBox gbSelectedItem;
        private System.Windows.Forms.Button btnDownMove;
        private System.Windows.Forms.Button btnUpMove;
        private System.Windows.Forms.ListView lvSelectedItem;
        private System.Windows.Forms.ColumnHeader chAddNo;
        private System.Windows.Forms.ColumnHeader chAddColumnNo;
        private System.Windows.Forms.ColumnHeader chAddItemName;
        private System.Windows.Forms.GroupBox gbBaseItem;
        private System.Windows.Forms.ListView lvBaseItem;
        private System.Windows.Forms.ColumnHeader chBaseColumnNo;
        private System.Windows.Forms.ColumnHeader chBaseItemName;
        private System.Windows.Forms.Button btnBottomMove;
        private System.Windows.Forms.Button btnTopMove;
    }
}
