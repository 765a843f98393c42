namespace DRAVAVEX.DorriNia
{
    partial class CSQLModeFrm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabMainControl = new System.Windows.Forms.TabControl();
            this.tbpSqlEdit = new System.Windows.Forms.TabPage();
            this.btnVariable = new System.Windows.Forms.Button();
            this.lbExplanation = new System.Windows.Forms.Label();
            this.scVariable = new System.Windows.Forms.SplitContainer();
            this.scSql = new System.Windows.Forms.SplitContainer();
            this.scrtbSqlSentence = new CStringCustomRichTextBox(this.components);
            this.gbSqlHistory = new System.Windows.Forms.GroupBox();
            this.scSqlHistory = new System.Windows.Forms.SplitContainer();
            this.lvSqlHistroy = new System.Windows.Forms.ListView();
            this.btnReflect = new System.Windows.Forms.Button();
            this.scrtbSqlHistory = new CStringCustomRichTextBox(this.components);
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnSqlExport = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSqlExpand = new System.Windows.Forms.Button();
            this.btnSqlImport = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbGlobal = new System.Windows.Forms.GroupBox();
            this.tbGlobal19 = new System.Windows.Forms.TextBox();
            this.tbGlobal20 = new System.Windows.Forms.TextBox();
            this.btnGlobal19 = new System.Windows.Forms.Button();
            this.btnGlobal20 = new System.Windows.Forms.Button();
            this.tbGlobal17 = new System.Windows.Forms.TextBox();
            this.btnGlobal17 = new System.Windows.Forms.Button();
            this.tbGlobal18 = new System.Windows.Forms.TextBox();
            this.btnGlobal18 = new System.Windows.Forms.Button();
            this.tbGlobal16 = new System.Windows.Forms.TextBox();
            this.btnGlobal16 = new System.Windows.Forms.Button();
            this.tbGlobal15 = new System.Windows.Forms.TextBox();
            this.btnGlobal15 = new System.Windows.Forms.Button();
            this.tbGlobal13 = new System.Windows.Forms.TextBox();
            this.btnGlobal13 = new System.Windows.Forms.Button();
            this.tbGlobal14 = new System.Windows.Forms.TextBox();
            this.btnGlobal14 = new System.Windows.Forms.Button();
            this.tbGlobal12 = new System.Windows.Forms.TextBox();
            this.btnGlobal12 = new System.Windows.Forms.Button();
            this.tbGlobal11 = new System.Windows.Forms.TextBox();
            this.btnGlobal11 = new System.Windows.Forms.Button();
            this.tbGlobal09 = new System.Windows.Forms.TextBox();
            this.tbGlobal10 = new System.Windows.Forms.TextBox();
            this.btnGlobal09 = new System.Windows.Forms.Button();
            this.btnGlobal10 = new System.Windows.Forms.Button();
            this.tbGlobal07 = new System.Windows.Forms.TextBox();
            this.btnGlobal07 = new System.Windows.Forms.Button();
            this.tbGlobal08 = new System.Windows.Forms.TextBox();
            this.btnGlobal08 = new System.Windows.Forms.Button();
            this.tbGlobal06 = new System.Windows.Forms.TextBox();
            this.btnGlobal06 = new System.Windows.Forms.Button();
            this.tbGlobal05 = new System.Windows.Forms.TextBox();
            this.btnGlobal05 = new System.Windows.Forms.Button();
            this.tbGlobal03 = new System.Windows.Forms.TextBox();
            this.btnGlobal03 = new System.Windows.Forms.Button();
            this.tbGlobal04 = new System.Windows.Forms.TextBox();
            this.btnGlobal04 = new System.Windows.Forms.Button();
            this.tbGlobal02 = new System.Windows.Forms.TextBox();
            this.btnGlobal02 = new System.Windows.Forms.Button();
            this.tbGlobal01 = new System.Windows.Forms.TextBox();
            this.btnGlobal01 = new System.Windows.Forms.Button();
            this.tbpConfirm = new System.Windows.Forms.TabPage();
            this.tabMainConfirm = new System.Windows.Forms.TabControl();
            this.tbpPreview = new System.Windows.Forms.TabPage();
            this.dgvDataPreview = new CCustomDataGridView();
            this.tbpSqlSentence = new System.Windows.Forms.TabPage();
            this.scrtbExpandSqlSentence = new CStringCustomRichTextBox(this.components);
            this.btnConfirmPreview = new System.Windows.Forms.Button();
            this.gbCountCondition = new System.Windows.Forms.GroupBox();
            this.rbAllNum = new System.Windows.Forms.RadioButton();
            this.numUpDown = new System.Windows.Forms.NumericUpDown();
            this.rbNumSpecify = new System.Windows.Forms.RadioButton();
            this.SqlSaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.SqlOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCsvSave = new System.Windows.Forms.Button();
            this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.gbOutputCondition = new System.Windows.Forms.GroupBox();
            this.rbAllNumOutput = new System.Windows.Forms.RadioButton();
            this.numUpDownOutput = new System.Windows.Forms.NumericUpDown();
            this.rbNumSpecifyOutput = new System.Windows.Forms.RadioButton();
            this.tabMainControl.SuspendLayout();
            this.tbpSqlEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scVariable)).BeginInit();
            this.scVariable.Panel1.SuspendLayout();
            this.scVariable.Panel2.SuspendLayout();
            this.scVariable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSql)).BeginInit();
            this.scSql.Panel1.SuspendLayout();
            this.scSql.Panel2.SuspendLayout();
            this.scSql.SuspendLayout();
            this.gbSqlHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scSqlHistory)).BeginInit();
            this.scSqlHistory.Panel1.SuspendLayout();
            this.scSqlHistory.Panel2.SuspendLayout();
            this.scSqlHistory.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbGlobal.SuspendLayout();
            this.tbpConfirm.SuspendLayout();
            this.tabMainConfirm.SuspendLayout();
            this.tbpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataPreview)).BeginInit();
            this.tbpSqlSentence.SuspendLayout();
            this.gbCountCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).BeginInit();
            this.gbOutputCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // tabMainControl
            // 
            this.tabMainControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabMainControl.Controls.Add(this.tbpSqlEdit);
            this.tabMainControl.Controls.Add(this.tbpConfirm);
            this.tabMainControl.ItemSize = new System.Drawing.Size(100, 25);
            this.tabMainControl.Location = new System.Drawing.Point(1, 43);
            this.tabMainControl.Name = "tabMainControl";
            this.tabMainControl.SelectedIndex = 0;
            this.tabMainControl.Size = new System.Drawing.Size(919, 504);
            this.tabMainControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMainControl.TabIndex = 5;
            this.tabMainControl.SelectedIndexChanged += new System.EventHandler(this.tabMainControl_SelectedIndexChanged);
            // 
            // tbpSqlEdit
            // 
            this.tbpSqlEdit.AutoScroll = true;
            this.tbpSqlEdit.Controls.Add(this.btnVariable);
            this.tbpSqlEdit.Controls.Add(this.lbExplanation);
            this.tbpSqlEdit.Controls.Add(this.scVariable);
            this.tbpSqlEdit.Location = new System.Drawing.Point(4, 29);
            this.tbpSqlEdit.Name = "tbpSqlEdit";
            this.tbpSqlEdit.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSqlEdit.Size = new System.Drawing.Size(911, 471);
            this.tbpSqlEdit.TabIndex = 0;
            this.tbpSqlEdit.Text = "SQL編集";
            this.tbpSqlEdit.UseVisualStyleBackColor = true;
            // 
            // btnVariable
            // 
            this.btnVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVariable.Location = new System.Drawing.Point(882, 3);
            this.btnVariable.Name = "btnVariable";
            this.btnVariable.Size = new System.Drawing.Size(25, 20);
            this.btnVariable.TabIndex = 1;
            this.btnVariable.Text = "<<";
            this.btnVariable.UseVisualStyleBackColor = true;
            this.btnVariable.Click += new System.EventHandler(this.btnVariable_Click);
            // 
            // lbExplanation
            // 
            this.lbExplanation.AutoSize = true;
            this.lbExplanation.Location = new System.Drawing.Point(5, 7);
            this.lbExplanation.Name = "lbExplanation";
            this.lbExplanation.Size = new System.Drawing.Size(435, 15);
            this.lbExplanation.TabIndex = 0;
            this.lbExplanation.Text = "UIモードで各設定を行ってからSQLモードに移動するとSQL文の入力補助が利用できます。";
            // 
            // scVariable
            // 
            this.scVariable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scVariable.Location = new System.Drawing.Point(3, 27);
            this.scVariable.Name = "scVariable";
            // 
            // scVariable.Panel1
            // 
            this.scVariable.Panel1.Controls.Add(this.scSql);
            this.scVariable.Panel1.Controls.Add(this.btnHistory);
            this.scVariable.Panel1.Controls.Add(this.btnSqlExport);
            this.scVariable.Panel1.Controls.Add(this.btnClear);
            this.scVariable.Panel1.Controls.Add(this.btnSqlExpand);
            this.scVariable.Panel1.Controls.Add(this.btnSqlImport);
            // 
            // scVariable.Panel2
            // 
            this.scVariable.Panel2.Controls.Add(this.panel1);
            this.scVariable.Size = new System.Drawing.Size(902, 440);
            this.scVariable.SplitterDistance = 706;
            this.scVariable.TabIndex = 7;
            // 
            // scSql
            // 
            this.scSql.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scSql.Location = new System.Drawing.Point(0, 0);
            this.scSql.Name = "scSql";
            this.scSql.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scSql.Panel1
            // 
            this.scSql.Panel1.Controls.Add(this.scrtbSqlSentence);
            // 
            // scSql.Panel2
            // 
            this.scSql.Panel2.Controls.Add(this.gbSqlHistory);
            this.scSql.Size = new System.Drawing.Size(703, 408);
            this.scSql.SplitterDistance = 208;
            this.scSql.TabIndex = 6;
            // 
            // scrtbSqlSentence
            // 
            this.scrtbSqlSentence.AcceptsTab = true;
            this.scrtbSqlSentence.AutoWordSelection = true;
            this.scrtbSqlSentence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrtbSqlSentence.DualFont = false;
            this.scrtbSqlSentence.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scrtbSqlSentence.HideSelection = false;
            this.scrtbSqlSentence.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.scrtbSqlSentence.Location = new System.Drawing.Point(0, 0);
            this.scrtbSqlSentence.MaxByteLength = 32000;
            this.scrtbSqlSentence.MaxLength = 32000;
            this.scrtbSqlSentence.Name = "scrtbSqlSentence";
            this.scrtbSqlSentence.Size = new System.Drawing.Size(703, 208);
            this.scrtbSqlSentence.TabIndex = 0;
            this.scrtbSqlSentence.Text = "";
            this.scrtbSqlSentence.TextChanged += new System.EventHandler(this.scrtbSqlSentence_TextChanged);
            // 
            // gbSqlHistory
            // 
            this.gbSqlHistory.BackColor = System.Drawing.Color.Transparent;
            this.gbSqlHistory.Controls.Add(this.scSqlHistory);
            this.gbSqlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSqlHistory.Location = new System.Drawing.Point(0, 0);
            this.gbSqlHistory.Name = "gbSqlHistory";
            this.gbSqlHistory.Size = new System.Drawing.Size(703, 196);
            this.gbSqlHistory.TabIndex = 0;
            this.gbSqlHistory.TabStop = false;
            this.gbSqlHistory.Text = "履歴(10個まで)";
            // 
            // scSqlHistory
            // 
            this.scSqlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scSqlHistory.Location = new System.Drawing.Point(3, 19);
            this.scSqlHistory.Name = "scSqlHistory";
            this.scSqlHistory.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scSqlHistory.Panel1
            // 
            this.scSqlHistory.Panel1.Controls.Add(this.lvSqlHistroy);
            this.scSqlHistory.Panel1.Controls.Add(this.btnReflect);
            // 
            // scSqlHistory.Panel2
            // 
            this.scSqlHistory.Panel2.Controls.Add(this.scrtbSqlHistory);
            this.scSqlHistory.Size = new System.Drawing.Size(697, 174);
            this.scSqlHistory.SplitterDistance = 79;
            this.scSqlHistory.TabIndex = 0;
            // 
            // lvSqlHistroy
            // 
            this.lvSqlHistroy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSqlHistroy.BackColor = System.Drawing.SystemColors.Control;
            this.lvSqlHistroy.FullRowSelect = true;
            this.lvSqlHistroy.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSqlHistroy.Location = new System.Drawing.Point(5, 5);
            this.lvSqlHistroy.MultiSelect = false;
            this.lvSqlHistroy.Name = "lvSqlHistroy";
            this.lvSqlHistroy.Size = new System.Drawing.Size(582, 69);
            this.lvSqlHistroy.TabIndex = 0;
            this.lvSqlHistroy.UseCompatibleStateImageBehavior = false;
            this.lvSqlHistroy.View = System.Windows.Forms.View.Details;
            this.lvSqlHistroy.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvSqlHistroy_ItemSelectionChanged);
            this.lvSqlHistroy.Resize += new System.EventHandler(this.lvSqlHistroy_Resize);
            // 
            // btnReflect
            // 
            this.btnReflect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReflect.Location = new System.Drawing.Point(594, 5);
            this.btnReflect.Name = "btnReflect";
            this.btnReflect.Size = new System.Drawing.Size(97, 23);
            this.btnReflect.TabIndex = 1;
            this.btnReflect.Text = "SQL編集に反映";
            this.btnReflect.UseVisualStyleBackColor = true;
            this.btnReflect.Click += new System.EventHandler(this.btnReflect_Click);
            // 
            // scrtbSqlHistory
            // 
            this.scrtbSqlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrtbSqlHistory.DualFont = false;
            this.scrtbSqlHistory.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scrtbSqlHistory.Location = new System.Drawing.Point(0, 0);
            this.scrtbSqlHistory.MaxByteLength = 32000;
            this.scrtbSqlHistory.MaxLength = 32000;
            this.scrtbSqlHistory.Name = "scrtbSqlHistory";
            this.scrtbSqlHistory.ReadOnly = true;
            this.scrtbSqlHistory.Size = new System.Drawing.Size(697, 91);
            this.scrtbSqlHistory.TabIndex = 0;
            this.scrtbSqlHistory.Text = "";
            // 
            // btnHistory
            // 
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistory.Location = new System.Drawing.Point(619, 414);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(75, 23);
            this.btnHistory.TabIndex = 4;
            this.btnHistory.Text = "履歴非表示";
            this.btnHistory.UseVisualStyleBackColor = true;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnSqlExport
            // 
            this.btnSqlExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSqlExport.Location = new System.Drawing.Point(269, 414);
            this.btnSqlExport.Name = "btnSqlExport";
            this.btnSqlExport.Size = new System.Drawing.Size(105, 23);
            this.btnSqlExport.TabIndex = 1;
            this.btnSqlExport.Text = "SQLエクスポート...";
            this.btnSqlExport.UseVisualStyleBackColor = true;
            this.btnSqlExport.Click += new System.EventHandler(this.btnSqlExport_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(188, 414);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 0;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSqlExpand
            // 
            this.btnSqlExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSqlExpand.Location = new System.Drawing.Point(493, 414);
            this.btnSqlExpand.Name = "btnSqlExpand";
            this.btnSqlExpand.Size = new System.Drawing.Size(120, 23);
            this.btnSqlExpand.TabIndex = 3;
            this.btnSqlExpand.Text = "変数展開SQL表示";
            this.btnSqlExpand.UseVisualStyleBackColor = true;
            this.btnSqlExpand.Click += new System.EventHandler(this.btnSqlExpand_Click);
            // 
            // btnSqlImport
            // 
            this.btnSqlImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSqlImport.Location = new System.Drawing.Point(380, 414);
            this.btnSqlImport.Name = "btnSqlImport";
            this.btnSqlImport.Size = new System.Drawing.Size(105, 23);
            this.btnSqlImport.TabIndex = 2;
            this.btnSqlImport.Text = "SQLインポート...";
            this.btnSqlImport.UseVisualStyleBackColor = true;
            this.btnSqlImport.Click += new System.EventHandler(this.btnSqlImport_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.gbGlobal);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(192, 440);
            this.panel1.TabIndex = 0;
            // 
            // gbGlobal
            // 
            this.gbGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGlobal.Controls.Add(this.tbGlobal19);
            this.gbGlobal.Controls.Add(this.tbGlobal20);
            this.gbGlobal.Controls.Add(this.btnGlobal19);
            this.gbGlobal.Controls.Add(this.btnGlobal20);
            this.gbGlobal.Controls.Add(this.tbGlobal17);
            this.gbGlobal.Controls.Add(this.btnGlobal17);
            this.gbGlobal.Controls.Add(this.tbGlobal18);
            this.gbGlobal.Controls.Add(this.btnGlobal18);
            this.gbGlobal.Controls.Add(this.tbGlobal16);
            this.gbGlobal.Controls.Add(this.btnGlobal16);
            this.gbGlobal.Controls.Add(this.tbGlobal15);
            this.gbGlobal.Controls.Add(this.btnGlobal15);
            this.gbGlobal.Controls.Add(this.tbGlobal13);
            this.gbGlobal.Controls.Add(this.btnGlobal13);
            this.gbGlobal.Controls.Add(this.tbGlobal14);
            this.gbGlobal.Controls.Add(this.btnGlobal14);
            this.gbGlobal.Controls.Add(this.tbGlobal12);
            this.gbGlobal.Controls.Add(this.btnGlobal12);
            this.gbGlobal.Controls.Add(this.tbGlobal11);
            this.gbGlobal.Controls.Add(this.btnGlobal11);
            this.gbGlobal.Controls.Add(this.tbGlobal09);
            this.gbGlobal.Controls.Add(this.tbGlobal10);
            this.gbGlobal.Controls.Add(this.btnGlobal09);
            this.gbGlobal.Controls.Add(this.btnGlobal10);
            this.gbGlobal.Controls.Add(this.tbGlobal07);
            this.gbGlobal.Controls.Add(this.btnGlobal07);
            this.gbGlobal.Controls.Add(this.tbGlobal08);
            this.gbGlobal.Controls.Add(this.btnGlobal08);
            this.gbGlobal.Controls.Add(this.tbGlobal06);
            this.gbGlobal.Controls.Add(this.btnGlobal06);
            this.gbGlobal.Controls.Add(this.tbGlobal05);
            this.gbGlobal.Controls.Add(this.btnGlobal05);
            this.gbGlobal.Controls.Add(this.tbGlobal03);
            this.gbGlobal.Controls.Add(this.btnGlobal03);
            this.gbGlobal.Controls.Add(this.tbGlobal04);
            this.gbGlobal.Controls.Add(this.btnGlobal04);
            this.gbGlobal.Controls.Add(this.tbGlobal02);
            this.gbGlobal.Controls.Add(this.btnGlobal02);
            this.gbGlobal.Controls.Add(this.tbGlobal01);
            this.gbGlobal.Controls.Add(this.btnGlobal01);
            this.gbGlobal.Location = new System.Drawing.Point(3, 3);
            this.gbGlobal.Name = "gbGlobal";
            this.gbGlobal.Size = new System.Drawing.Size(84, 484);
            this.gbGlobal.TabIndex = 0;
            this.gbGlobal.TabStop = false;
            this.gbGlobal.Text = "変数一覧";
            // 
            // tbGlobal19
            // 
            this.tbGlobal19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal19.Location = new System.Drawing.Point(58, 432);
            this.tbGlobal19.Name = "tbGlobal19";
            this.tbGlobal19.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal19.TabIndex = 37;
            this.tbGlobal19.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal20
            // 
            this.tbGlobal20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal20.Location = new System.Drawing.Point(58, 455);
            this.tbGlobal20.Name = "tbGlobal20";
            this.tbGlobal20.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal20.TabIndex = 39;
            this.tbGlobal20.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal19
            // 
            this.btnGlobal19.Location = new System.Drawing.Point(6, 430);
            this.btnGlobal19.Name = "btnGlobal19";
            this.btnGlobal19.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal19.TabIndex = 36;
            this.btnGlobal19.Text = "$019";
            this.btnGlobal19.UseVisualStyleBackColor = true;
            this.btnGlobal19.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal19.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal20
            // 
            this.btnGlobal20.Location = new System.Drawing.Point(6, 453);
            this.btnGlobal20.Name = "btnGlobal20";
            this.btnGlobal20.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal20.TabIndex = 38;
            this.btnGlobal20.Text = "$020";
            this.btnGlobal20.UseVisualStyleBackColor = true;
            this.btnGlobal20.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal20.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal17
            // 
            this.tbGlobal17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal17.Location = new System.Drawing.Point(58, 387);
            this.tbGlobal17.Name = "tbGlobal17";
            this.tbGlobal17.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal17.TabIndex = 33;
            this.tbGlobal17.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal17
            // 
            this.btnGlobal17.Location = new System.Drawing.Point(6, 385);
            this.btnGlobal17.Name = "btnGlobal17";
            this.btnGlobal17.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal17.TabIndex = 32;
            this.btnGlobal17.Text = "$017";
            this.btnGlobal17.UseVisualStyleBackColor = true;
            this.btnGlobal17.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal17.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal18
            // 
            this.tbGlobal18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal18.Location = new System.Drawing.Point(58, 410);
            this.tbGlobal18.Name = "tbGlobal18";
            this.tbGlobal18.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal18.TabIndex = 35;
            this.tbGlobal18.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal18
            // 
            this.btnGlobal18.Location = new System.Drawing.Point(6, 408);
            this.btnGlobal18.Name = "btnGlobal18";
            this.btnGlobal18.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal18.TabIndex = 34;
            this.btnGlobal18.Text = "$018";
            this.btnGlobal18.UseVisualStyleBackColor = true;
            this.btnGlobal18.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal18.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal16
            // 
            this.tbGlobal16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal16.Location = new System.Drawing.Point(58, 364);
            this.tbGlobal16.Name = "tbGlobal16";
            this.tbGlobal16.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal16.TabIndex = 31;
            this.tbGlobal16.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal16
            // 
            this.btnGlobal16.Location = new System.Drawing.Point(6, 362);
            this.btnGlobal16.Name = "btnGlobal16";
            this.btnGlobal16.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal16.TabIndex = 30;
            this.btnGlobal16.Text = "$016";
            this.btnGlobal16.UseVisualStyleBackColor = true;
            this.btnGlobal16.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal16.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal15
            // 
            this.tbGlobal15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal15.Location = new System.Drawing.Point(58, 341);
            this.tbGlobal15.Name = "tbGlobal15";
            this.tbGlobal15.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal15.TabIndex = 29;
            this.tbGlobal15.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal15
            // 
            this.btnGlobal15.Location = new System.Drawing.Point(6, 339);
            this.btnGlobal15.Name = "btnGlobal15";
            this.btnGlobal15.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal15.TabIndex = 28;
            this.btnGlobal15.Text = "$015";
            this.btnGlobal15.UseVisualStyleBackColor = true;
            this.btnGlobal15.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal15.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal13
            // 
            this.tbGlobal13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal13.Location = new System.Drawing.Point(58, 295);
            this.tbGlobal13.Name = "tbGlobal13";
            this.tbGlobal13.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal13.TabIndex = 25;
            this.tbGlobal13.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal13
            // 
            this.btnGlobal13.Location = new System.Drawing.Point(6, 293);
            this.btnGlobal13.Name = "btnGlobal13";
            this.btnGlobal13.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal13.TabIndex = 24;
            this.btnGlobal13.Text = "$013";
            this.btnGlobal13.UseVisualStyleBackColor = true;
            this.btnGlobal13.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal13.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal14
            // 
            this.tbGlobal14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal14.Location = new System.Drawing.Point(58, 318);
            this.tbGlobal14.Name = "tbGlobal14";
            this.tbGlobal14.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal14.TabIndex = 27;
            this.tbGlobal14.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal14
            // 
            this.btnGlobal14.Location = new System.Drawing.Point(6, 315);
            this.btnGlobal14.Name = "btnGlobal14";
            this.btnGlobal14.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal14.TabIndex = 26;
            this.btnGlobal14.Text = "$014";
            this.btnGlobal14.UseVisualStyleBackColor = true;
            this.btnGlobal14.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal14.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal12
            // 
            this.tbGlobal12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal12.Location = new System.Drawing.Point(58, 272);
            this.tbGlobal12.Name = "tbGlobal12";
            this.tbGlobal12.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal12.TabIndex = 23;
            this.tbGlobal12.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal12
            // 
            this.btnGlobal12.Location = new System.Drawing.Point(6, 270);
            this.btnGlobal12.Name = "btnGlobal12";
            this.btnGlobal12.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal12.TabIndex = 22;
            this.btnGlobal12.Text = "$012";
            this.btnGlobal12.UseVisualStyleBackColor = true;
            this.btnGlobal12.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal12.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal11
            // 
            this.tbGlobal11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal11.Location = new System.Drawing.Point(58, 249);
            this.tbGlobal11.Name = "tbGlobal11";
            this.tbGlobal11.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal11.TabIndex = 21;
            this.tbGlobal11.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal11
            // 
            this.btnGlobal11.Location = new System.Drawing.Point(6, 247);
            this.btnGlobal11.Name = "btnGlobal11";
            this.btnGlobal11.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal11.TabIndex = 20;
            this.btnGlobal11.Text = "$011";
            this.btnGlobal11.UseVisualStyleBackColor = true;
            this.btnGlobal11.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal11.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal09
            // 
            this.tbGlobal09.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal09.Location = new System.Drawing.Point(58, 203);
            this.tbGlobal09.Name = "tbGlobal09";
            this.tbGlobal09.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal09.TabIndex = 17;
            this.tbGlobal09.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal10
            // 
            this.tbGlobal10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal10.Location = new System.Drawing.Point(58, 226);
            this.tbGlobal10.Name = "tbGlobal10";
            this.tbGlobal10.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal10.TabIndex = 19;
            this.tbGlobal10.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal09
            // 
            this.btnGlobal09.Location = new System.Drawing.Point(6, 201);
            this.btnGlobal09.Name = "btnGlobal09";
            this.btnGlobal09.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal09.TabIndex = 16;
            this.btnGlobal09.Text = "$009";
            this.btnGlobal09.UseVisualStyleBackColor = true;
            this.btnGlobal09.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal09.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal10
            // 
            this.btnGlobal10.Location = new System.Drawing.Point(6, 224);
            this.btnGlobal10.Name = "btnGlobal10";
            this.btnGlobal10.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal10.TabIndex = 18;
            this.btnGlobal10.Text = "$010";
            this.btnGlobal10.UseVisualStyleBackColor = true;
            this.btnGlobal10.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal10.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal07
            // 
            this.tbGlobal07.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal07.Location = new System.Drawing.Point(58, 158);
            this.tbGlobal07.Name = "tbGlobal07";
            this.tbGlobal07.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal07.TabIndex = 13;
            this.tbGlobal07.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal07
            // 
            this.btnGlobal07.Location = new System.Drawing.Point(6, 156);
            this.btnGlobal07.Name = "btnGlobal07";
            this.btnGlobal07.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal07.TabIndex = 12;
            this.btnGlobal07.Text = "$007";
            this.btnGlobal07.UseVisualStyleBackColor = true;
            this.btnGlobal07.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal07.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal08
            // 
            this.tbGlobal08.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal08.Location = new System.Drawing.Point(58, 181);
            this.tbGlobal08.Name = "tbGlobal08";
            this.tbGlobal08.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal08.TabIndex = 15;
            this.tbGlobal08.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal08
            // 
            this.btnGlobal08.Location = new System.Drawing.Point(6, 179);
            this.btnGlobal08.Name = "btnGlobal08";
            this.btnGlobal08.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal08.TabIndex = 14;
            this.btnGlobal08.Text = "$008";
            this.btnGlobal08.UseVisualStyleBackColor = true;
            this.btnGlobal08.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal08.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal06
            // 
            this.tbGlobal06.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal06.Location = new System.Drawing.Point(58, 135);
            this.tbGlobal06.Name = "tbGlobal06";
            this.tbGlobal06.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal06.TabIndex = 11;
            this.tbGlobal06.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal06
            // 
            this.btnGlobal06.Location = new System.Drawing.Point(6, 133);
            this.btnGlobal06.Name = "btnGlobal06";
            this.btnGlobal06.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal06.TabIndex = 10;
            this.btnGlobal06.Text = "$006";
            this.btnGlobal06.UseVisualStyleBackColor = true;
            this.btnGlobal06.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal06.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal05
            // 
            this.tbGlobal05.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal05.Location = new System.Drawing.Point(58, 112);
            this.tbGlobal05.Name = "tbGlobal05";
            this.tbGlobal05.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal05.TabIndex = 9;
            this.tbGlobal05.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal05
            // 
            this.btnGlobal05.Location = new System.Drawing.Point(6, 110);
            this.btnGlobal05.Name = "btnGlobal05";
            this.btnGlobal05.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal05.TabIndex = 8;
            this.btnGlobal05.Text = "$005";
            this.btnGlobal05.UseVisualStyleBackColor = true;
            this.btnGlobal05.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal05.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal03
            // 
            this.tbGlobal03.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal03.Location = new System.Drawing.Point(58, 66);
            this.tbGlobal03.Name = "tbGlobal03";
            this.tbGlobal03.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal03.TabIndex = 5;
            this.tbGlobal03.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal03
            // 
            this.btnGlobal03.Location = new System.Drawing.Point(6, 64);
            this.btnGlobal03.Name = "btnGlobal03";
            this.btnGlobal03.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal03.TabIndex = 4;
            this.btnGlobal03.Text = "$003";
            this.btnGlobal03.UseVisualStyleBackColor = true;
            this.btnGlobal03.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal03.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal04
            // 
            this.tbGlobal04.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal04.Location = new System.Drawing.Point(58, 89);
            this.tbGlobal04.Name = "tbGlobal04";
            this.tbGlobal04.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal04.TabIndex = 7;
            this.tbGlobal04.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal04
            // 
            this.btnGlobal04.Location = new System.Drawing.Point(6, 87);
            this.btnGlobal04.Name = "btnGlobal04";
            this.btnGlobal04.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal04.TabIndex = 6;
            this.btnGlobal04.Text = "$004";
            this.btnGlobal04.UseVisualStyleBackColor = true;
            this.btnGlobal04.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal04.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal02
            // 
            this.tbGlobal02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal02.Location = new System.Drawing.Point(58, 43);
            this.tbGlobal02.Name = "tbGlobal02";
            this.tbGlobal02.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal02.TabIndex = 3;
            this.tbGlobal02.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal02
            // 
            this.btnGlobal02.Location = new System.Drawing.Point(6, 41);
            this.btnGlobal02.Name = "btnGlobal02";
            this.btnGlobal02.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal02.TabIndex = 2;
            this.btnGlobal02.Text = "$002";
            this.btnGlobal02.UseVisualStyleBackColor = true;
            this.btnGlobal02.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal02.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal01
            // 
            this.tbGlobal01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal01.Location = new System.Drawing.Point(58, 20);
            this.tbGlobal01.Name = "tbGlobal01";
            this.tbGlobal01.Size = new System.Drawing.Size(17, 23);
            this.tbGlobal01.TabIndex = 1;
            this.tbGlobal01.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal01
            // 
            this.btnGlobal01.Location = new System.Drawing.Point(6, 18);
            this.btnGlobal01.Name = "btnGlobal01";
            this.btnGlobal01.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal01.TabIndex = 0;
            this.btnGlobal01.Text = "$001";
            this.btnGlobal01.UseVisualStyleBackColor = true;
            this.btnGlobal01.Click += new System.EventHandler(this.btnGlobal_Click);
            this.btnGlobal01.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbpConfirm
            // 
            this.tbpConfirm.AutoScroll = true;
            this.tbpConfirm.Controls.Add(this.tabMainConfirm);
            this.tbpConfirm.Location = new System.Drawing.Point(4, 29);
            this.tbpConfirm.Name = "tbpConfirm";
            this.tbpConfirm.Padding = new System.Windows.Forms.Padding(3);
            this.tbpConfirm.Size = new System.Drawing.Size(911, 471);
            this.tbpConfirm.TabIndex = 2;
            this.tbpConfirm.Text = "抽出確認";
            this.tbpConfirm.UseVisualStyleBackColor = true;
            // 
            // tabMainConfirm
            // 
            this.tabMainConfirm.Controls.Add(this.tbpPreview);
            this.tabMainConfirm.Controls.Add(this.tbpSqlSentence);
            this.tabMainConfirm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMainConfirm.ItemSize = new System.Drawing.Size(100, 25);
            this.tabMainConfirm.Location = new System.Drawing.Point(3, 3);
            this.tabMainConfirm.Name = "tabMainConfirm";
            this.tabMainConfirm.SelectedIndex = 0;
            this.tabMainConfirm.Size = new System.Drawing.Size(905, 465);
            this.tabMainConfirm.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabMainConfirm.TabIndex = 2;
            // 
            // tbpPreview
            // 
            this.tbpPreview.Controls.Add(this.dgvDataPreview);
            this.tbpPreview.Location = new System.Drawing.Point(4, 29);
            this.tbpPreview.Name = "tbpPreview";
            this.tbpPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tbpPreview.Size = new System.Drawing.Size(897, 432);
            this.tbpPreview.TabIndex = 0;
            this.tbpPreview.Text = "プレビュー";
            this.tbpPreview.UseVisualStyleBackColor = true;
            // 
            // dgvDataPreview
            // 
            this.dgvDataPreview.AllowUserToAddRows = false;
            this.dgvDataPreview.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDataPreview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDataPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDataPreview.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDataPreview.FocusOnReadOnlyColumn = true;
            this.dgvDataPreview.Location = new System.Drawing.Point(3, 3);
            this.dgvDataPreview.Name = "dgvDataPreview";
            this.dgvDataPreview.ReadOnly = true;
            this.dgvDataPreview.RowTemplate.Height = 21;
            this.dgvDataPreview.ShowEditingIcon = false;
            this.dgvDataPreview.Size = new System.Drawing.Size(891, 426);
            this.dgvDataPreview.TabIndex = 1;
            this.dgvDataPreview.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgvDataPreview_ColumnAdded);
            this.dgvDataPreview.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDataPreview_RowPostPaint);
            // 
            // tbpSqlSentence
            // 
            this.tbpSqlSentence.Controls.Add(this.scrtbExpandSqlSentence);
            this.tbpSqlSentence.Location = new System.Drawing.Point(4, 29);
            this.tbpSqlSentence.Name = "tbpSqlSentence";
            this.tbpSqlSentence.Padding = new System.Windows.Forms.Padding(3);
            this.tbpSqlSentence.Size = new System.Drawing.Size(897, 432);
            this.tbpSqlSentence.TabIndex = 1;
            this.tbpSqlSentence.Text = "SQL文";
            this.tbpSqlSentence.UseVisualStyleBackColor = true;
            // 
            // scrtbExpandSqlSentence
            // 
            this.scrtbExpandSqlSentence.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrtbExpandSqlSentence.DualFont = false;
            this.scrtbExpandSqlSentence.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scrtbExpandSqlSentence.Location = new System.Drawing.Point(3, 3);
            this.scrtbExpandSqlSentence.MaxByteLength = 32000;
            this.scrtbExpandSqlSentence.MaxLength = 32000;
            this.scrtbExpandSqlSentence.Name = "scrtbExpandSqlSentence";
            this.scrtbExpandSqlSentence.ReadOnly = true;
            this.scrtbExpandSqlSentence.Size = new System.Drawing.Size(891, 426);
            this.scrtbExpandSqlSentence.TabIndex = 2;
            this.scrtbExpandSqlSentence.Text = "";
            // 
            // btnConfirmPreview
            // 
            this.btnConfirmPreview.Location = new System.Drawing.Point(482, 12);
            this.btnConfirmPreview.Name = "btnConfirmPreview";
            this.btnConfirmPreview.Size = new System.Drawing.Size(75, 50);
            this.btnConfirmPreview.TabIndex = 1;
            this.btnConfirmPreview.Text = "プレビュー";
            this.btnConfirmPreview.UseVisualStyleBackColor = true;
            this.btnConfirmPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // gbCountCondition
            // 
            this.gbCountCondition.Controls.Add(this.rbAllNum);
            this.gbCountCondition.Controls.Add(this.numUpDown);
            this.gbCountCondition.Controls.Add(this.rbNumSpecify);
            this.gbCountCondition.Location = new System.Drawing.Point(306, 4);
            this.gbCountCondition.Name = "gbCountCondition";
            this.gbCountCondition.Size = new System.Drawing.Size(170, 62);
            this.gbCountCondition.TabIndex = 0;
            this.gbCountCondition.TabStop = false;
            this.gbCountCondition.Text = "プレビュー件数";
            // 
            // rbAllNum
            // 
            this.rbAllNum.AutoSize = true;
            this.rbAllNum.Location = new System.Drawing.Point(6, 39);
            this.rbAllNum.Name = "rbAllNum";
            this.rbAllNum.Size = new System.Drawing.Size(155, 19);
            this.rbAllNum.TabIndex = 2;
            this.rbAllNum.Text = "指定無し(最大10,000件)";
            this.rbAllNum.UseVisualStyleBackColor = true;
            this.rbAllNum.CheckedChanged += new System.EventHandler(this.rbAllNum_CheckedChanged);
            // 
            // numUpDown
            // 
            this.numUpDown.Location = new System.Drawing.Point(83, 15);
            this.numUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDown.Name = "numUpDown";
            this.numUpDown.Size = new System.Drawing.Size(82, 23);
            this.numUpDown.TabIndex = 1;
            this.numUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDown.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numUpDown.Leave += new System.EventHandler(this.numUpDown_Leave);
            // 
            // rbNumSpecify
            // 
            this.rbNumSpecify.AutoSize = true;
            this.rbNumSpecify.Checked = true;
            this.rbNumSpecify.Location = new System.Drawing.Point(6, 18);
            this.rbNumSpecify.Name = "rbNumSpecify";
            this.rbNumSpecify.Size = new System.Drawing.Size(73, 19);
            this.rbNumSpecify.TabIndex = 0;
            this.rbNumSpecify.TabStop = true;
            this.rbNumSpecify.Text = "件数指定";
            this.rbNumSpecify.UseVisualStyleBackColor = true;
            this.rbNumSpecify.CheckedChanged += new System.EventHandler(this.rbNumSpecify_CheckedChanged);
            // 
            // SqlOpenDialog
            // 
            this.SqlOpenDialog.FileName = "openFileDialog1";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(563, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 50);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCsvSave
            // 
            this.btnCsvSave.Location = new System.Drawing.Point(830, 12);
            this.btnCsvSave.Name = "btnCsvSave";
            this.btnCsvSave.Size = new System.Drawing.Size(75, 50);
            this.btnCsvSave.TabIndex = 4;
            this.btnCsvSave.Text = "CSVファイル保存";
            this.btnCsvSave.UseVisualStyleBackColor = true;
            this.btnCsvSave.Click += new System.EventHandler(this.btnCsvSave_Click);
            // 
            // gbOutputCondition
            // 
            this.gbOutputCondition.Controls.Add(this.rbAllNumOutput);
            this.gbOutputCondition.Controls.Add(this.numUpDownOutput);
            this.gbOutputCondition.Controls.Add(this.rbNumSpecifyOutput);
            this.gbOutputCondition.Location = new System.Drawing.Point(644, 4);
            this.gbOutputCondition.Name = "gbOutputCondition";
            this.gbOutputCondition.Size = new System.Drawing.Size(180, 62);
            this.gbOutputCondition.TabIndex = 3;
            this.gbOutputCondition.TabStop = false;
            this.gbOutputCondition.Text = "CSVファイル保存件数";
            // 
            // rbAllNumOutput
            // 
            this.rbAllNumOutput.AutoSize = true;
            this.rbAllNumOutput.Location = new System.Drawing.Point(6, 39);
            this.rbAllNumOutput.Name = "rbAllNumOutput";
            this.rbAllNumOutput.Size = new System.Drawing.Size(49, 19);
            this.rbAllNumOutput.TabIndex = 2;
            this.rbAllNumOutput.Text = "全件";
            this.rbAllNumOutput.UseVisualStyleBackColor = true;
            this.rbAllNumOutput.CheckedChanged += new System.EventHandler(this.rbAllNumOutput_CheckedChanged);
            // 
            // numUpDownOutput
            // 
            this.numUpDownOutput.Location = new System.Drawing.Point(81, 18);
            this.numUpDownOutput.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numUpDownOutput.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUpDownOutput.Name = "numUpDownOutput";
            this.numUpDownOutput.Size = new System.Drawing.Size(92, 23);
            this.numUpDownOutput.TabIndex = 1;
            this.numUpDownOutput.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numUpDownOutput.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // rbNumSpecifyOutput
            // 
            this.rbNumSpecifyOutput.AutoSize = true;
            this.rbNumSpecifyOutput.Checked = true;
            this.rbNumSpecifyOutput.Location = new System.Drawing.Point(6, 18);
            this.rbNumSpecifyOutput.Name = "rbNumSpecifyOutput";
            this.rbNumSpecifyOutput.Size = new System.Drawing.Size(73, 19);
            this.rbNumSpecifyOutput.TabIndex = 0;
            this.rbNumSpecifyOutput.TabStop = true;
            this.rbNumSpecifyOutput.Text = "件数指定";
            this.rbNumSpecifyOutput.UseVisualStyleBackColor = true;
            this.rbNumSpecifyOutput.CheckedChanged += new System.EventHandler(this.rbNumSpecifyOutput_CheckedChanged);
            // 
            // CSQLModeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(921, 548);
            this.Controls.Add(this.gbOutputCondition);
            this.Controls.Add(this.btnCsvSave);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnConfirmPreview);
            this.Controls.Add(this.gbCountCondition);
            this.Controls.Add(this.tabMainControl);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CSQLModeFrm";
            this.ShowIcon = false;
            this.Text = "CSQLModeFrm";
            this.Load += new System.EventHandler(this.CSQLModeFrm_Load);
            this.tabMainControl.ResumeLayout(false);
            this.tbpSqlEdit.ResumeLayout(false);
            this.tbpSqlEdit.PerformLayout();
            this.scVariable.Panel1.ResumeLayout(false);
            this.scVariable.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scVariable)).EndInit();
            this.scVariable.ResumeLayout(false);
            this.scSql.Panel1.ResumeLayout(false);
            this.scSql.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSql)).EndInit();
            this.scSql.ResumeLayout(false);
            this.gbSqlHistory.ResumeLayout(false);
            this.scSqlHistory.Panel1.ResumeLayout(false);
            this.scSqlHistory.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSqlHistory)).EndInit();
            this.scSqlHistory.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.gbGlobal.ResumeLayout(false);
            this.gbGlobal.PerformLayout();
            this.tbpConfirm.ResumeLayout(false);
            this.tabMainConfirm.ResumeLayout(false);
            this.tbpPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataPreview)).EndInit();
            this.tbpSqlSentence.ResumeLayout(false);
            this.gbCountCondition.ResumeLayout(false);
            this.gbCountCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDown)).EndInit();
            this.gbOutputCondition.ResumeLayout(false);
            this.gbOutputCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUpDownOutput)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabMainControl;
        private System.Windows.Forms.TabPage tbpSqlEdit;
        private System.Windows.Forms.TabPage tbpConfirm;
        private System.Windows.Forms.Label lbExplanation;
        private System.Windows.Forms.GroupBox gbSqlHistory;
        private System.Windows.Forms.Button btnReflect;
        private System.Windows.Forms.TabControl tabMainConfirm;
        private System.Windows.Forms.TabPage tbpPreview;
        private System.Windows.Forms.TabPage tbpSqlSentence;
        private System.Windows.Forms.Button btnConfirmPreview;
        private System.Windows.Forms.GroupBox gbCountCondition;
        private System.Windows.Forms.RadioButton rbNumSpecify;
        private System.Windows.Forms.RadioButton rbAllNum;
        private System.Windows.Forms.NumericUpDown numUpDown;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSqlExport;
        private System.Windows.Forms.Button btnSqlImport;
        private System.Windows.Forms.Button btnSqlExpand;
        private System.Windows.Forms.SaveFileDialog SqlSaveDialog;
        private System.Windows.Forms.OpenFileDialog SqlOpenDialog;
        private System.Windows.Forms.ListView lvSqlHistroy;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.SplitContainer scSql;
        private System.Windows.Forms.SplitContainer scVariable;
        private System.Windows.Forms.Button btnVariable;
        private System.Windows.Forms.SplitContainer scSqlHistory;
        private System.Windows.Forms.GroupBox gbGlobal;
        private System.Windows.Forms.TextBox tbGlobal09;
        private System.Windows.Forms.TextBox tbGlobal10;
        private System.Windows.Forms.Button btnGlobal09;
        private System.Windows.Forms.Button btnGlobal10;
        private System.Windows.Forms.TextBox tbGlobal07;
        private System.Windows.Forms.Button btnGlobal07;
        private System.Windows.Forms.TextBox tbGlobal08;
        private System.Windows.Forms.Button btnGlobal08;
        private System.Windows.Forms.TextBox tbGlobal06;
        private System.Windows.Forms.Button btnGlobal06;
        private System.Windows.Forms.TextBox tbGlobal05;
        private System.Windows.Forms.Button btnGlobal05;
        private System.Windows.Forms.TextBox tbGlobal03;
        private System.Windows.Forms.Button btnGlobal03;
        private System.Windows.Forms.TextBox tbGlobal04;
        private System.Windows.Forms.Button btnGlobal04;
        private System.Windows.Forms.TextBox tbGlobal02;
        private System.Windows.Forms.Button btnGlobal02;
        private System.Windows.Forms.TextBox tbGlobal01;
        private System.Windows.Forms.Button btnGlobal01;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbGlobal19;
        private System.Windows.Forms.TextBox tbGlobal20;
        private System.Windows.Forms.Button btnGlobal19;
        private System.Windows.Forms.Button btnGlobal20;
        private System.Windows.Forms.TextBox tbGlobal17;
        private System.Windows.Forms.Button btnGlobal17;
        private System.Windows.Forms.TextBox tbGlobal18;
        private System.Windows.Forms.Button btnGlobal18;
        private System.Windows.Forms.TextBox tbGlobal16;
        private System.Windows.Forms.Button btnGlobal16;
        private System.Windows.Forms.TextBox tbGlobal15;
        private System.Windows.Forms.Button btnGlobal15;
        private System.Windows.Forms.TextBox tbGlobal13;
        private System.Windows.Forms.Button btnGlobal13;
        private System.Windows.Forms.TextBox tbGlobal14;
        private System.Windows.Forms.Button btnGlobal14;
        private System.Windows.Forms.TextBox tbGlobal12;
        private System.Windows.Forms.Button btnGlobal12;
        private System.Windows.Forms.TextBox tbGlobal11;
        private System.Windows.Forms.Button btnGlobal11;
        private System.Windows.Forms.Button btnSave;
        private CCustomDataGridView dgvDataPreview;
        private CStringCustomRichTextBox scrtbSqlSentence;
        private CStringCustomRichTextBox scrtbSqlHistory;
        private CStringCustomRichTextBox scrtbExpandSqlSentence;
        private System.Windows.Forms.Button btnCsvSave;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog;
        private System.Windows.Forms.GroupBox gbOutputCondition;
        private System.Windows.Forms.RadioButton rbAllNumOutput;
        private System.Windows.Forms.NumericUpDown numUpDownOutput;
        private System.Windows.Forms.RadioButton rbNumSpecifyOutput;
    }
}
