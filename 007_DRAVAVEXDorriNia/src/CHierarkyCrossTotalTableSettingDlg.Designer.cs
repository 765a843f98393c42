namespace DRAVAVEX.DorriNia
{
    partial class CHierarkyCrossTotalTableSettingDlg
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpDetails = new System.Windows.Forms.TabPage();
            this.lblZoomWidth = new System.Windows.Forms.Label();
            this.lblZoomHeight = new System.Windows.Forms.Label();
            this.nudZoomWidth = new CCustomNumericUpDown();
            this.nudZoomHeight = new CCustomNumericUpDown();
            this.cOptionPanel7 = new COptionPanel();
            this.cSelOption19 = new CSelOption();
            this.cSelOption20 = new CSelOption();
            this.label4 = new System.Windows.Forms.Label();
            this.cCrossCalcDisplaySettingControl1 = new CCrossCalcDisplaySettingControl();
            this.cOptionPanel2 = new COptionPanel();
            this.cSelOption4 = new CSelOption();
            this.cSelOption5 = new CSelOption();
            this.label2 = new System.Windows.Forms.Label();
            this.cOptionPanel1 = new COptionPanel();
            this.cSelOption6 = new CSelOption();
            this.cSelOption10 = new CSelOption();
            this.label1 = new System.Windows.Forms.Label();
            this.opnlExportChartDetails = new COptionPanel();
            this.opExportChartDetails3 = new CSelOption();
            this.opExportChartDetails2 = new CSelOption();
            this.opExportChartDetails1 = new CSelOption();
            this.lblExportChartDetails = new System.Windows.Forms.Label();
            this.tpModification = new System.Windows.Forms.TabPage();
            this.cOptionPanel6 = new COptionPanel();
            this.cSelOption9 = new CSelOption();
            this.cSelOption17 = new CSelOption();
            this.cSelOption18 = new CSelOption();
            this.label3 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl2 = new CPrintLineSettingControl();
            this.label7 = new System.Windows.Forms.Label();
            this.cOptionPanel5 = new COptionPanel();
            this.cSelOption14 = new CSelOption();
            this.cSelOption15 = new CSelOption();
            this.cSelOption16 = new CSelOption();
            this.label10 = new System.Windows.Forms.Label();
            this.cOptionPanel4 = new COptionPanel();
            this.cSelOption1 = new CSelOption();
            this.cSelOption11 = new CSelOption();
            this.cSelOption12 = new CSelOption();
            this.cSelOption13 = new CSelOption();
            this.label8 = new System.Windows.Forms.Label();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl3 = new CPrintLineSettingControl();
            this.label9 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl1 = new CPrintLineSettingControl();
            this.cboxFontSizeRefCol = new CFontSizeComboBox();
            this.lblFontSizeRefCol = new System.Windows.Forms.Label();
            this.cboxFontReferenceCol = new CFontFamilyComboBox();
            this.lblFontRefCol = new System.Windows.Forms.Label();
            this.cPrintFontSettingControl1 = new CPrintFontSettingControl();
            this.lblRefCol = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl8 = new CPrintLineSettingControl();
            this.label22 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl9 = new CPrintLineSettingControl();
            this.cFontSizeComboBox2 = new CFontSizeComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cFontFamilyComboBox2 = new CFontFamilyComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cPrintFontSettingControl5 = new CPrintFontSettingControl();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.label19 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl5 = new CPrintLineSettingControl();
            this.label18 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl4 = new CPrintLineSettingControl();
            this.cPrintFontSettingControl3 = new CPrintFontSettingControl();
            this.label17 = new System.Windows.Forms.Label();
            this.cPrintFontSettingControl2 = new CPrintFontSettingControl();
            this.label14 = new System.Windows.Forms.Label();
            this.cOptionPanel3 = new COptionPanel();
            this.cSelOption3 = new CSelOption();
            this.cSelOption7 = new CSelOption();
            this.tpAttachment = new System.Windows.Forms.TabPage();
            this.btnSort = new System.Windows.Forms.Button();
            this.btnOption = new System.Windows.Forms.Button();
            this.dgvExtraInfomation = new CCustomDataGridView();
            this.label5 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl6 = new CPrintLineSettingControl();
            this.label6 = new System.Windows.Forms.Label();
            this.cPrintLineSettingControl7 = new CPrintLineSettingControl();
            this.cFontSizeComboBox1 = new CFontSizeComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cFontFamilyComboBox1 = new CFontFamilyComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cPrintFontSettingControl4 = new CPrintFontSettingControl();
            this.label16 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel7)).BeginInit();
            this.cOptionPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel2)).BeginInit();
            this.cOptionPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel1)).BeginInit();
            this.cOptionPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChartDetails)).BeginInit();
            this.opnlExportChartDetails.SuspendLayout();
            this.tpModification.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel6)).BeginInit();
            this.cOptionPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel5)).BeginInit();
            this.cOptionPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel4)).BeginInit();
            this.cOptionPanel4.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel3)).BeginInit();
            this.cOptionPanel3.SuspendLayout();
            this.tpAttachment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraInfomation)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(547, 458);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(639, 459);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tpDetails);
            this.tabControl1.Controls.Add(this.tpModification);
            this.tabControl1.Controls.Add(this.tpAttachment);
            this.tabControl1.Location = new System.Drawing.Point(10, 10);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(715, 442);
            this.tabControl1.TabIndex = 0;
            // 
            // tpDetails
            // 
            this.tpDetails.Controls.Add(this.lblZoomWidth);
            this.tpDetails.Controls.Add(this.lblZoomHeight);
            this.tpDetails.Controls.Add(this.nudZoomWidth);
            this.tpDetails.Controls.Add(this.nudZoomHeight);
            this.tpDetails.Controls.Add(this.cOptionPanel7);
            this.tpDetails.Controls.Add(this.label4);
            this.tpDetails.Controls.Add(this.cCrossCalcDisplaySettingControl1);
            this.tpDetails.Controls.Add(this.cOptionPanel2);
            this.tpDetails.Controls.Add(this.label2);
            this.tpDetails.Controls.Add(this.cOptionPanel1);
            this.tpDetails.Controls.Add(this.label1);
            this.tpDetails.Controls.Add(this.opnlExportChartDetails);
            this.tpDetails.Controls.Add(this.lblExportChartDetails);
            this.tpDetails.Location = new System.Drawing.Point(4, 24);
            this.tpDetails.Name = "tpDetails";
            this.tpDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpDetails.Size = new System.Drawing.Size(707, 414);
            this.tpDetails.TabIndex = 0;
            this.tpDetails.Text = "集計（明細モード）";
            this.tpDetails.UseVisualStyleBackColor = true;
            // 
            // lblZoomWidth
            // 
            this.lblZoomWidth.AutoSize = true;
            this.lblZoomWidth.Location = new System.Drawing.Point(361, 67);
            this.lblZoomWidth.Name = "lblZoomWidth";
            this.lblZoomWidth.Size = new System.Drawing.Size(33, 15);
            this.lblZoomWidth.TabIndex = 19;
            this.lblZoomWidth.Text = "× 横";
            // 
            // lblZoomHeight
            // 
            this.lblZoomHeight.AutoSize = true;
            this.lblZoomHeight.Location = new System.Drawing.Point(302, 68);
            this.lblZoomHeight.Name = "lblZoomHeight";
            this.lblZoomHeight.Size = new System.Drawing.Size(19, 15);
            this.lblZoomHeight.TabIndex = 18;
            this.lblZoomHeight.Text = "縦";
            // 
            // nudZoomWidth
            // 
            this.nudZoomWidth.Location = new System.Drawing.Point(400, 65);
            this.nudZoomWidth.Name = "nudZoomWidth";
            this.nudZoomWidth.Size = new System.Drawing.Size(30, 23);
            this.nudZoomWidth.TabIndex = 17;
            this.nudZoomWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudZoomHeight
            // 
            this.nudZoomHeight.Location = new System.Drawing.Point(325, 65);
            this.nudZoomHeight.Name = "nudZoomHeight";
            this.nudZoomHeight.Size = new System.Drawing.Size(30, 23);
            this.nudZoomHeight.TabIndex = 16;
            this.nudZoomHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cOptionPanel7
            // 
            this.cOptionPanel7.Controls.Add(this.cSelOption19);
            this.cOptionPanel7.Controls.Add(this.cSelOption20);
            this.cOptionPanel7.Location = new System.Drawing.Point(90, 60);
            this.cOptionPanel7.Name = "cOptionPanel7";
            this.cOptionPanel7.Size = new System.Drawing.Size(181, 29);
            this.cOptionPanel7.TabIndex = 15;
            this.cOptionPanel7.Value = 0;
            // 
            // cSelOption19
            // 
            this.cSelOption19.AutoSize = true;
            this.cSelOption19.Location = new System.Drawing.Point(103, 5);
            this.cSelOption19.Name = "cSelOption19";
            this.cSelOption19.Size = new System.Drawing.Size(73, 19);
            this.cSelOption19.TabIndex = 1;
            this.cSelOption19.Text = "一括展開";
            this.cSelOption19.Value = 1;
            // 
            // cSelOption20
            // 
            this.cSelOption20.AutoSize = true;
            this.cSelOption20.Checked = true;
            this.cSelOption20.Location = new System.Drawing.Point(5, 5);
            this.cSelOption20.Name = "cSelOption20";
            this.cSelOption20.Size = new System.Drawing.Size(85, 19);
            this.cSelOption20.TabIndex = 0;
            this.cSelOption20.TabStop = true;
            this.cSelOption20.Text = "集計表準拠";
            this.cSelOption20.Value = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 15);
            this.label4.TabIndex = 14;
            this.label4.Text = "展開階層数：";
            // 
            // cCrossCalcDisplaySettingControl1
            // 
            this.cCrossCalcDisplaySettingControl1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cCrossCalcDisplaySettingControl1.Location = new System.Drawing.Point(14, 90);
            this.cCrossCalcDisplaySettingControl1.Name = "cCrossCalcDisplaySettingControl1";
            this.cCrossCalcDisplaySettingControl1.Size = new System.Drawing.Size(406, 253);
            this.cCrossCalcDisplaySettingControl1.TabIndex = 13;
            // 
            // cOptionPanel2
            // 
            this.cOptionPanel2.Controls.Add(this.cSelOption4);
            this.cOptionPanel2.Controls.Add(this.cSelOption5);
            this.cOptionPanel2.Location = new System.Drawing.Point(90, 33);
            this.cOptionPanel2.Name = "cOptionPanel2";
            this.cOptionPanel2.Size = new System.Drawing.Size(112, 29);
            this.cOptionPanel2.TabIndex = 12;
            this.cOptionPanel2.Value = 0;
            // 
            // cSelOption4
            // 
            this.cSelOption4.AutoSize = true;
            this.cSelOption4.Location = new System.Drawing.Point(62, 5);
            this.cSelOption4.Name = "cSelOption4";
            this.cSelOption4.Size = new System.Drawing.Size(54, 19);
            this.cSelOption4.TabIndex = 1;
            this.cSelOption4.Text = "しない";
            this.cSelOption4.Value = 1;
            // 
            // cSelOption5
            // 
            this.cSelOption5.AutoSize = true;
            this.cSelOption5.Checked = true;
            this.cSelOption5.Location = new System.Drawing.Point(5, 5);
            this.cSelOption5.Name = "cSelOption5";
            this.cSelOption5.Size = new System.Drawing.Size(44, 19);
            this.cSelOption5.TabIndex = 0;
            this.cSelOption5.TabStop = true;
            this.cSelOption5.Text = "する";
            this.cSelOption5.Value = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "列名称固定：";
            // 
            // cOptionPanel1
            // 
            this.cOptionPanel1.Controls.Add(this.cSelOption6);
            this.cOptionPanel1.Controls.Add(this.cSelOption10);
            this.cOptionPanel1.Location = new System.Drawing.Point(90, 6);
            this.cOptionPanel1.Name = "cOptionPanel1";
            this.cOptionPanel1.Size = new System.Drawing.Size(112, 29);
            this.cOptionPanel1.TabIndex = 10;
            this.cOptionPanel1.Value = 0;
            // 
            // cSelOption6
            // 
            this.cSelOption6.AutoSize = true;
            this.cSelOption6.Location = new System.Drawing.Point(62, 5);
            this.cSelOption6.Name = "cSelOption6";
            this.cSelOption6.Size = new System.Drawing.Size(54, 19);
            this.cSelOption6.TabIndex = 1;
            this.cSelOption6.Text = "しない";
            this.cSelOption6.Value = 1;
            // 
            // cSelOption10
            // 
            this.cSelOption10.AutoSize = true;
            this.cSelOption10.Checked = true;
            this.cSelOption10.Location = new System.Drawing.Point(5, 5);
            this.cSelOption10.Name = "cSelOption10";
            this.cSelOption10.Size = new System.Drawing.Size(44, 19);
            this.cSelOption10.TabIndex = 0;
            this.cSelOption10.TabStop = true;
            this.cSelOption10.Text = "する";
            this.cSelOption10.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "行名称固定：";
            // 
            // opnlExportChartDetails
            // 
            this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails3);
            this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails2);
            this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails1);
            this.opnlExportChartDetails.Location = new System.Drawing.Point(85, 350);
            this.opnlExportChartDetails.Name = "opnlExportChartDetails";
            this.opnlExportChartDetails.Size = new System.Drawing.Size(467, 29);
            this.opnlExportChartDetails.TabIndex = 8;
            this.opnlExportChartDetails.Value = 0;
            // 
            // opExportChartDetails3
            // 
            this.opExportChartDetails3.AutoSize = true;
            this.opExportChartDetails3.Location = new System.Drawing.Point(237, 5);
            this.opExportChartDetails3.Name = "opExportChartDetails3";
            this.opExportChartDetails3.Size = new System.Drawing.Size(237, 19);
            this.opExportChartDetails3.TabIndex = 2;
            this.opExportChartDetails3.Text = "グラフのみ出力する（集計表は出力しない）";
            this.opExportChartDetails3.Value = 2;
            // 
            // opExportChartDetails2
            // 
            this.opExportChartDetails2.AutoSize = true;
            this.opExportChartDetails2.Location = new System.Drawing.Point(62, 5);
            this.opExportChartDetails2.Name = "opExportChartDetails2";
            this.opExportChartDetails2.Size = new System.Drawing.Size(190, 19);
            this.opExportChartDetails2.TabIndex = 1;
            this.opExportChartDetails2.Text = "する（集計表にグラフを添付する）";
            this.opExportChartDetails2.Value = 1;
            // 
            // opExportChartDetails1
            // 
            this.opExportChartDetails1.AutoSize = true;
            this.opExportChartDetails1.Checked = true;
            this.opExportChartDetails1.Location = new System.Drawing.Point(5, 5);
            this.opExportChartDetails1.Name = "opExportChartDetails1";
            this.opExportChartDetails1.Size = new System.Drawing.Size(54, 19);
            this.opExportChartDetails1.TabIndex = 0;
            this.opExportChartDetails1.TabStop = true;
            this.opExportChartDetails1.Text = "しない";
            this.opExportChartDetails1.Value = 0;
            // 
            // lblExportChartDetails
            // 
            this.lblExportChartDetails.AutoSize = true;
            this.lblExportChartDetails.Location = new System.Drawing.Point(19, 355);
            this.lblExportChartDetails.Name = "lblExportChartDetails";
            this.lblExportChartDetails.Size = new System.Drawing.Size(68, 15);
            this.lblExportChartDetails.TabIndex = 7;
            this.lblExportChartDetails.Text = "グラフ出力：";
            // 
            // tpModification
            // 
            this.tpModification.Controls.Add(this.cOptionPanel6);
            this.tpModification.Controls.Add(this.label3);
            this.tpModification.Controls.Add(this.cPrintLineSettingControl2);
            this.tpModification.Controls.Add(this.label7);
            this.tpModification.Controls.Add(this.cOptionPanel5);
            this.tpModification.Controls.Add(this.label10);
            this.tpModification.Controls.Add(this.cOptionPanel4);
            this.tpModification.Controls.Add(this.label8);
            this.tpModification.Controls.Add(this.tabControl2);
            this.tpModification.Controls.Add(this.cOptionPanel3);
            this.tpModification.Location = new System.Drawing.Point(4, 22);
            this.tpModification.Name = "tpModification";
            this.tpModification.Padding = new System.Windows.Forms.Padding(3);
            this.tpModification.Size = new System.Drawing.Size(707, 416);
            this.tpModification.TabIndex = 2;
            this.tpModification.Text = "表の修飾";
            this.tpModification.UseVisualStyleBackColor = true;
            // 
            // cOptionPanel6
            // 
            this.cOptionPanel6.Controls.Add(this.cSelOption9);
            this.cOptionPanel6.Controls.Add(this.cSelOption17);
            this.cOptionPanel6.Controls.Add(this.cSelOption18);
            this.cOptionPanel6.Location = new System.Drawing.Point(55, 365);
            this.cOptionPanel6.Name = "cOptionPanel6";
            this.cOptionPanel6.Size = new System.Drawing.Size(231, 24);
            this.cOptionPanel6.TabIndex = 9;
            this.cOptionPanel6.Value = 0;
            // 
            // cSelOption9
            // 
            this.cSelOption9.AutoSize = true;
            this.cSelOption9.Location = new System.Drawing.Point(147, 5);
            this.cSelOption9.Name = "cSelOption9";
            this.cSelOption9.Size = new System.Drawing.Size(49, 19);
            this.cSelOption9.TabIndex = 2;
            this.cSelOption9.Text = "任意";
            this.cSelOption9.Value = 2;
            // 
            // cSelOption17
            // 
            this.cSelOption17.AutoSize = true;
            this.cSelOption17.Location = new System.Drawing.Point(94, 5);
            this.cSelOption17.Name = "cSelOption17";
            this.cSelOption17.Size = new System.Drawing.Size(49, 19);
            this.cSelOption17.TabIndex = 1;
            this.cSelOption17.Text = "標準";
            this.cSelOption17.Value = 1;
            // 
            // cSelOption18
            // 
            this.cSelOption18.AutoSize = true;
            this.cSelOption18.Checked = true;
            this.cSelOption18.Location = new System.Drawing.Point(5, 5);
            this.cSelOption18.Name = "cSelOption18";
            this.cSelOption18.Size = new System.Drawing.Size(85, 19);
            this.cSelOption18.TabIndex = 0;
            this.cSelOption18.TabStop = true;
            this.cSelOption18.Text = "集計表準拠";
            this.cSelOption18.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 372);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "行高さ：";
            // 
            // cPrintLineSettingControl2
            // 
            this.cPrintLineSettingControl2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl2.Location = new System.Drawing.Point(105, 320);
            this.cPrintLineSettingControl2.Name = "cPrintLineSettingControl2";
            this.cPrintLineSettingControl2.Size = new System.Drawing.Size(529, 25);
            this.cPrintLineSettingControl2.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(58, 328);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 15);
            this.label7.TabIndex = 2;
            this.label7.Text = "外枠：";
            // 
            // cOptionPanel5
            // 
            this.cOptionPanel5.Controls.Add(this.cSelOption14);
            this.cOptionPanel5.Controls.Add(this.cSelOption15);
            this.cOptionPanel5.Controls.Add(this.cSelOption16);
            this.cOptionPanel5.Location = new System.Drawing.Point(90, 386);
            this.cOptionPanel5.Name = "cOptionPanel5";
            this.cOptionPanel5.Size = new System.Drawing.Size(175, 29);
            this.cOptionPanel5.TabIndex = 7;
            this.cOptionPanel5.Value = 0;
            // 
            // cSelOption14
            // 
            this.cSelOption14.AutoSize = true;
            this.cSelOption14.Location = new System.Drawing.Point(115, 5);
            this.cSelOption14.Name = "cSelOption14";
            this.cSelOption14.Size = new System.Drawing.Size(49, 19);
            this.cSelOption14.TabIndex = 2;
            this.cSelOption14.Text = "任意";
            this.cSelOption14.Value = 2;
            // 
            // cSelOption15
            // 
            this.cSelOption15.AutoSize = true;
            this.cSelOption15.Location = new System.Drawing.Point(62, 5);
            this.cSelOption15.Name = "cSelOption15";
            this.cSelOption15.Size = new System.Drawing.Size(49, 19);
            this.cSelOption15.TabIndex = 1;
            this.cSelOption15.Text = "上下";
            this.cSelOption15.Value = 1;
            // 
            // cSelOption16
            // 
            this.cSelOption16.AutoSize = true;
            this.cSelOption16.Checked = true;
            this.cSelOption16.Location = new System.Drawing.Point(5, 5);
            this.cSelOption16.Name = "cSelOption16";
            this.cSelOption16.Size = new System.Drawing.Size(54, 19);
            this.cSelOption16.TabIndex = 0;
            this.cSelOption16.TabStop = true;
            this.cSelOption16.Text = "しない";
            this.cSelOption16.Value = 0;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(13, 392);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(78, 15);
            this.label10.TabIndex = 6;
            this.label10.Text = "段組み表示：";
            // 
            // cOptionPanel4
            // 
            this.cOptionPanel4.Controls.Add(this.cSelOption1);
            this.cOptionPanel4.Controls.Add(this.cSelOption11);
            this.cOptionPanel4.Controls.Add(this.cSelOption12);
            this.cOptionPanel4.Controls.Add(this.cSelOption13);
            this.cOptionPanel4.Location = new System.Drawing.Point(55, 344);
            this.cOptionPanel4.Name = "cOptionPanel4";
            this.cOptionPanel4.Size = new System.Drawing.Size(275, 21);
            this.cOptionPanel4.TabIndex = 5;
            this.cOptionPanel4.Value = 0;
            // 
            // cSelOption1
            // 
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(206, 6);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(49, 19);
            this.cSelOption1.TabIndex = 3;
            this.cSelOption1.Text = "任意";
            this.cSelOption1.Value = 3;
            // 
            // cSelOption11
            // 
            this.cSelOption11.AutoSize = true;
            this.cSelOption11.Location = new System.Drawing.Point(147, 5);
            this.cSelOption11.Name = "cSelOption11";
            this.cSelOption11.Size = new System.Drawing.Size(49, 19);
            this.cSelOption11.TabIndex = 2;
            this.cSelOption11.Text = "自動";
            this.cSelOption11.Value = 2;
            // 
            // cSelOption12
            // 
            this.cSelOption12.AutoSize = true;
            this.cSelOption12.Location = new System.Drawing.Point(94, 5);
            this.cSelOption12.Name = "cSelOption12";
            this.cSelOption12.Size = new System.Drawing.Size(49, 19);
            this.cSelOption12.TabIndex = 1;
            this.cSelOption12.Text = "標準";
            this.cSelOption12.Value = 1;
            // 
            // cSelOption13
            // 
            this.cSelOption13.AutoSize = true;
            this.cSelOption13.Checked = true;
            this.cSelOption13.Location = new System.Drawing.Point(5, 5);
            this.cSelOption13.Name = "cSelOption13";
            this.cSelOption13.Size = new System.Drawing.Size(85, 19);
            this.cSelOption13.TabIndex = 0;
            this.cSelOption13.TabStop = true;
            this.cSelOption13.Text = "集計表準拠";
            this.cSelOption13.Value = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 351);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(43, 15);
            this.label8.TabIndex = 4;
            this.label8.Text = "列幅：";
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Location = new System.Drawing.Point(55, 37);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(636, 279);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.label13);
            this.tabPage5.Controls.Add(this.cPrintLineSettingControl3);
            this.tabPage5.Controls.Add(this.label9);
            this.tabPage5.Controls.Add(this.cPrintLineSettingControl1);
            this.tabPage5.Controls.Add(this.cboxFontSizeRefCol);
            this.tabPage5.Controls.Add(this.lblFontSizeRefCol);
            this.tabPage5.Controls.Add(this.cboxFontReferenceCol);
            this.tabPage5.Controls.Add(this.lblFontRefCol);
            this.tabPage5.Controls.Add(this.cPrintFontSettingControl1);
            this.tabPage5.Controls.Add(this.lblRefCol);
            this.tabPage5.Controls.Add(this.label11);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(628, 251);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "行項目";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(21, 162);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(75, 15);
            this.label13.TabIndex = 13;
            this.label13.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl3
            // 
            this.cPrintLineSettingControl3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl3.Location = new System.Drawing.Point(91, 156);
            this.cPrintLineSettingControl3.Name = "cPrintLineSettingControl3";
            this.cPrintLineSettingControl3.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl3.TabIndex = 14;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(21, 134);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 15);
            this.label9.TabIndex = 11;
            this.label9.Text = "縦区切り線：";
            // 
            // cPrintLineSettingControl1
            // 
            this.cPrintLineSettingControl1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl1.Location = new System.Drawing.Point(91, 128);
            this.cPrintLineSettingControl1.Name = "cPrintLineSettingControl1";
            this.cPrintLineSettingControl1.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl1.TabIndex = 12;
            // 
            // cboxFontSizeRefCol
            // 
            this.cboxFontSizeRefCol.FormattingEnabled = true;
            this.cboxFontSizeRefCol.Location = new System.Drawing.Point(370, 100);
            this.cboxFontSizeRefCol.Name = "cboxFontSizeRefCol";
            this.cboxFontSizeRefCol.SelectedFontSize = 9D;
            this.cboxFontSizeRefCol.Size = new System.Drawing.Size(50, 23);
            this.cboxFontSizeRefCol.TabIndex = 5;
            this.cboxFontSizeRefCol.Text = "9";
            // 
            // lblFontSizeRefCol
            // 
            this.lblFontSizeRefCol.AutoSize = true;
            this.lblFontSizeRefCol.Location = new System.Drawing.Point(324, 103);
            this.lblFontSizeRefCol.Name = "lblFontSizeRefCol";
            this.lblFontSizeRefCol.Size = new System.Drawing.Size(48, 15);
            this.lblFontSizeRefCol.TabIndex = 4;
            this.lblFontSizeRefCol.Text = "サイズ：";
            // 
            // cboxFontReferenceCol
            // 
            this.cboxFontReferenceCol.DropDownHeight = 200;
            this.cboxFontReferenceCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFontReferenceCol.DropDownWidth = 200;
            this.cboxFontReferenceCol.FormattingEnabled = true;
            this.cboxFontReferenceCol.IntegralHeight = false;
            this.cboxFontReferenceCol.Location = new System.Drawing.Point(172, 100);
            this.cboxFontReferenceCol.Name = "cboxFontReferenceCol";
            this.cboxFontReferenceCol.SelectedFontFamily = "";
            this.cboxFontReferenceCol.Size = new System.Drawing.Size(140, 23);
            this.cboxFontReferenceCol.TabIndex = 3;
            // 
            // lblFontRefCol
            // 
            this.lblFontRefCol.AutoSize = true;
            this.lblFontRefCol.Location = new System.Drawing.Point(122, 103);
            this.lblFontRefCol.Name = "lblFontRefCol";
            this.lblFontRefCol.Size = new System.Drawing.Size(52, 15);
            this.lblFontRefCol.TabIndex = 2;
            this.lblFontRefCol.Text = "フォント：";
            // 
            // cPrintFontSettingControl1
            // 
            this.cPrintFontSettingControl1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintFontSettingControl1.Location = new System.Drawing.Point(91, 6);
            this.cPrintFontSettingControl1.Name = "cPrintFontSettingControl1";
            this.cPrintFontSettingControl1.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl1.TabIndex = 1;
            // 
            // lblRefCol
            // 
            this.lblRefCol.AutoSize = true;
            this.lblRefCol.Location = new System.Drawing.Point(29, 103);
            this.lblRefCol.Name = "lblRefCol";
            this.lblRefCol.Size = new System.Drawing.Size(67, 15);
            this.lblRefCol.TabIndex = 1;
            this.lblRefCol.Text = "参照項目：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(37, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "列名称：";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.cPrintLineSettingControl8);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.cPrintLineSettingControl9);
            this.tabPage1.Controls.Add(this.cFontSizeComboBox2);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.cFontFamilyComboBox2);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.cPrintFontSettingControl5);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.label26);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(628, 253);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "列項目";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(21, 162);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(75, 15);
            this.label21.TabIndex = 13;
            this.label21.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl8
            // 
            this.cPrintLineSettingControl8.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl8.Location = new System.Drawing.Point(91, 156);
            this.cPrintLineSettingControl8.Name = "cPrintLineSettingControl8";
            this.cPrintLineSettingControl8.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl8.TabIndex = 14;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(21, 134);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 15);
            this.label22.TabIndex = 11;
            this.label22.Text = "縦区切り線：";
            // 
            // cPrintLineSettingControl9
            // 
            this.cPrintLineSettingControl9.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl9.Location = new System.Drawing.Point(91, 128);
            this.cPrintLineSettingControl9.Name = "cPrintLineSettingControl9";
            this.cPrintLineSettingControl9.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl9.TabIndex = 12;
            // 
            // cFontSizeComboBox2
            // 
            this.cFontSizeComboBox2.FormattingEnabled = true;
            this.cFontSizeComboBox2.Location = new System.Drawing.Point(370, 100);
            this.cFontSizeComboBox2.Name = "cFontSizeComboBox2";
            this.cFontSizeComboBox2.SelectedFontSize = 9D;
            this.cFontSizeComboBox2.Size = new System.Drawing.Size(50, 23);
            this.cFontSizeComboBox2.TabIndex = 5;
            this.cFontSizeComboBox2.Text = "9";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(324, 103);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(48, 15);
            this.label23.TabIndex = 4;
            this.label23.Text = "サイズ：";
            // 
            // cFontFamilyComboBox2
            // 
            this.cFontFamilyComboBox2.DropDownHeight = 200;
            this.cFontFamilyComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cFontFamilyComboBox2.DropDownWidth = 200;
            this.cFontFamilyComboBox2.FormattingEnabled = true;
            this.cFontFamilyComboBox2.IntegralHeight = false;
            this.cFontFamilyComboBox2.Location = new System.Drawing.Point(172, 100);
            this.cFontFamilyComboBox2.Name = "cFontFamilyComboBox2";
            this.cFontFamilyComboBox2.SelectedFontFamily = "";
            this.cFontFamilyComboBox2.Size = new System.Drawing.Size(140, 23);
            this.cFontFamilyComboBox2.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(122, 103);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(52, 15);
            this.label24.TabIndex = 2;
            this.label24.Text = "フォント：";
            // 
            // cPrintFontSettingControl5
            // 
            this.cPrintFontSettingControl5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintFontSettingControl5.Location = new System.Drawing.Point(91, 6);
            this.cPrintFontSettingControl5.Name = "cPrintFontSettingControl5";
            this.cPrintFontSettingControl5.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl5.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(29, 103);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(67, 15);
            this.label25.TabIndex = 1;
            this.label25.Text = "参照項目：";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(37, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(55, 15);
            this.label26.TabIndex = 0;
            this.label26.Text = "列名称：";
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.label19);
            this.tabPage6.Controls.Add(this.cPrintLineSettingControl5);
            this.tabPage6.Controls.Add(this.label18);
            this.tabPage6.Controls.Add(this.cPrintLineSettingControl4);
            this.tabPage6.Controls.Add(this.cPrintFontSettingControl3);
            this.tabPage6.Controls.Add(this.label17);
            this.tabPage6.Controls.Add(this.cPrintFontSettingControl2);
            this.tabPage6.Controls.Add(this.label14);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(628, 253);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "集計項目";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(21, 224);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(75, 15);
            this.label19.TabIndex = 6;
            this.label19.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl5
            // 
            this.cPrintLineSettingControl5.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl5.Location = new System.Drawing.Point(91, 218);
            this.cPrintLineSettingControl5.Name = "cPrintLineSettingControl5";
            this.cPrintLineSettingControl5.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl5.TabIndex = 7;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(21, 196);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 15);
            this.label18.TabIndex = 4;
            this.label18.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl4
            // 
            this.cPrintLineSettingControl4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl4.Location = new System.Drawing.Point(91, 190);
            this.cPrintLineSettingControl4.Name = "cPrintLineSettingControl4";
            this.cPrintLineSettingControl4.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl4.TabIndex = 5;
            // 
            // cPrintFontSettingControl3
            // 
            this.cPrintFontSettingControl3.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintFontSettingControl3.Location = new System.Drawing.Point(91, 96);
            this.cPrintFontSettingControl3.Name = "cPrintFontSettingControl3";
            this.cPrintFontSettingControl3.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl3.TabIndex = 3;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(41, 113);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 15);
            this.label17.TabIndex = 2;
            this.label17.Text = "集計値：";
            // 
            // cPrintFontSettingControl2
            // 
            this.cPrintFontSettingControl2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintFontSettingControl2.Location = new System.Drawing.Point(91, 6);
            this.cPrintFontSettingControl2.Name = "cPrintFontSettingControl2";
            this.cPrintFontSettingControl2.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl2.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(25, 18);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "数値データ：";
            // 
            // cOptionPanel3
            // 
            this.cOptionPanel3.Controls.Add(this.cSelOption3);
            this.cOptionPanel3.Controls.Add(this.cSelOption7);
            this.cOptionPanel3.Location = new System.Drawing.Point(9, 10);
            this.cOptionPanel3.Name = "cOptionPanel3";
            this.cOptionPanel3.Size = new System.Drawing.Size(187, 20);
            this.cOptionPanel3.TabIndex = 0;
            this.cOptionPanel3.Value = 0;
            // 
            // cSelOption3
            // 
            this.cSelOption3.AutoSize = true;
            this.cSelOption3.Location = new System.Drawing.Point(94, 5);
            this.cSelOption3.Name = "cSelOption3";
            this.cSelOption3.Size = new System.Drawing.Size(73, 19);
            this.cSelOption3.TabIndex = 1;
            this.cSelOption3.Text = "印刷設定";
            this.cSelOption3.Value = 1;
            // 
            // cSelOption7
            // 
            this.cSelOption7.AutoSize = true;
            this.cSelOption7.Checked = true;
            this.cSelOption7.Location = new System.Drawing.Point(5, 5);
            this.cSelOption7.Name = "cSelOption7";
            this.cSelOption7.Size = new System.Drawing.Size(85, 19);
            this.cSelOption7.TabIndex = 0;
            this.cSelOption7.TabStop = true;
            this.cSelOption7.Text = "集計表準拠";
            this.cSelOption7.Value = 0;
            // 
            // tpAttachment
            // 
            this.tpAttachment.Controls.Add(this.btnSort);
            this.tpAttachment.Controls.Add(this.btnOption);
            this.tpAttachment.Controls.Add(this.dgvExtraInfomation);
            this.tpAttachment.Location = new System.Drawing.Point(4, 22);
            this.tpAttachment.Name = "tpAttachment";
            this.tpAttachment.Padding = new System.Windows.Forms.Padding(3);
            this.tpAttachment.Size = new System.Drawing.Size(707, 416);
            this.tpAttachment.TabIndex = 3;
            this.tpAttachment.Text = "表の付加情報";
            this.tpAttachment.UseVisualStyleBackColor = true;
            // 
            // btnSort
            // 
            this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSort.Location = new System.Drawing.Point(596, 196);
            this.btnSort.Name = "btnSort";
            this.btnSort.Size = new System.Drawing.Size(86, 23);
            this.btnSort.TabIndex = 2;
            this.btnSort.Text = "並び替え...";
            this.btnSort.UseVisualStyleBackColor = true;
            this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
            // 
            // btnOption
            // 
            this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOption.Location = new System.Drawing.Point(504, 196);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(86, 23);
            this.btnOption.TabIndex = 1;
            this.btnOption.Text = "任意指定...";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // dgvExtraInfomation
            // 
            this.dgvExtraInfomation.AllowUserToDeleteRows = false;
            this.dgvExtraInfomation.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvExtraInfomation.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvExtraInfomation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvExtraInfomation.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvExtraInfomation.Location = new System.Drawing.Point(19, 17);
            this.dgvExtraInfomation.Name = "dgvExtraInfomation";
            this.dgvExtraInfomation.RowTemplate.Height = 21;
            this.dgvExtraInfomation.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvExtraInfomation.ShowEditingIcon = false;
            this.dgvExtraInfomation.Size = new System.Drawing.Size(663, 162);
            this.dgvExtraInfomation.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "横区切り線：";
            // 
            // cPrintLineSettingControl6
            // 
            this.cPrintLineSettingControl6.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl6.Location = new System.Drawing.Point(91, 156);
            this.cPrintLineSettingControl6.Name = "cPrintLineSettingControl6";
            this.cPrintLineSettingControl6.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl6.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(21, 134);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(67, 12);
            this.label6.TabIndex = 11;
            this.label6.Text = "縦区切り線：";
            // 
            // cPrintLineSettingControl7
            // 
            this.cPrintLineSettingControl7.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintLineSettingControl7.Location = new System.Drawing.Point(91, 128);
            this.cPrintLineSettingControl7.Name = "cPrintLineSettingControl7";
            this.cPrintLineSettingControl7.Size = new System.Drawing.Size(531, 30);
            this.cPrintLineSettingControl7.TabIndex = 12;
            // 
            // cFontSizeComboBox1
            // 
            this.cFontSizeComboBox1.FormattingEnabled = true;
            this.cFontSizeComboBox1.Location = new System.Drawing.Point(370, 100);
            this.cFontSizeComboBox1.Name = "cFontSizeComboBox1";
            this.cFontSizeComboBox1.SelectedFontSize = 9D;
            this.cFontSizeComboBox1.Size = new System.Drawing.Size(50, 20);
            this.cFontSizeComboBox1.TabIndex = 5;
            this.cFontSizeComboBox1.Text = "9";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(324, 103);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(40, 12);
            this.label12.TabIndex = 4;
            this.label12.Text = "サイズ：";
            // 
            // cFontFamilyComboBox1
            // 
            this.cFontFamilyComboBox1.DropDownHeight = 200;
            this.cFontFamilyComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cFontFamilyComboBox1.DropDownWidth = 200;
            this.cFontFamilyComboBox1.FormattingEnabled = true;
            this.cFontFamilyComboBox1.IntegralHeight = false;
            this.cFontFamilyComboBox1.Location = new System.Drawing.Point(172, 100);
            this.cFontFamilyComboBox1.Name = "cFontFamilyComboBox1";
            this.cFontFamilyComboBox1.SelectedFontFamily = "";
            this.cFontFamilyComboBox1.Size = new System.Drawing.Size(140, 20);
            this.cFontFamilyComboBox1.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(122, 103);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(44, 12);
            this.label15.TabIndex = 2;
            this.label15.Text = "フォント：";
            // 
            // cPrintFontSettingControl4
            // 
            this.cPrintFontSettingControl4.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cPrintFontSettingControl4.Location = new System.Drawing.Point(91, 6);
            this.cPrintFontSettingControl4.Name = "cPrintFontSettingControl4";
            this.cPrintFontSettingControl4.Size = new System.Drawing.Size(501, 88);
            this.cPrintFontSettingControl4.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(29, 103);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(59, 12);
            this.label16.TabIndex = 1;
            this.label16.Text = "参照項目：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(37, 20);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(47, 12);
            this.label20.TabIndex = 0;
            this.label20.Text = "列名称：";
            // 
            // CHierarkyCrossTotalTableSettingDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(734, 493);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CHierarkyCrossTotalTableSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "階層クロス集計表設定";
            this.tabControl1.ResumeLayout(false);
            this.tpDetails.ResumeLayout(false);
            this.tpDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel7)).EndInit();
            this.cOptionPanel7.ResumeLayout(false);
            this.cOptionPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel2)).EndInit();
            this.cOptionPanel2.ResumeLayout(false);
            this.cOptionPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel1)).EndInit();
            this.cOptionPanel1.ResumeLayout(false);
            this.cOptionPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportChartDetails)).EndInit();
            this.opnlExportChartDetails.ResumeLayout(false);
            this.opnlExportChartDetails.PerformLayout();
            this.tpModification.ResumeLayout(false);
            this.tpModification.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel6)).EndInit();
            this.cOptionPanel6.ResumeLayout(false);
            this.cOptionPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel5)).EndInit();
            this.cOptionPanel5.ResumeLayout(false);
            this.cOptionPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel4)).EndInit();
            this.cOptionPanel4.ResumeLayout(false);
            this.cOptionPanel4.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cOptionPanel3)).EndInit();
            this.cOptionPanel3.ResumeLayout(false);
            this.cOptionPanel3.PerformLayout();
            this.tpAttachment.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvExtraInfomation)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpDetails;
        private System.Windows.Forms.TabPage tpModification;
        private System.Windows.Forms.TabPage tpAttachment;
        private COptionPanel opnlExportChartDetails;
        private CSelOption opExportChartDetails3;
        private CSelOption opExportChartDetails2;
        private CSelOption opExportChartDetails1;
        private System.Windows.Forms.Label lblExportChartDetails;
        private COptionPanel cOptionPanel3;
        private CSelOption cSelOption3;
        private CSelOption cSelOption7;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private COptionPanel cOptionPanel4;
        private CSelOption cSelOption11;
        private CSelOption cSelOption12;
        private CSelOption cSelOption13;
        private System.Windows.Forms.Label label8;
        private COptionPanel cOptionPanel5;
        private CSelOption cSelOption14;
        private CSelOption cSelOption15;
        private CSelOption cSelOption16;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblRefCol;
        private System.Windows.Forms.Label label11;
        private CPrintFontSettingControl cPrintFontSettingControl1;
        private CFontSizeComboBox cboxFontSizeRefCol;
        private System.Windows.Forms.Label lblFontSizeRefCol;
        private CFontFamilyComboBox cboxFontReferenceCol;
        private System.Windows.Forms.Label lblFontRefCol;
        private CPrintLineSettingControl cPrintLineSettingControl1;
        private System.Windows.Forms.Label label7;
        private CPrintLineSettingControl cPrintLineSettingControl2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label13;
        private CPrintLineSettingControl cPrintLineSettingControl3;
        private CPrintFontSettingControl cPrintFontSettingControl2;
        private System.Windows.Forms.Label label14;
        private CPrintFontSettingControl cPrintFontSettingControl3;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private CPrintLineSettingControl cPrintLineSettingControl5;
        private System.Windows.Forms.Label label18;
        private CPrintLineSettingControl cPrintLineSettingControl4;
        private CCustomDataGridView dgvExtraInfomation;
        private System.Windows.Forms.Button btnSort;
        private System.Windows.Forms.Button btnOption;
        private COptionPanel cOptionPanel1;
        private CSelOption cSelOption6;
        private CSelOption cSelOption10;
        private System.Windows.Forms.Label label1;
        private COptionPanel cOptionPanel2;
        private CSelOption cSelOption4;
        private CSelOption cSelOption5;
        private System.Windows.Forms.Label label2;
        private CCrossCalcDisplaySettingControl cCrossCalcDisplaySettingControl1;
        private COptionPanel cOptionPanel6;
        private CSelOption cSelOption9;
        private CSelOption cSelOption17;
        private CSelOption cSelOption18;
        private System.Windows.Forms.Label label3;
        private CSelOption cSelOption1;
        private COptionPanel cOptionPanel7;
        private CSelOption cSelOption19;
        private CSelOption cSelOption20;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblZoomWidth;
        private System.Windows.Forms.Label lblZoomHeight;
        private CCustomNumericUpDown nudZoomWidth;
        private CCustomNumericUpDown nudZoomHeight;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label21;
        private CPrintLineSettingControl cPrintLineSettingControl8;
        private System.Windows.Forms.Label label22;
        private CPrintLineSettingControl cPrintLineSettingControl9;
        private CFontSizeComboBox cFontSizeComboBox2;
        private System.Windows.Forms.Label label23;
        private CFontFamilyComboBox cFontFamilyComboBox2;
        private System.Windows.Forms.Label label24;
        private CPrintFontSettingControl cPrintFontSettingControl5;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label5;
        private CPrintLineSettingControl cPrintLineSettingControl6;
        private System.Windows.Forms.Label label6;
        private CPrintLineSettingControl cPrintLineSettingControl7;
        private CFontSizeComboBox cFontSizeComboBox1;
        private System.Windows.Forms.Label label12;
        private CFontFamilyComboBox cFontFamilyComboBox1;
        private System.Windows.Forms.Label label15;
        private CPrintFontSettingControl cPrintFontSettingControl4;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
    }
}
