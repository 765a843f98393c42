using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace DRAVAVEX.DorriNia {
    public partial class SubMainForm:Form {
        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gbItemName = new System.Windows.Forms.GroupBox();
            this.tbItemName = new CCustomTextBox();
            this.lblProcessOrder = new System.Windows.Forms.Label();
            this.lvProcessOrder = new System.Windows.Forms.ListView();
            this.chNo = new System.Windows.Forms.ColumnHeader();
            this.chProcessName = new System.Windows.Forms.ColumnHeader();
            this.gbSelectTarget = new System.Windows.Forms.GroupBox();
            this.btnSelectTarget = new System.Windows.Forms.Button();
            this.tbSelectTarget = new System.Windows.Forms.TextBox();
            this.tabProcessing = new System.Windows.Forms.TabControl();
            this.tabpCleasing = new System.Windows.Forms.TabPage();
            this.tabCleasing = new System.Windows.Forms.TabControl();
            this.tabpData = new System.Windows.Forms.TabPage();
            this.gbAdjustDigit = new System.Windows.Forms.GroupBox();
            this.gbInsertChar = new System.Windows.Forms.GroupBox();
            this.tbInsertCharSpecifyChar = new CCustomTextBox();
            this.rbInsertCharSpecifyChar = new System.Windows.Forms.RadioButton();
            this.rbInsertCharSpace = new System.Windows.Forms.RadioButton();
            this.rbInsertCharZero = new System.Windows.Forms.RadioButton();
            this.cbInsertCharAddPosition = new System.Windows.Forms.ComboBox();
            this.lblInsertCharAddPosition = new System.Windows.Forms.Label();
            this.lblInsertCharDigit = new System.Windows.Forms.Label();
            this.nudInsertCharDigit = new System.Windows.Forms.NumericUpDown();
            this.cbInsertCharAdjustDigit = new System.Windows.Forms.CheckBox();
            this.gbInvaldData = new System.Windows.Forms.GroupBox();
            this.tbSpecifyString = new CCustomTextBox();
            this.rbInvaldDataSpecifyString = new System.Windows.Forms.RadioButton();
            this.rbInvaldDataNull = new System.Windows.Forms.RadioButton();
            this.rbInvaldDataNone = new System.Windows.Forms.RadioButton();
            this.gbAdjustExpress = new System.Windows.Forms.GroupBox();
            this.lblLetterConvert = new System.Windows.Forms.Label();
            this.lblAjConvert = new System.Windows.Forms.Label();
            this.lblCharConvert = new System.Windows.Forms.Label();
            this.lblTrim = new System.Windows.Forms.Label();
            this.cbLetterConvert = new System.Windows.Forms.ComboBox();
            this.cbAjConvert = new System.Windows.Forms.ComboBox();
            this.cbCharConvert = new System.Windows.Forms.ComboBox();
            this.cbTrim = new System.Windows.Forms.ComboBox();
            this.tabpChangeDate = new System.Windows.Forms.TabPage();
            this.gbChangeDate = new System.Windows.Forms.GroupBox();
            this.plChangeDate = new System.Windows.Forms.Panel();
            this.lbChangeDate2 = new System.Windows.Forms.Label();
            this.lblChangeDate = new System.Windows.Forms.Label();
            this.gbSeparate = new System.Windows.Forms.GroupBox();
            this.rbChangeDateNone = new System.Windows.Forms.RadioButton();
            this.rbChangeDateYMD = new System.Windows.Forms.RadioButton();
            this.rbChangeDateSlash = new System.Windows.Forms.RadioButton();
            this.lblCleasingConvert = new System.Windows.Forms.Label();
            this.lblwo = new System.Windows.Forms.Label();
            this.cbChageDate = new System.Windows.Forms.ComboBox();
            this.cbBaseDate = new System.Windows.Forms.ComboBox();
            this.cbChangeDate = new System.Windows.Forms.CheckBox();
            this.tabpCalculation = new System.Windows.Forms.TabPage();
            this.plNumeric = new System.Windows.Forms.Panel();
            this.lblNumeric1 = new System.Windows.Forms.Label();
            this.lblNumeric2 = new System.Windows.Forms.Label();
            this.tabCalculation = new System.Windows.Forms.TabControl();
            this.tabpNumericCalculation = new System.Windows.Forms.TabPage();
            this.gbNumericNotCalculation = new System.Windows.Forms.GroupBox();
            this.rbNumericZero = new System.Windows.Forms.RadioButton();
            this.rbNumericNull = new System.Windows.Forms.RadioButton();
            this.btnNumericAdd = new System.Windows.Forms.Button();
            this.lblSelectColumn = new System.Windows.Forms.Label();
            this.lvSelectColumn = new System.Windows.Forms.ListView();
            this.chExpress = new System.Windows.Forms.ColumnHeader();
            this.chItemName = new System.Windows.Forms.ColumnHeader();
            this.chType = new System.Windows.Forms.ColumnHeader();
            this.plNumericButton = new System.Windows.Forms.Panel();
            this.btnPostParentheses = new System.Windows.Forms.Button();
            this.btnIf = new System.Windows.Forms.Button();
            this.btnPreParentheses = new System.Windows.Forms.Button();
            this.btnAddition = new System.Windows.Forms.Button();
            this.btnSubtraction = new System.Windows.Forms.Button();
            this.btnMultiplication = new System.Windows.Forms.Button();
            this.btnDivision = new System.Windows.Forms.Button();
            this.btnPeriod = new System.Windows.Forms.Button();
            this.btn0 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn7 = new System.Windows.Forms.Button();
            this.lbShowItemNameOfNumeric = new System.Windows.Forms.Label();
            this.btnShowItemNameOfNumeric = new System.Windows.Forms.Button();
            this.tbShowItemNameOfNumeric = new System.Windows.Forms.TextBox();
            this.lblNumericCalculation = new System.Windows.Forms.Label();
            this.btnNumericCalculationClear = new System.Windows.Forms.Button();
            this.tbNumericCalculation = new System.Windows.Forms.TextBox();
            this.tabpDateCalculation = new System.Windows.Forms.TabPage();
            this.plNumericItemB = new System.Windows.Forms.Panel();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.gbNumericItemB = new System.Windows.Forms.GroupBox();
            this.gbSelectNumericValue = new System.Windows.Forms.GroupBox();
            this.tbSelectNumericValue = new System.Windows.Forms.TextBox();
            this.btnSelectNumericValue = new System.Windows.Forms.Button();
            this.gbSelectInputValue = new System.Windows.Forms.GroupBox();
            this.nudSelectInputValue = new System.Windows.Forms.NumericUpDown();
            this.cbSelectInputValue = new System.Windows.Forms.ComboBox();
            this.cbDateSelectType = new System.Windows.Forms.ComboBox();
            this.gbSelectDateCalculation = new System.Windows.Forms.GroupBox();
            this.rbAnotherDateItem = new System.Windows.Forms.RadioButton();
            this.rbBothDateItem = new System.Windows.Forms.RadioButton();
            this.gbDateNotCalculation = new System.Windows.Forms.GroupBox();
            this.rbDateZero = new System.Windows.Forms.RadioButton();
            this.rbDateNull = new System.Windows.Forms.RadioButton();
            this.gbSameDate = new System.Windows.Forms.GroupBox();
            this.rbSameDateOne = new System.Windows.Forms.RadioButton();
            this.rbSameDateZero = new System.Windows.Forms.RadioButton();
            this.gbDateItemB = new System.Windows.Forms.GroupBox();
            this.tbDateItemB = new System.Windows.Forms.TextBox();
            this.gbItemBDataFormat = new System.Windows.Forms.GroupBox();
            this.lblItemB = new System.Windows.Forms.Label();
            this.cbItemBDateFormat = new System.Windows.Forms.ComboBox();
            this.rbItemBNumeric = new System.Windows.Forms.RadioButton();
            this.rbItemBDate = new System.Windows.Forms.RadioButton();
            this.btnItemBDateSelectTarget = new System.Windows.Forms.Button();
            this.gbDateItemA = new System.Windows.Forms.GroupBox();
            this.tbDateItemA = new System.Windows.Forms.TextBox();
            this.gbItemADataFormat = new System.Windows.Forms.GroupBox();
            this.lblItemA = new System.Windows.Forms.Label();
            this.cbItemADateFormat = new System.Windows.Forms.ComboBox();
            this.rbItemANumeric = new System.Windows.Forms.RadioButton();
            this.rbItemADate = new System.Windows.Forms.RadioButton();
            this.btnItemADateSelectTarget = new System.Windows.Forms.Button();
            this.tabpTimeCalculation = new System.Windows.Forms.TabPage();
            this.gbTimeNotCalculation = new System.Windows.Forms.GroupBox();
            this.rbTimeZero = new System.Windows.Forms.RadioButton();
            this.rbTimeNull = new System.Windows.Forms.RadioButton();
            this.gbTimeFormat = new System.Windows.Forms.GroupBox();
            this.rbSecondFormat = new System.Windows.Forms.RadioButton();
            this.rbMinuteFormat = new System.Windows.Forms.RadioButton();
            this.rbHourFormat = new System.Windows.Forms.RadioButton();
            this.rbTimeFormat = new System.Windows.Forms.RadioButton();
            this.gbTimeItemB = new System.Windows.Forms.GroupBox();
            this.tbTimeItemB = new System.Windows.Forms.TextBox();
            this.btnItemBTimeSelectTarget = new System.Windows.Forms.Button();
            this.gbTimeItemA = new System.Windows.Forms.GroupBox();
            this.tbTimeItemA = new System.Windows.Forms.TextBox();
            this.btnItemATimeSelectTarget = new System.Windows.Forms.Button();
            this.lblTimeCalculation = new System.Windows.Forms.Label();
            this.tabpItem = new System.Windows.Forms.TabPage();
            this.tabItemOperate = new System.Windows.Forms.TabControl();
            this.tabpItemSeparate = new System.Windows.Forms.TabPage();
            this.gbDividString = new System.Windows.Forms.GroupBox();
            this.lblDividStringTargetPos2 = new System.Windows.Forms.Label();
            this.lblDividStringTargetPos = new System.Windows.Forms.Label();
            this.nudDividStringTargetPos = new System.Windows.Forms.NumericUpDown();
            this.btnDividStringDeleteAll = new System.Windows.Forms.Button();
            this.dgvDividString = new CCustomDataGridView();
            this.DividCharColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnDividStringDelete = new System.Windows.Forms.Button();
            this.lblDividStringCount2 = new System.Windows.Forms.Label();
            this.nudDividStringCount = new System.Windows.Forms.NumericUpDown();
            this.lblDividStringCount = new System.Windows.Forms.Label();
            this.gbStringTreatFullSizeChar = new System.Windows.Forms.GroupBox();
            this.rbStringNotAdd = new System.Windows.Forms.RadioButton();
            this.rbStringAddBackItem = new System.Windows.Forms.RadioButton();
            this.rbStringAddFrontItem = new System.Windows.Forms.RadioButton();
            this.gbDividDigit = new System.Windows.Forms.GroupBox();
            this.lblDividDigitExplain = new System.Windows.Forms.Label();
            this.nudDigitLength = new System.Windows.Forms.NumericUpDown();
            this.lblDigitLength = new System.Windows.Forms.Label();
            this.nudDigitStartPos = new System.Windows.Forms.NumericUpDown();
            this.lblDigitStartPos = new System.Windows.Forms.Label();
            this.pnlDividDigitBack = new System.Windows.Forms.Panel();
            this.hsbDividDigit = new System.Windows.Forms.HScrollBar();
            this.pnlDividDigitRange = new CCustomPanel();
            this.lblDigitRowNo = new System.Windows.Forms.Label();
            this.nudDigitRowNo = new System.Windows.Forms.NumericUpDown();
            this.gbDigitTreatFullSizeChar = new System.Windows.Forms.GroupBox();
            this.rbDigitAddBackItem = new System.Windows.Forms.RadioButton();
            this.rbDigitAddPreItem = new System.Windows.Forms.RadioButton();
            this.gbDividType = new System.Windows.Forms.GroupBox();
            this.rbDividDigit = new System.Windows.Forms.RadioButton();
            this.rbDividString = new System.Windows.Forms.RadioButton();
            this.tabpItemCombine = new System.Windows.Forms.TabPage();
            this.plCombine = new System.Windows.Forms.Panel();
            this.lblCombine1 = new System.Windows.Forms.Label();
            this.lblCombine2 = new System.Windows.Forms.Label();
            this.btnCombineAdd = new System.Windows.Forms.Button();
            this.btnCombineDoubleQuote = new System.Windows.Forms.Button();
            this.btnCombinePlus = new System.Windows.Forms.Button();
            this.lblCombineItem = new System.Windows.Forms.Label();
            this.lvCombineItem = new System.Windows.Forms.ListView();
            this.chCombineExpress = new System.Windows.Forms.ColumnHeader();
            this.chCombineItemName = new System.Windows.Forms.ColumnHeader();
            this.chCombineType = new System.Windows.Forms.ColumnHeader();
            this.lblShowItemCombine = new System.Windows.Forms.Label();
            this.btnShowItemNameOfCombine = new System.Windows.Forms.Button();
            this.tbShowItemCombine = new System.Windows.Forms.TextBox();
            this.lblCombine = new System.Windows.Forms.Label();
            this.btnCombineClear = new System.Windows.Forms.Button();
            this.tbCombine = new System.Windows.Forms.TextBox();
            this.tabpRanking = new System.Windows.Forms.TabPage();
            this.gbRankFileSetting = new System.Windows.Forms.GroupBox();
            this.tbFileRank = new CCustomTextBox();
            this.btnFileRank = new System.Windows.Forms.Button();
            this.lblFileRank = new System.Windows.Forms.Label();
            this.btnRankExport = new System.Windows.Forms.Button();
            this.btnRankImport = new System.Windows.Forms.Button();
            this.btnRankAllDelete = new System.Windows.Forms.Button();
            this.btnRankDelete = new System.Windows.Forms.Button();
            this.gbRankAutoSetting = new System.Windows.Forms.GroupBox();
            this.tbRankMaxValue = new CCustomTextBox();
            this.tbRankMinValue = new CCustomTextBox();
            this.lblRankDividCaption = new System.Windows.Forms.Label();
            this.btnRankDone = new System.Windows.Forms.Button();
            this.nudDividCount = new System.Windows.Forms.NumericUpDown();
            this.lblDividCount = new System.Windows.Forms.Label();
            this.cbMoreThan = new System.Windows.Forms.CheckBox();
            this.cbLessThan = new System.Windows.Forms.CheckBox();
            this.lblRankMaxValue = new System.Windows.Forms.Label();
            this.lblRankMinValue = new System.Windows.Forms.Label();
            this.gbRankType = new System.Windows.Forms.GroupBox();
            this.rbFileRank = new System.Windows.Forms.RadioButton();
            this.rbRangeRank = new System.Windows.Forms.RadioButton();
            this.rbAutoRank = new System.Windows.Forms.RadioButton();
            this.cdgvRankList = new CCustomDataGridView();
            this.tabpAssist = new System.Windows.Forms.TabPage();
            this.plAssistExplain = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gbAssist = new System.Windows.Forms.GroupBox();
            this.cbAssistOrderDate = new System.Windows.Forms.ComboBox();
            this.rbAssistTargetDate = new System.Windows.Forms.RadioButton();
            this.tbAssistSpecify = new CCustomTextBox();
            this.lblAssistWriteData = new System.Windows.Forms.Label();
            this.rbAssistSpecify = new System.Windows.Forms.RadioButton();
            this.rbAssistSystemDate = new System.Windows.Forms.RadioButton();
            this.rbAssistBlank = new System.Windows.Forms.RadioButton();
            this.tabpPeriod = new System.Windows.Forms.TabPage();
            this.gbSelectPeriodType = new System.Windows.Forms.GroupBox();
            this.cbFirstWeek = new System.Windows.Forms.ComboBox();
            this.lblOneWeek = new System.Windows.Forms.Label();
            this.cbStartWeekDay = new System.Windows.Forms.ComboBox();
            this.lblStartWeekDay = new System.Windows.Forms.Label();
            this.cbExpressFormat = new System.Windows.Forms.ComboBox();
            this.lblExpressFormat = new System.Windows.Forms.Label();
            this.cbReflectCloseDay = new System.Windows.Forms.CheckBox();
            this.cbCloseDay = new System.Windows.Forms.ComboBox();
            this.lblCloseDay = new System.Windows.Forms.Label();
            this.cbStartMonth = new System.Windows.Forms.ComboBox();
            this.lblStartMonth = new System.Windows.Forms.Label();
            this.cbPeriodType = new System.Windows.Forms.ComboBox();
            this.lblPeriodType = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPeriodDataFormat = new System.Windows.Forms.Label();
            this.cbPeriodDateFormat = new System.Windows.Forms.ComboBox();
            this.rbPeriodNumericData = new System.Windows.Forms.RadioButton();
            this.rbPeriodDateData = new System.Windows.Forms.RadioButton();
            this.tabpReplace = new System.Windows.Forms.TabPage();
            this.gbReplaceFileSetting = new System.Windows.Forms.GroupBox();
            this.tbFileReplace = new CCustomTextBox();
            this.btnFileReplace = new System.Windows.Forms.Button();
            this.lblFileReplace = new System.Windows.Forms.Label();
            this.gbReplaceKind = new System.Windows.Forms.GroupBox();
            this.rbFileReplace = new System.Windows.Forms.RadioButton();
            this.rbManualReplace = new System.Windows.Forms.RadioButton();
            this.gbReplaceSetting = new System.Windows.Forms.GroupBox();
            this.gbNotReplace = new System.Windows.Forms.GroupBox();
            this.tbReplaceSpecify = new CCustomTextBox();
            this.rbNotMatchSpecify = new System.Windows.Forms.RadioButton();
            this.rbNotMatchNull = new System.Windows.Forms.RadioButton();
            this.rbNotMatchNone = new System.Windows.Forms.RadioButton();
            this.gbReplaceMethod = new System.Windows.Forms.GroupBox();
            this.rbAllReplace = new System.Windows.Forms.RadioButton();
            this.rbPartReplace = new System.Windows.Forms.RadioButton();
            this.gbMatch = new System.Windows.Forms.GroupBox();
            this.rbCompleteMatch = new System.Windows.Forms.RadioButton();
            this.rbPartMatch = new System.Windows.Forms.RadioButton();
            this.gbReplaceRegistration = new System.Windows.Forms.GroupBox();
            this.cdgvReplace = new CCustomDataGridView();
            this.TargetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnReplaceExport = new System.Windows.Forms.Button();
            this.btnReplaceImport = new System.Windows.Forms.Button();
            this.btnReplacePartClear = new System.Windows.Forms.Button();
            this.btnReplaceAllClear = new System.Windows.Forms.Button();
            this.plTop = new System.Windows.Forms.Panel();
            this.cdgvPreview = new CCustomDataGridView();
            this.btnPreviewClear = new System.Windows.Forms.Button();
            this.btnDeleteProcess = new System.Windows.Forms.Button();
            this.btnProcessAdd = new System.Windows.Forms.Button();
            this.btnProcessModify = new System.Windows.Forms.Button();
            this.btnProcessClear = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tmScrollTimer = new System.Windows.Forms.Timer(this.components);
            this.ImportFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ExportFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.RankFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.ReplaceFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.gbItemName.SuspendLayout();
            this.gbSelectTarget.SuspendLayout();
            this.tabProcessing.SuspendLayout();
            this.tabpCleasing.SuspendLayout();
            this.tabCleasing.SuspendLayout();
            this.tabpData.SuspendLayout();
            this.gbAdjustDigit.SuspendLayout();
            this.gbInsertChar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInsertCharDigit)).BeginInit();
            this.gbInvaldData.SuspendLayout();
            this.gbAdjustExpress.SuspendLayout();
            this.tabpChangeDate.SuspendLayout();
            this.gbChangeDate.SuspendLayout();
            this.plChangeDate.SuspendLayout();
            this.gbSeparate.SuspendLayout();
            this.tabpCalculation.SuspendLayout();
            this.plNumeric.SuspendLayout();
            this.tabCalculation.SuspendLayout();
            this.tabpNumericCalculation.SuspendLayout();
            this.gbNumericNotCalculation.SuspendLayout();
            this.plNumericButton.SuspendLayout();
            this.tabpDateCalculation.SuspendLayout();
            this.plNumericItemB.SuspendLayout();
            this.gbNumericItemB.SuspendLayout();
            this.gbSelectNumericValue.SuspendLayout();
            this.gbSelectInputValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSelectInputValue)).BeginInit();
            this.gbSelectDateCalculation.SuspendLayout();
            this.gbDateNotCalculation.SuspendLayout();
            this.gbSameDate.SuspendLayout();
            this.gbDateItemB.SuspendLayout();
            this.gbItemBDataFormat.SuspendLayout();
            this.gbDateItemA.SuspendLayout();
            this.gbItemADataFormat.SuspendLayout();
            this.tabpTimeCalculation.SuspendLayout();
            this.gbTimeNotCalculation.SuspendLayout();
            this.gbTimeFormat.SuspendLayout();
            this.gbTimeItemB.SuspendLayout();
            this.gbTimeItemA.SuspendLayout();
            this.tabpItem.SuspendLayout();
            this.tabItemOperate.SuspendLayout();
            this.tabpItemSeparate.SuspendLayout();
            this.gbDividString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDividStringTargetPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDividString)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDividStringCount)).BeginInit();
            this.gbStringTreatFullSizeChar.SuspendLayout();
            this.gbDividDigit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitStartPos)).BeginInit();
            this.pnlDividDigitBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitRowNo)).BeginInit();
            this.gbDigitTreatFullSizeChar.SuspendLayout();
            this.gbDividType.SuspendLayout();
            this.tabpItemCombine.SuspendLayout();
            this.plCombine.SuspendLayout();
            this.tabpRanking.SuspendLayout();
            this.gbRankFileSetting.SuspendLayout();
            this.gbRankAutoSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDividCount)).BeginInit();
            this.gbRankType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvRankList)).BeginInit();
            this.tabpAssist.SuspendLayout();
            this.plAssistExplain.SuspendLayout();
            this.gbAssist.SuspendLayout();
            this.tabpPeriod.SuspendLayout();
            this.gbSelectPeriodType.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabpReplace.SuspendLayout();
            this.gbReplaceFileSetting.SuspendLayout();
            this.gbReplaceKind.SuspendLayout();
            this.gbReplaceSetting.SuspendLayout();
            this.gbNotReplace.SuspendLayout();
            this.gbReplaceMethod.SuspendLayout();
            this.gbMatch.SuspendLayout();
            this.gbReplaceRegistration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvReplace)).BeginInit();
            this.plTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // gbItemName
            // 
            this.gbItemName.Controls.Add(this.tbItemName);
            this.gbItemName.Location = new System.Drawing.Point(9, 16);
            this.gbItemName.Name = "gbItemName";
            this.gbItemName.Size = new System.Drawing.Size(305, 61);
            this.gbItemName.TabIndex = 0;
            this.gbItemName.TabStop = false;
            this.gbItemName.Text = "項目名称";
            // 
            // tbItemName
            // 
            this.tbItemName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(208)))));
            this.tbItemName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbItemName.IntegralByteLength = 256;
            this.tbItemName.Location = new System.Drawing.Point(12, 24);
            this.tbItemName.MaxLength = 256;
            this.tbItemName.Name = "tbItemName";
            this.tbItemName.Size = new System.Drawing.Size(278, 23);
            this.tbItemName.TabIndex = 0;
            // 
            // lblProcessOrder
            // 
            this.lblProcessOrder.AutoSize = true;
            this.lblProcessOrder.Location = new System.Drawing.Point(14, 92);
            this.lblProcessOrder.Name = "lblProcessOrder";
            this.lblProcessOrder.Size = new System.Drawing.Size(111, 15);
            this.lblProcessOrder.TabIndex = 1;
            this.lblProcessOrder.Text = "列作成の処理の順番";
            // 
            // lvProcessOrder
            // 
            this.lvProcessOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNo,
            this.chProcessName});
            this.lvProcessOrder.FullRowSelect = true;
            this.lvProcessOrder.GridLines = true;
            this.lvProcessOrder.HideSelection = false;
            this.lvProcessOrder.Location = new System.Drawing.Point(9, 114);
            this.lvProcessOrder.MultiSelect = false;
            this.lvProcessOrder.Name = "lvProcessOrder";
            this.lvProcessOrder.Size = new System.Drawing.Size(305, 119);
            this.lvProcessOrder.TabIndex = 5;
            this.lvProcessOrder.UseCompatibleStateImageBehavior = false;
            this.lvProcessOrder.View = System.Windows.Forms.View.Details;
            this.lvProcessOrder.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvProcessOrder_ItemSelectionChanged);
            this.lvProcessOrder.SelectedIndexChanged += new System.EventHandler(this.lvProcessOrder_SelectedIndexChanged);
            // 
            // chNo
            // 
            this.chNo.Text = "No";
            // 
            // chProcessName
            // 
            this.chProcessName.Text = "処理名称";
            this.chProcessName.Width = 240;
            // 
            // gbSelectTarget
            // 
            this.gbSelectTarget.Controls.Add(this.btnSelectTarget);
            this.gbSelectTarget.Controls.Add(this.tbSelectTarget);
            this.gbSelectTarget.Location = new System.Drawing.Point(320, 16);
            this.gbSelectTarget.Name = "gbSelectTarget";
            this.gbSelectTarget.Size = new System.Drawing.Size(507, 61);
            this.gbSelectTarget.TabIndex = 8;
            this.gbSelectTarget.TabStop = false;
            this.gbSelectTarget.Text = "対象列の選択";
            // 
            // btnSelectTarget
            // 
            this.btnSelectTarget.Location = new System.Drawing.Point(396, 22);
            this.btnSelectTarget.Name = "btnSelectTarget";
            this.btnSelectTarget.Size = new System.Drawing.Size(100, 23);
            this.btnSelectTarget.TabIndex = 2;
            this.btnSelectTarget.Text = "対象列の選択...";
            this.btnSelectTarget.UseVisualStyleBackColor = true;
            this.btnSelectTarget.Click += new System.EventHandler(this.btnSelectTarget_Click);
            // 
            // tbSelectTarget
            // 
            this.tbSelectTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(224)))), ((int)(((byte)(208)))));
            this.tbSelectTarget.Location = new System.Drawing.Point(11, 24);
            this.tbSelectTarget.Name = "tbSelectTarget";
            this.tbSelectTarget.ReadOnly = true;
            this.tbSelectTarget.Size = new System.Drawing.Size(379, 23);
            this.tbSelectTarget.TabIndex = 1;
            // 
            // tabProcessing
            // 
            this.tabProcessing.Controls.Add(this.tabpCleasing);
            this.tabProcessing.Controls.Add(this.tabpCalculation);
            this.tabProcessing.Controls.Add(this.tabpItem);
            this.tabProcessing.Controls.Add(this.tabpRanking);
            this.tabProcessing.Controls.Add(this.tabpAssist);
            this.tabProcessing.Controls.Add(this.tabpPeriod);
            this.tabProcessing.Controls.Add(this.tabpReplace);
            this.tabProcessing.Location = new System.Drawing.Point(320, 92);
            this.tabProcessing.Name = "tabProcessing";
            this.tabProcessing.SelectedIndex = 0;
            this.tabProcessing.Size = new System.Drawing.Size(635, 451);
            this.tabProcessing.TabIndex = 9;
            this.tabProcessing.SelectedIndexChanged += new System.EventHandler(this.tabProcessing_SelectedIndexChanged);
            // 
            // tabpCleasing
            // 
            this.tabpCleasing.Controls.Add(this.tabCleasing);
            this.tabpCleasing.Location = new System.Drawing.Point(4, 24);
            this.tabpCleasing.Name = "tabpCleasing";
            this.tabpCleasing.Padding = new System.Windows.Forms.Padding(3);
            this.tabpCleasing.Size = new System.Drawing.Size(627, 423);
            this.tabpCleasing.TabIndex = 0;
            this.tabpCleasing.Text = "クレンジング";
            this.tabpCleasing.UseVisualStyleBackColor = true;
            // 
            // tabCleasing
            // 
            this.tabCleasing.Controls.Add(this.tabpData);
            this.tabCleasing.Controls.Add(this.tabpChangeDate);
            this.tabCleasing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCleasing.Location = new System.Drawing.Point(3, 3);
            this.tabCleasing.Name = "tabCleasing";
            this.tabCleasing.SelectedIndex = 0;
            this.tabCleasing.Size = new System.Drawing.Size(621, 417);
            this.tabCleasing.TabIndex = 0;
            // 
            // tabpData
            // 
            this.tabpData.Controls.Add(this.gbAdjustDigit);
            this.tabpData.Controls.Add(this.gbInvaldData);
            this.tabpData.Controls.Add(this.gbAdjustExpress);
            this.tabpData.Location = new System.Drawing.Point(4, 24);
            this.tabpData.Name = "tabpData";
            this.tabpData.Padding = new System.Windows.Forms.Padding(3);
            this.tabpData.Size = new System.Drawing.Size(613, 389);
            this.tabpData.TabIndex = 0;
            this.tabpData.Text = "データ";
            this.tabpData.UseVisualStyleBackColor = true;
            // 
            // gbAdjustDigit
            // 
            this.gbAdjustDigit.Controls.Add(this.gbInsertChar);
            this.gbAdjustDigit.Controls.Add(this.cbInsertCharAddPosition);
            this.gbAdjustDigit.Controls.Add(this.lblInsertCharAddPosition);
            this.gbAdjustDigit.Controls.Add(this.lblInsertCharDigit);
            this.gbAdjustDigit.Controls.Add(this.nudInsertCharDigit);
            this.gbAdjustDigit.Controls.Add(this.cbInsertCharAdjustDigit);
            this.gbAdjustDigit.Location = new System.Drawing.Point(10, 233);
            this.gbAdjustDigit.Name = "gbAdjustDigit";
            this.gbAdjustDigit.Size = new System.Drawing.Size(558, 152);
            this.gbAdjustDigit.TabIndex = 2;
            this.gbAdjustDigit.TabStop = false;
            this.gbAdjustDigit.Text = "桁合わせ";
            // 
            // gbInsertChar
            // 
            this.gbInsertChar.Controls.Add(this.tbInsertCharSpecifyChar);
            this.gbInsertChar.Controls.Add(this.rbInsertCharSpecifyChar);
            this.gbInsertChar.Controls.Add(this.rbInsertCharSpace);
            this.gbInsertChar.Controls.Add(this.rbInsertCharZero);
            this.gbInsertChar.Location = new System.Drawing.Point(272, 15);
            this.gbInsertChar.Name = "gbInsertChar";
            this.gbInsertChar.Size = new System.Drawing.Size(273, 125);
            this.gbInsertChar.TabIndex = 5;
            this.gbInsertChar.TabStop = false;
            this.gbInsertChar.Text = "挿入文字";
            // 
            // tbInsertCharSpecifyChar
            // 
            this.tbInsertCharSpecifyChar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbInsertCharSpecifyChar.IntegralByteLength = 1;
            this.tbInsertCharSpecifyChar.Location = new System.Drawing.Point(40, 96);
            this.tbInsertCharSpecifyChar.MaxByteLength = 1;
            this.tbInsertCharSpecifyChar.MaxLength = 1;
            this.tbInsertCharSpecifyChar.Name = "tbInsertCharSpecifyChar";
            this.tbInsertCharSpecifyChar.Size = new System.Drawing.Size(95, 23);
            this.tbInsertCharSpecifyChar.TabIndex = 5;
            // 
            // rbInsertCharSpecifyChar
            // 
            this.rbInsertCharSpecifyChar.AutoSize = true;
            this.rbInsertCharSpecifyChar.Location = new System.Drawing.Point(20, 74);
            this.rbInsertCharSpecifyChar.Name = "rbInsertCharSpecifyChar";
            this.rbInsertCharSpecifyChar.Size = new System.Drawing.Size(148, 19);
            this.rbInsertCharSpecifyChar.TabIndex = 2;
            this.rbInsertCharSpecifyChar.Text = "任意の文字(半角1文字)";
            this.rbInsertCharSpecifyChar.UseVisualStyleBackColor = true;
            this.rbInsertCharSpecifyChar.CheckedChanged += new System.EventHandler(this.Cleasing_CheckedChanged);
            // 
            // rbInsertCharSpace
            // 
            this.rbInsertCharSpace.AutoSize = true;
            this.rbInsertCharSpace.Location = new System.Drawing.Point(20, 49);
            this.rbInsertCharSpace.Name = "rbInsertCharSpace";
            this.rbInsertCharSpace.Size = new System.Drawing.Size(63, 19);
            this.rbInsertCharSpace.TabIndex = 1;
            this.rbInsertCharSpace.Text = "スペース";
            this.rbInsertCharSpace.UseVisualStyleBackColor = true;
            // 
            // rbInsertCharZero
            // 
            this.rbInsertCharZero.AutoSize = true;
            this.rbInsertCharZero.Checked = true;
            this.rbInsertCharZero.Location = new System.Drawing.Point(20, 24);
            this.rbInsertCharZero.Name = "rbInsertCharZero";
            this.rbInsertCharZero.Size = new System.Drawing.Size(61, 19);
            this.rbInsertCharZero.TabIndex = 0;
            this.rbInsertCharZero.TabStop = true;
            this.rbInsertCharZero.Text = "0(ゼロ)";
            this.rbInsertCharZero.UseVisualStyleBackColor = true;
            // 
            // cbInsertCharAddPosition
            // 
            this.cbInsertCharAddPosition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInsertCharAddPosition.FormattingEnabled = true;
            this.cbInsertCharAddPosition.Items.AddRange(new object[] {
            "前に追加",
            "後に追加"});
            this.cbInsertCharAddPosition.Location = new System.Drawing.Point(90, 84);
            this.cbInsertCharAddPosition.Name = "cbInsertCharAddPosition";
            this.cbInsertCharAddPosition.Size = new System.Drawing.Size(95, 23);
            this.cbInsertCharAddPosition.TabIndex = 4;
            // 
            // lblInsertCharAddPosition
            // 
            this.lblInsertCharAddPosition.AutoSize = true;
            this.lblInsertCharAddPosition.Location = new System.Drawing.Point(27, 87);
            this.lblInsertCharAddPosition.Name = "lblInsertCharAddPosition";
            this.lblInsertCharAddPosition.Size = new System.Drawing.Size(55, 15);
            this.lblInsertCharAddPosition.TabIndex = 3;
            this.lblInsertCharAddPosition.Text = "追加位置";
            // 
            // lblInsertCharDigit
            // 
            this.lblInsertCharDigit.AutoSize = true;
            this.lblInsertCharDigit.Location = new System.Drawing.Point(27, 56);
            this.lblInsertCharDigit.Name = "lblInsertCharDigit";
            this.lblInsertCharDigit.Size = new System.Drawing.Size(31, 15);
            this.lblInsertCharDigit.TabIndex = 2;
            this.lblInsertCharDigit.Text = "桁数";
            // 
            // nudInsertCharDigit
            // 
            this.nudInsertCharDigit.Location = new System.Drawing.Point(90, 54);
            this.nudInsertCharDigit.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudInsertCharDigit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudInsertCharDigit.Name = "nudInsertCharDigit";
            this.nudInsertCharDigit.Size = new System.Drawing.Size(95, 23);
            this.nudInsertCharDigit.TabIndex = 1;
            this.nudInsertCharDigit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudInsertCharDigit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbInsertCharAdjustDigit
            // 
            this.cbInsertCharAdjustDigit.AutoSize = true;
            this.cbInsertCharAdjustDigit.Location = new System.Drawing.Point(20, 25);
            this.cbInsertCharAdjustDigit.Name = "cbInsertCharAdjustDigit";
            this.cbInsertCharAdjustDigit.Size = new System.Drawing.Size(99, 19);
            this.cbInsertCharAdjustDigit.TabIndex = 0;
            this.cbInsertCharAdjustDigit.Text = "桁合わせを行う";
            this.cbInsertCharAdjustDigit.UseVisualStyleBackColor = true;
            this.cbInsertCharAdjustDigit.CheckedChanged += new System.EventHandler(this.Cleasing_CheckedChanged);
            // 
            // gbInvaldData
            // 
            this.gbInvaldData.Controls.Add(this.tbSpecifyString);
            this.gbInvaldData.Controls.Add(this.rbInvaldDataSpecifyString);
            this.gbInvaldData.Controls.Add(this.rbInvaldDataNull);
            this.gbInvaldData.Controls.Add(this.rbInvaldDataNone);
            this.gbInvaldData.Location = new System.Drawing.Point(282, 10);
            this.gbInvaldData.Name = "gbInvaldData";
            this.gbInvaldData.Size = new System.Drawing.Size(286, 216);
            this.gbInvaldData.TabIndex = 1;
            this.gbInvaldData.TabStop = false;
            this.gbInvaldData.Text = "無効データの排除";
            // 
            // tbSpecifyString
            // 
            this.tbSpecifyString.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbSpecifyString.IntegralByteLength = 100;
            this.tbSpecifyString.Location = new System.Drawing.Point(50, 97);
            this.tbSpecifyString.MaxLength = 100;
            this.tbSpecifyString.Name = "tbSpecifyString";
            this.tbSpecifyString.Size = new System.Drawing.Size(139, 23);
            this.tbSpecifyString.TabIndex = 4;
            // 
            // rbInvaldDataSpecifyString
            // 
            this.rbInvaldDataSpecifyString.AutoSize = true;
            this.rbInvaldDataSpecifyString.Location = new System.Drawing.Point(20, 75);
            this.rbInvaldDataSpecifyString.Name = "rbInvaldDataSpecifyString";
            this.rbInvaldDataSpecifyString.Size = new System.Drawing.Size(173, 19);
            this.rbInvaldDataSpecifyString.TabIndex = 2;
            this.rbInvaldDataSpecifyString.Text = "特定文字列を無効データとする";
            this.rbInvaldDataSpecifyString.UseVisualStyleBackColor = true;
            this.rbInvaldDataSpecifyString.CheckedChanged += new System.EventHandler(this.Cleasing_CheckedChanged);
            // 
            // rbInvaldDataNull
            // 
            this.rbInvaldDataNull.AutoSize = true;
            this.rbInvaldDataNull.Location = new System.Drawing.Point(20, 50);
            this.rbInvaldDataNull.Name = "rbInvaldDataNull";
            this.rbInvaldDataNull.Size = new System.Drawing.Size(169, 19);
            this.rbInvaldDataNull.TabIndex = 1;
            this.rbInvaldDataNull.Text = "NULL文字を無効データとする";
            this.rbInvaldDataNull.UseVisualStyleBackColor = true;
            // 
            // rbInvaldDataNone
            // 
            this.rbInvaldDataNone.AutoSize = true;
            this.rbInvaldDataNone.Checked = true;
            this.rbInvaldDataNone.Location = new System.Drawing.Point(20, 25);
            this.rbInvaldDataNone.Name = "rbInvaldDataNone";
            this.rbInvaldDataNone.Size = new System.Drawing.Size(162, 19);
            this.rbInvaldDataNone.TabIndex = 0;
            this.rbInvaldDataNone.TabStop = true;
            this.rbInvaldDataNone.Text = "無効データの排除を行わない";
            this.rbInvaldDataNone.UseVisualStyleBackColor = true;
            // 
            // gbAdjustExpress
            // 
            this.gbAdjustExpress.Controls.Add(this.lblLetterConvert);
            this.gbAdjustExpress.Controls.Add(this.lblAjConvert);
            this.gbAdjustExpress.Controls.Add(this.lblCharConvert);
            this.gbAdjustExpress.Controls.Add(this.lblTrim);
            this.gbAdjustExpress.Controls.Add(this.cbLetterConvert);
            this.gbAdjustExpress.Controls.Add(this.cbAjConvert);
            this.gbAdjustExpress.Controls.Add(this.cbCharConvert);
            this.gbAdjustExpress.Controls.Add(this.cbTrim);
            this.gbAdjustExpress.Location = new System.Drawing.Point(10, 10);
            this.gbAdjustExpress.Name = "gbAdjustExpress";
            this.gbAdjustExpress.Size = new System.Drawing.Size(263, 217);
            this.gbAdjustExpress.TabIndex = 0;
            this.gbAdjustExpress.TabStop = false;
            this.gbAdjustExpress.Text = "表記統一";
            // 
            // lblLetterConvert
            // 
            this.lblLetterConvert.AutoSize = true;
            this.lblLetterConvert.Location = new System.Drawing.Point(9, 167);
            this.lblLetterConvert.Name = "lblLetterConvert";
            this.lblLetterConvert.Size = new System.Drawing.Size(108, 15);
            this.lblLetterConvert.TabIndex = 7;
            this.lblLetterConvert.Text = "大文字/小文字変換";
            // 
            // lblAjConvert
            // 
            this.lblAjConvert.AutoSize = true;
            this.lblAjConvert.Location = new System.Drawing.Point(9, 118);
            this.lblAjConvert.Name = "lblAjConvert";
            this.lblAjConvert.Size = new System.Drawing.Size(110, 15);
            this.lblAjConvert.TabIndex = 6;
            this.lblAjConvert.Text = "ひらがな/カタカナ変換";
            // 
            // lblCharConvert
            // 
            this.lblCharConvert.AutoSize = true;
            this.lblCharConvert.Location = new System.Drawing.Point(9, 69);
            this.lblCharConvert.Name = "lblCharConvert";
            this.lblCharConvert.Size = new System.Drawing.Size(132, 15);
            this.lblCharConvert.TabIndex = 5;
            this.lblCharConvert.Text = "全角文字/半角文字変換";
            // 
            // lblTrim
            // 
            this.lblTrim.AutoSize = true;
            this.lblTrim.Location = new System.Drawing.Point(9, 20);
            this.lblTrim.Name = "lblTrim";
            this.lblTrim.Size = new System.Drawing.Size(47, 15);
            this.lblTrim.TabIndex = 4;
            this.lblTrim.Text = "トリミング";
            // 
            // cbLetterConvert
            // 
            this.cbLetterConvert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLetterConvert.FormattingEnabled = true;
            this.cbLetterConvert.Items.AddRange(new object[] {
            "変換しない",
            "大文字に変換",
            "小文字に変換"});
            this.cbLetterConvert.Location = new System.Drawing.Point(11, 183);
            this.cbLetterConvert.Name = "cbLetterConvert";
            this.cbLetterConvert.Size = new System.Drawing.Size(240, 23);
            this.cbLetterConvert.TabIndex = 3;
            // 
            // cbAjConvert
            // 
            this.cbAjConvert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAjConvert.FormattingEnabled = true;
            this.cbAjConvert.Items.AddRange(new object[] {
            "変換しない",
            "ひらがなに変換",
            "カタカナに変換"});
            this.cbAjConvert.Location = new System.Drawing.Point(11, 134);
            this.cbAjConvert.Name = "cbAjConvert";
            this.cbAjConvert.Size = new System.Drawing.Size(240, 23);
            this.cbAjConvert.TabIndex = 2;
            // 
            // cbCharConvert
            // 
            this.cbCharConvert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCharConvert.FormattingEnabled = true;
            this.cbCharConvert.Items.AddRange(new object[] {
            "変換しない",
            "全角文字に変換",
            "半角文字に変換"});
            this.cbCharConvert.Location = new System.Drawing.Point(11, 85);
            this.cbCharConvert.Name = "cbCharConvert";
            this.cbCharConvert.Size = new System.Drawing.Size(240, 23);
            this.cbCharConvert.TabIndex = 1;
            // 
            // cbTrim
            // 
            this.cbTrim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTrim.FormattingEnabled = true;
            this.cbTrim.Items.AddRange(new object[] {
            "トリミングを行わない",
            "前の空白文字をカットする",
            "後の空白文字をカットする",
            "前後の空白文字をカットする",
            "すべての空白文字をカットする"});
            this.cbTrim.Location = new System.Drawing.Point(11, 36);
            this.cbTrim.Name = "cbTrim";
            this.cbTrim.Size = new System.Drawing.Size(240, 23);
            this.cbTrim.TabIndex = 0;
            // 
            // tabpChangeDate
            // 
            this.tabpChangeDate.Controls.Add(this.gbChangeDate);
            this.tabpChangeDate.Location = new System.Drawing.Point(4, 24);
            this.tabpChangeDate.Name = "tabpChangeDate";
            this.tabpChangeDate.Padding = new System.Windows.Forms.Padding(3);
            this.tabpChangeDate.Size = new System.Drawing.Size(613, 389);
            this.tabpChangeDate.TabIndex = 1;
            this.tabpChangeDate.Text = "日付";
            this.tabpChangeDate.UseVisualStyleBackColor = true;
            // 
            // gbChangeDate
            // 
            this.gbChangeDate.Controls.Add(this.plChangeDate);
            this.gbChangeDate.Controls.Add(this.gbSeparate);
            this.gbChangeDate.Controls.Add(this.lblCleasingConvert);
            this.gbChangeDate.Controls.Add(this.lblwo);
            this.gbChangeDate.Controls.Add(this.cbChageDate);
            this.gbChangeDate.Controls.Add(this.cbBaseDate);
            this.gbChangeDate.Controls.Add(this.cbChangeDate);
            this.gbChangeDate.Location = new System.Drawing.Point(10, 10);
            this.gbChangeDate.Name = "gbChangeDate";
            this.gbChangeDate.Size = new System.Drawing.Size(547, 206);
            this.gbChangeDate.TabIndex = 0;
            this.gbChangeDate.TabStop = false;
            this.gbChangeDate.Text = "日付項目の変換";
            // 
            // plChangeDate
            // 
            this.plChangeDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plChangeDate.Controls.Add(this.lbChangeDate2);
            this.plChangeDate.Controls.Add(this.lblChangeDate);
            this.plChangeDate.Location = new System.Drawing.Point(322, 140);
            this.plChangeDate.Name = "plChangeDate";
            this.plChangeDate.Size = new System.Drawing.Size(209, 51);
            this.plChangeDate.TabIndex = 6;
            // 
            // lbChangeDate2
            // 
            this.lbChangeDate2.AutoSize = true;
            this.lbChangeDate2.Location = new System.Drawing.Point(31, 26);
            this.lbChangeDate2.Name = "lbChangeDate2";
            this.lbChangeDate2.Size = new System.Drawing.Size(154, 15);
            this.lbChangeDate2.TabIndex = 1;
            this.lbChangeDate2.Text = "任意の区切り文字を表します。";
            // 
            // lblChangeDate
            // 
            this.lblChangeDate.AutoSize = true;
            this.lblChangeDate.Location = new System.Drawing.Point(7, 7);
            this.lblChangeDate.Name = "lblChangeDate";
            this.lblChangeDate.Size = new System.Drawing.Size(191, 15);
            this.lblChangeDate.TabIndex = 0;
            this.lblChangeDate.Text = "注： コンボボックス内における\'/\'文字は";
            // 
            // gbSeparate
            // 
            this.gbSeparate.Controls.Add(this.rbChangeDateNone);
            this.gbSeparate.Controls.Add(this.rbChangeDateYMD);
            this.gbSeparate.Controls.Add(this.rbChangeDateSlash);
            this.gbSeparate.Location = new System.Drawing.Point(20, 86);
            this.gbSeparate.Name = "gbSeparate";
            this.gbSeparate.Size = new System.Drawing.Size(277, 105);
            this.gbSeparate.TabIndex = 5;
            this.gbSeparate.TabStop = false;
            this.gbSeparate.Text = "区切り文字の追加";
            // 
            // rbChangeDateNone
            // 
            this.rbChangeDateNone.AutoSize = true;
            this.rbChangeDateNone.Location = new System.Drawing.Point(20, 75);
            this.rbChangeDateNone.Name = "rbChangeDateNone";
            this.rbChangeDateNone.Size = new System.Drawing.Size(109, 19);
            this.rbChangeDateNone.TabIndex = 2;
            this.rbChangeDateNone.Text = "何も付け加えない";
            this.rbChangeDateNone.UseVisualStyleBackColor = true;
            // 
            // rbChangeDateYMD
            // 
            this.rbChangeDateYMD.AutoSize = true;
            this.rbChangeDateYMD.Location = new System.Drawing.Point(20, 50);
            this.rbChangeDateYMD.Name = "rbChangeDateYMD";
            this.rbChangeDateYMD.Size = new System.Drawing.Size(101, 19);
            this.rbChangeDateYMD.TabIndex = 1;
            this.rbChangeDateYMD.Text = "年月日を付ける";
            this.rbChangeDateYMD.UseVisualStyleBackColor = true;
            // 
            // rbChangeDateSlash
            // 
            this.rbChangeDateSlash.AutoSize = true;
            this.rbChangeDateSlash.Checked = true;
            this.rbChangeDateSlash.Location = new System.Drawing.Point(20, 25);
            this.rbChangeDateSlash.Name = "rbChangeDateSlash";
            this.rbChangeDateSlash.Size = new System.Drawing.Size(122, 19);
            this.rbChangeDateSlash.TabIndex = 0;
            this.rbChangeDateSlash.TabStop = true;
            this.rbChangeDateSlash.Text = "スラッシュ(/)を付ける";
            this.rbChangeDateSlash.UseVisualStyleBackColor = true;
            // 
            // lblCleasingConvert
            // 
            this.lblCleasingConvert.AutoSize = true;
            this.lblCleasingConvert.Location = new System.Drawing.Point(308, 54);
            this.lblCleasingConvert.Name = "lblCleasingConvert";
            this.lblCleasingConvert.Size = new System.Drawing.Size(59, 15);
            this.lblCleasingConvert.TabIndex = 4;
            this.lblCleasingConvert.Text = "に変換する";
            // 
            // lblwo
            // 
            this.lblwo.AutoSize = true;
            this.lblwo.Location = new System.Drawing.Point(151, 54);
            this.lblwo.Name = "lblwo";
            this.lblwo.Size = new System.Drawing.Size(16, 15);
            this.lblwo.TabIndex = 3;
            this.lblwo.Text = "を";
            // 
            // cbChageDate
            // 
            this.cbChageDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChageDate.FormattingEnabled = true;
            this.cbChageDate.Items.AddRange(new object[] {
            "yyyy/mm/dd",
            "yyyy/dd/mm",
            "mm/yyyy/dd",
            "mm/dd/yyyy",
            "dd/yyyy/mm",
            "dd/mm/yyyy",
            "yy/mm/dd",
            "yy/dd/mm",
            "mm/yy/dd",
            "mm/dd/yy",
            "dd/yy/mm",
            "dd/mm/yy",
            "yyyy/mm",
            "mm/yyyy",
            "yy/mm",
            "mm/yy",
            "mm/dd",
            "dd/mm",
            "yyyy",
            "yy",
            "mm",
            "dd",
            "ge/mm/dd",
            "ge/mm",
            "ge",
            "gee/mm/dd",
            "gee/mm",
            "gee"});
            this.cbChageDate.Location = new System.Drawing.Point(176, 51);
            this.cbChageDate.Name = "cbChageDate";
            this.cbChageDate.Size = new System.Drawing.Size(121, 23);
            this.cbChageDate.TabIndex = 2;
            // 
            // cbBaseDate
            // 
            this.cbBaseDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaseDate.FormattingEnabled = true;
            this.cbBaseDate.Items.AddRange(new object[] {
            "yyyymmdd",
            "yyyyddmm",
            "mmyyyydd",
            "mmddyyyy",
            "ddyyyymm",
            "ddmmyyyy",
            "yymmdd",
            "yyddmm",
            "mmyydd",
            "mmddyy",
            "ddyymm",
            "ddmmyy",
            "yyyymm",
            "mmyyyy",
            "yymm",
            "mmyy",
            "mmdd",
            "ddmm",
            "yyyy",
            "yy",
            "mm",
            "dd",
            "yyyy/mm/dd",
            "yyyy/mm",
            "yy/mm/dd",
            "yy/mm",
            "ge/mm/dd",
            "ge/mm",
            "ge",
            "gee/mm/dd",
            "gee/mm",
            "gee",
            "yyyy年",
            "yy年"});
            this.cbBaseDate.Location = new System.Drawing.Point(20, 51);
            this.cbBaseDate.Name = "cbBaseDate";
            this.cbBaseDate.Size = new System.Drawing.Size(121, 23);
            this.cbBaseDate.TabIndex = 1;
            // 
            // cbChangeDate
            // 
            this.cbChangeDate.AutoSize = true;
            this.cbChangeDate.Location = new System.Drawing.Point(20, 25);
            this.cbChangeDate.Name = "cbChangeDate";
            this.cbChangeDate.Size = new System.Drawing.Size(137, 19);
            this.cbChangeDate.TabIndex = 0;
            this.cbChangeDate.Text = "日付項目の変換を行う";
            this.cbChangeDate.UseVisualStyleBackColor = true;
            this.cbChangeDate.CheckedChanged += new System.EventHandler(this.Cleasing_CheckedChanged);
            // 
            // tabpCalculation
            // 
            this.tabpCalculation.Controls.Add(this.plNumeric);
            this.tabpCalculation.Controls.Add(this.tabCalculation);
            this.tabpCalculation.Location = new System.Drawing.Point(4, 24);
            this.tabpCalculation.Name = "tabpCalculation";
            this.tabpCalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tabpCalculation.Size = new System.Drawing.Size(627, 423);
            this.tabpCalculation.TabIndex = 1;
            this.tabpCalculation.Text = "計算式";
            this.tabpCalculation.UseVisualStyleBackColor = true;
            // 
            // plNumeric
            // 
            this.plNumeric.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plNumeric.Controls.Add(this.lblNumeric1);
            this.plNumeric.Controls.Add(this.lblNumeric2);
            this.plNumeric.Location = new System.Drawing.Point(7, 360);
            this.plNumeric.Name = "plNumeric";
            this.plNumeric.Size = new System.Drawing.Size(399, 58);
            this.plNumeric.TabIndex = 41;
            // 
            // lblNumeric1
            // 
            this.lblNumeric1.AutoSize = true;
            this.lblNumeric1.Location = new System.Drawing.Point(9, 12);
            this.lblNumeric1.Name = "lblNumeric1";
            this.lblNumeric1.Size = new System.Drawing.Size(335, 15);
            this.lblNumeric1.TabIndex = 1;
            this.lblNumeric1.Text = "・IF関数内で文字列を使用する場合は\"文字列\"のように指定します。";
            // 
            // lblNumeric2
            // 
            this.lblNumeric2.AutoSize = true;
            this.lblNumeric2.Location = new System.Drawing.Point(9, 35);
            this.lblNumeric2.Name = "lblNumeric2";
            this.lblNumeric2.Size = new System.Drawing.Size(288, 15);
            this.lblNumeric2.TabIndex = 2;
            this.lblNumeric2.Text = "・「\"」を文字として使用する場合は重ねて「\"\"」と指定します。";
            // 
            // tabCalculation
            // 
            this.tabCalculation.Controls.Add(this.tabpNumericCalculation);
            this.tabCalculation.Controls.Add(this.tabpDateCalculation);
            this.tabCalculation.Controls.Add(this.tabpTimeCalculation);
            this.tabCalculation.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabCalculation.Location = new System.Drawing.Point(3, 3);
            this.tabCalculation.Name = "tabCalculation";
            this.tabCalculation.SelectedIndex = 0;
            this.tabCalculation.Size = new System.Drawing.Size(621, 352);
            this.tabCalculation.TabIndex = 0;
            this.tabCalculation.SelectedIndexChanged += new System.EventHandler(this.tabProcessing_SelectedIndexChanged);
            // 
            // tabpNumericCalculation
            // 
            this.tabpNumericCalculation.Controls.Add(this.gbNumericNotCalculation);
            this.tabpNumericCalculation.Controls.Add(this.btnNumericAdd);
            this.tabpNumericCalculation.Controls.Add(this.lblSelectColumn);
            this.tabpNumericCalculation.Controls.Add(this.lvSelectColumn);
            this.tabpNumericCalculation.Controls.Add(this.plNumericButton);
            this.tabpNumericCalculation.Controls.Add(this.lbShowItemNameOfNumeric);
            this.tabpNumericCalculation.Controls.Add(this.btnShowItemNameOfNumeric);
            this.tabpNumericCalculation.Controls.Add(this.tbShowItemNameOfNumeric);
            this.tabpNumericCalculation.Controls.Add(this.lblNumericCalculation);
            this.tabpNumericCalculation.Controls.Add(this.btnNumericCalculationClear);
            this.tabpNumericCalculation.Controls.Add(this.tbNumericCalculation);
            this.tabpNumericCalculation.Location = new System.Drawing.Point(4, 24);
            this.tabpNumericCalculation.Name = "tabpNumericCalculation";
            this.tabpNumericCalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tabpNumericCalculation.Size = new System.Drawing.Size(613, 324);
            this.tabpNumericCalculation.TabIndex = 0;
            this.tabpNumericCalculation.Text = "数値計算";
            this.tabpNumericCalculation.UseVisualStyleBackColor = true;
            // 
            // gbNumericNotCalculation
            // 
            this.gbNumericNotCalculation.Controls.Add(this.rbNumericZero);
            this.gbNumericNotCalculation.Controls.Add(this.rbNumericNull);
            this.gbNumericNotCalculation.Location = new System.Drawing.Point(281, 127);
            this.gbNumericNotCalculation.Name = "gbNumericNotCalculation";
            this.gbNumericNotCalculation.Size = new System.Drawing.Size(118, 80);
            this.gbNumericNotCalculation.TabIndex = 25;
            this.gbNumericNotCalculation.TabStop = false;
            this.gbNumericNotCalculation.Text = "計算できない時";
            // 
            // rbNumericZero
            // 
            this.rbNumericZero.AutoSize = true;
            this.rbNumericZero.Location = new System.Drawing.Point(20, 50);
            this.rbNumericZero.Name = "rbNumericZero";
            this.rbNumericZero.Size = new System.Drawing.Size(59, 19);
            this.rbNumericZero.TabIndex = 1;
            this.rbNumericZero.Text = "0とする";
            this.rbNumericZero.UseVisualStyleBackColor = true;
            // 
            // rbNumericNull
            // 
            this.rbNumericNull.AutoSize = true;
            this.rbNumericNull.Checked = true;
            this.rbNumericNull.Location = new System.Drawing.Point(20, 25);
            this.rbNumericNull.Name = "rbNumericNull";
            this.rbNumericNull.Size = new System.Drawing.Size(84, 19);
            this.rbNumericNull.TabIndex = 0;
            this.rbNumericNull.TabStop = true;
            this.rbNumericNull.Text = "NULLとする";
            this.rbNumericNull.UseVisualStyleBackColor = true;
            // 
            // btnNumericAdd
            // 
            this.btnNumericAdd.Location = new System.Drawing.Point(281, 293);
            this.btnNumericAdd.Name = "btnNumericAdd";
            this.btnNumericAdd.Size = new System.Drawing.Size(75, 23);
            this.btnNumericAdd.TabIndex = 30;
            this.btnNumericAdd.Text = "入力";
            this.btnNumericAdd.UseVisualStyleBackColor = true;
            this.btnNumericAdd.Click += new System.EventHandler(this.btnNumericAdd_Click);
            // 
            // lblSelectColumn
            // 
            this.lblSelectColumn.AutoSize = true;
            this.lblSelectColumn.Location = new System.Drawing.Point(20, 112);
            this.lblSelectColumn.Name = "lblSelectColumn";
            this.lblSelectColumn.Size = new System.Drawing.Size(67, 15);
            this.lblSelectColumn.TabIndex = 8;
            this.lblSelectColumn.Text = "項目列入力";
            // 
            // lvSelectColumn
            // 
            this.lvSelectColumn.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chExpress,
            this.chItemName,
            this.chType});
            this.lvSelectColumn.FullRowSelect = true;
            this.lvSelectColumn.GridLines = true;
            this.lvSelectColumn.HideSelection = false;
            this.lvSelectColumn.Location = new System.Drawing.Point(22, 127);
            this.lvSelectColumn.Name = "lvSelectColumn";
            this.lvSelectColumn.Size = new System.Drawing.Size(253, 189);
            this.lvSelectColumn.TabIndex = 20;
            this.lvSelectColumn.UseCompatibleStateImageBehavior = false;
            this.lvSelectColumn.View = System.Windows.Forms.View.Details;
            this.lvSelectColumn.DoubleClick += new System.EventHandler(this.lvSelectColumn_DoubleClick);
            // 
            // chExpress
            // 
            this.chExpress.Text = "表示";
            this.chExpress.Width = 50;
            // 
            // chItemName
            // 
            this.chItemName.Text = "項目名称";
            this.chItemName.Width = 120;
            // 
            // chType
            // 
            this.chType.Text = "種別";
            this.chType.Width = 50;
            // 
            // plNumericButton
            // 
            this.plNumericButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plNumericButton.Controls.Add(this.btnPostParentheses);
            this.plNumericButton.Controls.Add(this.btnIf);
            this.plNumericButton.Controls.Add(this.btnPreParentheses);
            this.plNumericButton.Controls.Add(this.btnAddition);
            this.plNumericButton.Controls.Add(this.btnSubtraction);
            this.plNumericButton.Controls.Add(this.btnMultiplication);
            this.plNumericButton.Controls.Add(this.btnDivision);
            this.plNumericButton.Controls.Add(this.btnPeriod);
            this.plNumericButton.Controls.Add(this.btn0);
            this.plNumericButton.Controls.Add(this.btn3);
            this.plNumericButton.Controls.Add(this.btn2);
            this.plNumericButton.Controls.Add(this.btn1);
            this.plNumericButton.Controls.Add(this.btn6);
            this.plNumericButton.Controls.Add(this.btn5);
            this.plNumericButton.Controls.Add(this.btn4);
            this.plNumericButton.Controls.Add(this.btn9);
            this.plNumericButton.Controls.Add(this.btn8);
            this.plNumericButton.Controls.Add(this.btn7);
            this.plNumericButton.Location = new System.Drawing.Point(409, 129);
            this.plNumericButton.Name = "plNumericButton";
            this.plNumericButton.Size = new System.Drawing.Size(150, 187);
            this.plNumericButton.TabIndex = 40;
            // 
            // btnPostParentheses
            // 
            this.btnPostParentheses.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPostParentheses.ForeColor = System.Drawing.Color.Black;
            this.btnPostParentheses.Location = new System.Drawing.Point(113, 149);
            this.btnPostParentheses.Name = "btnPostParentheses";
            this.btnPostParentheses.Size = new System.Drawing.Size(30, 30);
            this.btnPostParentheses.TabIndex = 17;
            this.btnPostParentheses.Tag = ")";
            this.btnPostParentheses.Text = ")";
            this.btnPostParentheses.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPostParentheses.UseVisualStyleBackColor = true;
            this.btnPostParentheses.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btnIf
            // 
            this.btnIf.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnIf.ForeColor = System.Drawing.Color.Black;
            this.btnIf.Location = new System.Drawing.Point(5, 149);
            this.btnIf.Name = "btnIf";
            this.btnIf.Size = new System.Drawing.Size(66, 30);
            this.btnIf.TabIndex = 15;
            this.btnIf.Tag = "";
            this.btnIf.Text = "IF関数...";
            this.btnIf.UseVisualStyleBackColor = true;
            this.btnIf.Click += new System.EventHandler(this.btnIf_Click);
            // 
            // btnPreParentheses
            // 
            this.btnPreParentheses.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPreParentheses.ForeColor = System.Drawing.Color.Black;
            this.btnPreParentheses.Location = new System.Drawing.Point(77, 149);
            this.btnPreParentheses.Name = "btnPreParentheses";
            this.btnPreParentheses.Size = new System.Drawing.Size(30, 30);
            this.btnPreParentheses.TabIndex = 16;
            this.btnPreParentheses.Tag = "(";
            this.btnPreParentheses.Text = "(";
            this.btnPreParentheses.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPreParentheses.UseVisualStyleBackColor = true;
            this.btnPreParentheses.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btnAddition
            // 
            this.btnAddition.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnAddition.ForeColor = System.Drawing.Color.Red;
            this.btnAddition.Location = new System.Drawing.Point(113, 113);
            this.btnAddition.Name = "btnAddition";
            this.btnAddition.Size = new System.Drawing.Size(30, 30);
            this.btnAddition.TabIndex = 14;
            this.btnAddition.Tag = "+";
            this.btnAddition.Text = "+";
            this.btnAddition.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddition.UseVisualStyleBackColor = true;
            this.btnAddition.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btnSubtraction
            // 
            this.btnSubtraction.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSubtraction.ForeColor = System.Drawing.Color.Red;
            this.btnSubtraction.Location = new System.Drawing.Point(113, 77);
            this.btnSubtraction.Name = "btnSubtraction";
            this.btnSubtraction.Size = new System.Drawing.Size(30, 30);
            this.btnSubtraction.TabIndex = 11;
            this.btnSubtraction.Tag = "-";
            this.btnSubtraction.Text = "-";
            this.btnSubtraction.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSubtraction.UseVisualStyleBackColor = true;
            this.btnSubtraction.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btnMultiplication
            // 
            this.btnMultiplication.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnMultiplication.ForeColor = System.Drawing.Color.Red;
            this.btnMultiplication.Location = new System.Drawing.Point(113, 41);
            this.btnMultiplication.Name = "btnMultiplication";
            this.btnMultiplication.Size = new System.Drawing.Size(30, 30);
            this.btnMultiplication.TabIndex = 7;
            this.btnMultiplication.Tag = "*";
            this.btnMultiplication.Text = "×";
            this.btnMultiplication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMultiplication.UseVisualStyleBackColor = true;
            this.btnMultiplication.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btnDivision
            // 
            this.btnDivision.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnDivision.ForeColor = System.Drawing.Color.Red;
            this.btnDivision.Location = new System.Drawing.Point(113, 5);
            this.btnDivision.Name = "btnDivision";
            this.btnDivision.Size = new System.Drawing.Size(30, 30);
            this.btnDivision.TabIndex = 3;
            this.btnDivision.Tag = "/";
            this.btnDivision.Text = "÷";
            this.btnDivision.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDivision.UseVisualStyleBackColor = true;
            this.btnDivision.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btnPeriod
            // 
            this.btnPeriod.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnPeriod.ForeColor = System.Drawing.Color.Red;
            this.btnPeriod.Location = new System.Drawing.Point(77, 113);
            this.btnPeriod.Name = "btnPeriod";
            this.btnPeriod.Size = new System.Drawing.Size(30, 30);
            this.btnPeriod.TabIndex = 13;
            this.btnPeriod.Tag = ".";
            this.btnPeriod.Text = ".";
            this.btnPeriod.UseVisualStyleBackColor = true;
            this.btnPeriod.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn0
            // 
            this.btn0.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn0.ForeColor = System.Drawing.Color.Blue;
            this.btn0.Location = new System.Drawing.Point(5, 113);
            this.btn0.Name = "btn0";
            this.btn0.Size = new System.Drawing.Size(66, 30);
            this.btn0.TabIndex = 12;
            this.btn0.Tag = "0";
            this.btn0.Text = "0";
            this.btn0.UseVisualStyleBackColor = true;
            this.btn0.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn3
            // 
            this.btn3.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn3.ForeColor = System.Drawing.Color.Blue;
            this.btn3.Location = new System.Drawing.Point(77, 77);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(30, 30);
            this.btn3.TabIndex = 10;
            this.btn3.Tag = "3";
            this.btn3.Text = "3";
            this.btn3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn2
            // 
            this.btn2.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn2.ForeColor = System.Drawing.Color.Blue;
            this.btn2.Location = new System.Drawing.Point(41, 77);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(30, 30);
            this.btn2.TabIndex = 9;
            this.btn2.Tag = "2";
            this.btn2.Text = "2";
            this.btn2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn1
            // 
            this.btn1.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn1.ForeColor = System.Drawing.Color.Blue;
            this.btn1.Location = new System.Drawing.Point(5, 77);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(30, 30);
            this.btn1.TabIndex = 8;
            this.btn1.Tag = "1";
            this.btn1.Text = "1";
            this.btn1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn6
            // 
            this.btn6.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn6.ForeColor = System.Drawing.Color.Blue;
            this.btn6.Location = new System.Drawing.Point(77, 41);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(30, 30);
            this.btn6.TabIndex = 6;
            this.btn6.Tag = "6";
            this.btn6.Text = "6";
            this.btn6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn5
            // 
            this.btn5.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn5.ForeColor = System.Drawing.Color.Blue;
            this.btn5.Location = new System.Drawing.Point(41, 41);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(30, 30);
            this.btn5.TabIndex = 5;
            this.btn5.Tag = "5";
            this.btn5.Text = "5";
            this.btn5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn5.UseVisualStyleBackColor = true;
            this.btn5.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn4
            // 
            this.btn4.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn4.ForeColor = System.Drawing.Color.Blue;
            this.btn4.Location = new System.Drawing.Point(5, 41);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(30, 30);
            this.btn4.TabIndex = 4;
            this.btn4.Tag = "4";
            this.btn4.Text = "4";
            this.btn4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn9
            // 
            this.btn9.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn9.ForeColor = System.Drawing.Color.Blue;
            this.btn9.Location = new System.Drawing.Point(77, 5);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(30, 30);
            this.btn9.TabIndex = 2;
            this.btn9.Tag = "9";
            this.btn9.Text = "9";
            this.btn9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn9.UseVisualStyleBackColor = true;
            this.btn9.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn8
            // 
            this.btn8.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn8.ForeColor = System.Drawing.Color.Blue;
            this.btn8.Location = new System.Drawing.Point(41, 5);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(30, 30);
            this.btn8.TabIndex = 1;
            this.btn8.Tag = "8";
            this.btn8.Text = "8";
            this.btn8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn8.UseVisualStyleBackColor = true;
            this.btn8.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // btn7
            // 
            this.btn7.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btn7.ForeColor = System.Drawing.Color.Blue;
            this.btn7.Location = new System.Drawing.Point(5, 5);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(30, 30);
            this.btn7.TabIndex = 0;
            this.btn7.Tag = "7";
            this.btn7.Text = "7";
            this.btn7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btn7.UseVisualStyleBackColor = true;
            this.btn7.Click += new System.EventHandler(this.btnNumericCalculation_Click);
            // 
            // lbShowItemNameOfNumeric
            // 
            this.lbShowItemNameOfNumeric.AutoSize = true;
            this.lbShowItemNameOfNumeric.Location = new System.Drawing.Point(18, 58);
            this.lbShowItemNameOfNumeric.Name = "lbShowItemNameOfNumeric";
            this.lbShowItemNameOfNumeric.Size = new System.Drawing.Size(125, 15);
            this.lbShowItemNameOfNumeric.TabIndex = 5;
            this.lbShowItemNameOfNumeric.Text = "計算式(項目名称表示)";
            // 
            // btnShowItemNameOfNumeric
            // 
            this.btnShowItemNameOfNumeric.Location = new System.Drawing.Point(443, 74);
            this.btnShowItemNameOfNumeric.Name = "btnShowItemNameOfNumeric";
            this.btnShowItemNameOfNumeric.Size = new System.Drawing.Size(75, 23);
            this.btnShowItemNameOfNumeric.TabIndex = 15;
            this.btnShowItemNameOfNumeric.Text = "表示";
            this.btnShowItemNameOfNumeric.UseVisualStyleBackColor = true;
            this.btnShowItemNameOfNumeric.Click += new System.EventHandler(this.btnShowItemNameOfNumeric_Click);
            // 
            // tbShowItemNameOfNumeric
            // 
            this.tbShowItemNameOfNumeric.Location = new System.Drawing.Point(20, 75);
            this.tbShowItemNameOfNumeric.Name = "tbShowItemNameOfNumeric";
            this.tbShowItemNameOfNumeric.ReadOnly = true;
            this.tbShowItemNameOfNumeric.Size = new System.Drawing.Size(403, 23);
            this.tbShowItemNameOfNumeric.TabIndex = 10;
            // 
            // lblNumericCalculation
            // 
            this.lblNumericCalculation.AutoSize = true;
            this.lblNumericCalculation.Location = new System.Drawing.Point(18, 15);
            this.lblNumericCalculation.Name = "lblNumericCalculation";
            this.lblNumericCalculation.Size = new System.Drawing.Size(43, 15);
            this.lblNumericCalculation.TabIndex = 2;
            this.lblNumericCalculation.Text = "計算式";
            // 
            // btnNumericCalculationClear
            // 
            this.btnNumericCalculationClear.Location = new System.Drawing.Point(443, 31);
            this.btnNumericCalculationClear.Name = "btnNumericCalculationClear";
            this.btnNumericCalculationClear.Size = new System.Drawing.Size(75, 23);
            this.btnNumericCalculationClear.TabIndex = 5;
            this.btnNumericCalculationClear.Text = "クリア";
            this.btnNumericCalculationClear.UseVisualStyleBackColor = true;
            this.btnNumericCalculationClear.Click += new System.EventHandler(this.btnNumericCalculationClear_Click);
            // 
            // tbNumericCalculation
            // 
            this.tbNumericCalculation.Location = new System.Drawing.Point(20, 32);
            this.tbNumericCalculation.MaxLength = 1000;
            this.tbNumericCalculation.Name = "tbNumericCalculation";
            this.tbNumericCalculation.Size = new System.Drawing.Size(403, 23);
            this.tbNumericCalculation.TabIndex = 0;
            // 
            // tabpDateCalculation
            // 
            this.tabpDateCalculation.Controls.Add(this.plNumericItemB);
            this.tabpDateCalculation.Controls.Add(this.gbSelectDateCalculation);
            this.tabpDateCalculation.Controls.Add(this.gbDateNotCalculation);
            this.tabpDateCalculation.Controls.Add(this.gbSameDate);
            this.tabpDateCalculation.Controls.Add(this.gbDateItemB);
            this.tabpDateCalculation.Controls.Add(this.gbDateItemA);
            this.tabpDateCalculation.Location = new System.Drawing.Point(4, 24);
            this.tabpDateCalculation.Name = "tabpDateCalculation";
            this.tabpDateCalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tabpDateCalculation.Size = new System.Drawing.Size(613, 324);
            this.tabpDateCalculation.TabIndex = 1;
            this.tabpDateCalculation.Text = "日付計算";
            this.tabpDateCalculation.UseVisualStyleBackColor = true;
            // 
            // plNumericItemB
            // 
            this.plNumericItemB.Controls.Add(this.cbOperator);
            this.plNumericItemB.Controls.Add(this.lblOperator);
            this.plNumericItemB.Controls.Add(this.gbNumericItemB);
            this.plNumericItemB.Location = new System.Drawing.Point(409, 22);
            this.plNumericItemB.Name = "plNumericItemB";
            this.plNumericItemB.Size = new System.Drawing.Size(300, 176);
            this.plNumericItemB.TabIndex = 121;
            // 
            // cbOperator
            // 
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.FormattingEnabled = true;
            this.cbOperator.Items.AddRange(new object[] {
            "+",
            "-"});
            this.cbOperator.Location = new System.Drawing.Point(1, 79);
            this.cbOperator.Name = "cbOperator";
            this.cbOperator.Size = new System.Drawing.Size(55, 23);
            this.cbOperator.TabIndex = 3;
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(7, 64);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(43, 15);
            this.lblOperator.TabIndex = 4;
            this.lblOperator.Text = "演算子";
            // 
            // gbNumericItemB
            // 
            this.gbNumericItemB.Controls.Add(this.gbSelectNumericValue);
            this.gbNumericItemB.Controls.Add(this.gbSelectInputValue);
            this.gbNumericItemB.Controls.Add(this.cbSelectInputValue);
            this.gbNumericItemB.Controls.Add(this.cbDateSelectType);
            this.gbNumericItemB.Location = new System.Drawing.Point(60, 2);
            this.gbNumericItemB.Name = "gbNumericItemB";
            this.gbNumericItemB.Size = new System.Drawing.Size(235, 165);
            this.gbNumericItemB.TabIndex = 6;
            this.gbNumericItemB.TabStop = false;
            this.gbNumericItemB.Text = "項目B";
            // 
            // gbSelectNumericValue
            // 
            this.gbSelectNumericValue.Controls.Add(this.tbSelectNumericValue);
            this.gbSelectNumericValue.Controls.Add(this.btnSelectNumericValue);
            this.gbSelectNumericValue.Location = new System.Drawing.Point(15, 112);
            this.gbSelectNumericValue.Name = "gbSelectNumericValue";
            this.gbSelectNumericValue.Size = new System.Drawing.Size(155, 73);
            this.gbSelectNumericValue.TabIndex = 7;
            this.gbSelectNumericValue.TabStop = false;
            this.gbSelectNumericValue.Text = "数値項目を指定する";
            // 
            // tbSelectNumericValue
            // 
            this.tbSelectNumericValue.Location = new System.Drawing.Point(6, 19);
            this.tbSelectNumericValue.Name = "tbSelectNumericValue";
            this.tbSelectNumericValue.ReadOnly = true;
            this.tbSelectNumericValue.Size = new System.Drawing.Size(144, 23);
            this.tbSelectNumericValue.TabIndex = 2;
            // 
            // btnSelectNumericValue
            // 
            this.btnSelectNumericValue.Location = new System.Drawing.Point(47, 44);
            this.btnSelectNumericValue.Name = "btnSelectNumericValue";
            this.btnSelectNumericValue.Size = new System.Drawing.Size(100, 23);
            this.btnSelectNumericValue.TabIndex = 0;
            this.btnSelectNumericValue.Text = "対象列の選択...";
            this.btnSelectNumericValue.UseVisualStyleBackColor = true;
            this.btnSelectNumericValue.Click += new System.EventHandler(this.btnSelectNumericValue_Click);
            // 
            // gbSelectInputValue
            // 
            this.gbSelectInputValue.Controls.Add(this.nudSelectInputValue);
            this.gbSelectInputValue.Location = new System.Drawing.Point(9, 62);
            this.gbSelectInputValue.Name = "gbSelectInputValue";
            this.gbSelectInputValue.Size = new System.Drawing.Size(155, 44);
            this.gbSelectInputValue.TabIndex = 6;
            this.gbSelectInputValue.TabStop = false;
            this.gbSelectInputValue.Text = "年月日数を指定する";
            // 
            // nudSelectInputValue
            // 
            this.nudSelectInputValue.Location = new System.Drawing.Point(6, 16);
            this.nudSelectInputValue.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudSelectInputValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSelectInputValue.Name = "nudSelectInputValue";
            this.nudSelectInputValue.Size = new System.Drawing.Size(58, 23);
            this.nudSelectInputValue.TabIndex = 4;
            this.nudSelectInputValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbSelectInputValue
            // 
            this.cbSelectInputValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSelectInputValue.FormattingEnabled = true;
            this.cbSelectInputValue.Items.AddRange(new object[] {
            "年",
            "月",
            "日"});
            this.cbSelectInputValue.Location = new System.Drawing.Point(170, 77);
            this.cbSelectInputValue.Name = "cbSelectInputValue";
            this.cbSelectInputValue.Size = new System.Drawing.Size(56, 23);
            this.cbSelectInputValue.TabIndex = 5;
            // 
            // cbDateSelectType
            // 
            this.cbDateSelectType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDateSelectType.FormattingEnabled = true;
            this.cbDateSelectType.Items.AddRange(new object[] {
            "年月日数を指定する",
            "数値項目を指定する"});
            this.cbDateSelectType.Location = new System.Drawing.Point(9, 18);
            this.cbDateSelectType.Name = "cbDateSelectType";
            this.cbDateSelectType.Size = new System.Drawing.Size(160, 23);
            this.cbDateSelectType.TabIndex = 3;
            this.cbDateSelectType.SelectedIndexChanged += new System.EventHandler(this.cbDateSelectType_SelectedIndexChanged);
            // 
            // gbSelectDateCalculation
            // 
            this.gbSelectDateCalculation.Controls.Add(this.rbAnotherDateItem);
            this.gbSelectDateCalculation.Controls.Add(this.rbBothDateItem);
            this.gbSelectDateCalculation.Location = new System.Drawing.Point(20, 6);
            this.gbSelectDateCalculation.Name = "gbSelectDateCalculation";
            this.gbSelectDateCalculation.Size = new System.Drawing.Size(359, 42);
            this.gbSelectDateCalculation.TabIndex = 5;
            this.gbSelectDateCalculation.TabStop = false;
            this.gbSelectDateCalculation.Text = "計算方法";
            // 
            // rbAnotherDateItem
            // 
            this.rbAnotherDateItem.AutoSize = true;
            this.rbAnotherDateItem.Location = new System.Drawing.Point(184, 16);
            this.rbAnotherDateItem.Name = "rbAnotherDateItem";
            this.rbAnotherDateItem.Size = new System.Drawing.Size(139, 19);
            this.rbAnotherDateItem.TabIndex = 1;
            this.rbAnotherDateItem.Text = "日付項目と数値の計算";
            this.rbAnotherDateItem.UseVisualStyleBackColor = true;
            this.rbAnotherDateItem.CheckedChanged += new System.EventHandler(this.rbDateItem_CheckedChanged);
            // 
            // rbBothDateItem
            // 
            this.rbBothDateItem.AutoSize = true;
            this.rbBothDateItem.Checked = true;
            this.rbBothDateItem.Location = new System.Drawing.Point(18, 16);
            this.rbBothDateItem.Name = "rbBothDateItem";
            this.rbBothDateItem.Size = new System.Drawing.Size(131, 19);
            this.rbBothDateItem.TabIndex = 0;
            this.rbBothDateItem.TabStop = true;
            this.rbBothDateItem.Text = "日付項目同士の計算";
            this.rbBothDateItem.UseVisualStyleBackColor = true;
            this.rbBothDateItem.CheckedChanged += new System.EventHandler(this.rbDateItem_CheckedChanged);
            // 
            // gbDateNotCalculation
            // 
            this.gbDateNotCalculation.Controls.Add(this.rbDateZero);
            this.gbDateNotCalculation.Controls.Add(this.rbDateNull);
            this.gbDateNotCalculation.Location = new System.Drawing.Point(292, 236);
            this.gbDateNotCalculation.Name = "gbDateNotCalculation";
            this.gbDateNotCalculation.Size = new System.Drawing.Size(266, 79);
            this.gbDateNotCalculation.TabIndex = 4;
            this.gbDateNotCalculation.TabStop = false;
            this.gbDateNotCalculation.Text = "計算できない時";
            // 
            // rbDateZero
            // 
            this.rbDateZero.AutoSize = true;
            this.rbDateZero.Location = new System.Drawing.Point(20, 50);
            this.rbDateZero.Name = "rbDateZero";
            this.rbDateZero.Size = new System.Drawing.Size(59, 19);
            this.rbDateZero.TabIndex = 1;
            this.rbDateZero.Text = "0とする";
            this.rbDateZero.UseVisualStyleBackColor = true;
            // 
            // rbDateNull
            // 
            this.rbDateNull.AutoSize = true;
            this.rbDateNull.Checked = true;
            this.rbDateNull.Location = new System.Drawing.Point(20, 25);
            this.rbDateNull.Name = "rbDateNull";
            this.rbDateNull.Size = new System.Drawing.Size(84, 19);
            this.rbDateNull.TabIndex = 0;
            this.rbDateNull.TabStop = true;
            this.rbDateNull.Text = "NULLとする";
            this.rbDateNull.UseVisualStyleBackColor = true;
            // 
            // gbSameDate
            // 
            this.gbSameDate.Controls.Add(this.rbSameDateOne);
            this.gbSameDate.Controls.Add(this.rbSameDateZero);
            this.gbSameDate.Location = new System.Drawing.Point(20, 236);
            this.gbSameDate.Name = "gbSameDate";
            this.gbSameDate.Size = new System.Drawing.Size(266, 79);
            this.gbSameDate.TabIndex = 3;
            this.gbSameDate.TabStop = false;
            this.gbSameDate.Text = "同日の計算";
            // 
            // rbSameDateOne
            // 
            this.rbSameDateOne.AutoSize = true;
            this.rbSameDateOne.Location = new System.Drawing.Point(20, 50);
            this.rbSameDateOne.Name = "rbSameDateOne";
            this.rbSameDateOne.Size = new System.Drawing.Size(138, 19);
            this.rbSameDateOne.TabIndex = 1;
            this.rbSameDateOne.Text = "同日の計算を1日とする";
            this.rbSameDateOne.UseVisualStyleBackColor = true;
            // 
            // rbSameDateZero
            // 
            this.rbSameDateZero.AutoSize = true;
            this.rbSameDateZero.Checked = true;
            this.rbSameDateZero.Location = new System.Drawing.Point(20, 25);
            this.rbSameDateZero.Name = "rbSameDateZero";
            this.rbSameDateZero.Size = new System.Drawing.Size(138, 19);
            this.rbSameDateZero.TabIndex = 0;
            this.rbSameDateZero.TabStop = true;
            this.rbSameDateZero.Text = "同日の計算を0日とする";
            this.rbSameDateZero.UseVisualStyleBackColor = true;
            // 
            // gbDateItemB
            // 
            this.gbDateItemB.Controls.Add(this.tbDateItemB);
            this.gbDateItemB.Controls.Add(this.gbItemBDataFormat);
            this.gbDateItemB.Controls.Add(this.btnItemBDateSelectTarget);
            this.gbDateItemB.Location = new System.Drawing.Point(292, 54);
            this.gbDateItemB.Name = "gbDateItemB";
            this.gbDateItemB.Size = new System.Drawing.Size(266, 176);
            this.gbDateItemB.TabIndex = 2;
            this.gbDateItemB.TabStop = false;
            this.gbDateItemB.Text = "項目B";
            // 
            // tbDateItemB
            // 
            this.tbDateItemB.Location = new System.Drawing.Point(117, 26);
            this.tbDateItemB.Name = "tbDateItemB";
            this.tbDateItemB.ReadOnly = true;
            this.tbDateItemB.Size = new System.Drawing.Size(139, 23);
            this.tbDateItemB.TabIndex = 2;
            // 
            // gbItemBDataFormat
            // 
            this.gbItemBDataFormat.Controls.Add(this.lblItemB);
            this.gbItemBDataFormat.Controls.Add(this.cbItemBDateFormat);
            this.gbItemBDataFormat.Controls.Add(this.rbItemBNumeric);
            this.gbItemBDataFormat.Controls.Add(this.rbItemBDate);
            this.gbItemBDataFormat.Location = new System.Drawing.Point(11, 56);
            this.gbItemBDataFormat.Name = "gbItemBDataFormat";
            this.gbItemBDataFormat.Size = new System.Drawing.Size(245, 114);
            this.gbItemBDataFormat.TabIndex = 3;
            this.gbItemBDataFormat.TabStop = false;
            this.gbItemBDataFormat.Text = "対象列のデータ形式";
            // 
            // lblItemB
            // 
            this.lblItemB.AutoSize = true;
            this.lblItemB.Location = new System.Drawing.Point(161, 78);
            this.lblItemB.Name = "lblItemB";
            this.lblItemB.Size = new System.Drawing.Size(80, 15);
            this.lblItemB.TabIndex = 3;
            this.lblItemB.Text = "の形式とみなす";
            // 
            // cbItemBDateFormat
            // 
            this.cbItemBDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemBDateFormat.FormattingEnabled = true;
            this.cbItemBDateFormat.Items.AddRange(new object[] {
            "yyyymmdd",
            "yyyyddmm",
            "mmyyyydd",
            "mmddyyyy",
            "ddyyyymm",
            "ddmmyyyy",
            "yymmdd",
            "yyddmm",
            "mmyydd",
            "mmddyy",
            "ddyymm",
            "ddmmyy"});
            this.cbItemBDateFormat.Location = new System.Drawing.Point(30, 75);
            this.cbItemBDateFormat.Name = "cbItemBDateFormat";
            this.cbItemBDateFormat.Size = new System.Drawing.Size(121, 23);
            this.cbItemBDateFormat.TabIndex = 2;
            // 
            // rbItemBNumeric
            // 
            this.rbItemBNumeric.AutoSize = true;
            this.rbItemBNumeric.Location = new System.Drawing.Point(20, 50);
            this.rbItemBNumeric.Name = "rbItemBNumeric";
            this.rbItemBNumeric.Size = new System.Drawing.Size(77, 19);
            this.rbItemBNumeric.TabIndex = 1;
            this.rbItemBNumeric.Text = "数値データ";
            this.rbItemBNumeric.UseVisualStyleBackColor = true;
            this.rbItemBNumeric.CheckedChanged += new System.EventHandler(this.DateCalculation_CheckedChanged);
            // 
            // rbItemBDate
            // 
            this.rbItemBDate.AutoSize = true;
            this.rbItemBDate.Checked = true;
            this.rbItemBDate.Location = new System.Drawing.Point(20, 25);
            this.rbItemBDate.Name = "rbItemBDate";
            this.rbItemBDate.Size = new System.Drawing.Size(77, 19);
            this.rbItemBDate.TabIndex = 0;
            this.rbItemBDate.TabStop = true;
            this.rbItemBDate.Text = "日付データ";
            this.rbItemBDate.UseVisualStyleBackColor = true;
            // 
            // btnItemBDateSelectTarget
            // 
            this.btnItemBDateSelectTarget.Location = new System.Drawing.Point(9, 24);
            this.btnItemBDateSelectTarget.Name = "btnItemBDateSelectTarget";
            this.btnItemBDateSelectTarget.Size = new System.Drawing.Size(100, 23);
            this.btnItemBDateSelectTarget.TabIndex = 0;
            this.btnItemBDateSelectTarget.Text = "対象列の選択...";
            this.btnItemBDateSelectTarget.UseVisualStyleBackColor = true;
            this.btnItemBDateSelectTarget.Click += new System.EventHandler(this.btnItemBDateSelectTarget_Click);
            // 
            // gbDateItemA
            // 
            this.gbDateItemA.Controls.Add(this.tbDateItemA);
            this.gbDateItemA.Controls.Add(this.gbItemADataFormat);
            this.gbDateItemA.Controls.Add(this.btnItemADateSelectTarget);
            this.gbDateItemA.Location = new System.Drawing.Point(20, 54);
            this.gbDateItemA.Name = "gbDateItemA";
            this.gbDateItemA.Size = new System.Drawing.Size(266, 176);
            this.gbDateItemA.TabIndex = 1;
            this.gbDateItemA.TabStop = false;
            this.gbDateItemA.Text = "項目A";
            // 
            // tbDateItemA
            // 
            this.tbDateItemA.Location = new System.Drawing.Point(117, 26);
            this.tbDateItemA.Name = "tbDateItemA";
            this.tbDateItemA.ReadOnly = true;
            this.tbDateItemA.Size = new System.Drawing.Size(139, 23);
            this.tbDateItemA.TabIndex = 2;
            // 
            // gbItemADataFormat
            // 
            this.gbItemADataFormat.Controls.Add(this.lblItemA);
            this.gbItemADataFormat.Controls.Add(this.cbItemADateFormat);
            this.gbItemADataFormat.Controls.Add(this.rbItemANumeric);
            this.gbItemADataFormat.Controls.Add(this.rbItemADate);
            this.gbItemADataFormat.Location = new System.Drawing.Point(11, 56);
            this.gbItemADataFormat.Name = "gbItemADataFormat";
            this.gbItemADataFormat.Size = new System.Drawing.Size(245, 114);
            this.gbItemADataFormat.TabIndex = 3;
            this.gbItemADataFormat.TabStop = false;
            this.gbItemADataFormat.Text = "対象列のデータ形式";
            // 
            // lblItemA
            // 
            this.lblItemA.AutoSize = true;
            this.lblItemA.Location = new System.Drawing.Point(161, 78);
            this.lblItemA.Name = "lblItemA";
            this.lblItemA.Size = new System.Drawing.Size(80, 15);
            this.lblItemA.TabIndex = 3;
            this.lblItemA.Text = "の形式とみなす";
            // 
            // cbItemADateFormat
            // 
            this.cbItemADateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbItemADateFormat.FormattingEnabled = true;
            this.cbItemADateFormat.Items.AddRange(new object[] {
            "yyyymmdd",
            "yyyyddmm",
            "mmyyyydd",
            "mmddyyyy",
            "ddyyyymm",
            "ddmmyyyy",
            "yymmdd",
            "yyddmm",
            "mmyydd",
            "mmddyy",
            "ddyymm",
            "ddmmyy"});
            this.cbItemADateFormat.Location = new System.Drawing.Point(30, 75);
            this.cbItemADateFormat.Name = "cbItemADateFormat";
            this.cbItemADateFormat.Size = new System.Drawing.Size(121, 23);
            this.cbItemADateFormat.TabIndex = 2;
            // 
            // rbItemANumeric
            // 
            this.rbItemANumeric.AutoSize = true;
            this.rbItemANumeric.Location = new System.Drawing.Point(20, 50);
            this.rbItemANumeric.Name = "rbItemANumeric";
            this.rbItemANumeric.Size = new System.Drawing.Size(77, 19);
            this.rbItemANumeric.TabIndex = 1;
            this.rbItemANumeric.Text = "数値データ";
            this.rbItemANumeric.UseVisualStyleBackColor = true;
            this.rbItemANumeric.CheckedChanged += new System.EventHandler(this.DateCalculation_CheckedChanged);
            // 
            // rbItemADate
            // 
            this.rbItemADate.AutoSize = true;
            this.rbItemADate.Checked = true;
            this.rbItemADate.Location = new System.Drawing.Point(20, 25);
            this.rbItemADate.Name = "rbItemADate";
            this.rbItemADate.Size = new System.Drawing.Size(77, 19);
            this.rbItemADate.TabIndex = 0;
            this.rbItemADate.TabStop = true;
            this.rbItemADate.Text = "日付データ";
            this.rbItemADate.UseVisualStyleBackColor = true;
            // 
            // btnItemADateSelectTarget
            // 
            this.btnItemADateSelectTarget.Location = new System.Drawing.Point(9, 24);
            this.btnItemADateSelectTarget.Name = "btnItemADateSelectTarget";
            this.btnItemADateSelectTarget.Size = new System.Drawing.Size(100, 23);
            this.btnItemADateSelectTarget.TabIndex = 0;
            this.btnItemADateSelectTarget.Text = "対象列の選択...";
            this.btnItemADateSelectTarget.UseVisualStyleBackColor = true;
            this.btnItemADateSelectTarget.Click += new System.EventHandler(this.btnItemADateSelectTarget_Click);
            // 
            // tabpTimeCalculation
            // 
            this.tabpTimeCalculation.Controls.Add(this.gbTimeNotCalculation);
            this.tabpTimeCalculation.Controls.Add(this.gbTimeFormat);
            this.tabpTimeCalculation.Controls.Add(this.gbTimeItemB);
            this.tabpTimeCalculation.Controls.Add(this.gbTimeItemA);
            this.tabpTimeCalculation.Controls.Add(this.lblTimeCalculation);
            this.tabpTimeCalculation.Location = new System.Drawing.Point(4, 24);
            this.tabpTimeCalculation.Name = "tabpTimeCalculation";
            this.tabpTimeCalculation.Padding = new System.Windows.Forms.Padding(3);
            this.tabpTimeCalculation.Size = new System.Drawing.Size(613, 324);
            this.tabpTimeCalculation.TabIndex = 2;
            this.tabpTimeCalculation.Text = "時間計算";
            this.tabpTimeCalculation.UseVisualStyleBackColor = true;
            // 
            // gbTimeNotCalculation
            // 
            this.gbTimeNotCalculation.Controls.Add(this.rbTimeZero);
            this.gbTimeNotCalculation.Controls.Add(this.rbTimeNull);
            this.gbTimeNotCalculation.Location = new System.Drawing.Point(292, 129);
            this.gbTimeNotCalculation.Name = "gbTimeNotCalculation";
            this.gbTimeNotCalculation.Size = new System.Drawing.Size(266, 79);
            this.gbTimeNotCalculation.TabIndex = 9;
            this.gbTimeNotCalculation.TabStop = false;
            this.gbTimeNotCalculation.Text = "計算できない時";
            // 
            // rbTimeZero
            // 
            this.rbTimeZero.AutoSize = true;
            this.rbTimeZero.Location = new System.Drawing.Point(20, 50);
            this.rbTimeZero.Name = "rbTimeZero";
            this.rbTimeZero.Size = new System.Drawing.Size(59, 19);
            this.rbTimeZero.TabIndex = 1;
            this.rbTimeZero.Text = "0とする";
            this.rbTimeZero.UseVisualStyleBackColor = true;
            // 
            // rbTimeNull
            // 
            this.rbTimeNull.AutoSize = true;
            this.rbTimeNull.Checked = true;
            this.rbTimeNull.Location = new System.Drawing.Point(20, 25);
            this.rbTimeNull.Name = "rbTimeNull";
            this.rbTimeNull.Size = new System.Drawing.Size(84, 19);
            this.rbTimeNull.TabIndex = 0;
            this.rbTimeNull.TabStop = true;
            this.rbTimeNull.Text = "NULLとする";
            this.rbTimeNull.UseVisualStyleBackColor = true;
            // 
            // gbTimeFormat
            // 
            this.gbTimeFormat.Controls.Add(this.rbSecondFormat);
            this.gbTimeFormat.Controls.Add(this.rbMinuteFormat);
            this.gbTimeFormat.Controls.Add(this.rbHourFormat);
            this.gbTimeFormat.Controls.Add(this.rbTimeFormat);
            this.gbTimeFormat.Location = new System.Drawing.Point(20, 129);
            this.gbTimeFormat.Name = "gbTimeFormat";
            this.gbTimeFormat.Size = new System.Drawing.Size(266, 79);
            this.gbTimeFormat.TabIndex = 8;
            this.gbTimeFormat.TabStop = false;
            this.gbTimeFormat.Text = "計算結果形式";
            // 
            // rbSecondFormat
            // 
            this.rbSecondFormat.AutoSize = true;
            this.rbSecondFormat.Location = new System.Drawing.Point(120, 50);
            this.rbSecondFormat.Name = "rbSecondFormat";
            this.rbSecondFormat.Size = new System.Drawing.Size(61, 19);
            this.rbSecondFormat.TabIndex = 3;
            this.rbSecondFormat.Text = "秒単位";
            this.rbSecondFormat.UseVisualStyleBackColor = true;
            // 
            // rbMinuteFormat
            // 
            this.rbMinuteFormat.AutoSize = true;
            this.rbMinuteFormat.Location = new System.Drawing.Point(120, 25);
            this.rbMinuteFormat.Name = "rbMinuteFormat";
            this.rbMinuteFormat.Size = new System.Drawing.Size(61, 19);
            this.rbMinuteFormat.TabIndex = 2;
            this.rbMinuteFormat.Text = "分単位";
            this.rbMinuteFormat.UseVisualStyleBackColor = true;
            // 
            // rbHourFormat
            // 
            this.rbHourFormat.AutoSize = true;
            this.rbHourFormat.Location = new System.Drawing.Point(20, 50);
            this.rbHourFormat.Name = "rbHourFormat";
            this.rbHourFormat.Size = new System.Drawing.Size(73, 19);
            this.rbHourFormat.TabIndex = 1;
            this.rbHourFormat.Text = "時間単位";
            this.rbHourFormat.UseVisualStyleBackColor = true;
            // 
            // rbTimeFormat
            // 
            this.rbTimeFormat.AutoSize = true;
            this.rbTimeFormat.Checked = true;
            this.rbTimeFormat.Location = new System.Drawing.Point(20, 25);
            this.rbTimeFormat.Name = "rbTimeFormat";
            this.rbTimeFormat.Size = new System.Drawing.Size(73, 19);
            this.rbTimeFormat.TabIndex = 0;
            this.rbTimeFormat.TabStop = true;
            this.rbTimeFormat.Text = "時間表記";
            this.rbTimeFormat.UseVisualStyleBackColor = true;
            // 
            // gbTimeItemB
            // 
            this.gbTimeItemB.Controls.Add(this.tbTimeItemB);
            this.gbTimeItemB.Controls.Add(this.btnItemBTimeSelectTarget);
            this.gbTimeItemB.Location = new System.Drawing.Point(292, 54);
            this.gbTimeItemB.Name = "gbTimeItemB";
            this.gbTimeItemB.Size = new System.Drawing.Size(266, 69);
            this.gbTimeItemB.TabIndex = 7;
            this.gbTimeItemB.TabStop = false;
            this.gbTimeItemB.Text = "項目B";
            // 
            // tbTimeItemB
            // 
            this.tbTimeItemB.Location = new System.Drawing.Point(117, 26);
            this.tbTimeItemB.Name = "tbTimeItemB";
            this.tbTimeItemB.ReadOnly = true;
            this.tbTimeItemB.Size = new System.Drawing.Size(139, 23);
            this.tbTimeItemB.TabIndex = 2;
            // 
            // btnItemBTimeSelectTarget
            // 
            this.btnItemBTimeSelectTarget.Location = new System.Drawing.Point(9, 24);
            this.btnItemBTimeSelectTarget.Name = "btnItemBTimeSelectTarget";
            this.btnItemBTimeSelectTarget.Size = new System.Drawing.Size(100, 23);
            this.btnItemBTimeSelectTarget.TabIndex = 0;
            this.btnItemBTimeSelectTarget.Text = "対象列の選択...";
            this.btnItemBTimeSelectTarget.UseVisualStyleBackColor = true;
            this.btnItemBTimeSelectTarget.Click += new System.EventHandler(this.btnItemBTimeSelectTarget_Click);
            // 
            // gbTimeItemA
            // 
            this.gbTimeItemA.Controls.Add(this.tbTimeItemA);
            this.gbTimeItemA.Controls.Add(this.btnItemATimeSelectTarget);
            this.gbTimeItemA.Location = new System.Drawing.Point(20, 54);
            this.gbTimeItemA.Name = "gbTimeItemA";
            this.gbTimeItemA.Size = new System.Drawing.Size(266, 69);
            this.gbTimeItemA.TabIndex = 6;
            this.gbTimeItemA.TabStop = false;
            this.gbTimeItemA.Text = "項目A";
            // 
            // tbTimeItemA
            // 
            this.tbTimeItemA.Location = new System.Drawing.Point(117, 26);
            this.tbTimeItemA.Name = "tbTimeItemA";
            this.tbTimeItemA.ReadOnly = true;
            this.tbTimeItemA.Size = new System.Drawing.Size(139, 23);
            this.tbTimeItemA.TabIndex = 2;
            // 
            // btnItemATimeSelectTarget
            // 
            this.btnItemATimeSelectTarget.Location = new System.Drawing.Point(9, 24);
            this.btnItemATimeSelectTarget.Name = "btnItemATimeSelectTarget";
            this.btnItemATimeSelectTarget.Size = new System.Drawing.Size(100, 23);
            this.btnItemATimeSelectTarget.TabIndex = 0;
            this.btnItemATimeSelectTarget.Text = "対象列の選択...";
            this.btnItemATimeSelectTarget.UseVisualStyleBackColor = true;
            this.btnItemATimeSelectTarget.Click += new System.EventHandler(this.btnItemATimeSelectTarget_Click);
            // 
            // lblTimeCalculation
            // 
            this.lblTimeCalculation.AutoSize = true;
            this.lblTimeCalculation.Location = new System.Drawing.Point(18, 18);
            this.lblTimeCalculation.Name = "lblTimeCalculation";
            this.lblTimeCalculation.Size = new System.Drawing.Size(160, 15);
            this.lblTimeCalculation.TabIndex = 5;
            this.lblTimeCalculation.Text = "時間項目　：　項目A - 項目B";
            // 
            // tabpItem
            // 
            this.tabpItem.Controls.Add(this.tabItemOperate);
            this.tabpItem.Location = new System.Drawing.Point(4, 24);
            this.tabpItem.Name = "tabpItem";
            this.tabpItem.Padding = new System.Windows.Forms.Padding(3);
            this.tabpItem.Size = new System.Drawing.Size(627, 423);
            this.tabpItem.TabIndex = 2;
            this.tabpItem.Text = "引用・項目結合";
            this.tabpItem.UseVisualStyleBackColor = true;
            // 
            // tabItemOperate
            // 
            this.tabItemOperate.Controls.Add(this.tabpItemSeparate);
            this.tabItemOperate.Controls.Add(this.tabpItemCombine);
            this.tabItemOperate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabItemOperate.Location = new System.Drawing.Point(3, 3);
            this.tabItemOperate.Name = "tabItemOperate";
            this.tabItemOperate.SelectedIndex = 0;
            this.tabItemOperate.Size = new System.Drawing.Size(621, 417);
            this.tabItemOperate.TabIndex = 0;
            this.tabItemOperate.SelectedIndexChanged += new System.EventHandler(this.tabProcessing_SelectedIndexChanged);
            // 
            // tabpItemSeparate
            // 
            this.tabpItemSeparate.Controls.Add(this.gbDividString);
            this.tabpItemSeparate.Controls.Add(this.gbDividDigit);
            this.tabpItemSeparate.Controls.Add(this.gbDividType);
            this.tabpItemSeparate.Location = new System.Drawing.Point(4, 24);
            this.tabpItemSeparate.Name = "tabpItemSeparate";
            this.tabpItemSeparate.Padding = new System.Windows.Forms.Padding(3);
            this.tabpItemSeparate.Size = new System.Drawing.Size(613, 389);
            this.tabpItemSeparate.TabIndex = 0;
            this.tabpItemSeparate.Text = "引用";
            this.tabpItemSeparate.UseVisualStyleBackColor = true;
            // 
            // gbDividString
            // 
            this.gbDividString.Controls.Add(this.lblDividStringTargetPos2);
            this.gbDividString.Controls.Add(this.lblDividStringTargetPos);
            this.gbDividString.Controls.Add(this.nudDividStringTargetPos);
            this.gbDividString.Controls.Add(this.btnDividStringDeleteAll);
            this.gbDividString.Controls.Add(this.dgvDividString);
            this.gbDividString.Controls.Add(this.btnDividStringDelete);
            this.gbDividString.Controls.Add(this.lblDividStringCount2);
            this.gbDividString.Controls.Add(this.nudDividStringCount);
            this.gbDividString.Controls.Add(this.lblDividStringCount);
            this.gbDividString.Controls.Add(this.gbStringTreatFullSizeChar);
            this.gbDividString.Location = new System.Drawing.Point(563, 62);
            this.gbDividString.Name = "gbDividString";
            this.gbDividString.Size = new System.Drawing.Size(538, 209);
            this.gbDividString.TabIndex = 7;
            this.gbDividString.TabStop = false;
            this.gbDividString.Text = "文字分割";
            // 
            // lblDividStringTargetPos2
            // 
            this.lblDividStringTargetPos2.AutoSize = true;
            this.lblDividStringTargetPos2.Location = new System.Drawing.Point(402, 182);
            this.lblDividStringTargetPos2.Name = "lblDividStringTargetPos2";
            this.lblDividStringTargetPos2.Size = new System.Drawing.Size(26, 15);
            this.lblDividStringTargetPos2.TabIndex = 9;
            this.lblDividStringTargetPos2.Text = "1～";
            // 
            // lblDividStringTargetPos
            // 
            this.lblDividStringTargetPos.AutoSize = true;
            this.lblDividStringTargetPos.Location = new System.Drawing.Point(344, 165);
            this.lblDividStringTargetPos.Name = "lblDividStringTargetPos";
            this.lblDividStringTargetPos.Size = new System.Drawing.Size(86, 15);
            this.lblDividStringTargetPos.TabIndex = 7;
            this.lblDividStringTargetPos.Text = "使用する位置：";
            // 
            // nudDividStringTargetPos
            // 
            this.nudDividStringTargetPos.Location = new System.Drawing.Point(346, 180);
            this.nudDividStringTargetPos.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudDividStringTargetPos.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDividStringTargetPos.Name = "nudDividStringTargetPos";
            this.nudDividStringTargetPos.Size = new System.Drawing.Size(50, 23);
            this.nudDividStringTargetPos.TabIndex = 8;
            this.nudDividStringTargetPos.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnDividStringDeleteAll
            // 
            this.btnDividStringDeleteAll.Location = new System.Drawing.Point(233, 54);
            this.btnDividStringDeleteAll.Name = "btnDividStringDeleteAll";
            this.btnDividStringDeleteAll.Size = new System.Drawing.Size(100, 23);
            this.btnDividStringDeleteAll.TabIndex = 2;
            this.btnDividStringDeleteAll.Text = "全削除";
            this.btnDividStringDeleteAll.UseVisualStyleBackColor = true;
            this.btnDividStringDeleteAll.Click += new System.EventHandler(this.btnDividStringDeleteAll_Click);
            // 
            // dgvDividString
            // 
            this.dgvDividString.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDividString.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDividString.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDividString.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DividCharColumn});
            this.dgvDividString.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDividString.Location = new System.Drawing.Point(15, 20);
            this.dgvDividString.Name = "dgvDividString";
            this.dgvDividString.RowTemplate.Height = 21;
            this.dgvDividString.ShowEditingIcon = false;
            this.dgvDividString.Size = new System.Drawing.Size(212, 178);
            this.dgvDividString.TabIndex = 0;
            this.dgvDividString.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.cdgv_CellPainting);
            // 
            // DividCharColumn
            // 
            this.DividCharColumn.HeaderText = "分割文字";
            this.DividCharColumn.MaxInputLength = 256;
            this.DividCharColumn.Name = "DividCharColumn";
            this.DividCharColumn.Width = 150;
            // 
            // btnDividStringDelete
            // 
            this.btnDividStringDelete.Location = new System.Drawing.Point(233, 25);
            this.btnDividStringDelete.Name = "btnDividStringDelete";
            this.btnDividStringDelete.Size = new System.Drawing.Size(100, 23);
            this.btnDividStringDelete.TabIndex = 1;
            this.btnDividStringDelete.Text = "削除";
            this.btnDividStringDelete.UseVisualStyleBackColor = true;
            this.btnDividStringDelete.Click += new System.EventHandler(this.btnDividStringDelete_Click);
            // 
            // lblDividStringCount2
            // 
            this.lblDividStringCount2.AutoSize = true;
            this.lblDividStringCount2.Location = new System.Drawing.Point(402, 139);
            this.lblDividStringCount2.Name = "lblDividStringCount2";
            this.lblDividStringCount2.Size = new System.Drawing.Size(64, 15);
            this.lblDividStringCount2.TabIndex = 6;
            this.lblDividStringCount2.Text = "2～20分割";
            // 
            // nudDividStringCount
            // 
            this.nudDividStringCount.Location = new System.Drawing.Point(346, 137);
            this.nudDividStringCount.Name = "nudDividStringCount";
            this.nudDividStringCount.Size = new System.Drawing.Size(50, 23);
            this.nudDividStringCount.TabIndex = 5;
            this.nudDividStringCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDividStringCount.ValueChanged += new System.EventHandler(this.nudDividStringCount_ValueChanged);
            // 
            // lblDividStringCount
            // 
            this.lblDividStringCount.AutoSize = true;
            this.lblDividStringCount.Location = new System.Drawing.Point(344, 122);
            this.lblDividStringCount.Name = "lblDividStringCount";
            this.lblDividStringCount.Size = new System.Drawing.Size(67, 15);
            this.lblDividStringCount.TabIndex = 4;
            this.lblDividStringCount.Text = "分割列数：";
            // 
            // gbStringTreatFullSizeChar
            // 
            this.gbStringTreatFullSizeChar.Controls.Add(this.rbStringNotAdd);
            this.gbStringTreatFullSizeChar.Controls.Add(this.rbStringAddBackItem);
            this.gbStringTreatFullSizeChar.Controls.Add(this.rbStringAddFrontItem);
            this.gbStringTreatFullSizeChar.Location = new System.Drawing.Point(346, 21);
            this.gbStringTreatFullSizeChar.Name = "gbStringTreatFullSizeChar";
            this.gbStringTreatFullSizeChar.Size = new System.Drawing.Size(182, 90);
            this.gbStringTreatFullSizeChar.TabIndex = 3;
            this.gbStringTreatFullSizeChar.TabStop = false;
            this.gbStringTreatFullSizeChar.Text = "分割文字の対応";
            // 
            // rbStringNotAdd
            // 
            this.rbStringNotAdd.AutoSize = true;
            this.rbStringNotAdd.Location = new System.Drawing.Point(6, 18);
            this.rbStringNotAdd.Name = "rbStringNotAdd";
            this.rbStringNotAdd.Size = new System.Drawing.Size(157, 19);
            this.rbStringNotAdd.TabIndex = 0;
            this.rbStringNotAdd.TabStop = true;
            this.rbStringNotAdd.Text = "分割文字は項目に加えない";
            this.rbStringNotAdd.UseVisualStyleBackColor = true;
            // 
            // rbStringAddBackItem
            // 
            this.rbStringAddBackItem.AutoSize = true;
            this.rbStringAddBackItem.Location = new System.Drawing.Point(6, 62);
            this.rbStringAddBackItem.Name = "rbStringAddBackItem";
            this.rbStringAddBackItem.Size = new System.Drawing.Size(152, 19);
            this.rbStringAddBackItem.TabIndex = 2;
            this.rbStringAddBackItem.TabStop = true;
            this.rbStringAddBackItem.Text = "分割した後の項目に加える";
            this.rbStringAddBackItem.UseVisualStyleBackColor = true;
            // 
            // rbStringAddFrontItem
            // 
            this.rbStringAddFrontItem.AutoSize = true;
            this.rbStringAddFrontItem.Location = new System.Drawing.Point(6, 40);
            this.rbStringAddFrontItem.Name = "rbStringAddFrontItem";
            this.rbStringAddFrontItem.Size = new System.Drawing.Size(152, 19);
            this.rbStringAddFrontItem.TabIndex = 1;
            this.rbStringAddFrontItem.TabStop = true;
            this.rbStringAddFrontItem.Text = "分割した前の項目に加える";
            this.rbStringAddFrontItem.UseVisualStyleBackColor = true;
            // 
            // gbDividDigit
            // 
            this.gbDividDigit.Controls.Add(this.lblDividDigitExplain);
            this.gbDividDigit.Controls.Add(this.nudDigitLength);
            this.gbDividDigit.Controls.Add(this.lblDigitLength);
            this.gbDividDigit.Controls.Add(this.nudDigitStartPos);
            this.gbDividDigit.Controls.Add(this.lblDigitStartPos);
            this.gbDividDigit.Controls.Add(this.pnlDividDigitBack);
            this.gbDividDigit.Controls.Add(this.lblDigitRowNo);
            this.gbDividDigit.Controls.Add(this.nudDigitRowNo);
            this.gbDividDigit.Controls.Add(this.gbDigitTreatFullSizeChar);
            this.gbDividDigit.Location = new System.Drawing.Point(10, 62);
            this.gbDividDigit.Name = "gbDividDigit";
            this.gbDividDigit.Size = new System.Drawing.Size(538, 258);
            this.gbDividDigit.TabIndex = 6;
            this.gbDividDigit.TabStop = false;
            this.gbDividDigit.Text = "桁数分割";
            // 
            // lblDividDigitExplain
            // 
            this.lblDividDigitExplain.AutoSize = true;
            this.lblDividDigitExplain.Location = new System.Drawing.Point(6, 144);
            this.lblDividDigitExplain.Name = "lblDividDigitExplain";
            this.lblDividDigitExplain.Size = new System.Drawing.Size(209, 15);
            this.lblDividDigitExplain.TabIndex = 7;
            this.lblDividDigitExplain.Text = "使用したい範囲をマウスでドラッグして下さい";
            // 
            // nudDigitLength
            // 
            this.nudDigitLength.Location = new System.Drawing.Point(170, 43);
            this.nudDigitLength.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudDigitLength.Name = "nudDigitLength";
            this.nudDigitLength.Size = new System.Drawing.Size(50, 23);
            this.nudDigitLength.TabIndex = 5;
            this.nudDigitLength.ValueChanged += new System.EventHandler(this.nudStartPosAndLength_ValueChanged);
            // 
            // lblDigitLength
            // 
            this.lblDigitLength.AutoSize = true;
            this.lblDigitLength.Location = new System.Drawing.Point(139, 45);
            this.lblDigitLength.Name = "lblDigitLength";
            this.lblDigitLength.Size = new System.Drawing.Size(31, 15);
            this.lblDigitLength.TabIndex = 4;
            this.lblDigitLength.Text = "幅：";
            // 
            // nudDigitStartPos
            // 
            this.nudDigitStartPos.Location = new System.Drawing.Point(73, 43);
            this.nudDigitStartPos.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudDigitStartPos.Name = "nudDigitStartPos";
            this.nudDigitStartPos.Size = new System.Drawing.Size(50, 23);
            this.nudDigitStartPos.TabIndex = 3;
            this.nudDigitStartPos.ValueChanged += new System.EventHandler(this.nudStartPosAndLength_ValueChanged);
            // 
            // lblDigitStartPos
            // 
            this.lblDigitStartPos.AutoSize = true;
            this.lblDigitStartPos.Location = new System.Drawing.Point(6, 45);
            this.lblDigitStartPos.Name = "lblDigitStartPos";
            this.lblDigitStartPos.Size = new System.Drawing.Size(67, 15);
            this.lblDigitStartPos.TabIndex = 2;
            this.lblDigitStartPos.Text = "開始位置：";
            // 
            // pnlDividDigitBack
            // 
            this.pnlDividDigitBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlDividDigitBack.Controls.Add(this.hsbDividDigit);
            this.pnlDividDigitBack.Controls.Add(this.pnlDividDigitRange);
            this.pnlDividDigitBack.Location = new System.Drawing.Point(6, 68);
            this.pnlDividDigitBack.Name = "pnlDividDigitBack";
            this.pnlDividDigitBack.Size = new System.Drawing.Size(526, 70);
            this.pnlDividDigitBack.TabIndex = 6;
            // 
            // hsbDividDigit
            // 
            this.hsbDividDigit.Location = new System.Drawing.Point(0, 51);
            this.hsbDividDigit.Name = "hsbDividDigit";
            this.hsbDividDigit.Size = new System.Drawing.Size(524, 18);
            this.hsbDividDigit.TabIndex = 1;
            // 
            // pnlDividDigitRange
            // 
            this.pnlDividDigitRange.BackColor = System.Drawing.Color.Transparent;
            this.pnlDividDigitRange.Location = new System.Drawing.Point(86, 3);
            this.pnlDividDigitRange.Name = "pnlDividDigitRange";
            this.pnlDividDigitRange.Size = new System.Drawing.Size(98, 44);
            this.pnlDividDigitRange.TabIndex = 0;
            this.pnlDividDigitRange.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlDividDigitRange_Scroll);
            this.pnlDividDigitRange.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlDividDigitRange_Paint);
            this.pnlDividDigitRange.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlDividDigitRange_MouseDown);
            this.pnlDividDigitRange.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlDividDigitRange_MouseMove);
            this.pnlDividDigitRange.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlDividDigitRange_MouseUp);
            // 
            // lblDigitRowNo
            // 
            this.lblDigitRowNo.AutoSize = true;
            this.lblDigitRowNo.Location = new System.Drawing.Point(18, 20);
            this.lblDigitRowNo.Name = "lblDigitRowNo";
            this.lblDigitRowNo.Size = new System.Drawing.Size(55, 15);
            this.lblDigitRowNo.TabIndex = 0;
            this.lblDigitRowNo.Text = "参照行：";
            // 
            // nudDigitRowNo
            // 
            this.nudDigitRowNo.Location = new System.Drawing.Point(73, 18);
            this.nudDigitRowNo.Name = "nudDigitRowNo";
            this.nudDigitRowNo.Size = new System.Drawing.Size(50, 23);
            this.nudDigitRowNo.TabIndex = 1;
            this.nudDigitRowNo.ValueChanged += new System.EventHandler(this.nudDigitRowNo_ValueChanged);
            // 
            // gbDigitTreatFullSizeChar
            // 
            this.gbDigitTreatFullSizeChar.Controls.Add(this.rbDigitAddBackItem);
            this.gbDigitTreatFullSizeChar.Controls.Add(this.rbDigitAddPreItem);
            this.gbDigitTreatFullSizeChar.Location = new System.Drawing.Point(6, 168);
            this.gbDigitTreatFullSizeChar.Name = "gbDigitTreatFullSizeChar";
            this.gbDigitTreatFullSizeChar.Size = new System.Drawing.Size(200, 68);
            this.gbDigitTreatFullSizeChar.TabIndex = 8;
            this.gbDigitTreatFullSizeChar.TabStop = false;
            this.gbDigitTreatFullSizeChar.Text = "泣き別れが発生した場合の処理";
            // 
            // rbDigitAddBackItem
            // 
            this.rbDigitAddBackItem.AutoSize = true;
            this.rbDigitAddBackItem.Location = new System.Drawing.Point(6, 40);
            this.rbDigitAddBackItem.Name = "rbDigitAddBackItem";
            this.rbDigitAddBackItem.Size = new System.Drawing.Size(152, 19);
            this.rbDigitAddBackItem.TabIndex = 1;
            this.rbDigitAddBackItem.Text = "分割した後の項目に加える";
            this.rbDigitAddBackItem.UseVisualStyleBackColor = true;
            // 
            // rbDigitAddPreItem
            // 
            this.rbDigitAddPreItem.AutoSize = true;
            this.rbDigitAddPreItem.Checked = true;
            this.rbDigitAddPreItem.Location = new System.Drawing.Point(6, 18);
            this.rbDigitAddPreItem.Name = "rbDigitAddPreItem";
            this.rbDigitAddPreItem.Size = new System.Drawing.Size(152, 19);
            this.rbDigitAddPreItem.TabIndex = 0;
            this.rbDigitAddPreItem.TabStop = true;
            this.rbDigitAddPreItem.Text = "分割した前の項目に加える";
            this.rbDigitAddPreItem.UseVisualStyleBackColor = true;
            // 
            // gbDividType
            // 
            this.gbDividType.Controls.Add(this.rbDividDigit);
            this.gbDividType.Controls.Add(this.rbDividString);
            this.gbDividType.Location = new System.Drawing.Point(10, 10);
            this.gbDividType.Name = "gbDividType";
            this.gbDividType.Size = new System.Drawing.Size(538, 46);
            this.gbDividType.TabIndex = 5;
            this.gbDividType.TabStop = false;
            this.gbDividType.Text = "分割の種類";
            // 
            // rbDividDigit
            // 
            this.rbDividDigit.AutoSize = true;
            this.rbDividDigit.Checked = true;
            this.rbDividDigit.Location = new System.Drawing.Point(6, 18);
            this.rbDividDigit.Name = "rbDividDigit";
            this.rbDividDigit.Size = new System.Drawing.Size(73, 19);
            this.rbDividDigit.TabIndex = 0;
            this.rbDividDigit.TabStop = true;
            this.rbDividDigit.Text = "桁数分割";
            this.rbDividDigit.UseVisualStyleBackColor = true;
            this.rbDividDigit.CheckedChanged += new System.EventHandler(this.rbDividDigit_CheckedChanged);
            // 
            // rbDividString
            // 
            this.rbDividString.AutoSize = true;
            this.rbDividString.Location = new System.Drawing.Point(120, 18);
            this.rbDividString.Name = "rbDividString";
            this.rbDividString.Size = new System.Drawing.Size(73, 19);
            this.rbDividString.TabIndex = 1;
            this.rbDividString.Text = "文字分割";
            this.rbDividString.UseVisualStyleBackColor = true;
            // 
            // tabpItemCombine
            // 
            this.tabpItemCombine.Controls.Add(this.plCombine);
            this.tabpItemCombine.Controls.Add(this.btnCombineAdd);
            this.tabpItemCombine.Controls.Add(this.btnCombineDoubleQuote);
            this.tabpItemCombine.Controls.Add(this.btnCombinePlus);
            this.tabpItemCombine.Controls.Add(this.lblCombineItem);
            this.tabpItemCombine.Controls.Add(this.lvCombineItem);
            this.tabpItemCombine.Controls.Add(this.lblShowItemCombine);
            this.tabpItemCombine.Controls.Add(this.btnShowItemNameOfCombine);
            this.tabpItemCombine.Controls.Add(this.tbShowItemCombine);
            this.tabpItemCombine.Controls.Add(this.lblCombine);
            this.tabpItemCombine.Controls.Add(this.btnCombineClear);
            this.tabpItemCombine.Controls.Add(this.tbCombine);
            this.tabpItemCombine.Location = new System.Drawing.Point(4, 24);
            this.tabpItemCombine.Name = "tabpItemCombine";
            this.tabpItemCombine.Padding = new System.Windows.Forms.Padding(3);
            this.tabpItemCombine.Size = new System.Drawing.Size(613, 389);
            this.tabpItemCombine.TabIndex = 1;
            this.tabpItemCombine.Text = "項目結合";
            this.tabpItemCombine.UseVisualStyleBackColor = true;
            // 
            // plCombine
            // 
            this.plCombine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plCombine.Controls.Add(this.lblCombine1);
            this.plCombine.Controls.Add(this.lblCombine2);
            this.plCombine.Location = new System.Drawing.Point(22, 328);
            this.plCombine.Name = "plCombine";
            this.plCombine.Size = new System.Drawing.Size(399, 58);
            this.plCombine.TabIndex = 42;
            // 
            // lblCombine1
            // 
            this.lblCombine1.AutoSize = true;
            this.lblCombine1.Location = new System.Drawing.Point(9, 12);
            this.lblCombine1.Name = "lblCombine1";
            this.lblCombine1.Size = new System.Drawing.Size(335, 15);
            this.lblCombine1.TabIndex = 1;
            this.lblCombine1.Text = "・IF関数内で文字列を使用する場合は\"文字列\"のように指定します。";
            // 
            // lblCombine2
            // 
            this.lblCombine2.AutoSize = true;
            this.lblCombine2.Location = new System.Drawing.Point(9, 35);
            this.lblCombine2.Name = "lblCombine2";
            this.lblCombine2.Size = new System.Drawing.Size(288, 15);
            this.lblCombine2.TabIndex = 2;
            this.lblCombine2.Text = "・「\"」を文字として使用する場合は重ねて「\"\"」と指定します。";
            // 
            // btnCombineAdd
            // 
            this.btnCombineAdd.Location = new System.Drawing.Point(275, 293);
            this.btnCombineAdd.Name = "btnCombineAdd";
            this.btnCombineAdd.Size = new System.Drawing.Size(75, 23);
            this.btnCombineAdd.TabIndex = 35;
            this.btnCombineAdd.Text = "入力";
            this.btnCombineAdd.UseVisualStyleBackColor = true;
            this.btnCombineAdd.Click += new System.EventHandler(this.btnCombineAdd_Click);
            // 
            // btnCombineDoubleQuote
            // 
            this.btnCombineDoubleQuote.Location = new System.Drawing.Point(275, 264);
            this.btnCombineDoubleQuote.Name = "btnCombineDoubleQuote";
            this.btnCombineDoubleQuote.Size = new System.Drawing.Size(75, 23);
            this.btnCombineDoubleQuote.TabIndex = 30;
            this.btnCombineDoubleQuote.Text = "”";
            this.btnCombineDoubleQuote.UseVisualStyleBackColor = true;
            this.btnCombineDoubleQuote.Click += new System.EventHandler(this.btnCombineDoubleQuote_Click);
            // 
            // btnCombinePlus
            // 
            this.btnCombinePlus.Location = new System.Drawing.Point(275, 235);
            this.btnCombinePlus.Name = "btnCombinePlus";
            this.btnCombinePlus.Size = new System.Drawing.Size(75, 23);
            this.btnCombinePlus.TabIndex = 25;
            this.btnCombinePlus.Text = "+";
            this.btnCombinePlus.UseVisualStyleBackColor = true;
            this.btnCombinePlus.Click += new System.EventHandler(this.btnCombinePlus_Click);
            // 
            // lblCombineItem
            // 
            this.lblCombineItem.AutoSize = true;
            this.lblCombineItem.Location = new System.Drawing.Point(20, 112);
            this.lblCombineItem.Name = "lblCombineItem";
            this.lblCombineItem.Size = new System.Drawing.Size(108, 15);
            this.lblCombineItem.TabIndex = 22;
            this.lblCombineItem.Text = "結合する項目の指定";
            // 
            // lvCombineItem
            // 
            this.lvCombineItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chCombineExpress,
            this.chCombineItemName,
            this.chCombineType});
            this.lvCombineItem.FullRowSelect = true;
            this.lvCombineItem.GridLines = true;
            this.lvCombineItem.HideSelection = false;
            this.lvCombineItem.Location = new System.Drawing.Point(22, 127);
            this.lvCombineItem.Name = "lvCombineItem";
            this.lvCombineItem.Size = new System.Drawing.Size(247, 189);
            this.lvCombineItem.TabIndex = 20;
            this.lvCombineItem.UseCompatibleStateImageBehavior = false;
            this.lvCombineItem.View = System.Windows.Forms.View.Details;
            this.lvCombineItem.DoubleClick += new System.EventHandler(this.lvCombineItem_DoubleClick);
            // 
            // chCombineExpress
            // 
            this.chCombineExpress.Text = "表示";
            this.chCombineExpress.Width = 50;
            // 
            // chCombineItemName
            // 
            this.chCombineItemName.Text = "項目名称";
            this.chCombineItemName.Width = 120;
            // 
            // chCombineType
            // 
            this.chCombineType.Text = "種別";
            this.chCombineType.Width = 50;
            // 
            // lblShowItemCombine
            // 
            this.lblShowItemCombine.AutoSize = true;
            this.lblShowItemCombine.Location = new System.Drawing.Point(18, 60);
            this.lblShowItemCombine.Name = "lblShowItemCombine";
            this.lblShowItemCombine.Size = new System.Drawing.Size(137, 15);
            this.lblShowItemCombine.TabIndex = 19;
            this.lblShowItemCombine.Text = "結合内容(項目名称表示)";
            // 
            // btnShowItemNameOfCombine
            // 
            this.btnShowItemNameOfCombine.Location = new System.Drawing.Point(443, 75);
            this.btnShowItemNameOfCombine.Name = "btnShowItemNameOfCombine";
            this.btnShowItemNameOfCombine.Size = new System.Drawing.Size(75, 23);
            this.btnShowItemNameOfCombine.TabIndex = 15;
            this.btnShowItemNameOfCombine.Text = "表示";
            this.btnShowItemNameOfCombine.UseVisualStyleBackColor = true;
            this.btnShowItemNameOfCombine.Click += new System.EventHandler(this.btnShowItemNameOfCombine_Click);
            // 
            // tbShowItemCombine
            // 
            this.tbShowItemCombine.Location = new System.Drawing.Point(20, 76);
            this.tbShowItemCombine.Name = "tbShowItemCombine";
            this.tbShowItemCombine.ReadOnly = true;
            this.tbShowItemCombine.Size = new System.Drawing.Size(403, 23);
            this.tbShowItemCombine.TabIndex = 10;
            // 
            // lblCombine
            // 
            this.lblCombine.AutoSize = true;
            this.lblCombine.Location = new System.Drawing.Point(18, 18);
            this.lblCombine.Name = "lblCombine";
            this.lblCombine.Size = new System.Drawing.Size(55, 15);
            this.lblCombine.TabIndex = 17;
            this.lblCombine.Text = "結合内容";
            // 
            // btnCombineClear
            // 
            this.btnCombineClear.Location = new System.Drawing.Point(443, 34);
            this.btnCombineClear.Name = "btnCombineClear";
            this.btnCombineClear.Size = new System.Drawing.Size(75, 23);
            this.btnCombineClear.TabIndex = 5;
            this.btnCombineClear.Text = "クリア";
            this.btnCombineClear.UseVisualStyleBackColor = true;
            this.btnCombineClear.Click += new System.EventHandler(this.btnCombineClear_Click);
            // 
            // tbCombine
            // 
            this.tbCombine.Location = new System.Drawing.Point(20, 35);
            this.tbCombine.MaxLength = 1000;
            this.tbCombine.Name = "tbCombine";
            this.tbCombine.Size = new System.Drawing.Size(403, 23);
            this.tbCombine.TabIndex = 0;
            // 
            // tabpRanking
            // 
            this.tabpRanking.Controls.Add(this.gbRankFileSetting);
            this.tabpRanking.Controls.Add(this.btnRankExport);
            this.tabpRanking.Controls.Add(this.btnRankImport);
            this.tabpRanking.Controls.Add(this.btnRankAllDelete);
            this.tabpRanking.Controls.Add(this.btnRankDelete);
            this.tabpRanking.Controls.Add(this.gbRankAutoSetting);
            this.tabpRanking.Controls.Add(this.gbRankType);
            this.tabpRanking.Controls.Add(this.cdgvRankList);
            this.tabpRanking.Location = new System.Drawing.Point(4, 24);
            this.tabpRanking.Name = "tabpRanking";
            this.tabpRanking.Padding = new System.Windows.Forms.Padding(3);
            this.tabpRanking.Size = new System.Drawing.Size(627, 423);
            this.tabpRanking.TabIndex = 3;
            this.tabpRanking.Text = "ランク設定";
            this.tabpRanking.UseVisualStyleBackColor = true;
            // 
            // gbRankFileSetting
            // 
            this.gbRankFileSetting.Controls.Add(this.tbFileRank);
            this.gbRankFileSetting.Controls.Add(this.btnFileRank);
            this.gbRankFileSetting.Controls.Add(this.lblFileRank);
            this.gbRankFileSetting.Location = new System.Drawing.Point(193, 278);
            this.gbRankFileSetting.Name = "gbRankFileSetting";
            this.gbRankFileSetting.Size = new System.Drawing.Size(408, 119);
            this.gbRankFileSetting.TabIndex = 61;
            this.gbRankFileSetting.TabStop = false;
            this.gbRankFileSetting.Text = "ランクファイル設定";
            // 
            // tbFileRank
            // 
            this.tbFileRank.DecimalByteLength = 10;
            this.tbFileRank.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbFileRank.IntegralByteLength = 256;
            this.tbFileRank.Location = new System.Drawing.Point(22, 40);
            this.tbFileRank.MaxLength = 1026;
            this.tbFileRank.MinusValueFlg = true;
            this.tbFileRank.Name = "tbFileRank";
            this.tbFileRank.ReadOnly = true;
            this.tbFileRank.Size = new System.Drawing.Size(345, 23);
            this.tbFileRank.TabIndex = 10;
            // 
            // btnFileRank
            // 
            this.btnFileRank.Location = new System.Drawing.Point(373, 39);
            this.btnFileRank.Name = "btnFileRank";
            this.btnFileRank.Size = new System.Drawing.Size(27, 23);
            this.btnFileRank.TabIndex = 60;
            this.btnFileRank.Text = "...";
            this.btnFileRank.UseVisualStyleBackColor = true;
            this.btnFileRank.Click += new System.EventHandler(this.btnFileRank_Click);
            // 
            // lblFileRank
            // 
            this.lblFileRank.AutoSize = true;
            this.lblFileRank.Location = new System.Drawing.Point(20, 24);
            this.lblFileRank.Name = "lblFileRank";
            this.lblFileRank.Size = new System.Drawing.Size(102, 15);
            this.lblFileRank.TabIndex = 0;
            this.lblFileRank.Text = "ランク設定ファイル：";
            // 
            // btnRankExport
            // 
            this.btnRankExport.Location = new System.Drawing.Point(482, 249);
            this.btnRankExport.Name = "btnRankExport";
            this.btnRankExport.Size = new System.Drawing.Size(100, 23);
            this.btnRankExport.TabIndex = 60;
            this.btnRankExport.Text = "エクスポート...";
            this.btnRankExport.UseVisualStyleBackColor = true;
            this.btnRankExport.Click += new System.EventHandler(this.btnRankExport_Click);
            // 
            // btnRankImport
            // 
            this.btnRankImport.Location = new System.Drawing.Point(482, 211);
            this.btnRankImport.Name = "btnRankImport";
            this.btnRankImport.Size = new System.Drawing.Size(100, 23);
            this.btnRankImport.TabIndex = 50;
            this.btnRankImport.Text = "インポート...";
            this.btnRankImport.UseVisualStyleBackColor = true;
            this.btnRankImport.Click += new System.EventHandler(this.btnRankImport_Click);
            // 
            // btnRankAllDelete
            // 
            this.btnRankAllDelete.Location = new System.Drawing.Point(482, 173);
            this.btnRankAllDelete.Name = "btnRankAllDelete";
            this.btnRankAllDelete.Size = new System.Drawing.Size(100, 23);
            this.btnRankAllDelete.TabIndex = 40;
            this.btnRankAllDelete.Text = "全削除";
            this.btnRankAllDelete.UseVisualStyleBackColor = true;
            this.btnRankAllDelete.Click += new System.EventHandler(this.btnRankAllDelete_Click);
            // 
            // btnRankDelete
            // 
            this.btnRankDelete.Location = new System.Drawing.Point(482, 135);
            this.btnRankDelete.Name = "btnRankDelete";
            this.btnRankDelete.Size = new System.Drawing.Size(100, 23);
            this.btnRankDelete.TabIndex = 30;
            this.btnRankDelete.Text = "削除";
            this.btnRankDelete.UseVisualStyleBackColor = true;
            this.btnRankDelete.Click += new System.EventHandler(this.btnRankDelete_Click);
            // 
            // gbRankAutoSetting
            // 
            this.gbRankAutoSetting.Controls.Add(this.tbRankMaxValue);
            this.gbRankAutoSetting.Controls.Add(this.tbRankMinValue);
            this.gbRankAutoSetting.Controls.Add(this.lblRankDividCaption);
            this.gbRankAutoSetting.Controls.Add(this.btnRankDone);
            this.gbRankAutoSetting.Controls.Add(this.nudDividCount);
            this.gbRankAutoSetting.Controls.Add(this.lblDividCount);
            this.gbRankAutoSetting.Controls.Add(this.cbMoreThan);
            this.gbRankAutoSetting.Controls.Add(this.cbLessThan);
            this.gbRankAutoSetting.Controls.Add(this.lblRankMaxValue);
            this.gbRankAutoSetting.Controls.Add(this.lblRankMinValue);
            this.gbRankAutoSetting.Location = new System.Drawing.Point(173, 10);
            this.gbRankAutoSetting.Name = "gbRankAutoSetting";
            this.gbRankAutoSetting.Size = new System.Drawing.Size(408, 119);
            this.gbRankAutoSetting.TabIndex = 10;
            this.gbRankAutoSetting.TabStop = false;
            this.gbRankAutoSetting.Text = "ランク自動設定";
            // 
            // tbRankMaxValue
            // 
            this.tbRankMaxValue.DecimalByteLength = 10;
            this.tbRankMaxValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbRankMaxValue.IntegralByteLength = 256;
            this.tbRankMaxValue.Location = new System.Drawing.Point(162, 40);
            this.tbRankMaxValue.MaxLength = 1026;
            this.tbRankMaxValue.MinusValueFlg = true;
            this.tbRankMaxValue.Name = "tbRankMaxValue";
            this.tbRankMaxValue.Size = new System.Drawing.Size(120, 23);
            this.tbRankMaxValue.TabIndex = 20;
            this.tbRankMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRankMaxValue.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMERIC;
            // 
            // tbRankMinValue
            // 
            this.tbRankMinValue.DecimalByteLength = 10;
            this.tbRankMinValue.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tbRankMinValue.IntegralByteLength = 256;
            this.tbRankMinValue.Location = new System.Drawing.Point(22, 40);
            this.tbRankMinValue.MaxLength = 1026;
            this.tbRankMinValue.MinusValueFlg = true;
            this.tbRankMinValue.Name = "tbRankMinValue";
            this.tbRankMinValue.Size = new System.Drawing.Size(120, 23);
            this.tbRankMinValue.TabIndex = 10;
            this.tbRankMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbRankMinValue.TextBoxType = CCustomTextBox.ETextBoxType.TYPE_NUMERIC;
            // 
            // lblRankDividCaption
            // 
            this.lblRankDividCaption.AutoSize = true;
            this.lblRankDividCaption.Location = new System.Drawing.Point(300, 65);
            this.lblRankDividCaption.Name = "lblRankDividCaption";
            this.lblRankDividCaption.Size = new System.Drawing.Size(64, 15);
            this.lblRankDividCaption.TabIndex = 9;
            this.lblRankDividCaption.Text = "2～99分割";
            // 
            // btnRankDone
            // 
            this.btnRankDone.Location = new System.Drawing.Point(20, 87);
            this.btnRankDone.Name = "btnRankDone";
            this.btnRankDone.Size = new System.Drawing.Size(75, 23);
            this.btnRankDone.TabIndex = 60;
            this.btnRankDone.Text = "実行";
            this.btnRankDone.UseVisualStyleBackColor = true;
            this.btnRankDone.Click += new System.EventHandler(this.btnRankDone_Click);
            // 
            // nudDividCount
            // 
            this.nudDividCount.Location = new System.Drawing.Point(300, 40);
            this.nudDividCount.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudDividCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDividCount.Name = "nudDividCount";
            this.nudDividCount.Size = new System.Drawing.Size(51, 23);
            this.nudDividCount.TabIndex = 30;
            this.nudDividCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblDividCount
            // 
            this.lblDividCount.AutoSize = true;
            this.lblDividCount.Location = new System.Drawing.Point(298, 24);
            this.lblDividCount.Name = "lblDividCount";
            this.lblDividCount.Size = new System.Drawing.Size(55, 15);
            this.lblDividCount.TabIndex = 6;
            this.lblDividCount.Text = "分割数：";
            // 
            // cbMoreThan
            // 
            this.cbMoreThan.AutoSize = true;
            this.cbMoreThan.Location = new System.Drawing.Point(162, 65);
            this.cbMoreThan.Name = "cbMoreThan";
            this.cbMoreThan.Size = new System.Drawing.Size(123, 19);
            this.cbMoreThan.TabIndex = 50;
            this.cbMoreThan.Text = "以上の項目を加える";
            this.cbMoreThan.UseVisualStyleBackColor = true;
            this.cbMoreThan.Click += new System.EventHandler(this.cbRankAutoChecked_Click);
            // 
            // cbLessThan
            // 
            this.cbLessThan.AutoSize = true;
            this.cbLessThan.Location = new System.Drawing.Point(22, 65);
            this.cbLessThan.Name = "cbLessThan";
            this.cbLessThan.Size = new System.Drawing.Size(123, 19);
            this.cbLessThan.TabIndex = 40;
            this.cbLessThan.Text = "未満の項目を加える";
            this.cbLessThan.UseVisualStyleBackColor = true;
            this.cbLessThan.Click += new System.EventHandler(this.cbRankAutoChecked_Click);
            // 
            // lblRankMaxValue
            // 
            this.lblRankMaxValue.AutoSize = true;
            this.lblRankMaxValue.Location = new System.Drawing.Point(160, 23);
            this.lblRankMaxValue.Name = "lblRankMaxValue";
            this.lblRankMaxValue.Size = new System.Drawing.Size(55, 15);
            this.lblRankMaxValue.TabIndex = 2;
            this.lblRankMaxValue.Text = "最大値：";
            // 
            // lblRankMinValue
            // 
            this.lblRankMinValue.AutoSize = true;
            this.lblRankMinValue.Location = new System.Drawing.Point(20, 24);
            this.lblRankMinValue.Name = "lblRankMinValue";
            this.lblRankMinValue.Size = new System.Drawing.Size(55, 15);
            this.lblRankMinValue.TabIndex = 0;
            this.lblRankMinValue.Text = "最小値：";
            // 
            // gbRankType
            // 
            this.gbRankType.Controls.Add(this.rbFileRank);
            this.gbRankType.Controls.Add(this.rbRangeRank);
            this.gbRankType.Controls.Add(this.rbAutoRank);
            this.gbRankType.Location = new System.Drawing.Point(10, 10);
            this.gbRankType.Name = "gbRankType";
            this.gbRankType.Size = new System.Drawing.Size(157, 119);
            this.gbRankType.TabIndex = 0;
            this.gbRankType.TabStop = false;
            this.gbRankType.Text = "ランクの種類";
            // 
            // rbFileRank
            // 
            this.rbFileRank.AutoSize = true;
            this.rbFileRank.Location = new System.Drawing.Point(20, 75);
            this.rbFileRank.Name = "rbFileRank";
            this.rbFileRank.Size = new System.Drawing.Size(83, 19);
            this.rbFileRank.TabIndex = 2;
            this.rbFileRank.Text = "ファイル設定";
            this.rbFileRank.UseVisualStyleBackColor = true;
            this.rbFileRank.CheckedChanged += new System.EventHandler(this.Ranking_CheckedChanged);
            // 
            // rbRangeRank
            // 
            this.rbRangeRank.AutoSize = true;
            this.rbRangeRank.Location = new System.Drawing.Point(20, 50);
            this.rbRangeRank.Name = "rbRangeRank";
            this.rbRangeRank.Size = new System.Drawing.Size(73, 19);
            this.rbRangeRank.TabIndex = 1;
            this.rbRangeRank.Text = "範囲設定";
            this.rbRangeRank.UseVisualStyleBackColor = true;
            this.rbRangeRank.CheckedChanged += new System.EventHandler(this.Ranking_CheckedChanged);
            // 
            // rbAutoRank
            // 
            this.rbAutoRank.AutoSize = true;
            this.rbAutoRank.Checked = true;
            this.rbAutoRank.Location = new System.Drawing.Point(20, 25);
            this.rbAutoRank.Name = "rbAutoRank";
            this.rbAutoRank.Size = new System.Drawing.Size(73, 19);
            this.rbAutoRank.TabIndex = 0;
            this.rbAutoRank.TabStop = true;
            this.rbAutoRank.Text = "自動設定";
            this.rbAutoRank.UseVisualStyleBackColor = true;
            // 
            // cdgvRankList
            // 
            this.cdgvRankList.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cdgvRankList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.cdgvRankList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvRankList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cdgvRankList.Location = new System.Drawing.Point(11, 135);
            this.cdgvRankList.MultiSelect = false;
            this.cdgvRankList.Name = "cdgvRankList";
            this.cdgvRankList.RowTemplate.Height = 21;
            this.cdgvRankList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.cdgvRankList.ShowEditingIcon = false;
            this.cdgvRankList.Size = new System.Drawing.Size(465, 284);
            this.cdgvRankList.TabIndex = 20;
            this.cdgvRankList.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.cdgv_CellPainting);
            // 
            // tabpAssist
            // 
            this.tabpAssist.Controls.Add(this.plAssistExplain);
            this.tabpAssist.Controls.Add(this.gbAssist);
            this.tabpAssist.Location = new System.Drawing.Point(4, 24);
            this.tabpAssist.Name = "tabpAssist";
            this.tabpAssist.Padding = new System.Windows.Forms.Padding(3);
            this.tabpAssist.Size = new System.Drawing.Size(627, 423);
            this.tabpAssist.TabIndex = 4;
            this.tabpAssist.Text = "補助項目";
            this.tabpAssist.UseVisualStyleBackColor = true;
            // 
            // plAssistExplain
            // 
            this.plAssistExplain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plAssistExplain.Controls.Add(this.label4);
            this.plAssistExplain.Controls.Add(this.label5);
            this.plAssistExplain.Location = new System.Drawing.Point(7, 361);
            this.plAssistExplain.Name = "plAssistExplain";
            this.plAssistExplain.Size = new System.Drawing.Size(399, 58);
            this.plAssistExplain.TabIndex = 42;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(357, 15);
            this.label4.TabIndex = 1;
            this.label4.Text = "・カンマをデータとして使用するには書き込みデータ全体を\"\"で囲って下さい。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(346, 15);
            this.label5.TabIndex = 2;
            this.label5.Text = "・\"\"で囲った時に「\"」を文字として使用する場合は「\"\"」と記述して下さい。";
            // 
            // gbAssist
            // 
            this.gbAssist.Controls.Add(this.cbAssistOrderDate);
            this.gbAssist.Controls.Add(this.rbAssistTargetDate);
            this.gbAssist.Controls.Add(this.tbAssistSpecify);
            this.gbAssist.Controls.Add(this.lblAssistWriteData);
            this.gbAssist.Controls.Add(this.rbAssistSpecify);
            this.gbAssist.Controls.Add(this.rbAssistSystemDate);
            this.gbAssist.Controls.Add(this.rbAssistBlank);
            this.gbAssist.Location = new System.Drawing.Point(10, 10);
            this.gbAssist.Name = "gbAssist";
            this.gbAssist.Size = new System.Drawing.Size(354, 202);
            this.gbAssist.TabIndex = 0;
            this.gbAssist.TabStop = false;
            this.gbAssist.Text = "補助項目設定";
            // 
            // cbAssistOrderDate
            // 
            this.cbAssistOrderDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAssistOrderDate.FormattingEnabled = true;
            this.cbAssistOrderDate.Items.AddRange(new object[] {
            "前年",
            "前月",
            "前日",
            "明日",
            "来月",
            "来年"});
            this.cbAssistOrderDate.Location = new System.Drawing.Point(52, 162);
            this.cbAssistOrderDate.Name = "cbAssistOrderDate";
            this.cbAssistOrderDate.Size = new System.Drawing.Size(121, 23);
            this.cbAssistOrderDate.TabIndex = 31;
            // 
            // rbAssistTargetDate
            // 
            this.rbAssistTargetDate.AutoSize = true;
            this.rbAssistTargetDate.Location = new System.Drawing.Point(20, 140);
            this.rbAssistTargetDate.Name = "rbAssistTargetDate";
            this.rbAssistTargetDate.Size = new System.Drawing.Size(113, 19);
            this.rbAssistTargetDate.TabIndex = 30;
            this.rbAssistTargetDate.TabStop = true;
            this.rbAssistTargetDate.Text = "指定日を追加する";
            this.rbAssistTargetDate.UseVisualStyleBackColor = true;
            this.rbAssistTargetDate.CheckedChanged += new System.EventHandler(this.Assist_CheckedChanged);
            // 
            // tbAssistSpecify
            // 
            this.tbAssistSpecify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbAssistSpecify.IntegralByteLength = 100;
            this.tbAssistSpecify.Location = new System.Drawing.Point(52, 114);
            this.tbAssistSpecify.MaxLength = 100;
            this.tbAssistSpecify.Name = "tbAssistSpecify";
            this.tbAssistSpecify.Size = new System.Drawing.Size(150, 23);
            this.tbAssistSpecify.TabIndex = 25;
            // 
            // lblAssistWriteData
            // 
            this.lblAssistWriteData.AutoSize = true;
            this.lblAssistWriteData.Location = new System.Drawing.Point(49, 99);
            this.lblAssistWriteData.Name = "lblAssistWriteData";
            this.lblAssistWriteData.Size = new System.Drawing.Size(79, 15);
            this.lblAssistWriteData.TabIndex = 4;
            this.lblAssistWriteData.Text = "書き込みデータ";
            // 
            // rbAssistSpecify
            // 
            this.rbAssistSpecify.AutoSize = true;
            this.rbAssistSpecify.Location = new System.Drawing.Point(20, 75);
            this.rbAssistSpecify.Name = "rbAssistSpecify";
            this.rbAssistSpecify.Size = new System.Drawing.Size(208, 19);
            this.rbAssistSpecify.TabIndex = 20;
            this.rbAssistSpecify.TabStop = true;
            this.rbAssistSpecify.Text = "任意の文字を書き込んだ列を追加する";
            this.rbAssistSpecify.UseVisualStyleBackColor = true;
            this.rbAssistSpecify.CheckedChanged += new System.EventHandler(this.Assist_CheckedChanged);
            // 
            // rbAssistSystemDate
            // 
            this.rbAssistSystemDate.AutoSize = true;
            this.rbAssistSystemDate.Location = new System.Drawing.Point(20, 50);
            this.rbAssistSystemDate.Name = "rbAssistSystemDate";
            this.rbAssistSystemDate.Size = new System.Drawing.Size(139, 19);
            this.rbAssistSystemDate.TabIndex = 10;
            this.rbAssistSystemDate.TabStop = true;
            this.rbAssistSystemDate.Text = "システム日付を追加する";
            this.rbAssistSystemDate.UseVisualStyleBackColor = true;
            // 
            // rbAssistBlank
            // 
            this.rbAssistBlank.AutoSize = true;
            this.rbAssistBlank.Location = new System.Drawing.Point(20, 25);
            this.rbAssistBlank.Name = "rbAssistBlank";
            this.rbAssistBlank.Size = new System.Drawing.Size(113, 19);
            this.rbAssistBlank.TabIndex = 0;
            this.rbAssistBlank.TabStop = true;
            this.rbAssistBlank.Text = "空白列を追加する";
            this.rbAssistBlank.UseVisualStyleBackColor = true;
            // 
            // tabpPeriod
            // 
            this.tabpPeriod.Controls.Add(this.gbSelectPeriodType);
            this.tabpPeriod.Controls.Add(this.groupBox1);
            this.tabpPeriod.Location = new System.Drawing.Point(4, 24);
            this.tabpPeriod.Name = "tabpPeriod";
            this.tabpPeriod.Padding = new System.Windows.Forms.Padding(3);
            this.tabpPeriod.Size = new System.Drawing.Size(627, 423);
            this.tabpPeriod.TabIndex = 5;
            this.tabpPeriod.Text = "期間設定";
            this.tabpPeriod.UseVisualStyleBackColor = true;
            // 
            // gbSelectPeriodType
            // 
            this.gbSelectPeriodType.Controls.Add(this.cbFirstWeek);
            this.gbSelectPeriodType.Controls.Add(this.lblOneWeek);
            this.gbSelectPeriodType.Controls.Add(this.cbStartWeekDay);
            this.gbSelectPeriodType.Controls.Add(this.lblStartWeekDay);
            this.gbSelectPeriodType.Controls.Add(this.cbExpressFormat);
            this.gbSelectPeriodType.Controls.Add(this.lblExpressFormat);
            this.gbSelectPeriodType.Controls.Add(this.cbReflectCloseDay);
            this.gbSelectPeriodType.Controls.Add(this.cbCloseDay);
            this.gbSelectPeriodType.Controls.Add(this.lblCloseDay);
            this.gbSelectPeriodType.Controls.Add(this.cbStartMonth);
            this.gbSelectPeriodType.Controls.Add(this.lblStartMonth);
            this.gbSelectPeriodType.Controls.Add(this.cbPeriodType);
            this.gbSelectPeriodType.Controls.Add(this.lblPeriodType);
            this.gbSelectPeriodType.Location = new System.Drawing.Point(10, 125);
            this.gbSelectPeriodType.Name = "gbSelectPeriodType";
            this.gbSelectPeriodType.Size = new System.Drawing.Size(428, 181);
            this.gbSelectPeriodType.TabIndex = 1;
            this.gbSelectPeriodType.TabStop = false;
            this.gbSelectPeriodType.Text = "期間の選択";
            // 
            // cbFirstWeek
            // 
            this.cbFirstWeek.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFirstWeek.FormattingEnabled = true;
            this.cbFirstWeek.Items.AddRange(new object[] {
            "1日",
            "開始曜日"});
            this.cbFirstWeek.Location = new System.Drawing.Point(285, 147);
            this.cbFirstWeek.Name = "cbFirstWeek";
            this.cbFirstWeek.Size = new System.Drawing.Size(75, 23);
            this.cbFirstWeek.TabIndex = 12;
            // 
            // lblOneWeek
            // 
            this.lblOneWeek.AutoSize = true;
            this.lblOneWeek.Location = new System.Drawing.Point(191, 151);
            this.lblOneWeek.Name = "lblOneWeek";
            this.lblOneWeek.Size = new System.Drawing.Size(96, 15);
            this.lblOneWeek.TabIndex = 11;
            this.lblOneWeek.Text = "第1週目の指定：";
            // 
            // cbStartWeekDay
            // 
            this.cbStartWeekDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartWeekDay.FormattingEnabled = true;
            this.cbStartWeekDay.Items.AddRange(new object[] {
            "日曜日",
            "月曜日"});
            this.cbStartWeekDay.Location = new System.Drawing.Point(285, 107);
            this.cbStartWeekDay.Name = "cbStartWeekDay";
            this.cbStartWeekDay.Size = new System.Drawing.Size(75, 23);
            this.cbStartWeekDay.TabIndex = 10;
            // 
            // lblStartWeekDay
            // 
            this.lblStartWeekDay.AutoSize = true;
            this.lblStartWeekDay.Location = new System.Drawing.Point(186, 110);
            this.lblStartWeekDay.Name = "lblStartWeekDay";
            this.lblStartWeekDay.Size = new System.Drawing.Size(101, 15);
            this.lblStartWeekDay.TabIndex = 9;
            this.lblStartWeekDay.Text = "開始曜日の指定：";
            // 
            // cbExpressFormat
            // 
            this.cbExpressFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExpressFormat.FormattingEnabled = true;
            this.cbExpressFormat.Items.AddRange(new object[] {
            "年単位",
            "月単位"});
            this.cbExpressFormat.Location = new System.Drawing.Point(285, 67);
            this.cbExpressFormat.Name = "cbExpressFormat";
            this.cbExpressFormat.Size = new System.Drawing.Size(75, 23);
            this.cbExpressFormat.TabIndex = 8;
            // 
            // lblExpressFormat
            // 
            this.lblExpressFormat.AutoSize = true;
            this.lblExpressFormat.Location = new System.Drawing.Point(186, 70);
            this.lblExpressFormat.Name = "lblExpressFormat";
            this.lblExpressFormat.Size = new System.Drawing.Size(101, 15);
            this.lblExpressFormat.TabIndex = 7;
            this.lblExpressFormat.Text = "表示形式の指定：";
            // 
            // cbReflectCloseDay
            // 
            this.cbReflectCloseDay.AutoSize = true;
            this.cbReflectCloseDay.Location = new System.Drawing.Point(188, 42);
            this.cbReflectCloseDay.Name = "cbReflectCloseDay";
            this.cbReflectCloseDay.Size = new System.Drawing.Size(128, 19);
            this.cbReflectCloseDay.TabIndex = 6;
            this.cbReflectCloseDay.Text = "締め日を反映させる。";
            this.cbReflectCloseDay.UseVisualStyleBackColor = true;
            // 
            // cbCloseDay
            // 
            this.cbCloseDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCloseDay.FormattingEnabled = true;
            this.cbCloseDay.Items.AddRange(new object[] {
            "1日",
            "2日",
            "3日",
            "4日",
            "5日",
            "6日",
            "7日",
            "8日",
            "9日",
            "10日",
            "11日",
            "12日",
            "13日",
            "14日",
            "15日",
            "16日",
            "17日",
            "18日",
            "19日",
            "20日",
            "21日",
            "22日",
            "23日",
            "24日",
            "25日",
            "26日",
            "27日",
            "28日",
            "29日",
            "30日",
            "31日",
            "末日"});
            this.cbCloseDay.Location = new System.Drawing.Point(20, 147);
            this.cbCloseDay.Name = "cbCloseDay";
            this.cbCloseDay.Size = new System.Drawing.Size(120, 23);
            this.cbCloseDay.TabIndex = 5;
            // 
            // lblCloseDay
            // 
            this.lblCloseDay.AutoSize = true;
            this.lblCloseDay.Location = new System.Drawing.Point(18, 132);
            this.lblCloseDay.Name = "lblCloseDay";
            this.lblCloseDay.Size = new System.Drawing.Size(41, 15);
            this.lblCloseDay.TabIndex = 4;
            this.lblCloseDay.Text = "締め日";
            // 
            // cbStartMonth
            // 
            this.cbStartMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartMonth.FormattingEnabled = true;
            this.cbStartMonth.Items.AddRange(new object[] {
            "1月",
            "2月",
            "3月",
            "4月",
            "5月",
            "6月",
            "7月",
            "8月",
            "9月",
            "10月",
            "11月",
            "12月"});
            this.cbStartMonth.Location = new System.Drawing.Point(20, 92);
            this.cbStartMonth.Name = "cbStartMonth";
            this.cbStartMonth.Size = new System.Drawing.Size(120, 23);
            this.cbStartMonth.TabIndex = 3;
            // 
            // lblStartMonth
            // 
            this.lblStartMonth.AutoSize = true;
            this.lblStartMonth.Location = new System.Drawing.Point(18, 77);
            this.lblStartMonth.Name = "lblStartMonth";
            this.lblStartMonth.Size = new System.Drawing.Size(67, 15);
            this.lblStartMonth.TabIndex = 2;
            this.lblStartMonth.Text = "年度開始月";
            // 
            // cbPeriodType
            // 
            this.cbPeriodType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeriodType.FormattingEnabled = true;
            this.cbPeriodType.Items.AddRange(new object[] {
            "年度",
            "上期/下期",
            "四半期",
            "年月",
            "月日",
            "月",
            "日",
            "週",
            "曜日",
            "締め日"});
            this.cbPeriodType.Location = new System.Drawing.Point(20, 40);
            this.cbPeriodType.Name = "cbPeriodType";
            this.cbPeriodType.Size = new System.Drawing.Size(120, 23);
            this.cbPeriodType.TabIndex = 1;
            this.cbPeriodType.SelectedIndexChanged += new System.EventHandler(this.Period_CheckedChanged);
            // 
            // lblPeriodType
            // 
            this.lblPeriodType.AutoSize = true;
            this.lblPeriodType.Location = new System.Drawing.Point(18, 25);
            this.lblPeriodType.Name = "lblPeriodType";
            this.lblPeriodType.Size = new System.Drawing.Size(65, 15);
            this.lblPeriodType.TabIndex = 0;
            this.lblPeriodType.Text = "期間の種類";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPeriodDataFormat);
            this.groupBox1.Controls.Add(this.cbPeriodDateFormat);
            this.groupBox1.Controls.Add(this.rbPeriodNumericData);
            this.groupBox1.Controls.Add(this.rbPeriodDateData);
            this.groupBox1.Location = new System.Drawing.Point(10, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 109);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "対象列のデータ形式";
            // 
            // lblPeriodDataFormat
            // 
            this.lblPeriodDataFormat.AutoSize = true;
            this.lblPeriodDataFormat.Location = new System.Drawing.Point(165, 74);
            this.lblPeriodDataFormat.Name = "lblPeriodDataFormat";
            this.lblPeriodDataFormat.Size = new System.Drawing.Size(80, 15);
            this.lblPeriodDataFormat.TabIndex = 3;
            this.lblPeriodDataFormat.Text = "の形式とみなす";
            // 
            // cbPeriodDateFormat
            // 
            this.cbPeriodDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPeriodDateFormat.FormattingEnabled = true;
            this.cbPeriodDateFormat.Items.AddRange(new object[] {
            "yyyymmdd",
            "yyyyddmm",
            "mmyyyydd",
            "mmddyyyy",
            "ddyyyymm",
            "ddmmyyyy",
            "yymmdd",
            "yyddmm",
            "mmyydd",
            "mmddyy",
            "ddyymm",
            "ddmmyy",
            "yyyymm",
            "mmyyyy",
            "yymm",
            "mmyy",
            "mmdd",
            "ddmm",
            "yyyy",
            "yy",
            "mm",
            "dd"});
            this.cbPeriodDateFormat.Location = new System.Drawing.Point(39, 70);
            this.cbPeriodDateFormat.Name = "cbPeriodDateFormat";
            this.cbPeriodDateFormat.Size = new System.Drawing.Size(121, 23);
            this.cbPeriodDateFormat.TabIndex = 2;
            // 
            // rbPeriodNumericData
            // 
            this.rbPeriodNumericData.AutoSize = true;
            this.rbPeriodNumericData.Location = new System.Drawing.Point(20, 50);
            this.rbPeriodNumericData.Name = "rbPeriodNumericData";
            this.rbPeriodNumericData.Size = new System.Drawing.Size(77, 19);
            this.rbPeriodNumericData.TabIndex = 1;
            this.rbPeriodNumericData.TabStop = true;
            this.rbPeriodNumericData.Text = "数値データ";
            this.rbPeriodNumericData.UseVisualStyleBackColor = true;
            this.rbPeriodNumericData.CheckedChanged += new System.EventHandler(this.Period_CheckedChanged);
            // 
            // rbPeriodDateData
            // 
            this.rbPeriodDateData.AutoSize = true;
            this.rbPeriodDateData.Location = new System.Drawing.Point(20, 25);
            this.rbPeriodDateData.Name = "rbPeriodDateData";
            this.rbPeriodDateData.Size = new System.Drawing.Size(77, 19);
            this.rbPeriodDateData.TabIndex = 0;
            this.rbPeriodDateData.TabStop = true;
            this.rbPeriodDateData.Text = "日付データ";
            this.rbPeriodDateData.UseVisualStyleBackColor = true;
            // 
            // tabpReplace
            // 
            this.tabpReplace.Controls.Add(this.gbReplaceFileSetting);
            this.tabpReplace.Controls.Add(this.gbReplaceKind);
            this.tabpReplace.Controls.Add(this.gbReplaceSetting);
            this.tabpReplace.Controls.Add(this.gbReplaceRegistration);
            this.tabpReplace.Location = new System.Drawing.Point(4, 24);
            this.tabpReplace.Name = "tabpReplace";
            this.tabpReplace.Padding = new System.Windows.Forms.Padding(3);
            this.tabpReplace.Size = new System.Drawing.Size(627, 423);
            this.tabpReplace.TabIndex = 6;
            this.tabpReplace.Text = "データ置換";
            this.tabpReplace.UseVisualStyleBackColor = true;
            // 
            // gbReplaceFileSetting
            // 
            this.gbReplaceFileSetting.Controls.Add(this.tbFileReplace);
            this.gbReplaceFileSetting.Controls.Add(this.btnFileReplace);
            this.gbReplaceFileSetting.Controls.Add(this.lblFileReplace);
            this.gbReplaceFileSetting.Location = new System.Drawing.Point(137, 10);
            this.gbReplaceFileSetting.Name = "gbReplaceFileSetting";
            this.gbReplaceFileSetting.Size = new System.Drawing.Size(483, 70);
            this.gbReplaceFileSetting.TabIndex = 1;
            this.gbReplaceFileSetting.TabStop = false;
            this.gbReplaceFileSetting.Text = "ランクファイル設定";
            // 
            // tbFileReplace
            // 
            this.tbFileReplace.DecimalByteLength = 10;
            this.tbFileReplace.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tbFileReplace.IntegralByteLength = 256;
            this.tbFileReplace.Location = new System.Drawing.Point(9, 39);
            this.tbFileReplace.MaxLength = 1026;
            this.tbFileReplace.MinusValueFlg = true;
            this.tbFileReplace.Name = "tbFileReplace";
            this.tbFileReplace.ReadOnly = true;
            this.tbFileReplace.Size = new System.Drawing.Size(435, 23);
            this.tbFileReplace.TabIndex = 10;
            // 
            // btnFileReplace
            // 
            this.btnFileReplace.Location = new System.Drawing.Point(450, 39);
            this.btnFileReplace.Name = "btnFileReplace";
            this.btnFileReplace.Size = new System.Drawing.Size(27, 23);
            this.btnFileReplace.TabIndex = 60;
            this.btnFileReplace.Text = "...";
            this.btnFileReplace.UseVisualStyleBackColor = true;
            this.btnFileReplace.Click += new System.EventHandler(this.btnFileReplace_Click);
            // 
            // lblFileReplace
            // 
            this.lblFileReplace.AutoSize = true;
            this.lblFileReplace.Location = new System.Drawing.Point(6, 20);
            this.lblFileReplace.Name = "lblFileReplace";
            this.lblFileReplace.Size = new System.Drawing.Size(129, 15);
            this.lblFileReplace.TabIndex = 0;
            this.lblFileReplace.Text = "データ置換設定ファイル：";
            // 
            // gbReplaceKind
            // 
            this.gbReplaceKind.Controls.Add(this.rbFileReplace);
            this.gbReplaceKind.Controls.Add(this.rbManualReplace);
            this.gbReplaceKind.Location = new System.Drawing.Point(11, 10);
            this.gbReplaceKind.Name = "gbReplaceKind";
            this.gbReplaceKind.Size = new System.Drawing.Size(120, 70);
            this.gbReplaceKind.TabIndex = 0;
            this.gbReplaceKind.TabStop = false;
            this.gbReplaceKind.Text = "データ置換の種類";
            // 
            // rbFileReplace
            // 
            this.rbFileReplace.AutoSize = true;
            this.rbFileReplace.Location = new System.Drawing.Point(8, 43);
            this.rbFileReplace.Name = "rbFileReplace";
            this.rbFileReplace.Size = new System.Drawing.Size(83, 19);
            this.rbFileReplace.TabIndex = 2;
            this.rbFileReplace.Text = "ファイル設定";
            this.rbFileReplace.UseVisualStyleBackColor = true;
            this.rbFileReplace.CheckedChanged += new System.EventHandler(this.ReplaceKind_CheckedChanged);
            // 
            // rbManualReplace
            // 
            this.rbManualReplace.AutoSize = true;
            this.rbManualReplace.Checked = true;
            this.rbManualReplace.Location = new System.Drawing.Point(8, 22);
            this.rbManualReplace.Name = "rbManualReplace";
            this.rbManualReplace.Size = new System.Drawing.Size(73, 19);
            this.rbManualReplace.TabIndex = 0;
            this.rbManualReplace.TabStop = true;
            this.rbManualReplace.Text = "手動設定";
            this.rbManualReplace.UseVisualStyleBackColor = true;
            this.rbManualReplace.CheckedChanged += new System.EventHandler(this.ReplaceKind_CheckedChanged);
            // 
            // gbReplaceSetting
            // 
            this.gbReplaceSetting.Controls.Add(this.gbNotReplace);
            this.gbReplaceSetting.Controls.Add(this.gbReplaceMethod);
            this.gbReplaceSetting.Controls.Add(this.gbMatch);
            this.gbReplaceSetting.Location = new System.Drawing.Point(450, 86);
            this.gbReplaceSetting.Name = "gbReplaceSetting";
            this.gbReplaceSetting.Size = new System.Drawing.Size(170, 331);
            this.gbReplaceSetting.TabIndex = 1;
            this.gbReplaceSetting.TabStop = false;
            this.gbReplaceSetting.Text = "置換設定";
            // 
            // gbNotReplace
            // 
            this.gbNotReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbNotReplace.Controls.Add(this.tbReplaceSpecify);
            this.gbNotReplace.Controls.Add(this.rbNotMatchSpecify);
            this.gbNotReplace.Controls.Add(this.rbNotMatchNull);
            this.gbNotReplace.Controls.Add(this.rbNotMatchNone);
            this.gbNotReplace.Location = new System.Drawing.Point(8, 159);
            this.gbNotReplace.Name = "gbNotReplace";
            this.gbNotReplace.Size = new System.Drawing.Size(156, 126);
            this.gbNotReplace.TabIndex = 30;
            this.gbNotReplace.TabStop = false;
            this.gbNotReplace.Text = "一致しなかった時の処理";
            // 
            // tbReplaceSpecify
            // 
            this.tbReplaceSpecify.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tbReplaceSpecify.IntegralByteLength = 100;
            this.tbReplaceSpecify.Location = new System.Drawing.Point(17, 89);
            this.tbReplaceSpecify.MaxLength = 100;
            this.tbReplaceSpecify.Name = "tbReplaceSpecify";
            this.tbReplaceSpecify.Size = new System.Drawing.Size(134, 23);
            this.tbReplaceSpecify.TabIndex = 8;
            // 
            // rbNotMatchSpecify
            // 
            this.rbNotMatchSpecify.AutoSize = true;
            this.rbNotMatchSpecify.Location = new System.Drawing.Point(10, 67);
            this.rbNotMatchSpecify.Name = "rbNotMatchSpecify";
            this.rbNotMatchSpecify.Size = new System.Drawing.Size(133, 19);
            this.rbNotMatchSpecify.TabIndex = 6;
            this.rbNotMatchSpecify.Text = "特定文字に置き換える";
            this.rbNotMatchSpecify.UseVisualStyleBackColor = true;
            this.rbNotMatchSpecify.CheckedChanged += new System.EventHandler(this.Replace_CheckedChanged);
            // 
            // rbNotMatchNull
            // 
            this.rbNotMatchNull.AutoSize = true;
            this.rbNotMatchNull.Location = new System.Drawing.Point(10, 42);
            this.rbNotMatchNull.Name = "rbNotMatchNull";
            this.rbNotMatchNull.Size = new System.Drawing.Size(141, 19);
            this.rbNotMatchNull.TabIndex = 5;
            this.rbNotMatchNull.Text = "NULL文字に置き換える";
            this.rbNotMatchNull.UseVisualStyleBackColor = true;
            // 
            // rbNotMatchNone
            // 
            this.rbNotMatchNone.AutoSize = true;
            this.rbNotMatchNone.Checked = true;
            this.rbNotMatchNone.Location = new System.Drawing.Point(10, 17);
            this.rbNotMatchNone.Name = "rbNotMatchNone";
            this.rbNotMatchNone.Size = new System.Drawing.Size(108, 19);
            this.rbNotMatchNone.TabIndex = 4;
            this.rbNotMatchNone.TabStop = true;
            this.rbNotMatchNone.Text = "何も処理をしない";
            this.rbNotMatchNone.UseVisualStyleBackColor = true;
            // 
            // gbReplaceMethod
            // 
            this.gbReplaceMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbReplaceMethod.Controls.Add(this.rbAllReplace);
            this.gbReplaceMethod.Controls.Add(this.rbPartReplace);
            this.gbReplaceMethod.Location = new System.Drawing.Point(8, 88);
            this.gbReplaceMethod.Name = "gbReplaceMethod";
            this.gbReplaceMethod.Size = new System.Drawing.Size(156, 65);
            this.gbReplaceMethod.TabIndex = 20;
            this.gbReplaceMethod.TabStop = false;
            this.gbReplaceMethod.Text = "置換方法";
            // 
            // rbAllReplace
            // 
            this.rbAllReplace.AutoSize = true;
            this.rbAllReplace.Location = new System.Drawing.Point(10, 42);
            this.rbAllReplace.Name = "rbAllReplace";
            this.rbAllReplace.Size = new System.Drawing.Size(101, 19);
            this.rbAllReplace.TabIndex = 3;
            this.rbAllReplace.Text = "全体を置換する";
            this.rbAllReplace.UseVisualStyleBackColor = true;
            // 
            // rbPartReplace
            // 
            this.rbPartReplace.AutoSize = true;
            this.rbPartReplace.Checked = true;
            this.rbPartReplace.Location = new System.Drawing.Point(10, 17);
            this.rbPartReplace.Name = "rbPartReplace";
            this.rbPartReplace.Size = new System.Drawing.Size(143, 19);
            this.rbPartReplace.TabIndex = 2;
            this.rbPartReplace.TabStop = true;
            this.rbPartReplace.Text = "一致した部分を置換する";
            this.rbPartReplace.UseVisualStyleBackColor = true;
            // 
            // gbMatch
            // 
            this.gbMatch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMatch.Controls.Add(this.rbCompleteMatch);
            this.gbMatch.Controls.Add(this.rbPartMatch);
            this.gbMatch.Location = new System.Drawing.Point(8, 17);
            this.gbMatch.Name = "gbMatch";
            this.gbMatch.Size = new System.Drawing.Size(156, 65);
            this.gbMatch.TabIndex = 10;
            this.gbMatch.TabStop = false;
            this.gbMatch.Text = "一致条件";
            // 
            // rbCompleteMatch
            // 
            this.rbCompleteMatch.AutoSize = true;
            this.rbCompleteMatch.Location = new System.Drawing.Point(10, 42);
            this.rbCompleteMatch.Name = "rbCompleteMatch";
            this.rbCompleteMatch.Size = new System.Drawing.Size(73, 19);
            this.rbCompleteMatch.TabIndex = 1;
            this.rbCompleteMatch.Text = "完全一致";
            this.rbCompleteMatch.UseVisualStyleBackColor = true;
            // 
            // rbPartMatch
            // 
            this.rbPartMatch.AutoSize = true;
            this.rbPartMatch.Checked = true;
            this.rbPartMatch.Location = new System.Drawing.Point(10, 17);
            this.rbPartMatch.Name = "rbPartMatch";
            this.rbPartMatch.Size = new System.Drawing.Size(73, 19);
            this.rbPartMatch.TabIndex = 0;
            this.rbPartMatch.TabStop = true;
            this.rbPartMatch.Text = "部分一致";
            this.rbPartMatch.UseVisualStyleBackColor = true;
            // 
            // gbReplaceRegistration
            // 
            this.gbReplaceRegistration.Controls.Add(this.cdgvReplace);
            this.gbReplaceRegistration.Controls.Add(this.btnReplaceExport);
            this.gbReplaceRegistration.Controls.Add(this.btnReplaceImport);
            this.gbReplaceRegistration.Controls.Add(this.btnReplacePartClear);
            this.gbReplaceRegistration.Controls.Add(this.btnReplaceAllClear);
            this.gbReplaceRegistration.Location = new System.Drawing.Point(10, 86);
            this.gbReplaceRegistration.Name = "gbReplaceRegistration";
            this.gbReplaceRegistration.Size = new System.Drawing.Size(435, 331);
            this.gbReplaceRegistration.TabIndex = 2;
            this.gbReplaceRegistration.TabStop = false;
            this.gbReplaceRegistration.Text = "登録設定";
            // 
            // cdgvReplace
            // 
            this.cdgvReplace.AllowUserToDeleteRows = false;
            this.cdgvReplace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cdgvReplace.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.cdgvReplace.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvReplace.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TargetColumn,
            this.ReplaceColumn});
            this.cdgvReplace.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cdgvReplace.Location = new System.Drawing.Point(8, 19);
            this.cdgvReplace.MultiSelect = false;
            this.cdgvReplace.Name = "cdgvReplace";
            this.cdgvReplace.RowTemplate.Height = 21;
            this.cdgvReplace.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.cdgvReplace.ShowEditingIcon = false;
            this.cdgvReplace.Size = new System.Drawing.Size(417, 277);
            this.cdgvReplace.TabIndex = 0;
            this.cdgvReplace.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.cdgv_CellPainting);
            // 
            // TargetColumn
            // 
            this.TargetColumn.HeaderText = "対象文字列";
            this.TargetColumn.MaxInputLength = 256;
            this.TargetColumn.Name = "TargetColumn";
            this.TargetColumn.Width = 180;
            // 
            // ReplaceColumn
            // 
            this.ReplaceColumn.HeaderText = "置換文字列";
            this.ReplaceColumn.MaxInputLength = 256;
            this.ReplaceColumn.Name = "ReplaceColumn";
            this.ReplaceColumn.Width = 180;
            // 
            // btnReplaceExport
            // 
            this.btnReplaceExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReplaceExport.Location = new System.Drawing.Point(323, 302);
            this.btnReplaceExport.Name = "btnReplaceExport";
            this.btnReplaceExport.Size = new System.Drawing.Size(100, 23);
            this.btnReplaceExport.TabIndex = 20;
            this.btnReplaceExport.Text = "エクスポート...";
            this.btnReplaceExport.UseVisualStyleBackColor = true;
            this.btnReplaceExport.Click += new System.EventHandler(this.btnReplaceExport_Click);
            // 
            // btnReplaceImport
            // 
            this.btnReplaceImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReplaceImport.Location = new System.Drawing.Point(217, 302);
            this.btnReplaceImport.Name = "btnReplaceImport";
            this.btnReplaceImport.Size = new System.Drawing.Size(100, 23);
            this.btnReplaceImport.TabIndex = 15;
            this.btnReplaceImport.Text = "インポート...";
            this.btnReplaceImport.UseVisualStyleBackColor = true;
            this.btnReplaceImport.Click += new System.EventHandler(this.btnReplaceImport_Click);
            // 
            // btnReplacePartClear
            // 
            this.btnReplacePartClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReplacePartClear.Location = new System.Drawing.Point(111, 302);
            this.btnReplacePartClear.Name = "btnReplacePartClear";
            this.btnReplacePartClear.Size = new System.Drawing.Size(100, 23);
            this.btnReplacePartClear.TabIndex = 10;
            this.btnReplacePartClear.Text = "削除";
            this.btnReplacePartClear.UseVisualStyleBackColor = true;
            this.btnReplacePartClear.Click += new System.EventHandler(this.btnReplacePartClear_Click);
            // 
            // btnReplaceAllClear
            // 
            this.btnReplaceAllClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReplaceAllClear.Location = new System.Drawing.Point(6, 302);
            this.btnReplaceAllClear.Name = "btnReplaceAllClear";
            this.btnReplaceAllClear.Size = new System.Drawing.Size(100, 23);
            this.btnReplaceAllClear.TabIndex = 5;
            this.btnReplaceAllClear.Text = "全削除";
            this.btnReplaceAllClear.UseVisualStyleBackColor = true;
            this.btnReplaceAllClear.Click += new System.EventHandler(this.btnReplaceAllClear_Click);
            // 
            // plTop
            // 
            this.plTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plTop.Controls.Add(this.cdgvPreview);
            this.plTop.Controls.Add(this.btnPreviewClear);
            this.plTop.Controls.Add(this.btnDeleteProcess);
            this.plTop.Controls.Add(this.btnProcessAdd);
            this.plTop.Controls.Add(this.btnProcessModify);
            this.plTop.Controls.Add(this.btnProcessClear);
            this.plTop.Controls.Add(this.tabProcessing);
            this.plTop.Controls.Add(this.lvProcessOrder);
            this.plTop.Controls.Add(this.gbSelectTarget);
            this.plTop.Controls.Add(this.lblProcessOrder);
            this.plTop.Controls.Add(this.gbItemName);
            this.plTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.plTop.Location = new System.Drawing.Point(0, 0);
            this.plTop.Name = "plTop";
            this.plTop.Size = new System.Drawing.Size(964, 583);
            this.plTop.TabIndex = 1;
            // 
            // cdgvPreview
            // 
            this.cdgvPreview.AllowUserToAddRows = false;
            this.cdgvPreview.AllowUserToDeleteRows = false;
            this.cdgvPreview.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cdgvPreview.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.cdgvPreview.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cdgvPreview.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.cdgvPreview.FocusOnReadOnlyColumn = true;
            this.cdgvPreview.Location = new System.Drawing.Point(9, 278);
            this.cdgvPreview.Name = "cdgvPreview";
            this.cdgvPreview.ReadOnly = true;
            this.cdgvPreview.RowTemplate.Height = 21;
            this.cdgvPreview.ShowEditingIcon = false;
            this.cdgvPreview.Size = new System.Drawing.Size(305, 225);
            this.cdgvPreview.TabIndex = 4;
            // 
            // btnPreviewClear
            // 
            this.btnPreviewClear.Location = new System.Drawing.Point(208, 516);
            this.btnPreviewClear.Name = "btnPreviewClear";
            this.btnPreviewClear.Size = new System.Drawing.Size(100, 23);
            this.btnPreviewClear.TabIndex = 6;
            this.btnPreviewClear.Text = "プレビュークリア";
            this.btnPreviewClear.UseVisualStyleBackColor = true;
            this.btnPreviewClear.Click += new System.EventHandler(this.btnPreviewClear_Click);
            // 
            // btnDeleteProcess
            // 
            this.btnDeleteProcess.Enabled = false;
            this.btnDeleteProcess.Location = new System.Drawing.Point(208, 246);
            this.btnDeleteProcess.Name = "btnDeleteProcess";
            this.btnDeleteProcess.Size = new System.Drawing.Size(100, 23);
            this.btnDeleteProcess.TabIndex = 3;
            this.btnDeleteProcess.Text = "処理の削除";
            this.btnDeleteProcess.UseVisualStyleBackColor = true;
            this.btnDeleteProcess.Click += new System.EventHandler(this.btnDeleteProcess_Click);
            // 
            // btnProcessAdd
            // 
            this.btnProcessAdd.Location = new System.Drawing.Point(553, 549);
            this.btnProcessAdd.Name = "btnProcessAdd";
            this.btnProcessAdd.Size = new System.Drawing.Size(100, 23);
            this.btnProcessAdd.TabIndex = 120;
            this.btnProcessAdd.Text = "追加";
            this.btnProcessAdd.UseVisualStyleBackColor = true;
            this.btnProcessAdd.Click += new System.EventHandler(this.btnProcessAdd_Click);
            // 
            // btnProcessModify
            // 
            this.btnProcessModify.Enabled = false;
            this.btnProcessModify.Location = new System.Drawing.Point(447, 549);
            this.btnProcessModify.Name = "btnProcessModify";
            this.btnProcessModify.Size = new System.Drawing.Size(100, 23);
            this.btnProcessModify.TabIndex = 110;
            this.btnProcessModify.Text = "修正";
            this.btnProcessModify.UseVisualStyleBackColor = true;
            this.btnProcessModify.Click += new System.EventHandler(this.btnProcessModify_Click);
            // 
            // btnProcessClear
            // 
            this.btnProcessClear.Location = new System.Drawing.Point(341, 549);
            this.btnProcessClear.Name = "btnProcessClear";
            this.btnProcessClear.Size = new System.Drawing.Size(100, 23);
            this.btnProcessClear.TabIndex = 100;
            this.btnProcessClear.Text = "クリア";
            this.btnProcessClear.UseVisualStyleBackColor = true;
            this.btnProcessClear.Click += new System.EventHandler(this.btnProcessClear_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(738, 596);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 23);
            this.btnOK.TabIndex = 200;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(845, 596);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 23);
            this.btnCancel.TabIndex = 210;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(332, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "・IF関数内で文字列を使用する場合は\"文字列\"のように指定します。";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(289, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "・「\"」を文字として使用する場合は重ねて「\"\"」と指定します。";
            // 
            // tmScrollTimer
            // 
            this.tmScrollTimer.Tick += new System.EventHandler(this.tmScrollTimer_Tick);
            // 
            // ImportFileDialog
            // 
            this.ImportFileDialog.DefaultExt = "csv";
            this.ImportFileDialog.Filter = "csvファイル(*.csv)|*csv";
            // 
            // ExportFileDialog
            // 
            this.ExportFileDialog.DefaultExt = "csv";
            this.ExportFileDialog.Filter = "csvファイル(*.csv)|*csv";
            // 
            // RankFileDialog
            // 
            this.RankFileDialog.DefaultExt = "csv";
            this.RankFileDialog.Filter = "csvファイル(*.csv)|*csv";
            // 
            // ReplaceFileDialog
            // 
            this.ReplaceFileDialog.DefaultExt = "csv";
            this.ReplaceFileDialog.Filter = "csvファイル(*.csv)|*csv";
            // 
            // SubMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(964, 632);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.plTop);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SubMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SubMainForm";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.SubMainForm_HelpButtonClicked);
            this.Load += new System.EventHandler(this.SubMainForm_Load);
            this.gbItemName.ResumeLayout(false);
            this.gbItemName.PerformLayout();
            this.gbSelectTarget.ResumeLayout(false);
            this.gbSelectTarget.PerformLayout();
            this.tabProcessing.ResumeLayout(false);
            this.tabpCleasing.ResumeLayout(false);
            this.tabCleasing.ResumeLayout(false);
            this.tabpData.ResumeLayout(false);
            this.gbAdjustDigit.ResumeLayout(false);
            this.gbAdjustDigit.PerformLayout();
            this.gbInsertChar.ResumeLayout(false);
            this.gbInsertChar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInsertCharDigit)).EndInit();
            this.gbInvaldData.ResumeLayout(false);
            this.gbInvaldData.PerformLayout();
            this.gbAdjustExpress.ResumeLayout(false);
            this.gbAdjustExpress.PerformLayout();
            this.tabpChangeDate.ResumeLayout(false);
            this.gbChangeDate.ResumeLayout(false);
            this.gbChangeDate.PerformLayout();
            this.plChangeDate.ResumeLayout(false);
            this.plChangeDate.PerformLayout();
            this.gbSeparate.ResumeLayout(false);
            this.gbSeparate.PerformLayout();
            this.tabpCalculation.ResumeLayout(false);
            this.plNumeric.ResumeLayout(false);
            this.plNumeric.PerformLayout();
            this.tabCalculation.ResumeLayout(false);
            this.tabpNumericCalculation.ResumeLayout(false);
            this.tabpNumericCalculation.PerformLayout();
            this.gbNumericNotCalculation.ResumeLayout(false);
            this.gbNumericNotCalculation.PerformLayout();
            this.plNumericButton.ResumeLayout(false);
            this.tabpDateCalculation.ResumeLayout(false);
            this.plNumericItemB.ResumeLayout(false);
            this.plNumericItemB.PerformLayout();
            this.gbNumericItemB.ResumeLayout(false);
            this.gbSelectNumericValue.ResumeLayout(false);
            this.gbSelectNumericValue.PerformLayout();
            this.gbSelectInputValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSelectInputValue)).EndInit();
            this.gbSelectDateCalculation.ResumeLayout(false);
            this.gbSelectDateCalculation.PerformLayout();
            this.gbDateNotCalculation.ResumeLayout(false);
            this.gbDateNotCalculation.PerformLayout();
            this.gbSameDate.ResumeLayout(false);
            this.gbSameDate.PerformLayout();
            this.gbDateItemB.ResumeLayout(false);
            this.gbDateItemB.PerformLayout();
            this.gbItemBDataFormat.ResumeLayout(false);
            this.gbItemBDataFormat.PerformLayout();
            this.gbDateItemA.ResumeLayout(false);
            this.gbDateItemA.PerformLayout();
            this.gbItemADataFormat.ResumeLayout(false);
            this.gbItemADataFormat.PerformLayout();
            this.tabpTimeCalculation.ResumeLayout(false);
            this.tabpTimeCalculation.PerformLayout();
            this.gbTimeNotCalculation.ResumeLayout(false);
            this.gbTimeNotCalculation.PerformLayout();
            this.gbTimeFormat.ResumeLayout(false);
            this.gbTimeFormat.PerformLayout();
            this.gbTimeItemB.ResumeLayout(false);
            this.gbTimeItemB.PerformLayout();
            this.gbTimeItemA.ResumeLayout(false);
            this.gbTimeItemA.PerformLayout();
            this.tabpItem.ResumeLayout(false);
            this.tabItemOperate.ResumeLayout(false);
            this.tabpItemSeparate.ResumeLayout(false);
            this.gbDividString.ResumeLayout(false);
            this.gbDividString.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDividStringTargetPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDividString)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDividStringCount)).EndInit();
            this.gbStringTreatFullSizeChar.ResumeLayout(false);
            this.gbStringTreatFullSizeChar.PerformLayout();
            this.gbDividDigit.ResumeLayout(false);
            this.gbDividDigit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitStartPos)).EndInit();
            this.pnlDividDigitBack.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudDigitRowNo)).EndInit();
            this.gbDigitTreatFullSizeChar.ResumeLayout(false);
            this.gbDigitTreatFullSizeChar.PerformLayout();
            this.gbDividType.ResumeLayout(false);
            this.gbDividType.PerformLayout();
            this.tabpItemCombine.ResumeLayout(false);
            this.tabpItemCombine.PerformLayout();
            this.plCombine.ResumeLayout(false);
            this.plCombine.PerformLayout();
            this.tabpRanking.ResumeLayout(false);
            this.gbRankFileSetting.ResumeLayout(false);
            this.gbRankFileSetting.PerformLayout();
            this.gbRankAutoSetting.ResumeLayout(false);
            this.gbRankAutoSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDividCount)).EndInit();
            this.gbRankType.ResumeLayout(false);
            this.gbRankType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvRankList)).EndInit();
            this.tabpAssist.ResumeLayout(false);
            this.plAssistExplain.ResumeLayout(false);
            this.plAssistExplain.PerformLayout();
            this.gbAssist.ResumeLayout(false);
            this.gbAssist.PerformLayout();
            this.tabpPeriod.ResumeLayout(false);
            this.gbSelectPeriodType.ResumeLayout(false);
            this.gbSelectPeriodType.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabpReplace.ResumeLayout(false);
            this.gbReplaceFileSetting.ResumeLayout(false);
            this.gbReplaceFileSetting.PerformLayout();
            this.gbReplaceKind.ResumeLayout(false);
            this.gbReplaceKind.PerformLayout();
            this.gbReplaceSetting.ResumeLayout(false);
            this.gbNotReplace.ResumeLayout(false);
            this.gbNotReplace.PerformLayout();
            this.gbReplaceMethod.ResumeLayout(false);
            this.gbReplaceMethod.PerformLayout();
            this.gbMatch.ResumeLayout(false);
            this.gbMatch.PerformLayout();
            this.gbReplaceRegistration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cdgvReplace)).EndInit();
            this.plTop.ResumeLayout(false);
            this.plTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cdgvPreview)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
