namespace DRAVAVEX.DorriNia {
    partial class CWhereCondition {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "利用しません")]
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.plButtonPanel = new System.Windows.Forms.Panel();
            this.lblSelectTable = new System.Windows.Forms.Label();
            this.cbTableName = new System.Windows.Forms.ComboBox();
            this.scSelectTable = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.plAssistPutItem = new System.Windows.Forms.Panel();
            this.lblAssistPutItem = new System.Windows.Forms.Label();
            this.tabPutAssist = new System.Windows.Forms.TabControl();
            this.tabpInput = new System.Windows.Forms.TabPage();
            this.lblExampleTitle = new System.Windows.Forms.Label();
            this.lblOutputExample = new System.Windows.Forms.Label();
            this.gbCalOperator = new System.Windows.Forms.GroupBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.gbTenKey = new System.Windows.Forms.GroupBox();
            this.btnThreeZero = new System.Windows.Forms.Button();
            this.btnSeven = new System.Windows.Forms.Button();
            this.btnFour = new System.Windows.Forms.Button();
            this.btnOne = new System.Windows.Forms.Button();
            this.btnEight = new System.Windows.Forms.Button();
            this.btnFive = new System.Windows.Forms.Button();
            this.btnTwo = new System.Windows.Forms.Button();
            this.btnNine = new System.Windows.Forms.Button();
            this.btnPeriod = new System.Windows.Forms.Button();
            this.btnSix = new System.Windows.Forms.Button();
            this.btnZero = new System.Windows.Forms.Button();
            this.btnThree = new System.Windows.Forms.Button();
            this.gbCompareOperator = new System.Windows.Forms.GroupBox();
            this.btnNull = new System.Windows.Forms.Button();
            this.btnNotNull = new System.Windows.Forms.Button();
            this.btnNotEqual = new System.Windows.Forms.Button();
            this.btnEqual = new System.Windows.Forms.Button();
            this.btnRightEqualLarge = new System.Windows.Forms.Button();
            this.btnLeftEqualLarge = new System.Windows.Forms.Button();
            this.btnRightLarge = new System.Windows.Forms.Button();
            this.btnLeftLarge = new System.Windows.Forms.Button();
            this.tabpDatePeriod = new System.Windows.Forms.TabPage();
            this.btnPeriodClear = new System.Windows.Forms.Button();
            this.btnPeriodRefrect = new System.Windows.Forms.Button();
            this.gbDatePeriodLeft = new System.Windows.Forms.GroupBox();
            this.lblDatePeriodContents = new System.Windows.Forms.Label();
            this.tbDatePeriodTargetColumn = new System.Windows.Forms.TextBox();
            this.tbDatePeriodExample = new System.Windows.Forms.TextBox();
            this.gbDatePeriodRight = new System.Windows.Forms.GroupBox();
            this.gbLeftFixPattern = new System.Windows.Forms.GroupBox();
            this.cbLeftFixPattern = new System.Windows.Forms.ComboBox();
            this.gbRightColumnName = new System.Windows.Forms.GroupBox();
            this.tbRightColumn = new System.Windows.Forms.TextBox();
            this.gbRightFixPattern = new System.Windows.Forms.GroupBox();
            this.cbRightFixPattern = new System.Windows.Forms.ComboBox();
            this.gbRightVariable = new System.Windows.Forms.GroupBox();
            this.cbRightDayVariable = new System.Windows.Forms.ComboBox();
            this.cbRightMonthVariable = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbRightYearVariable = new System.Windows.Forms.ComboBox();
            this.lblDatePeriodUnit = new System.Windows.Forms.Label();
            this.gbLeftVariable = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbLeftDayVariable = new System.Windows.Forms.ComboBox();
            this.cbLeftMonthVariable = new System.Windows.Forms.ComboBox();
            this.cbLeftYearVariable = new System.Windows.Forms.ComboBox();
            this.cbDatePeriodUnit = new System.Windows.Forms.ComboBox();
            this.cbEndDate = new System.Windows.Forms.ComboBox();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.cbStartDate = new System.Windows.Forms.ComboBox();
            this.gbRightConstValue = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.nudRightDay = new System.Windows.Forms.NumericUpDown();
            this.nudRightMonth = new System.Windows.Forms.NumericUpDown();
            this.nudRightYear = new System.Windows.Forms.NumericUpDown();
            this.gbLeftColumnName = new System.Windows.Forms.GroupBox();
            this.tbLeftColumn = new System.Windows.Forms.TextBox();
            this.gbLeftConstValue = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.nudLeftDay = new System.Windows.Forms.NumericUpDown();
            this.nudLeftMonth = new System.Windows.Forms.NumericUpDown();
            this.nudLeftYear = new System.Windows.Forms.NumericUpDown();
            this.lblDatePeriodOperator = new System.Windows.Forms.Label();
            this.cbDatePeriodOperator = new System.Windows.Forms.ComboBox();
            this.tabpDateCalculate = new System.Windows.Forms.TabPage();
            this.btnCalculateClear = new System.Windows.Forms.Button();
            this.gbDateCalculateRight = new System.Windows.Forms.GroupBox();
            this.lblDateCalculateUnit = new System.Windows.Forms.Label();
            this.gbCalculateConstValue = new System.Windows.Forms.GroupBox();
            this.cbCalculateDateConstValueUnit = new System.Windows.Forms.ComboBox();
            this.nudCalculateDateConstValue = new System.Windows.Forms.NumericUpDown();
            this.cbDateCalculateUnit = new System.Windows.Forms.ComboBox();
            this.gbCalculateVariable = new System.Windows.Forms.GroupBox();
            this.cbCalculateDateVariableUnit = new System.Windows.Forms.ComboBox();
            this.cbCalculateDateVariable = new System.Windows.Forms.ComboBox();
            this.lblCalOperator = new System.Windows.Forms.Label();
            this.cbCalOperator = new System.Windows.Forms.ComboBox();
            this.gbStandardVariable = new System.Windows.Forms.GroupBox();
            this.lblDayVariable = new System.Windows.Forms.Label();
            this.lblMonthVariable = new System.Windows.Forms.Label();
            this.lblYearVariable = new System.Windows.Forms.Label();
            this.cbStandardDayVariable = new System.Windows.Forms.ComboBox();
            this.cbStandardMonthVariable = new System.Windows.Forms.ComboBox();
            this.cbStandardYearVariable = new System.Windows.Forms.ComboBox();
            this.gbStandardFixPattern = new System.Windows.Forms.GroupBox();
            this.cbCalculateFixPattern = new System.Windows.Forms.ComboBox();
            this.cbCalculateDate = new System.Windows.Forms.ComboBox();
            this.lblCalculateDate = new System.Windows.Forms.Label();
            this.lblStandardDate = new System.Windows.Forms.Label();
            this.cbStandardDate = new System.Windows.Forms.ComboBox();
            this.gbStandardColumnName = new System.Windows.Forms.GroupBox();
            this.tbDateCalculateColumn = new System.Windows.Forms.TextBox();
            this.gbStandardConstValue = new System.Windows.Forms.GroupBox();
            this.lblDayConstValue = new System.Windows.Forms.Label();
            this.lblMonthConstValue = new System.Windows.Forms.Label();
            this.lblYearConstValue = new System.Windows.Forms.Label();
            this.nudCalculateDateDay = new System.Windows.Forms.NumericUpDown();
            this.nudCalculateDateMonth = new System.Windows.Forms.NumericUpDown();
            this.nudCalculateDateYear = new System.Windows.Forms.NumericUpDown();
            this.btnCalculateReflect = new System.Windows.Forms.Button();
            this.gbDateCalculateLeft = new System.Windows.Forms.GroupBox();
            this.lblDateCalculateContents = new System.Windows.Forms.Label();
            this.tbDateCalculateTargetColumn = new System.Windows.Forms.TextBox();
            this.tbDateCalculateExample = new System.Windows.Forms.TextBox();
            this.lblDateCalculateOperator = new System.Windows.Forms.Label();
            this.cbDateCalculateOperator = new System.Windows.Forms.ComboBox();
            this.scDefineCondition = new System.Windows.Forms.SplitContainer();
            this.gbDefineConditionMethod = new System.Windows.Forms.GroupBox();
            this.scrtbWhereCondition = new DRAVAVEX.DorriNia.CStringCustomRichTextBox(this.components);
            this.btnNot = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblConditionContents = new System.Windows.Forms.Label();
            this.btnOr = new System.Windows.Forms.Button();
            this.btnLeftParenth = new System.Windows.Forms.Button();
            this.btnAnd = new System.Windows.Forms.Button();
            this.btnRightParenth = new System.Windows.Forms.Button();
            this.plGlobal = new System.Windows.Forms.Panel();
            this.gbGlobal = new System.Windows.Forms.GroupBox();
            this.chkGlobal20 = new System.Windows.Forms.CheckBox();
            this.chkGlobal19 = new System.Windows.Forms.CheckBox();
            this.chkGlobal18 = new System.Windows.Forms.CheckBox();
            this.chkGlobal17 = new System.Windows.Forms.CheckBox();
            this.chkGlobal16 = new System.Windows.Forms.CheckBox();
            this.chkGlobal15 = new System.Windows.Forms.CheckBox();
            this.chkGlobal14 = new System.Windows.Forms.CheckBox();
            this.chkGlobal13 = new System.Windows.Forms.CheckBox();
            this.chkGlobal12 = new System.Windows.Forms.CheckBox();
            this.chkGlobal11 = new System.Windows.Forms.CheckBox();
            this.chkGlobal10 = new System.Windows.Forms.CheckBox();
            this.chkGlobal09 = new System.Windows.Forms.CheckBox();
            this.chkGlobal08 = new System.Windows.Forms.CheckBox();
            this.chkGlobal07 = new System.Windows.Forms.CheckBox();
            this.chkGlobal06 = new System.Windows.Forms.CheckBox();
            this.chkGlobal05 = new System.Windows.Forms.CheckBox();
            this.chkGlobal04 = new System.Windows.Forms.CheckBox();
            this.chkGlobal03 = new System.Windows.Forms.CheckBox();
            this.chkGlobal02 = new System.Windows.Forms.CheckBox();
            this.chkGlobal01 = new System.Windows.Forms.CheckBox();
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
            this.btnHideRight = new System.Windows.Forms.Button();
            this.btnHideLeft = new System.Windows.Forms.Button();
            this.cmsButtonPanel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNonOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAscending = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowIndexInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.lblContents = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scSelectTable)).BeginInit();
            this.scSelectTable.Panel1.SuspendLayout();
            this.scSelectTable.Panel2.SuspendLayout();
            this.scSelectTable.SuspendLayout();
            this.panel1.SuspendLayout();
            this.plAssistPutItem.SuspendLayout();
            this.tabPutAssist.SuspendLayout();
            this.tabpInput.SuspendLayout();
            this.gbCalOperator.SuspendLayout();
            this.gbTenKey.SuspendLayout();
            this.gbCompareOperator.SuspendLayout();
            this.tabpDatePeriod.SuspendLayout();
            this.gbDatePeriodLeft.SuspendLayout();
            this.gbDatePeriodRight.SuspendLayout();
            this.gbLeftFixPattern.SuspendLayout();
            this.gbRightColumnName.SuspendLayout();
            this.gbRightFixPattern.SuspendLayout();
            this.gbRightVariable.SuspendLayout();
            this.gbLeftVariable.SuspendLayout();
            this.gbRightConstValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightYear)).BeginInit();
            this.gbLeftColumnName.SuspendLayout();
            this.gbLeftConstValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftYear)).BeginInit();
            this.tabpDateCalculate.SuspendLayout();
            this.gbDateCalculateRight.SuspendLayout();
            this.gbCalculateConstValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateConstValue)).BeginInit();
            this.gbCalculateVariable.SuspendLayout();
            this.gbStandardVariable.SuspendLayout();
            this.gbStandardFixPattern.SuspendLayout();
            this.gbStandardColumnName.SuspendLayout();
            this.gbStandardConstValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateYear)).BeginInit();
            this.gbDateCalculateLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scDefineCondition)).BeginInit();
            this.scDefineCondition.Panel1.SuspendLayout();
            this.scDefineCondition.Panel2.SuspendLayout();
            this.scDefineCondition.SuspendLayout();
            this.gbDefineConditionMethod.SuspendLayout();
            this.plGlobal.SuspendLayout();
            this.gbGlobal.SuspendLayout();
            this.cmsButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // plButtonPanel
            // 
            this.plButtonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.plButtonPanel.Location = new System.Drawing.Point(0, 50);
            this.plButtonPanel.Name = "plButtonPanel";
            this.plButtonPanel.Size = new System.Drawing.Size(160, 525);
            this.plButtonPanel.TabIndex = 2;
            // 
            // lblSelectTable
            // 
            this.lblSelectTable.AutoSize = true;
            this.lblSelectTable.Location = new System.Drawing.Point(3, 9);
            this.lblSelectTable.Name = "lblSelectTable";
            this.lblSelectTable.Size = new System.Drawing.Size(79, 15);
            this.lblSelectTable.TabIndex = 1;
            this.lblSelectTable.Text = "テーブルの選択";
            // 
            // cbTableName
            // 
            this.cbTableName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTableName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbTableName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTableName.FormattingEnabled = true;
            this.cbTableName.Location = new System.Drawing.Point(0, 24);
            this.cbTableName.Name = "cbTableName";
            this.cbTableName.Size = new System.Drawing.Size(160, 23);
            this.cbTableName.TabIndex = 0;
            this.cbTableName.SelectedIndexChanged += new System.EventHandler(this.cbTableName_SelectedIndexChanged);
            // 
            // scSelectTable
            // 
            this.scSelectTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scSelectTable.Location = new System.Drawing.Point(-1, 60);
            this.scSelectTable.Name = "scSelectTable";
            // 
            // scSelectTable.Panel1
            // 
            this.scSelectTable.Panel1.Controls.Add(this.panel1);
            this.scSelectTable.Panel1.Controls.Add(this.plAssistPutItem);
            // 
            // scSelectTable.Panel2
            // 
            this.scSelectTable.Panel2.Controls.Add(this.tabPutAssist);
            this.scSelectTable.Panel2.Controls.Add(this.scDefineCondition);
            this.scSelectTable.Size = new System.Drawing.Size(1009, 601);
            this.scSelectTable.SplitterDistance = 168;
            this.scSelectTable.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.cbTableName);
            this.panel1.Controls.Add(this.plButtonPanel);
            this.panel1.Controls.Add(this.lblSelectTable);
            this.panel1.Location = new System.Drawing.Point(6, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(162, 577);
            this.panel1.TabIndex = 3;
            // 
            // plAssistPutItem
            // 
            this.plAssistPutItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.plAssistPutItem.BackColor = System.Drawing.Color.SkyBlue;
            this.plAssistPutItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plAssistPutItem.Controls.Add(this.lblAssistPutItem);
            this.plAssistPutItem.Location = new System.Drawing.Point(6, 0);
            this.plAssistPutItem.Name = "plAssistPutItem";
            this.plAssistPutItem.Size = new System.Drawing.Size(162, 25);
            this.plAssistPutItem.TabIndex = 2;
            this.plAssistPutItem.Resize += new System.EventHandler(this.plAssistPutItem_Resize);
            // 
            // lblAssistPutItem
            // 
            this.lblAssistPutItem.AutoSize = true;
            this.lblAssistPutItem.Location = new System.Drawing.Point(48, 6);
            this.lblAssistPutItem.Name = "lblAssistPutItem";
            this.lblAssistPutItem.Size = new System.Drawing.Size(58, 15);
            this.lblAssistPutItem.TabIndex = 1;
            this.lblAssistPutItem.Text = "カラム一覧";
            this.lblAssistPutItem.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabPutAssist
            // 
            this.tabPutAssist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tabPutAssist.Controls.Add(this.tabpInput);
            this.tabPutAssist.Controls.Add(this.tabpDatePeriod);
            this.tabPutAssist.Controls.Add(this.tabpDateCalculate);
            this.tabPutAssist.Location = new System.Drawing.Point(9, 349);
            this.tabPutAssist.Name = "tabPutAssist";
            this.tabPutAssist.SelectedIndex = 0;
            this.tabPutAssist.Size = new System.Drawing.Size(824, 246);
            this.tabPutAssist.TabIndex = 50;
            // 
            // tabpInput
            // 
            this.tabpInput.AutoScroll = true;
            this.tabpInput.Controls.Add(this.lblExampleTitle);
            this.tabpInput.Controls.Add(this.lblOutputExample);
            this.tabpInput.Controls.Add(this.gbCalOperator);
            this.tabpInput.Controls.Add(this.gbTenKey);
            this.tabpInput.Controls.Add(this.gbCompareOperator);
            this.tabpInput.Location = new System.Drawing.Point(4, 24);
            this.tabpInput.Name = "tabpInput";
            this.tabpInput.Padding = new System.Windows.Forms.Padding(3);
            this.tabpInput.Size = new System.Drawing.Size(816, 218);
            this.tabpInput.TabIndex = 0;
            this.tabpInput.Text = "直接入力";
            this.tabpInput.UseVisualStyleBackColor = true;
            // 
            // lblExampleTitle
            // 
            this.lblExampleTitle.AutoSize = true;
            this.lblExampleTitle.Location = new System.Drawing.Point(22, 169);
            this.lblExampleTitle.Name = "lblExampleTitle";
            this.lblExampleTitle.Size = new System.Drawing.Size(43, 15);
            this.lblExampleTitle.TabIndex = 4;
            this.lblExampleTitle.Text = "入力例";
            // 
            // lblOutputExample
            // 
            this.lblOutputExample.AutoSize = true;
            this.lblOutputExample.Location = new System.Drawing.Point(24, 187);
            this.lblOutputExample.Name = "lblOutputExample";
            this.lblOutputExample.Size = new System.Drawing.Size(274, 15);
            this.lblOutputExample.TabIndex = 3;
            this.lblOutputExample.Text = "【カラム名：\"家電実績_2011\".\"粗利益\"】　> 100000";
            // 
            // gbCalOperator
            // 
            this.gbCalOperator.Controls.Add(this.button3);
            this.gbCalOperator.Controls.Add(this.button4);
            this.gbCalOperator.Controls.Add(this.button1);
            this.gbCalOperator.Controls.Add(this.button2);
            this.gbCalOperator.Location = new System.Drawing.Point(312, 12);
            this.gbCalOperator.Name = "gbCalOperator";
            this.gbCalOperator.Size = new System.Drawing.Size(99, 144);
            this.gbCalOperator.TabIndex = 1;
            this.gbCalOperator.TabStop = false;
            this.gbCalOperator.Text = "算術演算子";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(10, 49);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 1;
            this.button3.Tag = "*";
            this.button3.Text = "×";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btn_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(10, 19);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 0;
            this.button4.Tag = "+";
            this.button4.Text = "＋";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.btn_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 109);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 3;
            this.button1.Tag = "/";
            this.button1.Text = "÷";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btn_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 79);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 2;
            this.button2.Tag = "-";
            this.button2.Text = "－";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btn_Click);
            // 
            // gbTenKey
            // 
            this.gbTenKey.Controls.Add(this.btnThreeZero);
            this.gbTenKey.Controls.Add(this.btnSeven);
            this.gbTenKey.Controls.Add(this.btnFour);
            this.gbTenKey.Controls.Add(this.btnOne);
            this.gbTenKey.Controls.Add(this.btnEight);
            this.gbTenKey.Controls.Add(this.btnFive);
            this.gbTenKey.Controls.Add(this.btnTwo);
            this.gbTenKey.Controls.Add(this.btnNine);
            this.gbTenKey.Controls.Add(this.btnPeriod);
            this.gbTenKey.Controls.Add(this.btnSix);
            this.gbTenKey.Controls.Add(this.btnZero);
            this.gbTenKey.Controls.Add(this.btnThree);
            this.gbTenKey.Location = new System.Drawing.Point(417, 12);
            this.gbTenKey.Name = "gbTenKey";
            this.gbTenKey.Size = new System.Drawing.Size(168, 146);
            this.gbTenKey.TabIndex = 2;
            this.gbTenKey.TabStop = false;
            this.gbTenKey.Text = "10キー";
            // 
            // btnThreeZero
            // 
            this.btnThreeZero.Location = new System.Drawing.Point(61, 108);
            this.btnThreeZero.Name = "btnThreeZero";
            this.btnThreeZero.Size = new System.Drawing.Size(45, 23);
            this.btnThreeZero.TabIndex = 10;
            this.btnThreeZero.Tag = "000";
            this.btnThreeZero.Text = "000";
            this.btnThreeZero.UseVisualStyleBackColor = true;
            this.btnThreeZero.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnSeven
            // 
            this.btnSeven.Location = new System.Drawing.Point(16, 18);
            this.btnSeven.Name = "btnSeven";
            this.btnSeven.Size = new System.Drawing.Size(45, 23);
            this.btnSeven.TabIndex = 0;
            this.btnSeven.Tag = "7";
            this.btnSeven.Text = "7";
            this.btnSeven.UseVisualStyleBackColor = true;
            this.btnSeven.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnFour
            // 
            this.btnFour.Location = new System.Drawing.Point(16, 48);
            this.btnFour.Name = "btnFour";
            this.btnFour.Size = new System.Drawing.Size(45, 23);
            this.btnFour.TabIndex = 3;
            this.btnFour.Tag = "4";
            this.btnFour.Text = "4";
            this.btnFour.UseVisualStyleBackColor = true;
            this.btnFour.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnOne
            // 
            this.btnOne.Location = new System.Drawing.Point(16, 78);
            this.btnOne.Name = "btnOne";
            this.btnOne.Size = new System.Drawing.Size(45, 23);
            this.btnOne.TabIndex = 6;
            this.btnOne.Tag = "1";
            this.btnOne.Text = "1";
            this.btnOne.UseVisualStyleBackColor = true;
            this.btnOne.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnEight
            // 
            this.btnEight.Location = new System.Drawing.Point(61, 18);
            this.btnEight.Name = "btnEight";
            this.btnEight.Size = new System.Drawing.Size(45, 23);
            this.btnEight.TabIndex = 1;
            this.btnEight.Tag = "8";
            this.btnEight.Text = "8";
            this.btnEight.UseVisualStyleBackColor = true;
            this.btnEight.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnFive
            // 
            this.btnFive.Location = new System.Drawing.Point(61, 48);
            this.btnFive.Name = "btnFive";
            this.btnFive.Size = new System.Drawing.Size(45, 23);
            this.btnFive.TabIndex = 4;
            this.btnFive.Tag = "5";
            this.btnFive.Text = "5";
            this.btnFive.UseVisualStyleBackColor = true;
            this.btnFive.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnTwo
            // 
            this.btnTwo.Location = new System.Drawing.Point(61, 78);
            this.btnTwo.Name = "btnTwo";
            this.btnTwo.Size = new System.Drawing.Size(45, 23);
            this.btnTwo.TabIndex = 7;
            this.btnTwo.Tag = "2";
            this.btnTwo.Text = "2";
            this.btnTwo.UseVisualStyleBackColor = true;
            this.btnTwo.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnNine
            // 
            this.btnNine.Location = new System.Drawing.Point(106, 18);
            this.btnNine.Name = "btnNine";
            this.btnNine.Size = new System.Drawing.Size(45, 23);
            this.btnNine.TabIndex = 2;
            this.btnNine.Tag = "9";
            this.btnNine.Text = "9";
            this.btnNine.UseVisualStyleBackColor = true;
            this.btnNine.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnPeriod
            // 
            this.btnPeriod.Location = new System.Drawing.Point(106, 108);
            this.btnPeriod.Name = "btnPeriod";
            this.btnPeriod.Size = new System.Drawing.Size(45, 23);
            this.btnPeriod.TabIndex = 11;
            this.btnPeriod.Tag = ".";
            this.btnPeriod.Text = ".";
            this.btnPeriod.UseVisualStyleBackColor = true;
            this.btnPeriod.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnSix
            // 
            this.btnSix.Location = new System.Drawing.Point(106, 48);
            this.btnSix.Name = "btnSix";
            this.btnSix.Size = new System.Drawing.Size(45, 23);
            this.btnSix.TabIndex = 5;
            this.btnSix.Tag = "6";
            this.btnSix.Text = "6";
            this.btnSix.UseVisualStyleBackColor = true;
            this.btnSix.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnZero
            // 
            this.btnZero.Location = new System.Drawing.Point(16, 108);
            this.btnZero.Name = "btnZero";
            this.btnZero.Size = new System.Drawing.Size(45, 23);
            this.btnZero.TabIndex = 9;
            this.btnZero.Tag = "0";
            this.btnZero.Text = "0";
            this.btnZero.UseVisualStyleBackColor = true;
            this.btnZero.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // btnThree
            // 
            this.btnThree.Location = new System.Drawing.Point(106, 78);
            this.btnThree.Name = "btnThree";
            this.btnThree.Size = new System.Drawing.Size(45, 23);
            this.btnThree.TabIndex = 8;
            this.btnThree.Tag = "3";
            this.btnThree.Text = "3";
            this.btnThree.UseVisualStyleBackColor = true;
            this.btnThree.Click += new System.EventHandler(this.TenKeybtn_Click);
            // 
            // gbCompareOperator
            // 
            this.gbCompareOperator.Controls.Add(this.btnNull);
            this.gbCompareOperator.Controls.Add(this.btnNotNull);
            this.gbCompareOperator.Controls.Add(this.btnNotEqual);
            this.gbCompareOperator.Controls.Add(this.btnEqual);
            this.gbCompareOperator.Controls.Add(this.btnRightEqualLarge);
            this.gbCompareOperator.Controls.Add(this.btnLeftEqualLarge);
            this.gbCompareOperator.Controls.Add(this.btnRightLarge);
            this.gbCompareOperator.Controls.Add(this.btnLeftLarge);
            this.gbCompareOperator.Location = new System.Drawing.Point(20, 12);
            this.gbCompareOperator.Name = "gbCompareOperator";
            this.gbCompareOperator.Size = new System.Drawing.Size(286, 144);
            this.gbCompareOperator.TabIndex = 0;
            this.gbCompareOperator.TabStop = false;
            this.gbCompareOperator.Text = "比較演算子";
            // 
            // btnNull
            // 
            this.btnNull.Location = new System.Drawing.Point(193, 47);
            this.btnNull.Name = "btnNull";
            this.btnNull.Size = new System.Drawing.Size(87, 23);
            this.btnNull.TabIndex = 5;
            this.btnNull.Tag = "is NULL";
            this.btnNull.Text = "is NULL";
            this.btnNull.UseVisualStyleBackColor = true;
            this.btnNull.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnNotNull
            // 
            this.btnNotNull.Location = new System.Drawing.Point(193, 18);
            this.btnNotNull.Name = "btnNotNull";
            this.btnNotNull.Size = new System.Drawing.Size(87, 23);
            this.btnNotNull.TabIndex = 2;
            this.btnNotNull.Tag = "is not NULL";
            this.btnNotNull.Text = "is not NULL";
            this.btnNotNull.UseVisualStyleBackColor = true;
            this.btnNotNull.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnNotEqual
            // 
            this.btnNotEqual.Location = new System.Drawing.Point(100, 18);
            this.btnNotEqual.Name = "btnNotEqual";
            this.btnNotEqual.Size = new System.Drawing.Size(87, 23);
            this.btnNotEqual.TabIndex = 1;
            this.btnNotEqual.Tag = "<>";
            this.btnNotEqual.Text = "≠";
            this.btnNotEqual.UseVisualStyleBackColor = true;
            this.btnNotEqual.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnEqual
            // 
            this.btnEqual.Location = new System.Drawing.Point(6, 18);
            this.btnEqual.Name = "btnEqual";
            this.btnEqual.Size = new System.Drawing.Size(88, 23);
            this.btnEqual.TabIndex = 0;
            this.btnEqual.Tag = "=";
            this.btnEqual.Text = "＝";
            this.btnEqual.UseVisualStyleBackColor = true;
            this.btnEqual.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnRightEqualLarge
            // 
            this.btnRightEqualLarge.Location = new System.Drawing.Point(100, 74);
            this.btnRightEqualLarge.Name = "btnRightEqualLarge";
            this.btnRightEqualLarge.Size = new System.Drawing.Size(87, 23);
            this.btnRightEqualLarge.TabIndex = 7;
            this.btnRightEqualLarge.Tag = "<=";
            this.btnRightEqualLarge.Text = "≦";
            this.btnRightEqualLarge.UseVisualStyleBackColor = true;
            this.btnRightEqualLarge.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnLeftEqualLarge
            // 
            this.btnLeftEqualLarge.Location = new System.Drawing.Point(100, 47);
            this.btnLeftEqualLarge.Name = "btnLeftEqualLarge";
            this.btnLeftEqualLarge.Size = new System.Drawing.Size(87, 23);
            this.btnLeftEqualLarge.TabIndex = 4;
            this.btnLeftEqualLarge.Tag = ">=";
            this.btnLeftEqualLarge.Text = "≧";
            this.btnLeftEqualLarge.UseVisualStyleBackColor = true;
            this.btnLeftEqualLarge.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnRightLarge
            // 
            this.btnRightLarge.Location = new System.Drawing.Point(6, 74);
            this.btnRightLarge.Name = "btnRightLarge";
            this.btnRightLarge.Size = new System.Drawing.Size(88, 23);
            this.btnRightLarge.TabIndex = 6;
            this.btnRightLarge.Tag = "<";
            this.btnRightLarge.Text = "<";
            this.btnRightLarge.UseVisualStyleBackColor = true;
            this.btnRightLarge.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnLeftLarge
            // 
            this.btnLeftLarge.Location = new System.Drawing.Point(6, 48);
            this.btnLeftLarge.Name = "btnLeftLarge";
            this.btnLeftLarge.Size = new System.Drawing.Size(88, 23);
            this.btnLeftLarge.TabIndex = 3;
            this.btnLeftLarge.Tag = ">";
            this.btnLeftLarge.Text = ">";
            this.btnLeftLarge.UseVisualStyleBackColor = true;
            this.btnLeftLarge.Click += new System.EventHandler(this.btn_Click);
            // 
            // tabpDatePeriod
            // 
            this.tabpDatePeriod.AutoScroll = true;
            this.tabpDatePeriod.Controls.Add(this.btnPeriodClear);
            this.tabpDatePeriod.Controls.Add(this.btnPeriodRefrect);
            this.tabpDatePeriod.Controls.Add(this.gbDatePeriodLeft);
            this.tabpDatePeriod.Controls.Add(this.tbDatePeriodExample);
            this.tabpDatePeriod.Controls.Add(this.gbDatePeriodRight);
            this.tabpDatePeriod.Controls.Add(this.lblDatePeriodOperator);
            this.tabpDatePeriod.Controls.Add(this.cbDatePeriodOperator);
            this.tabpDatePeriod.Location = new System.Drawing.Point(4, 24);
            this.tabpDatePeriod.Name = "tabpDatePeriod";
            this.tabpDatePeriod.Padding = new System.Windows.Forms.Padding(3);
            this.tabpDatePeriod.Size = new System.Drawing.Size(816, 218);
            this.tabpDatePeriod.TabIndex = 1;
            this.tabpDatePeriod.Text = "日付期間条件式入力";
            this.tabpDatePeriod.UseVisualStyleBackColor = true;
            // 
            // btnPeriodClear
            // 
            this.btnPeriodClear.Location = new System.Drawing.Point(520, 189);
            this.btnPeriodClear.Name = "btnPeriodClear";
            this.btnPeriodClear.Size = new System.Drawing.Size(75, 23);
            this.btnPeriodClear.TabIndex = 20;
            this.btnPeriodClear.Text = "クリア";
            this.btnPeriodClear.UseVisualStyleBackColor = true;
            this.btnPeriodClear.Click += new System.EventHandler(this.btnPeriodClear_Click);
            // 
            // btnPeriodRefrect
            // 
            this.btnPeriodRefrect.Location = new System.Drawing.Point(630, 189);
            this.btnPeriodRefrect.Name = "btnPeriodRefrect";
            this.btnPeriodRefrect.Size = new System.Drawing.Size(120, 23);
            this.btnPeriodRefrect.TabIndex = 21;
            this.btnPeriodRefrect.Text = "条件式定義へ反映";
            this.btnPeriodRefrect.UseVisualStyleBackColor = true;
            this.btnPeriodRefrect.Click += new System.EventHandler(this.btnPeriodRefrect_Click);
            // 
            // gbDatePeriodLeft
            // 
            this.gbDatePeriodLeft.Controls.Add(this.lblDatePeriodContents);
            this.gbDatePeriodLeft.Controls.Add(this.tbDatePeriodTargetColumn);
            this.gbDatePeriodLeft.Location = new System.Drawing.Point(12, 33);
            this.gbDatePeriodLeft.Name = "gbDatePeriodLeft";
            this.gbDatePeriodLeft.Size = new System.Drawing.Size(206, 150);
            this.gbDatePeriodLeft.TabIndex = 1;
            this.gbDatePeriodLeft.TabStop = false;
            this.gbDatePeriodLeft.Text = "左辺";
            // 
            // lblDatePeriodContents
            // 
            this.lblDatePeriodContents.AutoSize = true;
            this.lblDatePeriodContents.Location = new System.Drawing.Point(6, 46);
            this.lblDatePeriodContents.Name = "lblDatePeriodContents";
            this.lblDatePeriodContents.Size = new System.Drawing.Size(31, 15);
            this.lblDatePeriodContents.TabIndex = 1;
            this.lblDatePeriodContents.Text = "説明";
            // 
            // tbDatePeriodTargetColumn
            // 
            this.tbDatePeriodTargetColumn.Location = new System.Drawing.Point(6, 18);
            this.tbDatePeriodTargetColumn.Name = "tbDatePeriodTargetColumn";
            this.tbDatePeriodTargetColumn.ReadOnly = true;
            this.tbDatePeriodTargetColumn.Size = new System.Drawing.Size(194, 23);
            this.tbDatePeriodTargetColumn.TabIndex = 0;
            this.tbDatePeriodTargetColumn.TextChanged += new System.EventHandler(this.DatePeriodTextBox_TextChanged);
            this.tbDatePeriodTargetColumn.Enter += new System.EventHandler(this.tbColumn_Enter);
            this.tbDatePeriodTargetColumn.Leave += new System.EventHandler(this.tbColumn_Leave);
            // 
            // tbDatePeriodExample
            // 
            this.tbDatePeriodExample.Location = new System.Drawing.Point(8, 8);
            this.tbDatePeriodExample.Name = "tbDatePeriodExample";
            this.tbDatePeriodExample.ReadOnly = true;
            this.tbDatePeriodExample.Size = new System.Drawing.Size(600, 23);
            this.tbDatePeriodExample.TabIndex = 0;
            // 
            // gbDatePeriodRight
            // 
            this.gbDatePeriodRight.Controls.Add(this.gbLeftFixPattern);
            this.gbDatePeriodRight.Controls.Add(this.gbRightColumnName);
            this.gbDatePeriodRight.Controls.Add(this.gbRightFixPattern);
            this.gbDatePeriodRight.Controls.Add(this.gbRightVariable);
            this.gbDatePeriodRight.Controls.Add(this.lblDatePeriodUnit);
            this.gbDatePeriodRight.Controls.Add(this.gbLeftVariable);
            this.gbDatePeriodRight.Controls.Add(this.cbDatePeriodUnit);
            this.gbDatePeriodRight.Controls.Add(this.cbEndDate);
            this.gbDatePeriodRight.Controls.Add(this.lblEndDate);
            this.gbDatePeriodRight.Controls.Add(this.lblStartDate);
            this.gbDatePeriodRight.Controls.Add(this.cbStartDate);
            this.gbDatePeriodRight.Controls.Add(this.gbRightConstValue);
            this.gbDatePeriodRight.Controls.Add(this.gbLeftColumnName);
            this.gbDatePeriodRight.Controls.Add(this.gbLeftConstValue);
            this.gbDatePeriodRight.Location = new System.Drawing.Point(316, 33);
            this.gbDatePeriodRight.Name = "gbDatePeriodRight";
            this.gbDatePeriodRight.Size = new System.Drawing.Size(492, this.HEIGHT_RIGHT_SIDE);
            this.gbDatePeriodRight.TabIndex = 3;
            this.gbDatePeriodRight.TabStop = false;
            this.gbDatePeriodRight.Text = "右辺";
            // 
            // gbLeftFixPattern
            // 
            this.gbLeftFixPattern.Controls.Add(this.cbLeftFixPattern);
            this.gbLeftFixPattern.Location = new System.Drawing.Point(486, 24);
            this.gbLeftFixPattern.Name = "gbLeftFixPattern";
            this.gbLeftFixPattern.Size = new System.Drawing.Size(210, 45);
            this.gbLeftFixPattern.TabIndex = 5;
            this.gbLeftFixPattern.TabStop = false;
            this.gbLeftFixPattern.Text = "定型定数を指定する";
            // 
            // cbLeftFixPattern
            // 
            this.cbLeftFixPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftFixPattern.FormattingEnabled = true;
            this.cbLeftFixPattern.Location = new System.Drawing.Point(5, 18);
            this.cbLeftFixPattern.Name = "cbLeftFixPattern";
            this.cbLeftFixPattern.Size = new System.Drawing.Size(120, 23);
            this.cbLeftFixPattern.TabIndex = 4;
            this.cbLeftFixPattern.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // gbRightColumnName
            // 
            this.gbRightColumnName.Controls.Add(this.tbRightColumn);
            this.gbRightColumnName.Location = new System.Drawing.Point(457, 110);
            this.gbRightColumnName.Name = "gbRightColumnName";
            this.gbRightColumnName.Size = new System.Drawing.Size(210, 45);
            this.gbRightColumnName.TabIndex = 6;
            this.gbRightColumnName.TabStop = false;
            this.gbRightColumnName.Text = STR_COLUMN_VALUE;
            // 
            // tbRightColumn
            // 
            this.tbRightColumn.Location = new System.Drawing.Point(5, 18);
            this.tbRightColumn.Name = "tbRightColumn";
            this.tbRightColumn.ReadOnly = true;
            this.tbRightColumn.Size = new System.Drawing.Size(199, 23);
            this.tbRightColumn.TabIndex = 2;
            this.tbRightColumn.TextChanged += new System.EventHandler(this.DatePeriodTextBox_TextChanged);
            this.tbRightColumn.Enter += new System.EventHandler(this.tbColumn_Enter);
            this.tbRightColumn.Leave += new System.EventHandler(this.tbColumn_Leave);
            // 
            // gbRightFixPattern
            // 
            this.gbRightFixPattern.Controls.Add(this.cbRightFixPattern);
            this.gbRightFixPattern.Location = new System.Drawing.Point(457, 64);
            this.gbRightFixPattern.Name = "gbRightFixPattern";
            this.gbRightFixPattern.Size = new System.Drawing.Size(210, 45);
            this.gbRightFixPattern.TabIndex = 12;
            this.gbRightFixPattern.TabStop = false;
            this.gbRightFixPattern.Text = "定型定数を指定する";
            // 
            // cbRightFixPattern
            // 
            this.cbRightFixPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightFixPattern.FormattingEnabled = true;
            this.cbRightFixPattern.Location = new System.Drawing.Point(5, 18);
            this.cbRightFixPattern.Name = "cbRightFixPattern";
            this.cbRightFixPattern.Size = new System.Drawing.Size(120, 23);
            this.cbRightFixPattern.TabIndex = 4;
            this.cbRightFixPattern.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // gbRightVariable
            // 
            this.gbRightVariable.Controls.Add(this.cbRightDayVariable);
            this.gbRightVariable.Controls.Add(this.cbRightMonthVariable);
            this.gbRightVariable.Controls.Add(this.label4);
            this.gbRightVariable.Controls.Add(this.label5);
            this.gbRightVariable.Controls.Add(this.label6);
            this.gbRightVariable.Controls.Add(this.cbRightYearVariable);
            this.gbRightVariable.Location = new System.Drawing.Point(247, 18);
            this.gbRightVariable.Name = "gbRightVariable";
            this.gbRightVariable.Size = new System.Drawing.Size(235, 45);
            this.gbRightVariable.TabIndex = 11;
            this.gbRightVariable.TabStop = false;
            this.gbRightVariable.Text = "変数を指定する";
            // 
            // cbRightDayVariable
            // 
            this.cbRightDayVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightDayVariable.FormattingEnabled = true;
            this.cbRightDayVariable.Location = new System.Drawing.Point(158, 17);
            this.cbRightDayVariable.Name = "cbRightDayVariable";
            this.cbRightDayVariable.Size = new System.Drawing.Size(55, 23);
            this.cbRightDayVariable.TabIndex = 2;
            this.cbRightDayVariable.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // cbRightMonthVariable
            // 
            this.cbRightMonthVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightMonthVariable.FormattingEnabled = true;
            this.cbRightMonthVariable.Location = new System.Drawing.Point(82, 17);
            this.cbRightMonthVariable.Name = "cbRightMonthVariable";
            this.cbRightMonthVariable.Size = new System.Drawing.Size(55, 23);
            this.cbRightMonthVariable.TabIndex = 1;
            this.cbRightMonthVariable.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "日";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(138, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 15);
            this.label5.TabIndex = 18;
            this.label5.Text = "月";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(61, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 15);
            this.label6.TabIndex = 17;
            this.label6.Text = "年";
            // 
            // cbRightYearVariable
            // 
            this.cbRightYearVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRightYearVariable.FormattingEnabled = true;
            this.cbRightYearVariable.Location = new System.Drawing.Point(5, 17);
            this.cbRightYearVariable.Name = "cbRightYearVariable";
            this.cbRightYearVariable.Size = new System.Drawing.Size(52, 23);
            this.cbRightYearVariable.TabIndex = 0;
            this.cbRightYearVariable.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // lblDatePeriodUnit
            // 
            this.lblDatePeriodUnit.AutoSize = true;
            this.lblDatePeriodUnit.Location = new System.Drawing.Point(9, 24);
            this.lblDatePeriodUnit.Name = "lblDatePeriodUnit";
            this.lblDatePeriodUnit.Size = new System.Drawing.Size(85, 15);
            this.lblDatePeriodUnit.TabIndex = 44;
            this.lblDatePeriodUnit.Text = STR_DATE_PRECISION;
            // 
            // gbLeftVariable
            // 
            this.gbLeftVariable.Controls.Add(this.label10);
            this.gbLeftVariable.Controls.Add(this.label11);
            this.gbLeftVariable.Controls.Add(this.label12);
            this.gbLeftVariable.Controls.Add(this.cbLeftDayVariable);
            this.gbLeftVariable.Controls.Add(this.cbLeftMonthVariable);
            this.gbLeftVariable.Controls.Add(this.cbLeftYearVariable);
            this.gbLeftVariable.Location = new System.Drawing.Point(6, 155);
            this.gbLeftVariable.Name = "gbLeftVariable";
            this.gbLeftVariable.Size = new System.Drawing.Size(235, 45);
            this.gbLeftVariable.TabIndex = 4;
            this.gbLeftVariable.TabStop = false;
            this.gbLeftVariable.Text = "変数を指定する";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(214, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(19, 15);
            this.label10.TabIndex = 22;
            this.label10.Text = "日";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(138, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(19, 15);
            this.label11.TabIndex = 21;
            this.label11.Text = "月";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(61, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(19, 15);
            this.label12.TabIndex = 20;
            this.label12.Text = "年";
            // 
            // cbLeftDayVariable
            // 
            this.cbLeftDayVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftDayVariable.FormattingEnabled = true;
            this.cbLeftDayVariable.Location = new System.Drawing.Point(158, 17);
            this.cbLeftDayVariable.Name = "cbLeftDayVariable";
            this.cbLeftDayVariable.Size = new System.Drawing.Size(55, 23);
            this.cbLeftDayVariable.TabIndex = 2;
            this.cbLeftDayVariable.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // cbLeftMonthVariable
            // 
            this.cbLeftMonthVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftMonthVariable.FormattingEnabled = true;
            this.cbLeftMonthVariable.Location = new System.Drawing.Point(82, 17);
            this.cbLeftMonthVariable.Name = "cbLeftMonthVariable";
            this.cbLeftMonthVariable.Size = new System.Drawing.Size(55, 23);
            this.cbLeftMonthVariable.TabIndex = 1;
            this.cbLeftMonthVariable.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // cbLeftYearVariable
            // 
            this.cbLeftYearVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLeftYearVariable.FormattingEnabled = true;
            this.cbLeftYearVariable.Location = new System.Drawing.Point(5, 17);
            this.cbLeftYearVariable.Name = "cbLeftYearVariable";
            this.cbLeftYearVariable.Size = new System.Drawing.Size(55, 23);
            this.cbLeftYearVariable.TabIndex = 0;
            this.cbLeftYearVariable.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // cbDatePeriodUnit
            // 
            this.cbDatePeriodUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatePeriodUnit.FormattingEnabled = true;
            this.cbDatePeriodUnit.Location = new System.Drawing.Point(97, 21);
            this.cbDatePeriodUnit.Name = "cbDatePeriodUnit";
            this.cbDatePeriodUnit.Size = new System.Drawing.Size(135, 23);
            this.cbDatePeriodUnit.TabIndex = 0;
            this.cbDatePeriodUnit.SelectedIndexChanged += new System.EventHandler(this.cbDateUnit_SelectedIndexChanged);
            // 
            // cbEndDate
            // 
            this.cbEndDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndDate.FormattingEnabled = true;
            this.cbEndDate.Location = new System.Drawing.Point(256, 69);
            this.cbEndDate.Name = "cbEndDate";
            this.cbEndDate.Size = new System.Drawing.Size(130, 23);
            this.cbEndDate.TabIndex = 19;
            this.cbEndDate.SelectedIndexChanged += new System.EventHandler(this.cbEndDate_SelectedIndexChanged);
            this.cbEndDate.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(254, 51);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(113, 15);
            this.lblEndDate.TabIndex = 43;
            this.lblEndDate.Text = STR_PERIOD_END_DATE;
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(9, 51);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(113, 15);
            this.lblStartDate.TabIndex = 41;
            this.lblStartDate.Text = STR_PERIOD_START_DATE;
            // 
            // cbStartDate
            // 
            this.cbStartDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartDate.FormattingEnabled = true;
            this.cbStartDate.Location = new System.Drawing.Point(11, 69);
            this.cbStartDate.Name = "cbStartDate";
            this.cbStartDate.Size = new System.Drawing.Size(130, 23);
            this.cbStartDate.TabIndex = 1;
            this.cbStartDate.SelectedIndexChanged += new System.EventHandler(this.cbStartDate_SelectedIndexChanged);
            this.cbStartDate.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // gbRightConstValue
            // 
            this.gbRightConstValue.Controls.Add(this.label19);
            this.gbRightConstValue.Controls.Add(this.label20);
            this.gbRightConstValue.Controls.Add(this.label21);
            this.gbRightConstValue.Controls.Add(this.nudRightDay);
            this.gbRightConstValue.Controls.Add(this.nudRightMonth);
            this.gbRightConstValue.Controls.Add(this.nudRightYear);
            this.gbRightConstValue.Location = new System.Drawing.Point(250, 98);
            this.gbRightConstValue.Name = "gbRightConstValue";
            this.gbRightConstValue.Size = new System.Drawing.Size(210, 45);
            this.gbRightConstValue.TabIndex = 10;
            this.gbRightConstValue.TabStop = false;
            this.gbRightConstValue.Text = "直接定数を入力する";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(189, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(19, 15);
            this.label19.TabIndex = 16;
            this.label19.Text = "日";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(122, 21);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(19, 15);
            this.label20.TabIndex = 15;
            this.label20.Text = "月";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(55, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(19, 15);
            this.label21.TabIndex = 14;
            this.label21.Text = "年";
            // 
            // nudRightDay
            // 
            this.nudRightDay.Location = new System.Drawing.Point(144, 18);
            this.nudRightDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudRightDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightDay.Name = "nudRightDay";
            this.nudRightDay.Size = new System.Drawing.Size(45, 23);
            this.nudRightDay.TabIndex = 13;
            this.nudRightDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRightDay.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudRightDay.ValueChanged += new System.EventHandler(this.DatePeriodNUD_ValueChanged);
            // 
            // nudRightMonth
            // 
            this.nudRightMonth.Location = new System.Drawing.Point(77, 18);
            this.nudRightMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudRightMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightMonth.Name = "nudRightMonth";
            this.nudRightMonth.Size = new System.Drawing.Size(45, 23);
            this.nudRightMonth.TabIndex = 12;
            this.nudRightMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRightMonth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudRightMonth.ValueChanged += new System.EventHandler(this.DatePeriodNUD_ValueChanged);
            // 
            // nudRightYear
            // 
            this.nudRightYear.Location = new System.Drawing.Point(5, 18);
            this.nudRightYear.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudRightYear.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRightYear.Name = "nudRightYear";
            this.nudRightYear.Size = new System.Drawing.Size(50, 23);
            this.nudRightYear.TabIndex = 11;
            this.nudRightYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRightYear.Value = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            this.nudRightYear.ValueChanged += new System.EventHandler(this.DatePeriodNUD_ValueChanged);
            // 
            // gbLeftColumnName
            // 
            this.gbLeftColumnName.Controls.Add(this.tbLeftColumn);
            this.gbLeftColumnName.Location = new System.Drawing.Point(457, 155);
            this.gbLeftColumnName.Name = "gbLeftColumnName";
            this.gbLeftColumnName.Size = new System.Drawing.Size(210, 45);
            this.gbLeftColumnName.TabIndex = 13;
            this.gbLeftColumnName.TabStop = false;
            this.gbLeftColumnName.Text = STR_COLUMN_VALUE;
            // 
            // tbLeftColumn
            // 
            this.tbLeftColumn.Location = new System.Drawing.Point(5, 18);
            this.tbLeftColumn.Name = "tbLeftColumn";
            this.tbLeftColumn.ReadOnly = true;
            this.tbLeftColumn.Size = new System.Drawing.Size(199, 23);
            this.tbLeftColumn.TabIndex = 2;
            this.tbLeftColumn.TextChanged += new System.EventHandler(this.DatePeriodTextBox_TextChanged);
            this.tbLeftColumn.Enter += new System.EventHandler(this.tbColumn_Enter);
            this.tbLeftColumn.Leave += new System.EventHandler(this.tbColumn_Leave);
            // 
            // gbLeftConstValue
            // 
            this.gbLeftConstValue.Controls.Add(this.label16);
            this.gbLeftConstValue.Controls.Add(this.label17);
            this.gbLeftConstValue.Controls.Add(this.label18);
            this.gbLeftConstValue.Controls.Add(this.nudLeftDay);
            this.gbLeftConstValue.Controls.Add(this.nudLeftMonth);
            this.gbLeftConstValue.Controls.Add(this.nudLeftYear);
            this.gbLeftConstValue.Location = new System.Drawing.Point(6, 98);
            this.gbLeftConstValue.Name = "gbLeftConstValue";
            this.gbLeftConstValue.Size = new System.Drawing.Size(210, 45);
            this.gbLeftConstValue.TabIndex = 3;
            this.gbLeftConstValue.TabStop = false;
            this.gbLeftConstValue.Text = "直接定数を入力する";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(189, 21);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(19, 15);
            this.label16.TabIndex = 16;
            this.label16.Text = "日";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(122, 21);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(19, 15);
            this.label17.TabIndex = 15;
            this.label17.Text = "月";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(55, 21);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(19, 15);
            this.label18.TabIndex = 14;
            this.label18.Text = "年";
            // 
            // nudLeftDay
            // 
            this.nudLeftDay.Location = new System.Drawing.Point(144, 18);
            this.nudLeftDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudLeftDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftDay.Name = "nudLeftDay";
            this.nudLeftDay.Size = new System.Drawing.Size(45, 23);
            this.nudLeftDay.TabIndex = 2;
            this.nudLeftDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLeftDay.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudLeftDay.ValueChanged += new System.EventHandler(this.DatePeriodNUD_ValueChanged);
            // 
            // nudLeftMonth
            // 
            this.nudLeftMonth.Location = new System.Drawing.Point(77, 18);
            this.nudLeftMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudLeftMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftMonth.Name = "nudLeftMonth";
            this.nudLeftMonth.Size = new System.Drawing.Size(45, 23);
            this.nudLeftMonth.TabIndex = 1;
            this.nudLeftMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLeftMonth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudLeftMonth.ValueChanged += new System.EventHandler(this.DatePeriodNUD_ValueChanged);
            // 
            // nudLeftYear
            // 
            this.nudLeftYear.Location = new System.Drawing.Point(5, 18);
            this.nudLeftYear.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudLeftYear.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLeftYear.Name = "nudLeftYear";
            this.nudLeftYear.Size = new System.Drawing.Size(50, 23);
            this.nudLeftYear.TabIndex = 0;
            this.nudLeftYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudLeftYear.Value = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            this.nudLeftYear.ValueChanged += new System.EventHandler(this.DatePeriodNUD_ValueChanged);
            // 
            // lblDatePeriodOperator
            // 
            this.lblDatePeriodOperator.AutoSize = true;
            this.lblDatePeriodOperator.Location = new System.Drawing.Point(224, 33);
            this.lblDatePeriodOperator.Name = "lblDatePeriodOperator";
            this.lblDatePeriodOperator.Size = new System.Drawing.Size(67, 15);
            this.lblDatePeriodOperator.TabIndex = 48;
            this.lblDatePeriodOperator.Text = "比較演算子";
            // 
            // cbDatePeriodOperator
            // 
            this.cbDatePeriodOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDatePeriodOperator.FormattingEnabled = true;
            this.cbDatePeriodOperator.Location = new System.Drawing.Point(224, 51);
            this.cbDatePeriodOperator.Name = "cbDatePeriodOperator";
            this.cbDatePeriodOperator.Size = new System.Drawing.Size(86, 23);
            this.cbDatePeriodOperator.TabIndex = 2;
            this.cbDatePeriodOperator.TextChanged += new System.EventHandler(this.DatePeriodComboBox_TextChanged);
            // 
            // tabpDateCalculate
            // 
            this.tabpDateCalculate.AutoScroll = true;
            this.tabpDateCalculate.Controls.Add(this.btnCalculateClear);
            this.tabpDateCalculate.Controls.Add(this.gbDateCalculateRight);
            this.tabpDateCalculate.Controls.Add(this.btnCalculateReflect);
            this.tabpDateCalculate.Controls.Add(this.gbDateCalculateLeft);
            this.tabpDateCalculate.Controls.Add(this.tbDateCalculateExample);
            this.tabpDateCalculate.Controls.Add(this.lblDateCalculateOperator);
            this.tabpDateCalculate.Controls.Add(this.cbDateCalculateOperator);
            this.tabpDateCalculate.Location = new System.Drawing.Point(4, 24);
            this.tabpDateCalculate.Name = "tabpDateCalculate";
            this.tabpDateCalculate.Padding = new System.Windows.Forms.Padding(3);
            this.tabpDateCalculate.Size = new System.Drawing.Size(816, 218);
            this.tabpDateCalculate.TabIndex = 2;
            this.tabpDateCalculate.Text = "日付算術条件式入力";
            this.tabpDateCalculate.UseVisualStyleBackColor = true;
            // 
            // btnCalculateClear
            // 
            this.btnCalculateClear.Location = new System.Drawing.Point(520, 189);
            this.btnCalculateClear.Name = "btnCalculateClear";
            this.btnCalculateClear.Size = new System.Drawing.Size(75, 23);
            this.btnCalculateClear.TabIndex = 59;
            this.btnCalculateClear.Text = "クリア";
            this.btnCalculateClear.UseVisualStyleBackColor = true;
            this.btnCalculateClear.Click += new System.EventHandler(this.btnCalculateClear_Click);
            // 
            // gbDateCalculateRight
            // 
            this.gbDateCalculateRight.Controls.Add(this.lblDateCalculateUnit);
            this.gbDateCalculateRight.Controls.Add(this.gbCalculateConstValue);
            this.gbDateCalculateRight.Controls.Add(this.cbDateCalculateUnit);
            this.gbDateCalculateRight.Controls.Add(this.gbCalculateVariable);
            this.gbDateCalculateRight.Controls.Add(this.lblCalOperator);
            this.gbDateCalculateRight.Controls.Add(this.cbCalOperator);
            this.gbDateCalculateRight.Controls.Add(this.gbStandardVariable);
            this.gbDateCalculateRight.Controls.Add(this.gbStandardFixPattern);
            this.gbDateCalculateRight.Controls.Add(this.cbCalculateDate);
            this.gbDateCalculateRight.Controls.Add(this.lblCalculateDate);
            this.gbDateCalculateRight.Controls.Add(this.lblStandardDate);
            this.gbDateCalculateRight.Controls.Add(this.cbStandardDate);
            this.gbDateCalculateRight.Controls.Add(this.gbStandardColumnName);
            this.gbDateCalculateRight.Controls.Add(this.gbStandardConstValue);
            this.gbDateCalculateRight.Location = new System.Drawing.Point(316, 33);
            this.gbDateCalculateRight.Name = "gbDateCalculateRight";
            this.gbDateCalculateRight.Size = new System.Drawing.Size(465, this.HEIGHT_RIGHT_SIDE);
            this.gbDateCalculateRight.TabIndex = 3;
            this.gbDateCalculateRight.TabStop = false;
            this.gbDateCalculateRight.Text = "右辺";
            // 
            // lblDateCalculateUnit
            // 
            this.lblDateCalculateUnit.AutoSize = true;
            this.lblDateCalculateUnit.Location = new System.Drawing.Point(9, 24);
            this.lblDateCalculateUnit.Name = "lblDateCalculateUnit";
            this.lblDateCalculateUnit.Size = new System.Drawing.Size(85, 15);
            this.lblDateCalculateUnit.TabIndex = 59;
            this.lblDateCalculateUnit.Text = STR_DATE_PRECISION;
            // 
            // gbCalculateConstValue
            // 
            this.gbCalculateConstValue.Controls.Add(this.cbCalculateDateConstValueUnit);
            this.gbCalculateConstValue.Controls.Add(this.nudCalculateDateConstValue);
            this.gbCalculateConstValue.Location = new System.Drawing.Point(308, 148);
            this.gbCalculateConstValue.Name = "gbCalculateConstValue";
            this.gbCalculateConstValue.Size = new System.Drawing.Size(147, 45);
            this.gbCalculateConstValue.TabIndex = 22;
            this.gbCalculateConstValue.TabStop = false;
            this.gbCalculateConstValue.Text = "値を指定する";
            // 
            // cbCalculateDateConstValueUnit
            // 
            this.cbCalculateDateConstValueUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCalculateDateConstValueUnit.FormattingEnabled = true;
            this.cbCalculateDateConstValueUnit.Location = new System.Drawing.Point(93, 17);
            this.cbCalculateDateConstValueUnit.Name = "cbCalculateDateConstValueUnit";
            this.cbCalculateDateConstValueUnit.Size = new System.Drawing.Size(47, 23);
            this.cbCalculateDateConstValueUnit.TabIndex = 1;
            this.cbCalculateDateConstValueUnit.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // nudCalculateDateConstValue
            // 
            this.nudCalculateDateConstValue.Location = new System.Drawing.Point(6, 18);
            this.nudCalculateDateConstValue.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudCalculateDateConstValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalculateDateConstValue.Name = "nudCalculateDateConstValue";
            this.nudCalculateDateConstValue.Size = new System.Drawing.Size(75, 23);
            this.nudCalculateDateConstValue.TabIndex = 0;
            this.nudCalculateDateConstValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCalculateDateConstValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalculateDateConstValue.ValueChanged += new System.EventHandler(this.DateCalculateNUD_ValueChanged);
            // 
            // cbDateCalculateUnit
            // 
            this.cbDateCalculateUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateCalculateUnit.FormattingEnabled = true;
            this.cbDateCalculateUnit.Location = new System.Drawing.Point(97, 21);
            this.cbDateCalculateUnit.Name = "cbDateCalculateUnit";
            this.cbDateCalculateUnit.Size = new System.Drawing.Size(135, 23);
            this.cbDateCalculateUnit.TabIndex = 0;
            this.cbDateCalculateUnit.SelectedIndexChanged += new System.EventHandler(this.cbDateCalculateUnit_SelectedIndexChanged);
            // 
            // gbCalculateVariable
            // 
            this.gbCalculateVariable.Controls.Add(this.cbCalculateDateVariableUnit);
            this.gbCalculateVariable.Controls.Add(this.cbCalculateDateVariable);
            this.gbCalculateVariable.Location = new System.Drawing.Point(307, 98);
            this.gbCalculateVariable.Name = "gbCalculateVariable";
            this.gbCalculateVariable.Size = new System.Drawing.Size(147, 45);
            this.gbCalculateVariable.TabIndex = 21;
            this.gbCalculateVariable.TabStop = false;
            this.gbCalculateVariable.Text = "変数を指定する";
            // 
            // cbCalculateDateVariableUnit
            // 
            this.cbCalculateDateVariableUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCalculateDateVariableUnit.FormattingEnabled = true;
            this.cbCalculateDateVariableUnit.Location = new System.Drawing.Point(93, 17);
            this.cbCalculateDateVariableUnit.Name = "cbCalculateDateVariableUnit";
            this.cbCalculateDateVariableUnit.Size = new System.Drawing.Size(47, 23);
            this.cbCalculateDateVariableUnit.TabIndex = 1;
            this.cbCalculateDateVariableUnit.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // cbCalculateDateVariable
            // 
            this.cbCalculateDateVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCalculateDateVariable.FormattingEnabled = true;
            this.cbCalculateDateVariable.Location = new System.Drawing.Point(5, 17);
            this.cbCalculateDateVariable.Name = "cbCalculateDateVariable";
            this.cbCalculateDateVariable.Size = new System.Drawing.Size(75, 23);
            this.cbCalculateDateVariable.TabIndex = 0;
            this.cbCalculateDateVariable.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // lblCalOperator
            // 
            this.lblCalOperator.AutoSize = true;
            this.lblCalOperator.Location = new System.Drawing.Point(254, 99);
            this.lblCalOperator.Name = "lblCalOperator";
            this.lblCalOperator.Size = new System.Drawing.Size(43, 15);
            this.lblCalOperator.TabIndex = 56;
            this.lblCalOperator.Text = "演算子";
            // 
            // cbCalOperator
            // 
            this.cbCalOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCalOperator.FormattingEnabled = true;
            this.cbCalOperator.Items.AddRange(new object[] {
            "+",
            "-",
            "指定なし"});
            this.cbCalOperator.Location = new System.Drawing.Point(249, 115);
            this.cbCalOperator.Name = "cbCalOperator";
            this.cbCalOperator.Size = new System.Drawing.Size(51, 23);
            this.cbCalOperator.TabIndex = 10;
            this.cbCalOperator.SelectedIndexChanged += new System.EventHandler(this.cbCalOperator_SelectedIndexChanged);
            this.cbCalOperator.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // gbStandardVariable
            // 
            this.gbStandardVariable.Controls.Add(this.lblDayVariable);
            this.gbStandardVariable.Controls.Add(this.lblMonthVariable);
            this.gbStandardVariable.Controls.Add(this.lblYearVariable);
            this.gbStandardVariable.Controls.Add(this.cbStandardDayVariable);
            this.gbStandardVariable.Controls.Add(this.cbStandardMonthVariable);
            this.gbStandardVariable.Controls.Add(this.cbStandardYearVariable);
            this.gbStandardVariable.Location = new System.Drawing.Point(214, 13);
            this.gbStandardVariable.Name = "gbStandardVariable";
            this.gbStandardVariable.Size = new System.Drawing.Size(235, 45);
            this.gbStandardVariable.TabIndex = 5;
            this.gbStandardVariable.TabStop = false;
            this.gbStandardVariable.Text = "変数を指定する";
            // 
            // lblDayVariable
            // 
            this.lblDayVariable.AutoSize = true;
            this.lblDayVariable.Location = new System.Drawing.Point(214, 20);
            this.lblDayVariable.Name = "lblDayVariable";
            this.lblDayVariable.Size = new System.Drawing.Size(19, 15);
            this.lblDayVariable.TabIndex = 19;
            this.lblDayVariable.Text = "日";
            // 
            // lblMonthVariable
            // 
            this.lblMonthVariable.AutoSize = true;
            this.lblMonthVariable.Location = new System.Drawing.Point(138, 20);
            this.lblMonthVariable.Name = "lblMonthVariable";
            this.lblMonthVariable.Size = new System.Drawing.Size(19, 15);
            this.lblMonthVariable.TabIndex = 18;
            this.lblMonthVariable.Text = "月";
            // 
            // lblYearVariable
            // 
            this.lblYearVariable.AutoSize = true;
            this.lblYearVariable.Location = new System.Drawing.Point(61, 20);
            this.lblYearVariable.Name = "lblYearVariable";
            this.lblYearVariable.Size = new System.Drawing.Size(19, 15);
            this.lblYearVariable.TabIndex = 17;
            this.lblYearVariable.Text = "年";
            // 
            // cbStandardDayVariable
            // 
            this.cbStandardDayVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandardDayVariable.FormattingEnabled = true;
            this.cbStandardDayVariable.Location = new System.Drawing.Point(158, 17);
            this.cbStandardDayVariable.Name = "cbStandardDayVariable";
            this.cbStandardDayVariable.Size = new System.Drawing.Size(55, 23);
            this.cbStandardDayVariable.TabIndex = 6;
            this.cbStandardDayVariable.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // cbStandardMonthVariable
            // 
            this.cbStandardMonthVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandardMonthVariable.FormattingEnabled = true;
            this.cbStandardMonthVariable.Location = new System.Drawing.Point(82, 17);
            this.cbStandardMonthVariable.Name = "cbStandardMonthVariable";
            this.cbStandardMonthVariable.Size = new System.Drawing.Size(55, 23);
            this.cbStandardMonthVariable.TabIndex = 1;
            this.cbStandardMonthVariable.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // cbStandardYearVariable
            // 
            this.cbStandardYearVariable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandardYearVariable.FormattingEnabled = true;
            this.cbStandardYearVariable.Location = new System.Drawing.Point(5, 17);
            this.cbStandardYearVariable.Name = "cbStandardYearVariable";
            this.cbStandardYearVariable.Size = new System.Drawing.Size(55, 23);
            this.cbStandardYearVariable.TabIndex = 0;
            this.cbStandardYearVariable.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // gbStandardFixPattern
            // 
            this.gbStandardFixPattern.Controls.Add(this.cbCalculateFixPattern);
            this.gbStandardFixPattern.Location = new System.Drawing.Point(78, 145);
            this.gbStandardFixPattern.Name = "gbStandardFixPattern";
            this.gbStandardFixPattern.Size = new System.Drawing.Size(210, 45);
            this.gbStandardFixPattern.TabIndex = 4;
            this.gbStandardFixPattern.TabStop = false;
            this.gbStandardFixPattern.Text = "定型定数を指定する";
            // 
            // cbCalculateFixPattern
            // 
            this.cbCalculateFixPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCalculateFixPattern.FormattingEnabled = true;
            this.cbCalculateFixPattern.Location = new System.Drawing.Point(5, 17);
            this.cbCalculateFixPattern.Name = "cbCalculateFixPattern";
            this.cbCalculateFixPattern.Size = new System.Drawing.Size(120, 23);
            this.cbCalculateFixPattern.TabIndex = 13;
            this.cbCalculateFixPattern.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // cbCalculateDate
            // 
            this.cbCalculateDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCalculateDate.FormattingEnabled = true;
            this.cbCalculateDate.Location = new System.Drawing.Point(312, 69);
            this.cbCalculateDate.Name = "cbCalculateDate";
            this.cbCalculateDate.Size = new System.Drawing.Size(130, 23);
            this.cbCalculateDate.TabIndex = 20;
            this.cbCalculateDate.SelectedIndexChanged += new System.EventHandler(this.cbCalculateDate_SelectedIndexChanged);
            this.cbCalculateDate.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // lblCalculateDate
            // 
            this.lblCalculateDate.AutoSize = true;
            this.lblCalculateDate.Location = new System.Drawing.Point(310, 51);
            this.lblCalculateDate.Name = "lblCalculateDate";
            this.lblCalculateDate.Size = new System.Drawing.Size(26, 15);
            this.lblCalculateDate.TabIndex = 43;
            this.lblCalculateDate.Text = STR_CALCULATE_DATE;
            // 
            // lblStandardDate
            // 
            this.lblStandardDate.AutoSize = true;
            this.lblStandardDate.Location = new System.Drawing.Point(9, 51);
            this.lblStandardDate.Name = "lblStandardDate";
            this.lblStandardDate.Size = new System.Drawing.Size(26, 15);
            this.lblStandardDate.TabIndex = 41;
            this.lblStandardDate.Text = STR_STANDARD_DATE;
            // 
            // cbStandardDate
            // 
            this.cbStandardDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStandardDate.FormattingEnabled = true;
            this.cbStandardDate.Location = new System.Drawing.Point(11, 69);
            this.cbStandardDate.Name = "cbStandardDate";
            this.cbStandardDate.Size = new System.Drawing.Size(130, 23);
            this.cbStandardDate.TabIndex = 1;
            this.cbStandardDate.SelectedIndexChanged += new System.EventHandler(this.cbStandardDate_SelectedIndexChanged);
            this.cbStandardDate.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // gbStandardColumnName
            // 
            this.gbStandardColumnName.Controls.Add(this.tbDateCalculateColumn);
            this.gbStandardColumnName.Location = new System.Drawing.Point(6, 147);
            this.gbStandardColumnName.Name = "gbStandardColumnName";
            this.gbStandardColumnName.Size = new System.Drawing.Size(210, 45);
            this.gbStandardColumnName.TabIndex = 3;
            this.gbStandardColumnName.TabStop = false;
            this.gbStandardColumnName.Text = STR_COLUMN_VALUE;
            // 
            // tbDateCalculateColumn
            // 
            this.tbDateCalculateColumn.Location = new System.Drawing.Point(5, 18);
            this.tbDateCalculateColumn.Name = "tbDateCalculateColumn";
            this.tbDateCalculateColumn.ReadOnly = true;
            this.tbDateCalculateColumn.Size = new System.Drawing.Size(199, 23);
            this.tbDateCalculateColumn.TabIndex = 2;
            this.tbDateCalculateColumn.TextChanged += new System.EventHandler(this.DateCalculateTextBox_TextChanged);
            this.tbDateCalculateColumn.Enter += new System.EventHandler(this.tbColumn_Enter);
            this.tbDateCalculateColumn.Leave += new System.EventHandler(this.tbColumn_Leave);
            // 
            // gbStandardConstValue
            // 
            this.gbStandardConstValue.Controls.Add(this.lblDayConstValue);
            this.gbStandardConstValue.Controls.Add(this.lblMonthConstValue);
            this.gbStandardConstValue.Controls.Add(this.lblYearConstValue);
            this.gbStandardConstValue.Controls.Add(this.nudCalculateDateDay);
            this.gbStandardConstValue.Controls.Add(this.nudCalculateDateMonth);
            this.gbStandardConstValue.Controls.Add(this.nudCalculateDateYear);
            this.gbStandardConstValue.Location = new System.Drawing.Point(6, 98);
            this.gbStandardConstValue.Name = "gbStandardConstValue";
            this.gbStandardConstValue.Size = new System.Drawing.Size(210, 45);
            this.gbStandardConstValue.TabIndex = 2;
            this.gbStandardConstValue.TabStop = false;
            this.gbStandardConstValue.Text = "直接定数を入力する";
            // 
            // lblDayConstValue
            // 
            this.lblDayConstValue.AutoSize = true;
            this.lblDayConstValue.Location = new System.Drawing.Point(189, 21);
            this.lblDayConstValue.Name = "lblDayConstValue";
            this.lblDayConstValue.Size = new System.Drawing.Size(19, 15);
            this.lblDayConstValue.TabIndex = 16;
            this.lblDayConstValue.Text = "日";
            // 
            // lblMonthConstValue
            // 
            this.lblMonthConstValue.AutoSize = true;
            this.lblMonthConstValue.Location = new System.Drawing.Point(122, 21);
            this.lblMonthConstValue.Name = "lblMonthConstValue";
            this.lblMonthConstValue.Size = new System.Drawing.Size(19, 15);
            this.lblMonthConstValue.TabIndex = 15;
            this.lblMonthConstValue.Text = "月";
            // 
            // lblYearConstValue
            // 
            this.lblYearConstValue.AutoSize = true;
            this.lblYearConstValue.Location = new System.Drawing.Point(55, 21);
            this.lblYearConstValue.Name = "lblYearConstValue";
            this.lblYearConstValue.Size = new System.Drawing.Size(19, 15);
            this.lblYearConstValue.TabIndex = 14;
            this.lblYearConstValue.Text = "年";
            // 
            // nudCalculateDateDay
            // 
            this.nudCalculateDateDay.Location = new System.Drawing.Point(144, 18);
            this.nudCalculateDateDay.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudCalculateDateDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalculateDateDay.Name = "nudCalculateDateDay";
            this.nudCalculateDateDay.Size = new System.Drawing.Size(45, 23);
            this.nudCalculateDateDay.TabIndex = 2;
            this.nudCalculateDateDay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCalculateDateDay.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.nudCalculateDateDay.ValueChanged += new System.EventHandler(this.DateCalculateNUD_ValueChanged);
            // 
            // nudCalculateDateMonth
            // 
            this.nudCalculateDateMonth.Location = new System.Drawing.Point(77, 18);
            this.nudCalculateDateMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudCalculateDateMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalculateDateMonth.Name = "nudCalculateDateMonth";
            this.nudCalculateDateMonth.Size = new System.Drawing.Size(45, 23);
            this.nudCalculateDateMonth.TabIndex = 1;
            this.nudCalculateDateMonth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCalculateDateMonth.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudCalculateDateMonth.ValueChanged += new System.EventHandler(this.DateCalculateNUD_ValueChanged);
            // 
            // nudCalculateDateYear
            // 
            this.nudCalculateDateYear.Location = new System.Drawing.Point(5, 18);
            this.nudCalculateDateYear.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.nudCalculateDateYear.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalculateDateYear.Name = "nudCalculateDateYear";
            this.nudCalculateDateYear.Size = new System.Drawing.Size(50, 23);
            this.nudCalculateDateYear.TabIndex = 0;
            this.nudCalculateDateYear.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudCalculateDateYear.Value = new decimal(new int[] {
            2010,
            0,
            0,
            0});
            this.nudCalculateDateYear.ValueChanged += new System.EventHandler(this.DateCalculateNUD_ValueChanged);
            // 
            // btnCalculateReflect
            // 
            this.btnCalculateReflect.Location = new System.Drawing.Point(630, 189);
            this.btnCalculateReflect.Name = "btnCalculateReflect";
            this.btnCalculateReflect.Size = new System.Drawing.Size(120, 23);
            this.btnCalculateReflect.TabIndex = 54;
            this.btnCalculateReflect.Text = "条件式定義へ反映";
            this.btnCalculateReflect.UseVisualStyleBackColor = true;
            this.btnCalculateReflect.Click += new System.EventHandler(this.btnCalculateReflect_Click);
            // 
            // gbDateCalculateLeft
            // 
            this.gbDateCalculateLeft.Controls.Add(this.lblDateCalculateContents);
            this.gbDateCalculateLeft.Controls.Add(this.tbDateCalculateTargetColumn);
            this.gbDateCalculateLeft.Location = new System.Drawing.Point(12, 33);
            this.gbDateCalculateLeft.Name = "gbDateCalculateLeft";
            this.gbDateCalculateLeft.Size = new System.Drawing.Size(206, 150);
            this.gbDateCalculateLeft.TabIndex = 1;
            this.gbDateCalculateLeft.TabStop = false;
            this.gbDateCalculateLeft.Text = "左辺";
            // 
            // lblDateCalculateContents
            // 
            this.lblDateCalculateContents.AutoSize = true;
            this.lblDateCalculateContents.Location = new System.Drawing.Point(6, 46);
            this.lblDateCalculateContents.Name = "lblDateCalculateContents";
            this.lblDateCalculateContents.Size = new System.Drawing.Size(31, 15);
            this.lblDateCalculateContents.TabIndex = 1;
            this.lblDateCalculateContents.Text = "説明";
            // 
            // tbDateCalculateTargetColumn
            // 
            this.tbDateCalculateTargetColumn.Location = new System.Drawing.Point(6, 18);
            this.tbDateCalculateTargetColumn.Name = "tbDateCalculateTargetColumn";
            this.tbDateCalculateTargetColumn.ReadOnly = true;
            this.tbDateCalculateTargetColumn.Size = new System.Drawing.Size(194, 23);
            this.tbDateCalculateTargetColumn.TabIndex = 0;
            this.tbDateCalculateTargetColumn.TextChanged += new System.EventHandler(this.DateCalculateTextBox_TextChanged);
            this.tbDateCalculateTargetColumn.Enter += new System.EventHandler(this.tbColumn_Enter);
            this.tbDateCalculateTargetColumn.Leave += new System.EventHandler(this.tbColumn_Leave);
            // 
            // tbDateCalculateExample
            // 
            this.tbDateCalculateExample.Location = new System.Drawing.Point(8, 8);
            this.tbDateCalculateExample.Name = "tbDateCalculateExample";
            this.tbDateCalculateExample.ReadOnly = true;
            this.tbDateCalculateExample.Size = new System.Drawing.Size(600, 23);
            this.tbDateCalculateExample.TabIndex = 0;
            // 
            // lblDateCalculateOperator
            // 
            this.lblDateCalculateOperator.AutoSize = true;
            this.lblDateCalculateOperator.Location = new System.Drawing.Point(224, 33);
            this.lblDateCalculateOperator.Name = "lblDateCalculateOperator";
            this.lblDateCalculateOperator.Size = new System.Drawing.Size(67, 15);
            this.lblDateCalculateOperator.TabIndex = 53;
            this.lblDateCalculateOperator.Text = "比較演算子";
            // 
            // cbDateCalculateOperator
            // 
            this.cbDateCalculateOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateCalculateOperator.FormattingEnabled = true;
            this.cbDateCalculateOperator.Location = new System.Drawing.Point(224, 51);
            this.cbDateCalculateOperator.Name = "cbDateCalculateOperator";
            this.cbDateCalculateOperator.Size = new System.Drawing.Size(86, 23);
            this.cbDateCalculateOperator.TabIndex = 2;
            this.cbDateCalculateOperator.TextChanged += new System.EventHandler(this.DateCalculateComboBox_TextChanged);
            // 
            // scDefineCondition
            // 
            this.scDefineCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scDefineCondition.Location = new System.Drawing.Point(3, 7);
            this.scDefineCondition.Name = "scDefineCondition";
            // 
            // scDefineCondition.Panel1
            // 
            this.scDefineCondition.Panel1.Controls.Add(this.gbDefineConditionMethod);
            // 
            // scDefineCondition.Panel2
            // 
            this.scDefineCondition.Panel2.Controls.Add(this.plGlobal);
            this.scDefineCondition.Size = new System.Drawing.Size(831, 336);
            this.scDefineCondition.SplitterDistance = 647;
            this.scDefineCondition.TabIndex = 0;
            // 
            // gbDefineConditionMethod
            // 
            this.gbDefineConditionMethod.Controls.Add(this.scrtbWhereCondition);
            this.gbDefineConditionMethod.Controls.Add(this.btnNot);
            this.gbDefineConditionMethod.Controls.Add(this.btnClear);
            this.gbDefineConditionMethod.Controls.Add(this.lblConditionContents);
            this.gbDefineConditionMethod.Controls.Add(this.btnOr);
            this.gbDefineConditionMethod.Controls.Add(this.btnLeftParenth);
            this.gbDefineConditionMethod.Controls.Add(this.btnAnd);
            this.gbDefineConditionMethod.Controls.Add(this.btnRightParenth);
            this.gbDefineConditionMethod.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDefineConditionMethod.Location = new System.Drawing.Point(0, 0);
            this.gbDefineConditionMethod.Name = "gbDefineConditionMethod";
            this.gbDefineConditionMethod.Size = new System.Drawing.Size(647, 336);
            this.gbDefineConditionMethod.TabIndex = 1;
            this.gbDefineConditionMethod.TabStop = false;
            this.gbDefineConditionMethod.Text = STR_CONDITION_DEFINE;
            // 
            // scrtbWhereCondition
            // 
            this.scrtbWhereCondition.AcceptsTab = true;
            this.scrtbWhereCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.scrtbWhereCondition.DualFont = false;
            this.scrtbWhereCondition.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.scrtbWhereCondition.HideSelection = false;
            this.scrtbWhereCondition.Location = new System.Drawing.Point(6, 30);
            this.scrtbWhereCondition.MaxByteLength = this.TEXTBOX_MAX_LENGTH;
            this.scrtbWhereCondition.MaxLength = this.TEXTBOX_MAX_LENGTH;
            this.scrtbWhereCondition.Name = "scrtbWhereCondition";
            this.scrtbWhereCondition.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.scrtbWhereCondition.Size = new System.Drawing.Size(635, 273);
            this.scrtbWhereCondition.TabIndex = 0;
            this.scrtbWhereCondition.Text = "";
            this.scrtbWhereCondition.Click += new System.EventHandler(this.scrtbWhereCondition_Click);
            this.scrtbWhereCondition.TextChanged += new System.EventHandler(this.scrtbWhereCondition_TextChanged);
            this.scrtbWhereCondition.Enter += new System.EventHandler(this.scrtbWhereCondition_Enter);
            this.scrtbWhereCondition.KeyUp += new System.Windows.Forms.KeyEventHandler(this.scrtbWhereCondition_KeyUp);
            // 
            // btnNot
            // 
            this.btnNot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNot.Location = new System.Drawing.Point(368, 306);
            this.btnNot.Name = "btnNot";
            this.btnNot.Size = new System.Drawing.Size(75, 23);
            this.btnNot.TabIndex = 4;
            this.btnNot.Tag = "NOT";
            this.btnNot.Text = "NOT";
            this.btnNot.UseVisualStyleBackColor = true;
            this.btnNot.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(566, 306);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 6;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblConditionContents
            // 
            this.lblConditionContents.AutoSize = true;
            this.lblConditionContents.Location = new System.Drawing.Point(6, 15);
            this.lblConditionContents.Name = "lblConditionContents";
            this.lblConditionContents.Size = new System.Drawing.Size(393, 15);
            this.lblConditionContents.TabIndex = 1;
            this.lblConditionContents.Text = "ここに定義できない複雑な条件式を利用する場合は、SQLモードをご利用ください。";
            // 
            // btnOr
            // 
            this.btnOr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOr.Location = new System.Drawing.Point(289, 306);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(75, 23);
            this.btnOr.TabIndex = 3;
            this.btnOr.Tag = "OR";
            this.btnOr.Text = "OR";
            this.btnOr.UseVisualStyleBackColor = true;
            this.btnOr.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnLeftParenth
            // 
            this.btnLeftParenth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLeftParenth.Location = new System.Drawing.Point(156, 306);
            this.btnLeftParenth.Name = "btnLeftParenth";
            this.btnLeftParenth.Size = new System.Drawing.Size(50, 23);
            this.btnLeftParenth.TabIndex = 1;
            this.btnLeftParenth.Tag = "(";
            this.btnLeftParenth.Text = "(";
            this.btnLeftParenth.UseVisualStyleBackColor = true;
            this.btnLeftParenth.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnAnd
            // 
            this.btnAnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnd.Location = new System.Drawing.Point(210, 306);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(75, 23);
            this.btnAnd.TabIndex = 2;
            this.btnAnd.Tag = "AND";
            this.btnAnd.Text = "AND";
            this.btnAnd.UseVisualStyleBackColor = true;
            this.btnAnd.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnRightParenth
            // 
            this.btnRightParenth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRightParenth.Location = new System.Drawing.Point(447, 306);
            this.btnRightParenth.Name = "btnRightParenth";
            this.btnRightParenth.Size = new System.Drawing.Size(50, 23);
            this.btnRightParenth.TabIndex = 5;
            this.btnRightParenth.Tag = ")";
            this.btnRightParenth.Text = ")";
            this.btnRightParenth.UseVisualStyleBackColor = true;
            this.btnRightParenth.Click += new System.EventHandler(this.btn_Click);
            // 
            // plGlobal
            // 
            this.plGlobal.AutoScroll = true;
            this.plGlobal.Controls.Add(this.gbGlobal);
            this.plGlobal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plGlobal.Location = new System.Drawing.Point(0, 0);
            this.plGlobal.Name = "plGlobal";
            this.plGlobal.Size = new System.Drawing.Size(180, 336);
            this.plGlobal.TabIndex = 2;
            // 
            // gbGlobal
            // 
            this.gbGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbGlobal.Controls.Add(this.chkGlobal20);
            this.gbGlobal.Controls.Add(this.chkGlobal19);
            this.gbGlobal.Controls.Add(this.chkGlobal18);
            this.gbGlobal.Controls.Add(this.chkGlobal17);
            this.gbGlobal.Controls.Add(this.chkGlobal16);
            this.gbGlobal.Controls.Add(this.chkGlobal15);
            this.gbGlobal.Controls.Add(this.chkGlobal14);
            this.gbGlobal.Controls.Add(this.chkGlobal13);
            this.gbGlobal.Controls.Add(this.chkGlobal12);
            this.gbGlobal.Controls.Add(this.chkGlobal11);
            this.gbGlobal.Controls.Add(this.chkGlobal10);
            this.gbGlobal.Controls.Add(this.chkGlobal09);
            this.gbGlobal.Controls.Add(this.chkGlobal08);
            this.gbGlobal.Controls.Add(this.chkGlobal07);
            this.gbGlobal.Controls.Add(this.chkGlobal06);
            this.gbGlobal.Controls.Add(this.chkGlobal05);
            this.gbGlobal.Controls.Add(this.chkGlobal04);
            this.gbGlobal.Controls.Add(this.chkGlobal03);
            this.gbGlobal.Controls.Add(this.chkGlobal02);
            this.gbGlobal.Controls.Add(this.chkGlobal01);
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
            this.gbGlobal.Location = new System.Drawing.Point(3, 0);
            this.gbGlobal.Name = "gbGlobal";
            this.gbGlobal.Size = new System.Drawing.Size(174, 477);
            this.gbGlobal.TabIndex = 1;
            this.gbGlobal.TabStop = false;
            this.gbGlobal.Text = "変数一覧";
            // 
            // chkGlobal20
            // 
            this.chkGlobal20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal20.Location = new System.Drawing.Point(154, 460);
            this.chkGlobal20.Name = "chkGlobal20";
            this.chkGlobal20.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal20.TabIndex = 40;
            this.chkGlobal20.UseVisualStyleBackColor = true;
            this.chkGlobal20.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal19
            // 
            this.chkGlobal19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal19.Location = new System.Drawing.Point(154, 437);
            this.chkGlobal19.Name = "chkGlobal19";
            this.chkGlobal19.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal19.TabIndex = 40;
            this.chkGlobal19.UseVisualStyleBackColor = true;
            this.chkGlobal19.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal18
            // 
            this.chkGlobal18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal18.Location = new System.Drawing.Point(154, 415);
            this.chkGlobal18.Name = "chkGlobal18";
            this.chkGlobal18.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal18.TabIndex = 40;
            this.chkGlobal18.UseVisualStyleBackColor = true;
            this.chkGlobal18.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal17
            // 
            this.chkGlobal17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal17.Location = new System.Drawing.Point(154, 392);
            this.chkGlobal17.Name = "chkGlobal17";
            this.chkGlobal17.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal17.TabIndex = 40;
            this.chkGlobal17.UseVisualStyleBackColor = true;
            this.chkGlobal17.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal16
            // 
            this.chkGlobal16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal16.Location = new System.Drawing.Point(154, 369);
            this.chkGlobal16.Name = "chkGlobal16";
            this.chkGlobal16.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal16.TabIndex = 40;
            this.chkGlobal16.UseVisualStyleBackColor = true;
            this.chkGlobal16.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal15
            // 
            this.chkGlobal15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal15.Location = new System.Drawing.Point(154, 346);
            this.chkGlobal15.Name = "chkGlobal15";
            this.chkGlobal15.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal15.TabIndex = 40;
            this.chkGlobal15.UseVisualStyleBackColor = true;
            this.chkGlobal15.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal14
            // 
            this.chkGlobal14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal14.Location = new System.Drawing.Point(154, 323);
            this.chkGlobal14.Name = "chkGlobal14";
            this.chkGlobal14.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal14.TabIndex = 40;
            this.chkGlobal14.UseVisualStyleBackColor = true;
            this.chkGlobal14.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal13
            // 
            this.chkGlobal13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal13.Location = new System.Drawing.Point(154, 300);
            this.chkGlobal13.Name = "chkGlobal13";
            this.chkGlobal13.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal13.TabIndex = 40;
            this.chkGlobal13.UseVisualStyleBackColor = true;
            this.chkGlobal13.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal12
            // 
            this.chkGlobal12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal12.Location = new System.Drawing.Point(154, 277);
            this.chkGlobal12.Name = "chkGlobal12";
            this.chkGlobal12.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal12.TabIndex = 40;
            this.chkGlobal12.UseVisualStyleBackColor = true;
            this.chkGlobal12.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal11
            // 
            this.chkGlobal11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal11.Location = new System.Drawing.Point(154, 254);
            this.chkGlobal11.Name = "chkGlobal11";
            this.chkGlobal11.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal11.TabIndex = 40;
            this.chkGlobal11.UseVisualStyleBackColor = true;
            this.chkGlobal11.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal10
            // 
            this.chkGlobal10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal10.Location = new System.Drawing.Point(154, 230);
            this.chkGlobal10.Name = "chkGlobal10";
            this.chkGlobal10.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal10.TabIndex = 40;
            this.chkGlobal10.UseVisualStyleBackColor = true;
            this.chkGlobal10.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal09
            // 
            this.chkGlobal09.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal09.Location = new System.Drawing.Point(154, 207);
            this.chkGlobal09.Name = "chkGlobal09";
            this.chkGlobal09.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal09.TabIndex = 40;
            this.chkGlobal09.UseVisualStyleBackColor = true;
            this.chkGlobal09.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal08
            // 
            this.chkGlobal08.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal08.Location = new System.Drawing.Point(154, 185);
            this.chkGlobal08.Name = "chkGlobal08";
            this.chkGlobal08.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal08.TabIndex = 40;
            this.chkGlobal08.UseVisualStyleBackColor = true;
            this.chkGlobal08.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal07
            // 
            this.chkGlobal07.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal07.Location = new System.Drawing.Point(154, 162);
            this.chkGlobal07.Name = "chkGlobal07";
            this.chkGlobal07.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal07.TabIndex = 40;
            this.chkGlobal07.UseVisualStyleBackColor = true;
            this.chkGlobal07.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal06
            // 
            this.chkGlobal06.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal06.Location = new System.Drawing.Point(154, 139);
            this.chkGlobal06.Name = "chkGlobal06";
            this.chkGlobal06.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal06.TabIndex = 40;
            this.chkGlobal06.UseVisualStyleBackColor = true;
            this.chkGlobal06.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal05
            // 
            this.chkGlobal05.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal05.Location = new System.Drawing.Point(154, 116);
            this.chkGlobal05.Name = "chkGlobal05";
            this.chkGlobal05.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal05.TabIndex = 40;
            this.chkGlobal05.UseVisualStyleBackColor = true;
            this.chkGlobal05.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal04
            // 
            this.chkGlobal04.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal04.Location = new System.Drawing.Point(154, 93);
            this.chkGlobal04.Name = "chkGlobal04";
            this.chkGlobal04.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal04.TabIndex = 40;
            this.chkGlobal04.UseVisualStyleBackColor = true;
            this.chkGlobal04.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal03
            // 
            this.chkGlobal03.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal03.Location = new System.Drawing.Point(154, 70);
            this.chkGlobal03.Name = "chkGlobal03";
            this.chkGlobal03.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal03.TabIndex = 40;
            this.chkGlobal03.UseVisualStyleBackColor = true;
            this.chkGlobal03.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal02
            // 
            this.chkGlobal02.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal02.Location = new System.Drawing.Point(154, 47);
            this.chkGlobal02.Name = "chkGlobal02";
            this.chkGlobal02.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal02.TabIndex = 40;
            this.chkGlobal02.UseVisualStyleBackColor = true;
            this.chkGlobal02.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // chkGlobal01
            // 
            this.chkGlobal01.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkGlobal01.Location = new System.Drawing.Point(154, 24);
            this.chkGlobal01.Name = "chkGlobal01";
            this.chkGlobal01.Size = new System.Drawing.Size(15, 14);
            this.chkGlobal01.TabIndex = 40;
            this.chkGlobal01.UseVisualStyleBackColor = true;
            this.chkGlobal01.Click += new System.EventHandler(this.VariableCheckBox_Click);
            // 
            // tbGlobal19
            // 
            this.tbGlobal19.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal19.Location = new System.Drawing.Point(58, 433);
            this.tbGlobal19.Name = "tbGlobal19";
            this.tbGlobal19.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal19.TabIndex = 37;
            this.tbGlobal19.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal19.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal20
            // 
            this.tbGlobal20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal20.Location = new System.Drawing.Point(58, 456);
            this.tbGlobal20.Name = "tbGlobal20";
            this.tbGlobal20.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal20.TabIndex = 39;
            this.tbGlobal20.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal20.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal19
            // 
            this.btnGlobal19.Location = new System.Drawing.Point(6, 431);
            this.btnGlobal19.Name = "btnGlobal19";
            this.btnGlobal19.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal19.TabIndex = 36;
            this.btnGlobal19.Text = "$019";
            this.btnGlobal19.UseVisualStyleBackColor = true;
            this.btnGlobal19.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // btnGlobal20
            // 
            this.btnGlobal20.Location = new System.Drawing.Point(6, 454);
            this.btnGlobal20.Name = "btnGlobal20";
            this.btnGlobal20.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal20.TabIndex = 38;
            this.btnGlobal20.Text = "$020";
            this.btnGlobal20.UseVisualStyleBackColor = true;
            this.btnGlobal20.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal17
            // 
            this.tbGlobal17.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal17.Location = new System.Drawing.Point(58, 388);
            this.tbGlobal17.Name = "tbGlobal17";
            this.tbGlobal17.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal17.TabIndex = 33;
            this.tbGlobal17.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal17.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal17
            // 
            this.btnGlobal17.Location = new System.Drawing.Point(6, 386);
            this.btnGlobal17.Name = "btnGlobal17";
            this.btnGlobal17.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal17.TabIndex = 32;
            this.btnGlobal17.Text = "$017";
            this.btnGlobal17.UseVisualStyleBackColor = true;
            this.btnGlobal17.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal18
            // 
            this.tbGlobal18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal18.Location = new System.Drawing.Point(58, 411);
            this.tbGlobal18.Name = "tbGlobal18";
            this.tbGlobal18.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal18.TabIndex = 35;
            this.tbGlobal18.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal18.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal18
            // 
            this.btnGlobal18.Location = new System.Drawing.Point(6, 409);
            this.btnGlobal18.Name = "btnGlobal18";
            this.btnGlobal18.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal18.TabIndex = 34;
            this.btnGlobal18.Text = "$018";
            this.btnGlobal18.UseVisualStyleBackColor = true;
            this.btnGlobal18.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal16
            // 
            this.tbGlobal16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal16.Location = new System.Drawing.Point(58, 365);
            this.tbGlobal16.Name = "tbGlobal16";
            this.tbGlobal16.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal16.TabIndex = 31;
            this.tbGlobal16.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal16.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal16
            // 
            this.btnGlobal16.Location = new System.Drawing.Point(6, 363);
            this.btnGlobal16.Name = "btnGlobal16";
            this.btnGlobal16.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal16.TabIndex = 30;
            this.btnGlobal16.Text = "$016";
            this.btnGlobal16.UseVisualStyleBackColor = true;
            this.btnGlobal16.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal15
            // 
            this.tbGlobal15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal15.Location = new System.Drawing.Point(58, 342);
            this.tbGlobal15.Name = "tbGlobal15";
            this.tbGlobal15.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal15.TabIndex = 29;
            this.tbGlobal15.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal15.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal15
            // 
            this.btnGlobal15.Location = new System.Drawing.Point(6, 340);
            this.btnGlobal15.Name = "btnGlobal15";
            this.btnGlobal15.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal15.TabIndex = 28;
            this.btnGlobal15.Text = "$015";
            this.btnGlobal15.UseVisualStyleBackColor = true;
            this.btnGlobal15.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal13
            // 
            this.tbGlobal13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal13.Location = new System.Drawing.Point(58, 296);
            this.tbGlobal13.Name = "tbGlobal13";
            this.tbGlobal13.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal13.TabIndex = 25;
            this.tbGlobal13.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal13.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal13
            // 
            this.btnGlobal13.Location = new System.Drawing.Point(6, 294);
            this.btnGlobal13.Name = "btnGlobal13";
            this.btnGlobal13.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal13.TabIndex = 24;
            this.btnGlobal13.Text = "$013";
            this.btnGlobal13.UseVisualStyleBackColor = true;
            this.btnGlobal13.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal14
            // 
            this.tbGlobal14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal14.Location = new System.Drawing.Point(58, 319);
            this.tbGlobal14.Name = "tbGlobal14";
            this.tbGlobal14.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal14.TabIndex = 27;
            this.tbGlobal14.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal14.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal14
            // 
            this.btnGlobal14.Location = new System.Drawing.Point(6, 317);
            this.btnGlobal14.Name = "btnGlobal14";
            this.btnGlobal14.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal14.TabIndex = 26;
            this.btnGlobal14.Text = "$014";
            this.btnGlobal14.UseVisualStyleBackColor = true;
            this.btnGlobal14.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal12
            // 
            this.tbGlobal12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal12.Location = new System.Drawing.Point(58, 273);
            this.tbGlobal12.Name = "tbGlobal12";
            this.tbGlobal12.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal12.TabIndex = 23;
            this.tbGlobal12.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal12.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal12
            // 
            this.btnGlobal12.Location = new System.Drawing.Point(6, 271);
            this.btnGlobal12.Name = "btnGlobal12";
            this.btnGlobal12.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal12.TabIndex = 22;
            this.btnGlobal12.Text = "$012";
            this.btnGlobal12.UseVisualStyleBackColor = true;
            this.btnGlobal12.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal11
            // 
            this.tbGlobal11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal11.Location = new System.Drawing.Point(58, 250);
            this.tbGlobal11.Name = "tbGlobal11";
            this.tbGlobal11.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal11.TabIndex = 21;
            this.tbGlobal11.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal11.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // btnGlobal11
            // 
            this.btnGlobal11.Location = new System.Drawing.Point(6, 248);
            this.btnGlobal11.Name = "btnGlobal11";
            this.btnGlobal11.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal11.TabIndex = 20;
            this.btnGlobal11.Text = "$011";
            this.btnGlobal11.UseVisualStyleBackColor = true;
            this.btnGlobal11.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal09
            // 
            this.tbGlobal09.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal09.Location = new System.Drawing.Point(58, 203);
            this.tbGlobal09.Name = "tbGlobal09";
            this.tbGlobal09.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal09.TabIndex = 17;
            this.tbGlobal09.Enter += new System.EventHandler(this.GetActiveControl);
            this.tbGlobal09.Leave += new System.EventHandler(this.tbGlobal_Leave);
            // 
            // tbGlobal10
            // 
            this.tbGlobal10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal10.Location = new System.Drawing.Point(58, 226);
            this.tbGlobal10.Name = "tbGlobal10";
            this.tbGlobal10.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal10.TabIndex = 19;
            this.tbGlobal10.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal09.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // btnGlobal10
            // 
            this.btnGlobal10.Location = new System.Drawing.Point(6, 224);
            this.btnGlobal10.Name = "btnGlobal10";
            this.btnGlobal10.Size = new System.Drawing.Size(46, 23);
            this.btnGlobal10.TabIndex = 18;
            this.btnGlobal10.Text = "$010";
            this.btnGlobal10.UseVisualStyleBackColor = true;
            this.btnGlobal10.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal07
            // 
            this.tbGlobal07.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal07.Location = new System.Drawing.Point(58, 158);
            this.tbGlobal07.Name = "tbGlobal07";
            this.tbGlobal07.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal07.TabIndex = 13;
            this.tbGlobal07.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal07.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal08
            // 
            this.tbGlobal08.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal08.Location = new System.Drawing.Point(58, 181);
            this.tbGlobal08.Name = "tbGlobal08";
            this.tbGlobal08.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal08.TabIndex = 15;
            this.tbGlobal08.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal08.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal06
            // 
            this.tbGlobal06.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal06.Location = new System.Drawing.Point(58, 135);
            this.tbGlobal06.Name = "tbGlobal06";
            this.tbGlobal06.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal06.TabIndex = 11;
            this.tbGlobal06.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal06.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal05
            // 
            this.tbGlobal05.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal05.Location = new System.Drawing.Point(58, 112);
            this.tbGlobal05.Name = "tbGlobal05";
            this.tbGlobal05.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal05.TabIndex = 9;
            this.tbGlobal05.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal05.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal03
            // 
            this.tbGlobal03.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal03.Location = new System.Drawing.Point(58, 66);
            this.tbGlobal03.Name = "tbGlobal03";
            this.tbGlobal03.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal03.TabIndex = 5;
            this.tbGlobal03.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal03.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal04
            // 
            this.tbGlobal04.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal04.Location = new System.Drawing.Point(58, 89);
            this.tbGlobal04.Name = "tbGlobal04";
            this.tbGlobal04.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal04.TabIndex = 7;
            this.tbGlobal04.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal04.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal02
            // 
            this.tbGlobal02.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal02.Location = new System.Drawing.Point(58, 43);
            this.tbGlobal02.Name = "tbGlobal02";
            this.tbGlobal02.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal02.TabIndex = 3;
            this.tbGlobal02.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal02.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // tbGlobal01
            // 
            this.tbGlobal01.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbGlobal01.Location = new System.Drawing.Point(58, 20);
            this.tbGlobal01.Name = "tbGlobal01";
            this.tbGlobal01.Size = new System.Drawing.Size(90, 23);
            this.tbGlobal01.TabIndex = 1;
            this.tbGlobal01.Enter += new System.EventHandler(this.GetActiveControl);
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
            this.btnGlobal01.Click += new System.EventHandler(this.VariableBtn_Click);
            // 
            // btnHideRight
            // 
            this.btnHideRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHideRight.Location = new System.Drawing.Point(980, 37);
            this.btnHideRight.Name = "btnHideRight";
            this.btnHideRight.Size = new System.Drawing.Size(25, 20);
            this.btnHideRight.TabIndex = 1;
            this.btnHideRight.Text = ">>";
            this.btnHideRight.UseVisualStyleBackColor = true;
            this.btnHideRight.Click += new System.EventHandler(this.btnHideRight_Click);
            // 
            // btnHideLeft
            // 
            this.btnHideLeft.Location = new System.Drawing.Point(2, 37);
            this.btnHideLeft.Name = "btnHideLeft";
            this.btnHideLeft.Size = new System.Drawing.Size(25, 20);
            this.btnHideLeft.TabIndex = 0;
            this.btnHideLeft.Text = "<<";
            this.btnHideLeft.UseVisualStyleBackColor = true;
            this.btnHideLeft.Click += new System.EventHandler(this.btnHideLeft_Click);
            // 
            // cmsButtonPanel
            // 
            this.cmsButtonPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOrder,
            this.tsmiShowData,
            this.tsmiShowIndexInfo,
            this.tsmiSearch});
            this.cmsButtonPanel.Name = "cmsButtonPanel";
            this.cmsButtonPanel.Size = new System.Drawing.Size(209, 92);
            this.cmsButtonPanel.Opening += new System.ComponentModel.CancelEventHandler(this.cmsButtonPanel_Opening);
            // 
            // tsmiOrder
            // 
            this.tsmiOrder.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNonOrder,
            this.tsmiAscending,
            this.tsmiDescending});
            this.tsmiOrder.Name = "tsmiOrder";
            this.tsmiOrder.Size = new System.Drawing.Size(208, 22);
            this.tsmiOrder.Text = "並び替え";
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
            // tsmiShowData
            // 
            this.tsmiShowData.Name = "tsmiShowData";
            this.tsmiShowData.Size = new System.Drawing.Size(208, 22);
            this.tsmiShowData.Text = "内容表示...";
            this.tsmiShowData.Click += new System.EventHandler(this.tsmiShowData_Click);
            // 
            // tsmiShowIndexInfo
            // 
            this.tsmiShowIndexInfo.Name = "tsmiShowIndexInfo";
            this.tsmiShowIndexInfo.Size = new System.Drawing.Size(208, 22);
            this.tsmiShowIndexInfo.Text = "インデックス情報表示...";
            this.tsmiShowIndexInfo.Click += new System.EventHandler(this.tsmiShowIndexInfo_Click);
            // 
            // tsmiSearch
            // 
            this.tsmiSearch.Name = "tsmiSearch";
            this.tsmiSearch.Size = new System.Drawing.Size(208, 22);
            this.tsmiSearch.Text = "検索...";
            this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);
            // 
            // lblContents
            // 
            this.lblContents.AutoSize = true;
            this.lblContents.Location = new System.Drawing.Point(3, 0);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(228, 15);
            this.lblContents.TabIndex = 6;
            this.lblContents.Text = "抽出データの絞り込み条件を指定してください。";
            // 
            // CWhereCondition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1008, 661);
            this.Controls.Add(this.lblContents);
            this.Controls.Add(this.btnHideLeft);
            this.Controls.Add(this.btnHideRight);
            this.Controls.Add(this.scSelectTable);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Name = "CWhereCondition";
            this.ShowIcon = false;
            this.Text = "CSelectCondition";
            this.scSelectTable.Panel1.ResumeLayout(false);
            this.scSelectTable.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scSelectTable)).EndInit();
            this.scSelectTable.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.plAssistPutItem.ResumeLayout(false);
            this.plAssistPutItem.PerformLayout();
            this.tabPutAssist.ResumeLayout(false);
            this.tabpInput.ResumeLayout(false);
            this.tabpInput.PerformLayout();
            this.gbCalOperator.ResumeLayout(false);
            this.gbTenKey.ResumeLayout(false);
            this.gbCompareOperator.ResumeLayout(false);
            this.tabpDatePeriod.ResumeLayout(false);
            this.tabpDatePeriod.PerformLayout();
            this.gbDatePeriodLeft.ResumeLayout(false);
            this.gbDatePeriodLeft.PerformLayout();
            this.gbDatePeriodRight.ResumeLayout(false);
            this.gbDatePeriodRight.PerformLayout();
            this.gbLeftFixPattern.ResumeLayout(false);
            this.gbRightColumnName.ResumeLayout(false);
            this.gbRightColumnName.PerformLayout();
            this.gbRightFixPattern.ResumeLayout(false);
            this.gbRightVariable.ResumeLayout(false);
            this.gbRightVariable.PerformLayout();
            this.gbLeftVariable.ResumeLayout(false);
            this.gbLeftVariable.PerformLayout();
            this.gbRightConstValue.ResumeLayout(false);
            this.gbRightConstValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRightYear)).EndInit();
            this.gbLeftColumnName.ResumeLayout(false);
            this.gbLeftColumnName.PerformLayout();
            this.gbLeftConstValue.ResumeLayout(false);
            this.gbLeftConstValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLeftYear)).EndInit();
            this.tabpDateCalculate.ResumeLayout(false);
            this.tabpDateCalculate.PerformLayout();
            this.gbDateCalculateRight.ResumeLayout(false);
            this.gbDateCalculateRight.PerformLayout();
            this.gbCalculateConstValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateConstValue)).EndInit();
            this.gbCalculateVariable.ResumeLayout(false);
            this.gbStandardVariable.ResumeLayout(false);
            this.gbStandardVariable.PerformLayout();
            this.gbStandardFixPattern.ResumeLayout(false);
            this.gbStandardColumnName.ResumeLayout(false);
            this.gbStandardColumnName.PerformLayout();
            this.gbStandardConstValue.ResumeLayout(false);
            this.gbStandardConstValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalculateDateYear)).EndInit();
            this.gbDateCalculateLeft.ResumeLayout(false);
            this.gbDateCalculateLeft.PerformLayout();
            this.scDefineCondition.Panel1.ResumeLayout(false);
            this.scDefineCondition.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scDefineCondition)).EndInit();
            this.scDefineCondition.ResumeLayout(false);
            this.gbDefineConditionMethod.ResumeLayout(false);
            this.gbDefineConditionMethod.PerformLayout();
            this.plGlobal.ResumeLayout(false);
            this.gbGlobal.ResumeLayout(false);
            this.gbGlobal.PerformLayout();
            this.cmsButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel plButtonPanel;
        private System.Windows.Forms.Label lblSelectTable;
        private System.Windows.Forms.ComboBox cbTableName;
        private System.Windows.Forms.SplitContainer scSelectTable;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel plAssistPutItem;
        private System.Windows.Forms.Label lblAssistPutItem;
        private System.Windows.Forms.TabControl tabPutAssist;
        private System.Windows.Forms.TabPage tabpInput;
        private System.Windows.Forms.Label lblExampleTitle;
        private System.Windows.Forms.Label lblOutputExample;
        private System.Windows.Forms.GroupBox gbCalOperator;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox gbTenKey;
        private System.Windows.Forms.Button btnThreeZero;
        private System.Windows.Forms.Button btnSeven;
        private System.Windows.Forms.Button btnFour;
        private System.Windows.Forms.Button btnOne;
        private System.Windows.Forms.Button btnEight;
        private System.Windows.Forms.Button btnFive;
        private System.Windows.Forms.Button btnTwo;
        private System.Windows.Forms.Button btnNine;
        private System.Windows.Forms.Button btnPeriod;
        private System.Windows.Forms.Button btnSix;
        private System.Windows.Forms.Button btnZero;
        private System.Windows.Forms.Button btnThree;
        private System.Windows.Forms.GroupBox gbCompareOperator;
        private System.Windows.Forms.Button btnNull;
        private System.Windows.Forms.Button btnNotNull;
        private System.Windows.Forms.Button btnNotEqual;
        private System.Windows.Forms.Button btnEqual;
        private System.Windows.Forms.Button btnRightEqualLarge;
        private System.Windows.Forms.Button btnLeftEqualLarge;
        private System.Windows.Forms.Button btnRightLarge;
        private System.Windows.Forms.Button btnLeftLarge;
        private System.Windows.Forms.TabPage tabpDatePeriod;
        private System.Windows.Forms.Button btnPeriodClear;
        private System.Windows.Forms.Button btnPeriodRefrect;
        private System.Windows.Forms.GroupBox gbDatePeriodLeft;
        private System.Windows.Forms.Label lblDatePeriodContents;
        private System.Windows.Forms.TextBox tbDatePeriodTargetColumn;
        private System.Windows.Forms.TextBox tbDatePeriodExample;
        private System.Windows.Forms.GroupBox gbDatePeriodRight;
        private System.Windows.Forms.GroupBox gbLeftFixPattern;
        private System.Windows.Forms.ComboBox cbLeftFixPattern;
        private System.Windows.Forms.GroupBox gbRightColumnName;
        private System.Windows.Forms.TextBox tbRightColumn;
        private System.Windows.Forms.GroupBox gbRightFixPattern;
        private System.Windows.Forms.ComboBox cbRightFixPattern;
        private System.Windows.Forms.GroupBox gbRightVariable;
        private System.Windows.Forms.ComboBox cbRightDayVariable;
        private System.Windows.Forms.ComboBox cbRightMonthVariable;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cbRightYearVariable;
        private System.Windows.Forms.Label lblDatePeriodUnit;
        private System.Windows.Forms.GroupBox gbLeftVariable;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbLeftDayVariable;
        private System.Windows.Forms.ComboBox cbLeftMonthVariable;
        private System.Windows.Forms.ComboBox cbLeftYearVariable;
        private System.Windows.Forms.ComboBox cbDatePeriodUnit;
        private System.Windows.Forms.ComboBox cbEndDate;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.ComboBox cbStartDate;
        private System.Windows.Forms.GroupBox gbRightConstValue;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.NumericUpDown nudRightDay;
        private System.Windows.Forms.NumericUpDown nudRightMonth;
        private System.Windows.Forms.NumericUpDown nudRightYear;
        private System.Windows.Forms.GroupBox gbLeftColumnName;
        private System.Windows.Forms.TextBox tbLeftColumn;
        private System.Windows.Forms.GroupBox gbLeftConstValue;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown nudLeftDay;
        private System.Windows.Forms.NumericUpDown nudLeftMonth;
        private System.Windows.Forms.NumericUpDown nudLeftYear;
        private System.Windows.Forms.Label lblDatePeriodOperator;
        private System.Windows.Forms.ComboBox cbDatePeriodOperator;
        private System.Windows.Forms.TabPage tabpDateCalculate;
        private System.Windows.Forms.Button btnCalculateClear;
        private System.Windows.Forms.GroupBox gbDateCalculateRight;
        private System.Windows.Forms.Label lblDateCalculateUnit;
        private System.Windows.Forms.GroupBox gbCalculateConstValue;
        private System.Windows.Forms.ComboBox cbCalculateDateConstValueUnit;
        private System.Windows.Forms.NumericUpDown nudCalculateDateConstValue;
        private System.Windows.Forms.ComboBox cbDateCalculateUnit;
        private System.Windows.Forms.GroupBox gbCalculateVariable;
        private System.Windows.Forms.ComboBox cbCalculateDateVariableUnit;
        private System.Windows.Forms.ComboBox cbCalculateDateVariable;
        private System.Windows.Forms.Label lblCalOperator;
        private System.Windows.Forms.ComboBox cbCalOperator;
        private System.Windows.Forms.GroupBox gbStandardVariable;
        private System.Windows.Forms.Label lblDayVariable;
        private System.Windows.Forms.Label lblMonthVariable;
        private System.Windows.Forms.Label lblYearVariable;
        private System.Windows.Forms.ComboBox cbStandardDayVariable;
        private System.Windows.Forms.ComboBox cbStandardMonthVariable;
        private System.Windows.Forms.ComboBox cbStandardYearVariable;
        private System.Windows.Forms.GroupBox gbStandardFixPattern;
        private System.Windows.Forms.ComboBox cbCalculateFixPattern;
        private System.Windows.Forms.ComboBox cbCalculateDate;
        private System.Windows.Forms.Label lblCalculateDate;
        private System.Windows.Forms.Label lblStandardDate;
        private System.Windows.Forms.ComboBox cbStandardDate;
        private System.Windows.Forms.GroupBox gbStandardColumnName;
        private System.Windows.Forms.TextBox tbDateCalculateColumn;
        private System.Windows.Forms.GroupBox gbStandardConstValue;
        private System.Windows.Forms.Label lblDayConstValue;
        private System.Windows.Forms.Label lblMonthConstValue;
        private System.Windows.Forms.Label lblYearConstValue;
        private System.Windows.Forms.NumericUpDown nudCalculateDateDay;
        private System.Windows.Forms.NumericUpDown nudCalculateDateMonth;
        private System.Windows.Forms.NumericUpDown nudCalculateDateYear;
        private System.Windows.Forms.Button btnCalculateReflect;
        private System.Windows.Forms.GroupBox gbDateCalculateLeft;
        private System.Windows.Forms.Label lblDateCalculateContents;
        private System.Windows.Forms.TextBox tbDateCalculateTargetColumn;
        private System.Windows.Forms.TextBox tbDateCalculateExample;
        private System.Windows.Forms.Label lblDateCalculateOperator;
        private System.Windows.Forms.ComboBox cbDateCalculateOperator;
        private System.Windows.Forms.SplitContainer scDefineCondition;
        private System.Windows.Forms.GroupBox gbDefineConditionMethod;
        private DRAVAVEX.DorriNia.CStringCustomRichTextBox scrtbWhereCondition;
        private System.Windows.Forms.Button btnNot;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblConditionContents;
        private System.Windows.Forms.Button btnOr;
        private System.Windows.Forms.Button btnLeftParenth;
        private System.Windows.Forms.Button btnAnd;
        private System.Windows.Forms.Button btnRightParenth;
        private System.Windows.Forms.Panel plGlobal;
        private System.Windows.Forms.GroupBox gbGlobal;
        private System.Windows.Forms.CheckBox chkGlobal20;
        private System.Windows.Forms.CheckBox chkGlobal19;
        private System.Windows.Forms.CheckBox chkGlobal18;
        private System.Windows.Forms.CheckBox chkGlobal17;
        private System.Windows.Forms.CheckBox chkGlobal16;
        private System.Windows.Forms.CheckBox chkGlobal15;
        private System.Windows.Forms.CheckBox chkGlobal14;
        private System.Windows.Forms.CheckBox chkGlobal13;
        private System.Windows.Forms.CheckBox chkGlobal12;
        private System.Windows.Forms.CheckBox chkGlobal11;
        private System.Windows.Forms.CheckBox chkGlobal10;
        private System.Windows.Forms.CheckBox chkGlobal09;
        private System.Windows.Forms.CheckBox chkGlobal08;
        private System.Windows.Forms.CheckBox chkGlobal07;
        private System.Windows.Forms.CheckBox chkGlobal06;
        private System.Windows.Forms.CheckBox chkGlobal05;
        private System.Windows.Forms.CheckBox chkGlobal04;
        private System.Windows.Forms.CheckBox chkGlobal03;
        private System.Windows.Forms.CheckBox chkGlobal02;
        private System.Windows.Forms.CheckBox chkGlobal01;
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
        private System.Windows.Forms.Button btnHideRight;
        private System.Windows.Forms.Button btnHideLeft;
        private System.Windows.Forms.ContextMenuStrip cmsButtonPanel;
        private System.Windows.Forms.ToolStripMenuItem tsmiOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiNonOrder;
        private System.Windows.Forms.ToolStripMenuItem tsmiAscending;
        private System.Windows.Forms.ToolStripMenuItem tsmiDescending;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowData;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowIndexInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearch;
        private System.Windows.Forms.Label lblContents;

    }
}
