namespace DRAVAVEX.DorriNia
{
    partial class COutputConditionFrm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(COutputConditionFrm));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.scGlobal = new System.Windows.Forms.SplitContainer();
            this.tbComment = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblVariableList = new System.Windows.Forms.Label();
            this.lvVariable = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chGlobalName = new System.Windows.Forms.ColumnHeader();
            this.chAliasName = new System.Windows.Forms.ColumnHeader();
            this.chSelectType = new System.Windows.Forms.ColumnHeader();
            this.chItemComment = new System.Windows.Forms.ColumnHeader();
            this.plGlobalSetting = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.cbInputType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbItemComment = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.gbSelect = new System.Windows.Forms.GroupBox();
            this.plFile = new System.Windows.Forms.Panel();
            this.lvFileItem = new System.Windows.Forms.ListView();
            this.chSelectedItemNo = new System.Windows.Forms.ColumnHeader();
            this.chSelectItem = new System.Windows.Forms.ColumnHeader();
            this.btnFileSelect = new System.Windows.Forms.Button();
            this.tbFileSelect = new System.Windows.Forms.TextBox();
            this.plDirect = new System.Windows.Forms.Panel();
            this.btnReplacePartClear = new System.Windows.Forms.Button();
            this.btnReplaceAllClear = new System.Windows.Forms.Button();
            this.cdgvReplace = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.SelectedItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInputType = new System.Windows.Forms.Label();
            this.tbAliasName = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.tbSQL = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scGlobal)).BeginInit();
            this.scGlobal.Panel1.SuspendLayout();
            this.scGlobal.Panel2.SuspendLayout();
            this.scGlobal.SuspendLayout();
            this.plGlobalSetting.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbSelect.SuspendLayout();
            this.plFile.SuspendLayout();
            this.plDirect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvReplace)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(675, 526);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(756, 526);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // scGlobal
            // 
            this.scGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.scGlobal.Location = new System.Drawing.Point(5, 99);
            this.scGlobal.Name = "scGlobal";
            // 
            // scGlobal.Panel1
            // 
            this.scGlobal.Panel1.Controls.Add(this.tbComment);
            this.scGlobal.Panel1.Controls.Add(this.label3);
            this.scGlobal.Panel1.Controls.Add(this.lblVariableList);
            this.scGlobal.Panel1.Controls.Add(this.lvVariable);
            // 
            // scGlobal.Panel2
            // 
            this.scGlobal.Panel2.Controls.Add(this.plGlobalSetting);
            this.scGlobal.Size = new System.Drawing.Size(829, 421);
            this.scGlobal.SplitterDistance = 400;
            this.scGlobal.SplitterIncrement = 2;
            this.scGlobal.TabIndex = 2;
            // 
            // tbComment
            // 
            this.tbComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbComment.IntegralByteLength = 1024;
            this.tbComment.Location = new System.Drawing.Point(7, 24);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComment.Size = new System.Drawing.Size(390, 70);
            this.tbComment.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 0;
            this.label3.Text = "コメント：";
            // 
            // lblVariableList
            // 
            this.lblVariableList.AutoSize = true;
            this.lblVariableList.Location = new System.Drawing.Point(4, 100);
            this.lblVariableList.Name = "lblVariableList";
            this.lblVariableList.Size = new System.Drawing.Size(67, 15);
            this.lblVariableList.TabIndex = 2;
            this.lblVariableList.Text = "変数一覧：";
            // 
            // lvVariable
            // 
            this.lvVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvVariable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chGlobalName,
            this.chAliasName,
            this.chSelectType,
            this.chItemComment});
            this.lvVariable.FullRowSelect = true;
            this.lvVariable.GridLines = true;
            this.lvVariable.HideSelection = false;
            this.lvVariable.Location = new System.Drawing.Point(7, 118);
            this.lvVariable.MultiSelect = false;
            this.lvVariable.Name = "lvVariable";
            this.lvVariable.ShowItemToolTips = true;
            this.lvVariable.Size = new System.Drawing.Size(390, 303);
            this.lvVariable.TabIndex = 3;
            this.lvVariable.UseCompatibleStateImageBehavior = false;
            this.lvVariable.View = System.Windows.Forms.View.Details;
            this.lvVariable.SelectedIndexChanged += new System.EventHandler(this.lvVariable_SelectedIndexChanged);
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            this.chNo.Width = 39;
            // 
            // chGlobalName
            // 
            this.chGlobalName.Text = "変数名";
            this.chGlobalName.Width = 74;
            // 
            // chAliasName
            // 
            this.chAliasName.Text = "別名";
            this.chAliasName.Width = 100;
            // 
            // chSelectType
            // 
            this.chSelectType.Text = "指定方法";
            this.chSelectType.Width = 180;
            // 
            // chItemComment
            // 
            this.chItemComment.Text = "コメント";
            this.chItemComment.Width = 100;
            // 
            // plGlobalSetting
            // 
            this.plGlobalSetting.Controls.Add(this.groupBox1);
            this.plGlobalSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plGlobalSetting.Location = new System.Drawing.Point(0, 0);
            this.plGlobalSetting.Name = "plGlobalSetting";
            this.plGlobalSetting.Size = new System.Drawing.Size(425, 421);
            this.plGlobalSetting.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnRegister);
            this.groupBox1.Controls.Add(this.cbInputType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbItemComment);
            this.groupBox1.Controls.Add(this.gbSelect);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblInputType);
            this.groupBox1.Controls.Add(this.tbAliasName);
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(413, 413);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "変数情報";
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRegister.Location = new System.Drawing.Point(304, 384);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(100, 23);
            this.btnRegister.TabIndex = 7;
            this.btnRegister.Text = "登録";
            this.btnRegister.UseVisualStyleBackColor = true;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // cbInputType
            // 
            this.cbInputType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputType.FormattingEnabled = true;
            this.cbInputType.Items.AddRange(new object[] {
            "自由入力",
            "設定したリストから選択",
            "指定ファイルの項目から選択",
            "管理ツールの変数を利用"});
            this.cbInputType.Location = new System.Drawing.Point(79, 45);
            this.cbInputType.Name = "cbInputType";
            this.cbInputType.Size = new System.Drawing.Size(324, 23);
            this.cbInputType.TabIndex = 3;
            this.cbInputType.SelectedIndexChanged += new System.EventHandler(this.cbInputType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "別名：";
            // 
            // tbItemComment
            // 
            this.tbItemComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbItemComment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbItemComment.IntegralByteLength = 1024;
            this.tbItemComment.Location = new System.Drawing.Point(79, 74);
            this.tbItemComment.Name = "tbItemComment";
            this.tbItemComment.Size = new System.Drawing.Size(324, 23);
            this.tbItemComment.TabIndex = 5;
            // 
            // gbSelect
            // 
            this.gbSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.gbSelect.Controls.Add(this.plFile);
            this.gbSelect.Controls.Add(this.plDirect);
            this.gbSelect.Location = new System.Drawing.Point(9, 95);
            this.gbSelect.Name = "gbSelect";
            this.gbSelect.Size = new System.Drawing.Size(395, 283);
            this.gbSelect.TabIndex = 6;
            this.gbSelect.TabStop = false;
            // 
            // plFile
            // 
            this.plFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.plFile.Controls.Add(this.lvFileItem);
            this.plFile.Controls.Add(this.btnFileSelect);
            this.plFile.Controls.Add(this.tbFileSelect);
            this.plFile.Location = new System.Drawing.Point(6, 15);
            this.plFile.Name = "plFile";
            this.plFile.Size = new System.Drawing.Size(383, 262);
            this.plFile.TabIndex = 2;
            // 
            // lvFileItem
            // 
            this.lvFileItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFileItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chSelectedItemNo,
            this.chSelectItem});
            this.lvFileItem.FullRowSelect = true;
            this.lvFileItem.GridLines = true;
            this.lvFileItem.Location = new System.Drawing.Point(3, 32);
            this.lvFileItem.Name = "lvFileItem";
            this.lvFileItem.Size = new System.Drawing.Size(375, 224);
            this.lvFileItem.TabIndex = 2;
            this.lvFileItem.UseCompatibleStateImageBehavior = false;
            this.lvFileItem.View = System.Windows.Forms.View.Details;
            // 
            // chSelectedItemNo
            // 
            this.chSelectedItemNo.Text = "No";
            this.chSelectedItemNo.Width = 39;
            // 
            // chSelectItem
            // 
            this.chSelectItem.Text = "選択項目";
            this.chSelectItem.Width = 251;
            // 
            // btnFileSelect
            // 
            this.btnFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileSelect.Location = new System.Drawing.Point(349, 3);
            this.btnFileSelect.Name = "btnFileSelect";
            this.btnFileSelect.Size = new System.Drawing.Size(29, 24);
            this.btnFileSelect.TabIndex = 1;
            this.btnFileSelect.Text = "...";
            this.btnFileSelect.UseVisualStyleBackColor = true;
            this.btnFileSelect.Click += new System.EventHandler(this.btnFileSelect_Click);
            // 
            // tbFileSelect
            // 
            this.tbFileSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.tbFileSelect.Location = new System.Drawing.Point(3, 3);
            this.tbFileSelect.Name = "tbFileSelect";
            this.tbFileSelect.ReadOnly = true;
            this.tbFileSelect.Size = new System.Drawing.Size(340, 23);
            this.tbFileSelect.TabIndex = 0;
            // 
            // plDirect
            // 
            this.plDirect.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plDirect.Controls.Add(this.btnReplacePartClear);
            this.plDirect.Controls.Add(this.btnReplaceAllClear);
            this.plDirect.Controls.Add(this.cdgvReplace);
            this.plDirect.Location = new System.Drawing.Point(6, 15);
            this.plDirect.Name = "plDirect";
            this.plDirect.Size = new System.Drawing.Size(383, 262);
            this.plDirect.TabIndex = 3;
            // 
            // btnReplacePartClear
            // 
            this.btnReplacePartClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReplacePartClear.Location = new System.Drawing.Point(109, 229);
            this.btnReplacePartClear.Name = "btnReplacePartClear";
            this.btnReplacePartClear.Size = new System.Drawing.Size(100, 25);
            this.btnReplacePartClear.TabIndex = 2;
            this.btnReplacePartClear.Text = "削除";
            this.btnReplacePartClear.UseVisualStyleBackColor = true;
            this.btnReplacePartClear.Click += new System.EventHandler(this.btnReplacePartClear_Click);
            // 
            // btnReplaceAllClear
            // 
            this.btnReplaceAllClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReplaceAllClear.Location = new System.Drawing.Point(3, 229);
            this.btnReplaceAllClear.Name = "btnReplaceAllClear";
            this.btnReplaceAllClear.Size = new System.Drawing.Size(100, 25);
            this.btnReplaceAllClear.TabIndex = 1;
            this.btnReplaceAllClear.Text = "全削除";
            this.btnReplaceAllClear.UseVisualStyleBackColor = true;
            this.btnReplaceAllClear.Click += new System.EventHandler(this.btnReplaceAllClear_Click);
            // 
            // cdgvReplace
            // 
            this.cdgvReplace.AllowUserToDeleteRows = false;
            this.cdgvReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cdgvReplace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.cdgvReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectedItemName});
            this.cdgvReplace.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cdgvReplace.Location = new System.Drawing.Point(3, 3);
            this.cdgvReplace.MultiSelect = false;
            this.cdgvReplace.Name = "cdgvReplace";
            this.cdgvReplace.RowTemplate.Height = 21;
            this.cdgvReplace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.cdgvReplace.ShowEditingIcon = false;
            this.cdgvReplace.Size = new System.Drawing.Size(375, 220);
            this.cdgvReplace.TabIndex = 0;
            this.cdgvReplace.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.cdgvReplace_CellPainting);
            // 
            // SelectedItemName
            // 
            this.SelectedItemName.HeaderText = "選択項目";
            this.SelectedItemName.MaxInputLength = 256;
            this.SelectedItemName.Name = "SelectedItemName";
            this.SelectedItemName.Width = 330;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "コメント：";
            // 
            // lblInputType
            // 
            this.lblInputType.AutoSize = true;
            this.lblInputType.Location = new System.Drawing.Point(6, 48);
            this.lblInputType.Name = "lblInputType";
            this.lblInputType.Size = new System.Drawing.Size(67, 15);
            this.lblInputType.TabIndex = 2;
            this.lblInputType.Text = "指定方法：";
            // 
            // tbAliasName
            // 
            this.tbAliasName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAliasName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbAliasName.IntegralByteLength = 1024;
            this.tbAliasName.Location = new System.Drawing.Point(79, 16);
            this.tbAliasName.Name = "tbAliasName";
            this.tbAliasName.Size = new System.Drawing.Size(324, 23);
            this.tbAliasName.TabIndex = 1;
            // 
            // tbSQL
            // 
            this.tbSQL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSQL.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tbSQL.Location = new System.Drawing.Point(10, 23);
            this.tbSQL.Multiline = true;
            this.tbSQL.Name = "tbSQL";
            this.tbSQL.ReadOnly = true;
            this.tbSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbSQL.Size = new System.Drawing.Size(829, 70);
            this.tbSQL.TabIndex = 1;
            this.tbSQL.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "条件式定義：";
            // 
            // COutputConditionFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(846, 556);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbSQL);
            this.Controls.Add(this.scGlobal);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "COutputConditionFrm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "変数利用設定";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.COutputConditionFrm_HelpButtonClicked);
            this.scGlobal.Panel1.ResumeLayout(false);
            this.scGlobal.Panel1.PerformLayout();
            this.scGlobal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scGlobal)).EndInit();
            this.scGlobal.ResumeLayout(false);
            this.plGlobalSetting.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbSelect.ResumeLayout(false);
            this.plFile.ResumeLayout(false);
            this.plFile.PerformLayout();
            this.plDirect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cdgvReplace)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView lvVariable;
        private System.Windows.Forms.SplitContainer scGlobal;
        private System.Windows.Forms.Panel plGlobalSetting;
        private System.Windows.Forms.GroupBox gbSelect;
        private System.Windows.Forms.Panel plDirect;
        private System.Windows.Forms.Panel plFile;
        private CCustomDataGridView cdgvReplace;
        private System.Windows.Forms.Button btnReplacePartClear;
        private System.Windows.Forms.Button btnReplaceAllClear;
        private System.Windows.Forms.ListView lvFileItem;
        private System.Windows.Forms.ColumnHeader chSelectItem;
        private System.Windows.Forms.Button btnFileSelect;
        private System.Windows.Forms.TextBox tbFileSelect;
        private System.Windows.Forms.ColumnHeader chGlobalName;
        private System.Windows.Forms.ColumnHeader chSelectType;
        private System.Windows.Forms.ColumnHeader chNo;
        private System.Windows.Forms.ColumnHeader chSelectedItemNo;
        private System.Windows.Forms.Label lblVariableList;
        private CCustomTextBox tbComment;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbInputType;
        private CCustomTextBox tbItemComment;
        private System.Windows.Forms.Label label2;
        private CCustomTextBox tbAliasName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblInputType;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.TextBox tbSQL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ColumnHeader chAliasName;
        private System.Windows.Forms.ColumnHeader chItemComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn SelectedItemName;
    }
}
