namespace DRAVAVEX.DorriNia {
    partial class MainForm {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.gbInputSetting = new System.Windows.Forms.GroupBox();
            this.btnUnitTest = new System.Windows.Forms.Button();
            this.cdgvCreateColumn = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.plContext = new System.Windows.Forms.Panel();
            this.lblFunctionCaption = new System.Windows.Forms.Label();
            this.btnLumpAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.gbOutputSetting = new System.Windows.Forms.GroupBox();
            this.btnSort = new System.Windows.Forms.Button();
            this.cbSort = new System.Windows.Forms.CheckBox();
            this.lvOutput = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chItemName = new System.Windows.Forms.ColumnHeader();
            this.chPriority = new System.Windows.Forms.ColumnHeader();
            this.chDataType = new System.Windows.Forms.ColumnHeader();
            this.chSortOrder = new System.Windows.Forms.ColumnHeader();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnSelectOutput = new System.Windows.Forms.Button();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.msMenu = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSpecSave = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClose = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.ClexSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.UnitTestResultFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gbInputSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvCreateColumn)).BeginInit();
            this.plContext.SuspendLayout();
            this.gbOutputSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.msMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbInputSetting
            // 
            this.gbInputSetting.Controls.Add(this.btnUnitTest);
            this.gbInputSetting.Controls.Add(this.cdgvCreateColumn);
            this.gbInputSetting.Controls.Add(this.plContext);
            this.gbInputSetting.Controls.Add(this.btnLumpAdd);
            this.gbInputSetting.Controls.Add(this.btnRemove);
            this.gbInputSetting.Controls.Add(this.btnUpdate);
            this.gbInputSetting.Controls.Add(this.btnAdd);
            this.gbInputSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInputSetting.Location = new System.Drawing.Point(0, 0);
            this.gbInputSetting.Name = "gbInputSetting";
            this.gbInputSetting.Size = new System.Drawing.Size(778, 329);
            this.gbInputSetting.TabIndex = 0;
            this.gbInputSetting.TabStop = false;
            this.gbInputSetting.Text = "処理設定";
            // 
            // btnUnitTest
            // 
            this.btnUnitTest.Location = new System.Drawing.Point(325, 18);
            this.btnUnitTest.Name = "btnUnitTest";
            this.btnUnitTest.Size = new System.Drawing.Size(100, 23);
            this.btnUnitTest.TabIndex = 41;
            this.btnUnitTest.Text = "単体テスト";
            this.btnUnitTest.UseVisualStyleBackColor = true;
            this.btnUnitTest.Visible = false;
            this.btnUnitTest.Click += new System.EventHandler(this.btnUnitTest_Click);
            // 
            // cdgvCreateColumn
            // 
            this.cdgvCreateColumn.AllowUserToAddRows = false;
            this.cdgvCreateColumn.AllowUserToDeleteRows = false;
            this.cdgvCreateColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cdgvCreateColumn.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.cdgvCreateColumn.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvCreateColumn.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cdgvCreateColumn.FocusOnReadOnlyColumn = true;
            this.cdgvCreateColumn.Location = new System.Drawing.Point(10, 111);
            this.cdgvCreateColumn.MultiSelect = false;
            this.cdgvCreateColumn.Name = "cdgvCreateColumn";
            this.cdgvCreateColumn.ReadOnly = true;
            this.cdgvCreateColumn.RowTemplate.Height = 21;
            this.cdgvCreateColumn.ShowEditingIcon = false;
            this.cdgvCreateColumn.Size = new System.Drawing.Size(761, 211);
            this.cdgvCreateColumn.TabIndex = 50;
            this.cdgvCreateColumn.VirtualMode = true;
            this.cdgvCreateColumn.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.cdgvCreateColumn_CellFormatting);
            this.cdgvCreateColumn.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.cdgvCreateColumn_CellPainting);
            this.cdgvCreateColumn.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.cdgvCreateColumn_CellValueNeeded);
            this.cdgvCreateColumn.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.cdgvCreateColumn_ColumnWidthChanged);
            this.cdgvCreateColumn.CurrentCellChanged += new System.EventHandler(this.cdgvCreateColumn_CurrentCellChanged);
            // 
            // plContext
            // 
            this.plContext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.plContext.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.plContext.Controls.Add(this.lblFunctionCaption);
            this.plContext.Location = new System.Drawing.Point(10, 50);
            this.plContext.Name = "plContext";
            this.plContext.Size = new System.Drawing.Size(761, 55);
            this.plContext.TabIndex = 40;
            // 
            // lblFunctionCaption
            // 
            this.lblFunctionCaption.AutoSize = true;
            this.lblFunctionCaption.Location = new System.Drawing.Point(15, 9);
            this.lblFunctionCaption.Name = "lblFunctionCaption";
            this.lblFunctionCaption.Size = new System.Drawing.Size(83, 15);
            this.lblFunctionCaption.TabIndex = 0;
            this.lblFunctionCaption.Text = "説明を表示する";
            // 
            // btnLumpAdd
            // 
            this.btnLumpAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLumpAdd.Location = new System.Drawing.Point(672, 18);
            this.btnLumpAdd.Name = "btnLumpAdd";
            this.btnLumpAdd.Size = new System.Drawing.Size(100, 23);
            this.btnLumpAdd.TabIndex = 30;
            this.btnLumpAdd.Text = "一括設定...";
            this.btnLumpAdd.UseVisualStyleBackColor = true;
            this.btnLumpAdd.Click += new System.EventHandler(this.btnLumpAdd_Click);
            this.btnLumpAdd.MouseLeave += new System.EventHandler(this.btnInputSetting_MouseLeave);
            this.btnLumpAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnLumpAdd_MouseMove);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(219, 18);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 23);
            this.btnRemove.TabIndex = 20;
            this.btnRemove.Text = "列の削除";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnRemove.MouseLeave += new System.EventHandler(this.btnInputSetting_MouseLeave);
            this.btnRemove.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnRemove_MouseMove);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(113, 18);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(100, 23);
            this.btnUpdate.TabIndex = 10;
            this.btnUpdate.Text = "列の設定修正...";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            this.btnUpdate.MouseLeave += new System.EventHandler(this.btnInputSetting_MouseLeave);
            this.btnUpdate.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnUpdate_MouseMove);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(7, 18);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(100, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "列の新規作成...";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnAdd.MouseLeave += new System.EventHandler(this.btnInputSetting_MouseLeave);
            this.btnAdd.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnAdd_MouseMove);
            // 
            // gbOutputSetting
            // 
            this.gbOutputSetting.Controls.Add(this.btnSort);
            this.gbOutputSetting.Controls.Add(this.cbSort);
            this.gbOutputSetting.Controls.Add(this.lvOutput);
            this.gbOutputSetting.Controls.Add(this.btnPreview);
            this.gbOutputSetting.Controls.Add(this.btnSelectOutput);
            this.gbOutputSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOutputSetting.Location = new System.Drawing.Point(0, 0);
            this.gbOutputSetting.Name = "gbOutputSetting";
            this.gbOutputSetting.Size = new System.Drawing.Size(778, 200);
            this.gbOutputSetting.TabIndex = 10;
            this.gbOutputSetting.TabStop = false;
            this.gbOutputSetting.Text = "出力設定";
            // 
            // btnSort
            // 
            this.btnSort.Enabled = false;
            this.btnSort.Location = new System.Drawing.Point(273, 18);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(100, 23);
            this.btnSort.TabIndex = 22;
            this.btnSort.Text = "並び替え設定";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // cbSort
            // 
            this.cbSort.AutoSize = true;
            this.cbSort.Location = new System.Drawing.Point(252, 22);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new System.Drawing.Size(15, 14);
            this.cbSort.TabIndex = 21;
            this.cbSort.UseVisualStyleBackColor = true;
            this.cbSort.CheckedChanged += new System.EventHandler(this.cbSort_CheckedChanged);
            // 
            // lvOutput
            // 
            this.lvOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvOutput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chItemName,
            this.chPriority,
            this.chDataType,
            this.chSortOrder});
            this.lvOutput.GridLines = true;
            this.lvOutput.Location = new System.Drawing.Point(10, 47);
            this.lvOutput.Name = "lvOutput";
            this.lvOutput.Size = new System.Drawing.Size(761, 145);
            this.lvOutput.TabIndex = 20;
            this.lvOutput.UseCompatibleStateImageBehavior = false;
            this.lvOutput.View = System.Windows.Forms.View.Details;
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            // 
            // chItemName
            // 
            this.chItemName.Text = "項目名称";
            this.chItemName.Width = 350;
            // 
            // chPriority
            // 
            this.chPriority.Text = "優先順";
            // 
            // chDataType
            // 
            this.chDataType.Text = "データ型";
            this.chDataType.Width = 65;
            // 
            // chSortOrder
            // 
            this.chSortOrder.Text = "ソート指定";
            this.chSortOrder.Width = 65;
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(113, 18);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(100, 23);
            this.btnPreview.TabIndex = 10;
            this.btnPreview.Text = "プレビュー...";
            this.btnPreview.UseVisualStyleBackColor = true;
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnSelectOutput
            // 
            this.btnSelectOutput.Location = new System.Drawing.Point(7, 18);
            this.btnSelectOutput.Name = "btnSelectOutput";
            this.btnSelectOutput.Size = new System.Drawing.Size(100, 23);
            this.btnSelectOutput.TabIndex = 0;
            this.btnSelectOutput.Text = "出力列の選択...";
            this.btnSelectOutput.UseVisualStyleBackColor = true;
            this.btnSelectOutput.Click += new System.EventHandler(this.btnSelectOutput_Click);
            // 
            // scMain
            // 
            this.scMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scMain.Location = new System.Drawing.Point(5, 27);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.gbInputSetting);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.gbOutputSetting);
            this.scMain.Size = new System.Drawing.Size(778, 533);
            this.scMain.SplitterDistance = 329;
            this.scMain.TabIndex = 5;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(702, 567);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 40;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(621, 567);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 30;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.Location = new System.Drawing.Point(12, 567);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(136, 23);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "加工条件ファイル保存...";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // msMenu
            // 
            this.msMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiView});
            this.msMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.msMenu.Location = new System.Drawing.Point(0, 0);
            this.msMenu.Name = "msMenu";
            this.msMenu.Size = new System.Drawing.Size(789, 24);
            this.msMenu.TabIndex = 1;
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSpecSave,
            this.tsmiClose});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Size = new System.Drawing.Size(70, 20);
            this.tsmiFile.Text = "ファイル(&F)";
            // 
            // tsmiSpecSave
            // 
            this.tsmiSpecSave.Name = "tsmiSpecSave";
            this.tsmiSpecSave.Size = new System.Drawing.Size(210, 22);
            this.tsmiSpecSave.Text = "加工条件ファイル保存(&S)...";
            this.tsmiSpecSave.Click += new System.EventHandler(this.tsmiSpecSave_Click);
            // 
            // tsmiClose
            // 
            this.tsmiClose.Name = "tsmiClose";
            this.tsmiClose.Size = new System.Drawing.Size(210, 22);
            this.tsmiClose.Text = "管理ツールに戻る(&X)";
            this.tsmiClose.Click += new System.EventHandler(this.tsmiClose_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiPreview});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Size = new System.Drawing.Size(61, 20);
            this.tsmiView.Text = "表示(&V)";
            // 
            // tsmiPreview
            // 
            this.tsmiPreview.Name = "tsmiPreview";
            this.tsmiPreview.Size = new System.Drawing.Size(205, 22);
            this.tsmiPreview.Text = "基ファイルプレビュー表示(&P)";
            this.tsmiPreview.Click += new System.EventHandler(this.tsmiPreview_Click);
            // 
            // ClexSaveFileDialog
            // 
            this.ClexSaveFileDialog.Filter = "データ加工条件ファイル(*.clex)|*.clex|すべてのファイル(*.*)|*.*";
            // 
            // UnitTestResultFileDialog
            // 
            this.UnitTestResultFileDialog.Filter = "テキストファイル(*.txt)|*.txt";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(789, 596);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.msMenu);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.msMenu;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataNature Smart データ加工設定";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.MainForm_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.gbInputSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cdgvCreateColumn)).EndInit();
            this.plContext.ResumeLayout(false);
            this.plContext.PerformLayout();
            this.gbOutputSetting.ResumeLayout(false);
            this.gbOutputSetting.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.msMenu.ResumeLayout(false);
            this.msMenu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbInputSetting;
        private System.Windows.Forms.GroupBox gbOutputSetting;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnSelectOutput;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLumpAdd;
        private System.Windows.Forms.Panel plContext;
        private System.Windows.Forms.ListView lvOutput;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader chItemName;
        private System.Windows.Forms.MenuStrip msMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiSpecSave;
        private System.Windows.Forms.ToolStripMenuItem tsmiClose;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem tsmiPreview;
        public bool IsSave { get; private set; }
        public string SaveFilePath { get; private set; }
        private CCustomDataGridView cdgvCreateColumn;
        private System.Windows.Forms.SaveFileDialog ClexSaveFileDialog;
        private System.Windows.Forms.Label lblFunctionCaption;
        private System.Windows.Forms.Button btnUnitTest;
        private System.Windows.Forms.SaveFileDialog UnitTestResultFileDialog;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.CheckBox cbSort;
        private System.Windows.Forms.ColumnHeader chPriority;
        private System.Windows.Forms.ColumnHeader chDataType;
        private System.Windows.Forms.ColumnHeader chSortOrder;
    }
}
