using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	partial class CListTotalTableSettingDlg
	{
		/// <summary>
		/// 必要であれば、デザイナ変数を定義してください。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpDetails = new System.Windows.Forms.TabPage();
			this.opnlExportChartDetails = new DRAVAVEX.DorriNia.COptionPanel();
			this.opExportChartDetails3 = new DRAVAVEX.DorriNia.CSelOption();
			this.opExportChartDetails2 = new DRAVAVEX.DorriNia.CSelOption();
			this.opExportChartDetails1 = new DRAVAVEX.DorriNia.CSelOption();
			this.lblExportChartDetails = new System.Windows.Forms.Label();
			this.lblHierarchyTargetColumnFeedPage = new System.Windows.Forms.Label();
			this.cbHierarchyTargetColumnFeedPage = new System.Windows.Forms.ComboBox();
			this.chkboxHierarchyTargetColumnFeedPageDetails = new System.Windows.Forms.CheckBox();
			this.lblHierarchyTargetColumn = new System.Windows.Forms.Label();
			this.cbHierarchyTargetColumn = new System.Windows.Forms.ComboBox();
			this.chkboxHierarchyTargetColumn = new System.Windows.Forms.CheckBox();
			this.chkboxHierarchyDetails = new System.Windows.Forms.CheckBox();
			this.tpTotal = new System.Windows.Forms.TabPage();
			this.chkBoxGroupTotal = new System.Windows.Forms.CheckBox();
			this.opnlFeedPageKind = new DRAVAVEX.DorriNia.COptionPanel();
			this.cSelOption8 = new DRAVAVEX.DorriNia.CSelOption();
			this.cSelOption9 = new DRAVAVEX.DorriNia.CSelOption();
			this.opnlExportChartTotal = new DRAVAVEX.DorriNia.COptionPanel();
			this.opExportChartTotal3 = new DRAVAVEX.DorriNia.CSelOption();
			this.opExportChartTotal2 = new DRAVAVEX.DorriNia.CSelOption();
			this.opExportChartTotal1 = new DRAVAVEX.DorriNia.CSelOption();
			this.lblExportChartTotal = new System.Windows.Forms.Label();
			this.lblGroupColumnHeader = new System.Windows.Forms.Label();
			this.cbGroupColumnHeader = new System.Windows.Forms.ComboBox();
			this.chkboxGroupColumnHeader = new System.Windows.Forms.CheckBox();
			this.lblGroupFeedPageTotal = new System.Windows.Forms.Label();
			this.cbGroupFeedPageTotal = new System.Windows.Forms.ComboBox();
			this.chkboxGroupFeedPageTotal = new System.Windows.Forms.CheckBox();
			this.lblHierarchyTargetColumnFeedPageTotal = new System.Windows.Forms.Label();
			this.cbHierarchyTargetColumnFeedPageTotal = new System.Windows.Forms.ComboBox();
			this.chkboxHierarchyTargetColumnFeedPageTotal = new System.Windows.Forms.CheckBox();
			this.chkboxHierarchyTotal = new System.Windows.Forms.CheckBox();
			this.tpModification = new System.Windows.Forms.TabPage();
			this.cPrintLineSettingControl2 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
			this.label7 = new System.Windows.Forms.Label();
			this.cOptionPanel5 = new DRAVAVEX.DorriNia.COptionPanel();
			this.cSelOption14 = new DRAVAVEX.DorriNia.CSelOption();
			this.cSelOption15 = new DRAVAVEX.DorriNia.CSelOption();
			this.cSelOption16 = new DRAVAVEX.DorriNia.CSelOption();
			this.label10 = new System.Windows.Forms.Label();
			this.cOptionPanel4 = new DRAVAVEX.DorriNia.COptionPanel();
			this.cSelOption11 = new DRAVAVEX.DorriNia.CSelOption();
			this.cSelOption12 = new DRAVAVEX.DorriNia.CSelOption();
			this.cSelOption13 = new DRAVAVEX.DorriNia.CSelOption();
			this.label8 = new System.Windows.Forms.Label();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.label13 = new System.Windows.Forms.Label();
			this.cPrintLineSettingControl3 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
			this.label9 = new System.Windows.Forms.Label();
			this.cPrintLineSettingControl1 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
			this.cFontSizeComboBox1 = new DRAVAVEX.DorriNia.CFontSizeComboBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cboxFontRelationCol = new DRAVAVEX.DorriNia.CFontFamilyComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.cboxFontSizeRefCol = new DRAVAVEX.DorriNia.CFontSizeComboBox();
			this.lblFontSizeRefCol = new System.Windows.Forms.Label();
			this.cboxFontReferenceCol = new DRAVAVEX.DorriNia.CFontFamilyComboBox();
			this.lblFontRefCol = new System.Windows.Forms.Label();
			this.cPrintFontSettingControl1 = new DRAVAVEX.DorriNia.CPrintFontSettingControl();
			this.label15 = new System.Windows.Forms.Label();
			this.lblRefCol = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.label19 = new System.Windows.Forms.Label();
			this.cPrintLineSettingControl5 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
			this.label18 = new System.Windows.Forms.Label();
			this.cPrintLineSettingControl4 = new DRAVAVEX.DorriNia.CPrintLineSettingControl();
			this.cPrintFontSettingControl3 = new DRAVAVEX.DorriNia.CPrintFontSettingControl();
			this.label17 = new System.Windows.Forms.Label();
			this.cPrintFontSettingControl2 = new DRAVAVEX.DorriNia.CPrintFontSettingControl();
			this.label14 = new System.Windows.Forms.Label();
			this.cOptionPanel3 = new DRAVAVEX.DorriNia.COptionPanel();
			this.cSelOption3 = new DRAVAVEX.DorriNia.CSelOption();
			this.cSelOption7 = new DRAVAVEX.DorriNia.CSelOption();
			this.tpAttachment = new System.Windows.Forms.TabPage();
			this.btnSort = new System.Windows.Forms.Button();
			this.btnOption = new System.Windows.Forms.Button();
			this.dgvExtraInfomation = new DRAVAVEX.DorriNia.CCustomDataGridView();
			this.tabControl1.SuspendLayout();
			this.tpDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opnlExportChartDetails)).BeginInit();
			this.opnlExportChartDetails.SuspendLayout();
			this.tpTotal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opnlFeedPageKind)).BeginInit();
			this.opnlFeedPageKind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.opnlExportChartTotal)).BeginInit();
			this.opnlExportChartTotal.SuspendLayout();
			this.tpModification.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cOptionPanel5)).BeginInit();
			this.cOptionPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cOptionPanel4)).BeginInit();
			this.cOptionPanel4.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage5.SuspendLayout();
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
			this.btnOK.Location = new System.Drawing.Point(547, 427);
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
			this.btnCancel.Location = new System.Drawing.Point(639, 428);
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
			this.tabControl1.Controls.Add(this.tpTotal);
			this.tabControl1.Controls.Add(this.tpModification);
			this.tabControl1.Controls.Add(this.tpAttachment);
			this.tabControl1.Location = new System.Drawing.Point(10, 10);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(715, 411);
			this.tabControl1.TabIndex = 0;
			// 
			// tpDetails
			// 
			this.tpDetails.Controls.Add(this.opnlExportChartDetails);
			this.tpDetails.Controls.Add(this.lblExportChartDetails);
			this.tpDetails.Controls.Add(this.lblHierarchyTargetColumnFeedPage);
			this.tpDetails.Controls.Add(this.cbHierarchyTargetColumnFeedPage);
			this.tpDetails.Controls.Add(this.chkboxHierarchyTargetColumnFeedPageDetails);
			this.tpDetails.Controls.Add(this.lblHierarchyTargetColumn);
			this.tpDetails.Controls.Add(this.cbHierarchyTargetColumn);
			this.tpDetails.Controls.Add(this.chkboxHierarchyTargetColumn);
			this.tpDetails.Controls.Add(this.chkboxHierarchyDetails);
			this.tpDetails.Location = new System.Drawing.Point(4, 24);
			this.tpDetails.Name = "tpDetails";
			this.tpDetails.Padding = new System.Windows.Forms.Padding(3);
			this.tpDetails.Size = new System.Drawing.Size(707, 383);
			this.tpDetails.TabIndex = 0;
			this.tpDetails.Text = "集計（明細モード）";
			this.tpDetails.UseVisualStyleBackColor = true;
			// 
			// opnlExportChartDetails
			// 
			this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails3);
			this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails2);
			this.opnlExportChartDetails.Controls.Add(this.opExportChartDetails1);
			this.opnlExportChartDetails.Location = new System.Drawing.Point(85, 167);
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
			this.lblExportChartDetails.Location = new System.Drawing.Point(13, 173);
			this.lblExportChartDetails.Name = "lblExportChartDetails";
			this.lblExportChartDetails.Size = new System.Drawing.Size(68, 15);
			this.lblExportChartDetails.TabIndex = 7;
			this.lblExportChartDetails.Text = "グラフ出力：";
			// 
			// lblHierarchyTargetColumnFeedPage
			// 
			this.lblHierarchyTargetColumnFeedPage.AutoSize = true;
			this.lblHierarchyTargetColumnFeedPage.Location = new System.Drawing.Point(195, 118);
			this.lblHierarchyTargetColumnFeedPage.Name = "lblHierarchyTargetColumnFeedPage";
			this.lblHierarchyTargetColumnFeedPage.Size = new System.Drawing.Size(90, 15);
			this.lblHierarchyTargetColumnFeedPage.TabIndex = 6;
			this.lblHierarchyTargetColumnFeedPage.Text = "の泣き別れを防ぐ";
			// 
			// cbHierarchyTargetColumnFeedPage
			// 
			this.cbHierarchyTargetColumnFeedPage.FormattingEnabled = true;
			this.cbHierarchyTargetColumnFeedPage.Location = new System.Drawing.Point(59, 115);
			this.cbHierarchyTargetColumnFeedPage.Name = "cbHierarchyTargetColumnFeedPage";
			this.cbHierarchyTargetColumnFeedPage.Size = new System.Drawing.Size(121, 23);
			this.cbHierarchyTargetColumnFeedPage.TabIndex = 5;
			// 
			// chkboxHierarchyTargetColumnFeedPageDetails
			// 
			this.chkboxHierarchyTargetColumnFeedPageDetails.AutoSize = true;
			this.chkboxHierarchyTargetColumnFeedPageDetails.Location = new System.Drawing.Point(42, 93);
			this.chkboxHierarchyTargetColumnFeedPageDetails.Name = "chkboxHierarchyTargetColumnFeedPageDetails";
			this.chkboxHierarchyTargetColumnFeedPageDetails.Size = new System.Drawing.Size(232, 19);
			this.chkboxHierarchyTargetColumnFeedPageDetails.TabIndex = 4;
			this.chkboxHierarchyTargetColumnFeedPageDetails.Text = "階層表示項目を泣き別れせず改ページする";
			this.chkboxHierarchyTargetColumnFeedPageDetails.UseVisualStyleBackColor = true;
			// 
			// lblHierarchyTargetColumn
			// 
			this.lblHierarchyTargetColumn.AutoSize = true;
			this.lblHierarchyTargetColumn.Location = new System.Drawing.Point(195, 62);
			this.lblHierarchyTargetColumn.Name = "lblHierarchyTargetColumn";
			this.lblHierarchyTargetColumn.Size = new System.Drawing.Size(102, 15);
			this.lblHierarchyTargetColumn.TabIndex = 3;
			this.lblHierarchyTargetColumn.Text = "までを階層表示する";
			// 
			// cbHierarchyTargetColumn
			// 
			this.cbHierarchyTargetColumn.FormattingEnabled = true;
			this.cbHierarchyTargetColumn.Location = new System.Drawing.Point(59, 59);
			this.cbHierarchyTargetColumn.Name = "cbHierarchyTargetColumn";
			this.cbHierarchyTargetColumn.Size = new System.Drawing.Size(121, 23);
			this.cbHierarchyTargetColumn.TabIndex = 2;
			// 
			// chkboxHierarchyTargetColumn
			// 
			this.chkboxHierarchyTargetColumn.AutoSize = true;
			this.chkboxHierarchyTargetColumn.Location = new System.Drawing.Point(42, 37);
			this.chkboxHierarchyTargetColumn.Name = "chkboxHierarchyTargetColumn";
			this.chkboxHierarchyTargetColumn.Size = new System.Drawing.Size(122, 19);
			this.chkboxHierarchyTargetColumn.TabIndex = 1;
			this.chkboxHierarchyTargetColumn.Text = "階層表示対象項目";
			this.chkboxHierarchyTargetColumn.UseVisualStyleBackColor = true;
			// 
			// chkboxHierarchyDetails
			// 
			this.chkboxHierarchyDetails.AutoSize = true;
			this.chkboxHierarchyDetails.Location = new System.Drawing.Point(15, 15);
			this.chkboxHierarchyDetails.Name = "chkboxHierarchyDetails";
			this.chkboxHierarchyDetails.Size = new System.Drawing.Size(74, 19);
			this.chkboxHierarchyDetails.TabIndex = 0;
			this.chkboxHierarchyDetails.Text = "階層表示";
			this.chkboxHierarchyDetails.UseVisualStyleBackColor = true;
			// 
			// tpTotal
			// 
			this.tpTotal.Controls.Add(this.chkBoxGroupTotal);
			this.tpTotal.Controls.Add(this.opnlFeedPageKind);
			this.tpTotal.Controls.Add(this.opnlExportChartTotal);
			this.tpTotal.Controls.Add(this.lblExportChartTotal);
			this.tpTotal.Controls.Add(this.lblGroupColumnHeader);
			this.tpTotal.Controls.Add(this.cbGroupColumnHeader);
			this.tpTotal.Controls.Add(this.chkboxGroupColumnHeader);
			this.tpTotal.Controls.Add(this.lblGroupFeedPageTotal);
			this.tpTotal.Controls.Add(this.cbGroupFeedPageTotal);
			this.tpTotal.Controls.Add(this.chkboxGroupFeedPageTotal);
			this.tpTotal.Controls.Add(this.lblHierarchyTargetColumnFeedPageTotal);
			this.tpTotal.Controls.Add(this.cbHierarchyTargetColumnFeedPageTotal);
			this.tpTotal.Controls.Add(this.chkboxHierarchyTargetColumnFeedPageTotal);
			this.tpTotal.Controls.Add(this.chkboxHierarchyTotal);
			this.tpTotal.Location = new System.Drawing.Point(4, 22);
			this.tpTotal.Name = "tpTotal";
			this.tpTotal.Padding = new System.Windows.Forms.Padding(3);
			this.tpTotal.Size = new System.Drawing.Size(707, 385);
			this.tpTotal.TabIndex = 1;
			this.tpTotal.Text = "集計（集計モード）";
			this.tpTotal.UseVisualStyleBackColor = true;
			// 
			// chkBoxGroupTotal
			// 
			this.chkBoxGroupTotal.AutoSize = true;
			this.chkBoxGroupTotal.Location = new System.Drawing.Point(76, 220);
			this.chkBoxGroupTotal.Name = "chkBoxGroupTotal";
			this.chkBoxGroupTotal.Size = new System.Drawing.Size(140, 19);
			this.chkBoxGroupTotal.TabIndex = 11;
			this.chkBoxGroupTotal.Text = "グループ集計を表示する";
			this.chkBoxGroupTotal.UseVisualStyleBackColor = true;
			// 
			// opnlFeedPageKind
			// 
			this.opnlFeedPageKind.Controls.Add(this.cSelOption8);
			this.opnlFeedPageKind.Controls.Add(this.cSelOption9);
			this.opnlFeedPageKind.Location = new System.Drawing.Point(59, 141);
			this.opnlFeedPageKind.Name = "opnlFeedPageKind";
			this.opnlFeedPageKind.Size = new System.Drawing.Size(157, 20);
			this.opnlFeedPageKind.TabIndex = 7;
			this.opnlFeedPageKind.Value = 0;
			// 
			// cSelOption8
			// 
			this.cSelOption8.AutoSize = true;
			this.cSelOption8.Location = new System.Drawing.Point(76, 5);
			this.cSelOption8.Name = "cSelOption8";
			this.cSelOption8.Size = new System.Drawing.Size(49, 19);
			this.cSelOption8.TabIndex = 1;
			this.cSelOption8.Text = "段落";
			this.cSelOption8.Value = 1;
			// 
			// cSelOption9
			// 
			this.cSelOption9.AutoSize = true;
			this.cSelOption9.Checked = true;
			this.cSelOption9.Location = new System.Drawing.Point(5, 5);
			this.cSelOption9.Name = "cSelOption9";
			this.cSelOption9.Size = new System.Drawing.Size(67, 19);
			this.cSelOption9.TabIndex = 0;
			this.cSelOption9.TabStop = true;
			this.cSelOption9.Text = "改ページ";
			this.cSelOption9.Value = 0;
			// 
			// opnlExportChartTotal
			// 
			this.opnlExportChartTotal.Controls.Add(this.opExportChartTotal3);
			this.opnlExportChartTotal.Controls.Add(this.opExportChartTotal2);
			this.opnlExportChartTotal.Controls.Add(this.opExportChartTotal1);
			this.opnlExportChartTotal.Location = new System.Drawing.Point(85, 245);
			this.opnlExportChartTotal.Name = "opnlExportChartTotal";
			this.opnlExportChartTotal.Size = new System.Drawing.Size(467, 29);
			this.opnlExportChartTotal.TabIndex = 13;
			this.opnlExportChartTotal.Value = 0;
			// 
			// opExportChartTotal3
			// 
			this.opExportChartTotal3.AutoSize = true;
			this.opExportChartTotal3.Location = new System.Drawing.Point(237, 5);
			this.opExportChartTotal3.Name = "opExportChartTotal3";
			this.opExportChartTotal3.Size = new System.Drawing.Size(237, 19);
			this.opExportChartTotal3.TabIndex = 2;
			this.opExportChartTotal3.Text = "グラフのみ出力する（集計表は出力しない）";
			this.opExportChartTotal3.Value = 2;
			// 
			// opExportChartTotal2
			// 
			this.opExportChartTotal2.AutoSize = true;
			this.opExportChartTotal2.Location = new System.Drawing.Point(62, 5);
			this.opExportChartTotal2.Name = "opExportChartTotal2";
			this.opExportChartTotal2.Size = new System.Drawing.Size(190, 19);
			this.opExportChartTotal2.TabIndex = 1;
			this.opExportChartTotal2.Text = "する（集計表にグラフを添付する）";
			this.opExportChartTotal2.Value = 1;
			// 
			// opExportChartTotal1
			// 
			this.opExportChartTotal1.AutoSize = true;
			this.opExportChartTotal1.Checked = true;
			this.opExportChartTotal1.Location = new System.Drawing.Point(5, 5);
			this.opExportChartTotal1.Name = "opExportChartTotal1";
			this.opExportChartTotal1.Size = new System.Drawing.Size(54, 19);
			this.opExportChartTotal1.TabIndex = 0;
			this.opExportChartTotal1.TabStop = true;
			this.opExportChartTotal1.Text = "しない";
			this.opExportChartTotal1.Value = 0;
			// 
			// lblExportChartTotal
			// 
			this.lblExportChartTotal.AutoSize = true;
			this.lblExportChartTotal.Location = new System.Drawing.Point(13, 251);
			this.lblExportChartTotal.Name = "lblExportChartTotal";
			this.lblExportChartTotal.Size = new System.Drawing.Size(68, 15);
			this.lblExportChartTotal.TabIndex = 12;
			this.lblExportChartTotal.Text = "グラフ出力：";
			// 
			// lblGroupColumnHeader
			// 
			this.lblGroupColumnHeader.AutoSize = true;
			this.lblGroupColumnHeader.Location = new System.Drawing.Point(212, 197);
			this.lblGroupColumnHeader.Name = "lblGroupColumnHeader";
			this.lblGroupColumnHeader.Size = new System.Drawing.Size(98, 15);
			this.lblGroupColumnHeader.TabIndex = 10;
			this.lblGroupColumnHeader.Text = "までをヘッダーとする";
			// 
			// cbGroupColumnHeader
			// 
			this.cbGroupColumnHeader.FormattingEnabled = true;
			this.cbGroupColumnHeader.Location = new System.Drawing.Point(76, 194);
			this.cbGroupColumnHeader.Name = "cbGroupColumnHeader";
			this.cbGroupColumnHeader.Size = new System.Drawing.Size(121, 23);
			this.cbGroupColumnHeader.TabIndex = 9;
			// 
			// chkboxGroupColumnHeader
			// 
			this.chkboxGroupColumnHeader.AutoSize = true;
			this.chkboxGroupColumnHeader.Location = new System.Drawing.Point(59, 172);
			this.chkboxGroupColumnHeader.Name = "chkboxGroupColumnHeader";
			this.chkboxGroupColumnHeader.Size = new System.Drawing.Size(198, 19);
			this.chkboxGroupColumnHeader.TabIndex = 8;
			this.chkboxGroupColumnHeader.Text = "グループ項目をグループヘッダーとする";
			this.chkboxGroupColumnHeader.UseVisualStyleBackColor = true;
			// 
			// lblGroupFeedPageTotal
			// 
			this.lblGroupFeedPageTotal.AutoSize = true;
			this.lblGroupFeedPageTotal.Location = new System.Drawing.Point(195, 118);
			this.lblGroupFeedPageTotal.Name = "lblGroupFeedPageTotal";
			this.lblGroupFeedPageTotal.Size = new System.Drawing.Size(124, 15);
			this.lblGroupFeedPageTotal.TabIndex = 6;
			this.lblGroupFeedPageTotal.Text = "までをグループ単位とする";
			// 
			// cbGroupFeedPageTotal
			// 
			this.cbGroupFeedPageTotal.FormattingEnabled = true;
			this.cbGroupFeedPageTotal.Location = new System.Drawing.Point(59, 115);
			this.cbGroupFeedPageTotal.Name = "cbGroupFeedPageTotal";
			this.cbGroupFeedPageTotal.Size = new System.Drawing.Size(121, 23);
			this.cbGroupFeedPageTotal.TabIndex = 5;
			// 
			// chkboxGroupFeedPageTotal
			// 
			this.chkboxGroupFeedPageTotal.AutoSize = true;
			this.chkboxGroupFeedPageTotal.Location = new System.Drawing.Point(42, 93);
			this.chkboxGroupFeedPageTotal.Name = "chkboxGroupFeedPageTotal";
			this.chkboxGroupFeedPageTotal.Size = new System.Drawing.Size(140, 19);
			this.chkboxGroupFeedPageTotal.TabIndex = 4;
			this.chkboxGroupFeedPageTotal.Text = "グループ単位で改ページ";
			this.chkboxGroupFeedPageTotal.UseVisualStyleBackColor = true;
			// 
			// lblHierarchyTargetColumnFeedPageTotal
			// 
			this.lblHierarchyTargetColumnFeedPageTotal.AutoSize = true;
			this.lblHierarchyTargetColumnFeedPageTotal.Location = new System.Drawing.Point(195, 62);
			this.lblHierarchyTargetColumnFeedPageTotal.Name = "lblHierarchyTargetColumnFeedPageTotal";
			this.lblHierarchyTargetColumnFeedPageTotal.Size = new System.Drawing.Size(90, 15);
			this.lblHierarchyTargetColumnFeedPageTotal.TabIndex = 3;
			this.lblHierarchyTargetColumnFeedPageTotal.Text = "の泣き別れを防ぐ";
			// 
			// cbHierarchyTargetColumnFeedPageTotal
			// 
			this.cbHierarchyTargetColumnFeedPageTotal.FormattingEnabled = true;
			this.cbHierarchyTargetColumnFeedPageTotal.Location = new System.Drawing.Point(59, 59);
			this.cbHierarchyTargetColumnFeedPageTotal.Name = "cbHierarchyTargetColumnFeedPageTotal";
			this.cbHierarchyTargetColumnFeedPageTotal.Size = new System.Drawing.Size(121, 23);
			this.cbHierarchyTargetColumnFeedPageTotal.TabIndex = 2;
			// 
			// chkboxHierarchyTargetColumnFeedPageTotal
			// 
			this.chkboxHierarchyTargetColumnFeedPageTotal.AutoSize = true;
			this.chkboxHierarchyTargetColumnFeedPageTotal.Location = new System.Drawing.Point(42, 37);
			this.chkboxHierarchyTargetColumnFeedPageTotal.Name = "chkboxHierarchyTargetColumnFeedPageTotal";
			this.chkboxHierarchyTargetColumnFeedPageTotal.Size = new System.Drawing.Size(232, 19);
			this.chkboxHierarchyTargetColumnFeedPageTotal.TabIndex = 1;
			this.chkboxHierarchyTargetColumnFeedPageTotal.Text = "階層表示項目を泣き別れせず改ページする";
			this.chkboxHierarchyTargetColumnFeedPageTotal.UseVisualStyleBackColor = true;
			// 
			// chkboxHierarchyTotal
			// 
			this.chkboxHierarchyTotal.AutoSize = true;
			this.chkboxHierarchyTotal.Location = new System.Drawing.Point(15, 15);
			this.chkboxHierarchyTotal.Name = "chkboxHierarchyTotal";
			this.chkboxHierarchyTotal.Size = new System.Drawing.Size(74, 19);
			this.chkboxHierarchyTotal.TabIndex = 0;
			this.chkboxHierarchyTotal.Text = "階層表示";
			this.chkboxHierarchyTotal.UseVisualStyleBackColor = true;
			// 
			// tpModification
			// 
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
			this.tpModification.Size = new System.Drawing.Size(707, 385);
			this.tpModification.TabIndex = 2;
			this.tpModification.Text = "表の修飾";
			this.tpModification.UseVisualStyleBackColor = true;
			// 
			// cPrintLineSettingControl2
			// 
			this.cPrintLineSettingControl2.Location = new System.Drawing.Point(95, 314);
			this.cPrintLineSettingControl2.Name = "cPrintLineSettingControl2";
			this.cPrintLineSettingControl2.Size = new System.Drawing.Size(529, 25);
			this.cPrintLineSettingControl2.TabIndex = 3;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(48, 322);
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
			this.cOptionPanel5.Location = new System.Drawing.Point(90, 360);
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
			this.label10.Location = new System.Drawing.Point(13, 366);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(78, 15);
			this.label10.TabIndex = 6;
			this.label10.Text = "段組み表示：";
			// 
			// cOptionPanel4
			// 
			this.cOptionPanel4.Controls.Add(this.cSelOption11);
			this.cOptionPanel4.Controls.Add(this.cSelOption12);
			this.cOptionPanel4.Controls.Add(this.cSelOption13);
			this.cOptionPanel4.Location = new System.Drawing.Point(90, 337);
			this.cOptionPanel4.Name = "cOptionPanel4";
			this.cOptionPanel4.Size = new System.Drawing.Size(231, 29);
			this.cOptionPanel4.TabIndex = 5;
			this.cOptionPanel4.Value = 0;
			// 
			// cSelOption11
			// 
			this.cSelOption11.AutoSize = true;
			this.cSelOption11.Location = new System.Drawing.Point(147, 5);
			this.cSelOption11.Name = "cSelOption11";
			this.cSelOption11.Size = new System.Drawing.Size(49, 19);
			this.cSelOption11.TabIndex = 2;
			this.cSelOption11.Text = "任意";
			this.cSelOption11.Value = 2;
			// 
			// cSelOption12
			// 
			this.cSelOption12.AutoSize = true;
			this.cSelOption12.Location = new System.Drawing.Point(94, 5);
			this.cSelOption12.Name = "cSelOption12";
			this.cSelOption12.Size = new System.Drawing.Size(49, 19);
			this.cSelOption12.TabIndex = 1;
			this.cSelOption12.Text = "自動";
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
			this.label8.Location = new System.Drawing.Point(48, 346);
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
			this.tabControl2.Controls.Add(this.tabPage6);
			this.tabControl2.Location = new System.Drawing.Point(55, 37);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(636, 275);
			this.tabControl2.TabIndex = 1;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.label13);
			this.tabPage5.Controls.Add(this.cPrintLineSettingControl3);
			this.tabPage5.Controls.Add(this.label9);
			this.tabPage5.Controls.Add(this.cPrintLineSettingControl1);
			this.tabPage5.Controls.Add(this.cFontSizeComboBox1);
			this.tabPage5.Controls.Add(this.label12);
			this.tabPage5.Controls.Add(this.cboxFontRelationCol);
			this.tabPage5.Controls.Add(this.label16);
			this.tabPage5.Controls.Add(this.cboxFontSizeRefCol);
			this.tabPage5.Controls.Add(this.lblFontSizeRefCol);
			this.tabPage5.Controls.Add(this.cboxFontReferenceCol);
			this.tabPage5.Controls.Add(this.lblFontRefCol);
			this.tabPage5.Controls.Add(this.cPrintFontSettingControl1);
			this.tabPage5.Controls.Add(this.label15);
			this.tabPage5.Controls.Add(this.lblRefCol);
			this.tabPage5.Controls.Add(this.label11);
			this.tabPage5.Location = new System.Drawing.Point(4, 24);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(628, 247);
			this.tabPage5.TabIndex = 0;
			this.tabPage5.Text = "列項目";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(21, 190);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(75, 15);
			this.label13.TabIndex = 13;
			this.label13.Text = "横区切り線：";
			// 
			// cPrintLineSettingControl3
			// 
			this.cPrintLineSettingControl3.Location = new System.Drawing.Point(91, 184);
			this.cPrintLineSettingControl3.Name = "cPrintLineSettingControl3";
			this.cPrintLineSettingControl3.Size = new System.Drawing.Size(531, 30);
			this.cPrintLineSettingControl3.TabIndex = 14;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(21, 162);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(75, 15);
			this.label9.TabIndex = 11;
			this.label9.Text = "縦区切り線：";
			// 
			// cPrintLineSettingControl1
			// 
			this.cPrintLineSettingControl1.Location = new System.Drawing.Point(91, 156);
			this.cPrintLineSettingControl1.Name = "cPrintLineSettingControl1";
			this.cPrintLineSettingControl1.Size = new System.Drawing.Size(531, 30);
			this.cPrintLineSettingControl1.TabIndex = 12;
			// 
			// cFontSizeComboBox1
			// 
			this.cFontSizeComboBox1.FormattingEnabled = true;
			this.cFontSizeComboBox1.Location = new System.Drawing.Point(370, 130);
			this.cFontSizeComboBox1.Name = "cFontSizeComboBox1";
			this.cFontSizeComboBox1.SelectedFontSize = 9D;
			this.cFontSizeComboBox1.Size = new System.Drawing.Size(50, 23);
			this.cFontSizeComboBox1.TabIndex = 10;
			this.cFontSizeComboBox1.Text = "9";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(324, 133);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 15);
			this.label12.TabIndex = 9;
			this.label12.Text = "サイズ：";
			// 
			// cboxFontRelationCol
			// 
			this.cboxFontRelationCol.DropDownHeight = 200;
			this.cboxFontRelationCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxFontRelationCol.DropDownWidth = 200;
			this.cboxFontRelationCol.FormattingEnabled = true;
			this.cboxFontRelationCol.IntegralHeight = false;
			this.cboxFontRelationCol.Location = new System.Drawing.Point(172, 130);
			this.cboxFontRelationCol.Name = "cboxFontRelationCol";
			this.cboxFontRelationCol.SelectedFontFamily = "";
			this.cboxFontRelationCol.Size = new System.Drawing.Size(140, 23);
			this.cboxFontRelationCol.TabIndex = 8;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(122, 133);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(52, 15);
			this.label16.TabIndex = 7;
			this.label16.Text = "フォント：";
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
			this.cPrintFontSettingControl1.Location = new System.Drawing.Point(91, 6);
			this.cPrintFontSettingControl1.Name = "cPrintFontSettingControl1";
			this.cPrintFontSettingControl1.Size = new System.Drawing.Size(501, 88);
			this.cPrintFontSettingControl1.TabIndex = 1;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 133);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(89, 15);
			this.label15.TabIndex = 6;
			this.label15.Text = "関連付け項目：";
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
			this.tabPage6.Size = new System.Drawing.Size(628, 249);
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
			this.cPrintLineSettingControl4.Location = new System.Drawing.Point(91, 190);
			this.cPrintLineSettingControl4.Name = "cPrintLineSettingControl4";
			this.cPrintLineSettingControl4.Size = new System.Drawing.Size(531, 30);
			this.cPrintLineSettingControl4.TabIndex = 5;
			// 
			// cPrintFontSettingControl3
			// 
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
			this.tpAttachment.Size = new System.Drawing.Size(707, 385);
			this.tpAttachment.TabIndex = 3;
			this.tpAttachment.Text = "表の付加情報";
			this.tpAttachment.UseVisualStyleBackColor = true;
			// 
			// btnSort
			// 
			this.btnSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSort.Location = new System.Drawing.Point(596, 165);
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
			this.btnOption.Location = new System.Drawing.Point(504, 165);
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
			this.dgvExtraInfomation.Size = new System.Drawing.Size(663, 142);
			this.dgvExtraInfomation.TabIndex = 0;
			// 
			// CListTotalTableSettingDlg
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(734, 462);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CListTotalTableSettingDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "リスト集計表設定";
			this.tabControl1.ResumeLayout(false);
			this.tpDetails.ResumeLayout(false);
			this.tpDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.opnlExportChartDetails)).EndInit();
			this.opnlExportChartDetails.ResumeLayout(false);
			this.opnlExportChartDetails.PerformLayout();
			this.tpTotal.ResumeLayout(false);
			this.tpTotal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.opnlFeedPageKind)).EndInit();
			this.opnlFeedPageKind.ResumeLayout(false);
			this.opnlFeedPageKind.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.opnlExportChartTotal)).EndInit();
			this.opnlExportChartTotal.ResumeLayout(false);
			this.opnlExportChartTotal.PerformLayout();
			this.tpModification.ResumeLayout(false);
			this.tpModification.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cOptionPanel5)).EndInit();
			this.cOptionPanel5.ResumeLayout(false);
			this.cOptionPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cOptionPanel4)).EndInit();
			this.cOptionPanel4.ResumeLayout(false);
			this.cOptionPanel4.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cOptionPanel3)).EndInit();
			this.cOptionPanel3.ResumeLayout(false);
			this.cOptionPanel3.PerformLayout();
			this.tpAttachment.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvExtraInfomation)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private void InitControl()
		{
			//ダイアログを初期化
			this.Text = "リスト集計表設定";

			//参照項目ComboBoxを初期設定
			this.cboxFontReferenceCol.InitComboBoxItem();

			//関連付け項目ComboBoxを初期設定
			this.cboxFontRelationCol.InitComboBoxItem();

			//------------------------------------------
			//付加情報
			//------------------------------------------
			this.dgvExtraInfomation.RowHeadersVisible = false;
			this.dgvExtraInfomation.AllowUserToResizeRows = false;
			this.dgvExtraInfomation.AllowUserToAddRows = false;
			this.dgvExtraInfomation.RowTemplate.Height = DATAGRID_ROWS_HEIGHT;
			this.dgvExtraInfomation.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dgvExtraInfomation.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.dgvExtraInfomation.Columns.Clear();

			//------------------------------------------
			//付加情報のデータグリッド内プロパティ
			//表示位置のコンボボックスを作成
			//------------------------------------------
			this.dgvExtraInfomation.AddColumn_TypeString("対象アイテム", CImportHelper.CELLDATA_MAXLEN);
			this.dgvExtraInfomation.Columns[0].Width = 130;
			this.dgvExtraInfomation.Columns[0].ReadOnly = true;

			DataTable tblDisplayPosition = new DataTable("tblDisplayPosition");
			tblDisplayPosition.Columns.Add("Position", typeof(string));
			tblDisplayPosition.Columns.Add("Value", typeof(int));

			tblDisplayPosition.Rows.Add(new object[] { "なし", 0 });
			tblDisplayPosition.Rows.Add(new object[] { "上部左側", 1 });
			tblDisplayPosition.Rows.Add(new object[] { "上部中央", 2 });
			tblDisplayPosition.Rows.Add(new object[] { "上部右側", 3 });
			tblDisplayPosition.Rows.Add(new object[] { "下部左側", 4 });
			tblDisplayPosition.Rows.Add(new object[] { "下部中央", 5 });
			tblDisplayPosition.Rows.Add(new object[] { "下部右側", 6 });

			var columnDisplayPosition = new DataGridViewComboBoxColumn();
			columnDisplayPosition.Name = "dgvcolDisplayPosition";
			columnDisplayPosition.HeaderText = "表示位置";
			columnDisplayPosition.DataPropertyName = "tblDisplayPosition";
			columnDisplayPosition.DataSource = tblDisplayPosition;
			columnDisplayPosition.ValueMember = "Value";
			columnDisplayPosition.DisplayMember = "Position";
			columnDisplayPosition.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			columnDisplayPosition.Width = 80;
			this.dgvExtraInfomation.Columns.Add(columnDisplayPosition);

			//------------------------------------------
			//付加情報のデータグリッド内プロパティ
			//対象ページのコンボボックスを作成
			//------------------------------------------
			DataTable tblTargetPage = new DataTable("tblTargetPage");
			tblTargetPage.Columns.Add("TargetPage", typeof(string));
			tblTargetPage.Columns.Add("Value", typeof(int));

			tblTargetPage.Rows.Add(new object[] { "全ページ", 0 });
			tblTargetPage.Rows.Add(new object[] { "先頭ページ", 1 });

			var columnTargetPage = new DataGridViewComboBoxColumn();
			columnTargetPage.Name = "dgvcolTargetPage";
			columnTargetPage.HeaderText = "対象ページ";
			columnTargetPage.DataPropertyName = "tblTargetPage";
			columnTargetPage.DataSource = tblTargetPage;
			columnTargetPage.ValueMember = "Value";
			columnTargetPage.DisplayMember = "TargetPage";
			columnTargetPage.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			columnTargetPage.Width = 80;
			this.dgvExtraInfomation.Columns.Add(columnTargetPage);

			// データグリッドビューのイベント設定
			dgvExtraInfomation.CellValueChanged += new DataGridViewCellEventHandler(this.dgvExtraInfomation_CellValueChanged);
			dgvExtraInfomation.CurrentCellDirtyStateChanged += new EventHandler(this.dgvExtraInfomation_CurrentCellDirtyStateChanged);
			dgvExtraInfomation.CellClick += new DataGridViewCellEventHandler(this.dgvExtraInfomation_CellContentClick);

			//文字の制御のコンボボックスを作成
			DataTable tblStringControl = new DataTable("tblStringControl");
			tblStringControl.Columns.Add("StringControl", typeof(string));
			tblStringControl.Columns.Add("Value", typeof(int));

			tblStringControl.Rows.Add(new object[] { "制御なし", 0 });
			tblStringControl.Rows.Add(new object[] { "折り返して全体を表示", 1 });
			tblStringControl.Rows.Add(new object[] { "縮小して全体を表示", 2 });

			var columnStringControl = new DataGridViewComboBoxColumn();
			columnStringControl.Name = "dgvcolStringControl";
			columnStringControl.HeaderText = "文字の制御";
			columnStringControl.DataPropertyName = "tblStringControl";
			columnStringControl.DataSource = tblStringControl;
			columnStringControl.ValueMember = "Value";
			columnStringControl.DisplayMember = "StringControl";
			columnStringControl.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			columnStringControl.Width = 150;
			this.dgvExtraInfomation.Columns.Add(columnStringControl);

			//-------------------------
			// フォントボタンを追加
			//-------------------------
			var columnCheckBox_ButtonFont = new DataGridViewButtonColumn();
			columnCheckBox_ButtonFont.Name = "dgvcolFontButton";
			columnCheckBox_ButtonFont.HeaderText = "";
			columnCheckBox_ButtonFont.UseColumnTextForButtonValue = true;
			columnCheckBox_ButtonFont.Text = "フォント...";
			columnCheckBox_ButtonFont.Width = 70;

			this.dgvExtraInfomation.Columns.Add(columnCheckBox_ButtonFont);

			// 付加情報書式の表示
			SetDataGridViewRows();
			dgvExtraInfomation.AddColumn_BlankAdjust();
			this.dgvExtraInfomation.CurrentCell = null;
		}

		/// <summary>
		///		付加情報書式に行を設定する。
		/// </summary>
		private void SetDataGridViewRows()
		{
			string[] strRowName = { "対象データ", "単位", "数値条件", "改ページ対象項目", "集計表コメント", "任意指定" };

			this.dgvExtraInfomation.Rows.Clear();
			for (int intRow = 0; intRow < strRowName.Length; intRow++)
			{
				this.dgvExtraInfomation.Rows.Add();
				this.dgvExtraInfomation.Rows[intRow].Cells[0].Value = strRowName[intRow];	// 対象アイテム
				this.dgvExtraInfomation.Rows[intRow].Cells[1].Value = (int)1;		  		// 表示位置
				this.dgvExtraInfomation.Rows[intRow].Cells[2].Value = (int)1;		  		// 対象ページ
				this.dgvExtraInfomation.Rows[intRow].Cells[3].Value = (int)1;		  		// 文字の制御
			}
		}

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tpDetails;
		private System.Windows.Forms.TabPage tpTotal;
		private System.Windows.Forms.TabPage tpModification;
		private System.Windows.Forms.TabPage tpAttachment;
		private System.Windows.Forms.Label lblHierarchyTargetColumn;
		private System.Windows.Forms.ComboBox cbHierarchyTargetColumn;
		private System.Windows.Forms.CheckBox chkboxHierarchyTargetColumn;
		private System.Windows.Forms.CheckBox chkboxHierarchyDetails;
		private System.Windows.Forms.Label lblHierarchyTargetColumnFeedPage;
		private System.Windows.Forms.ComboBox cbHierarchyTargetColumnFeedPage;
		private System.Windows.Forms.CheckBox chkboxHierarchyTargetColumnFeedPageDetails;
		private DRAVAVEX.DorriNia.COptionPanel opnlExportChartDetails;
		private DRAVAVEX.DorriNia.CSelOption opExportChartDetails3;
		private DRAVAVEX.DorriNia.CSelOption opExportChartDetails2;
		private DRAVAVEX.DorriNia.CSelOption opExportChartDetails1;
		private System.Windows.Forms.Label lblExportChartDetails;
		private System.Windows.Forms.Label lblHierarchyTargetColumnFeedPageTotal;
		private System.Windows.Forms.ComboBox cbHierarchyTargetColumnFeedPageTotal;
		private System.Windows.Forms.CheckBox chkboxHierarchyTargetColumnFeedPageTotal;
		private System.Windows.Forms.CheckBox chkboxHierarchyTotal;
		private DRAVAVEX.DorriNia.COptionPanel opnlExportChartTotal;
		private DRAVAVEX.DorriNia.CSelOption opExportChartTotal3;
		private DRAVAVEX.DorriNia.CSelOption opExportChartTotal2;
		private DRAVAVEX.DorriNia.CSelOption opExportChartTotal1;
		private System.Windows.Forms.Label lblExportChartTotal;
		private System.Windows.Forms.Label lblGroupColumnHeader;
		private System.Windows.Forms.ComboBox cbGroupColumnHeader;
		private System.Windows.Forms.CheckBox chkboxGroupColumnHeader;
		private System.Windows.Forms.Label lblGroupFeedPageTotal;
		private System.Windows.Forms.ComboBox cbGroupFeedPageTotal;
		private System.Windows.Forms.CheckBox chkboxGroupFeedPageTotal;
		private DRAVAVEX.DorriNia.COptionPanel opnlFeedPageKind;
		private DRAVAVEX.DorriNia.CSelOption cSelOption8;
		private DRAVAVEX.DorriNia.CSelOption cSelOption9;
		private System.Windows.Forms.CheckBox chkBoxGroupTotal;
		private DRAVAVEX.DorriNia.COptionPanel cOptionPanel3;
		private DRAVAVEX.DorriNia.CSelOption cSelOption3;
		private DRAVAVEX.DorriNia.CSelOption cSelOption7;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private DRAVAVEX.DorriNia.COptionPanel cOptionPanel4;
		private DRAVAVEX.DorriNia.CSelOption cSelOption11;
		private DRAVAVEX.DorriNia.CSelOption cSelOption12;
		private DRAVAVEX.DorriNia.CSelOption cSelOption13;
		private System.Windows.Forms.Label label8;
		private DRAVAVEX.DorriNia.COptionPanel cOptionPanel5;
		private DRAVAVEX.DorriNia.CSelOption cSelOption14;
		private DRAVAVEX.DorriNia.CSelOption cSelOption15;
		private DRAVAVEX.DorriNia.CSelOption cSelOption16;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label lblRefCol;
		private System.Windows.Forms.Label label11;
		private DRAVAVEX.DorriNia.CPrintFontSettingControl cPrintFontSettingControl1;
		private DRAVAVEX.DorriNia.CFontSizeComboBox cboxFontSizeRefCol;
		private System.Windows.Forms.Label lblFontSizeRefCol;
		private DRAVAVEX.DorriNia.CFontFamilyComboBox cboxFontReferenceCol;
		private System.Windows.Forms.Label lblFontRefCol;
		private DRAVAVEX.DorriNia.CFontSizeComboBox cFontSizeComboBox1;
		private System.Windows.Forms.Label label12;
		private DRAVAVEX.DorriNia.CFontFamilyComboBox cboxFontRelationCol;
		private System.Windows.Forms.Label label16;
		private DRAVAVEX.DorriNia.CPrintLineSettingControl cPrintLineSettingControl1;
		private System.Windows.Forms.Label label7;
		private DRAVAVEX.DorriNia.CPrintLineSettingControl cPrintLineSettingControl2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label13;
		private DRAVAVEX.DorriNia.CPrintLineSettingControl cPrintLineSettingControl3;
		private DRAVAVEX.DorriNia.CPrintFontSettingControl cPrintFontSettingControl2;
		private System.Windows.Forms.Label label14;
		private DRAVAVEX.DorriNia.CPrintFontSettingControl cPrintFontSettingControl3;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		private DRAVAVEX.DorriNia.CPrintLineSettingControl cPrintLineSettingControl5;
		private System.Windows.Forms.Label label18;
		private DRAVAVEX.DorriNia.CPrintLineSettingControl cPrintLineSettingControl4;
		private DRAVAVEX.DorriNia.CCustomDataGridView dgvExtraInfomation;
		private System.Windows.Forms.Button btnSort;
		private System.Windows.Forms.Button btnOption;
	}
}
