namespace DRAVAVEX.DorriNia
{
    partial class CExportListExcelOptionControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkbDoubleQuotation = new System.Windows.Forms.CheckBox();
            this.chkbExcludeSameData = new System.Windows.Forms.CheckBox();
            this.labelStartCell = new System.Windows.Forms.Label();
            this.txtStartCell = new CCustomTextBox();
            this.opnlExportKind = new COptionPanel();
            this.cSelOption3 = new CSelOption();
            this.cSelOption2 = new CSelOption();
            this.cSelOption1 = new CSelOption();
            this.sfcPathExcelTemplate = new CSelectFileControl();
            this.cListOptionControl1 = new CListOptionControl();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportKind)).BeginInit();
            this.opnlExportKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkbDoubleQuotation
            // 
            this.chkbDoubleQuotation.AutoSize = true;
            this.chkbDoubleQuotation.Location = new System.Drawing.Point(5, 155);
            this.chkbDoubleQuotation.Name = "chkbDoubleQuotation";
            this.chkbDoubleQuotation.Size = new System.Drawing.Size(188, 19);
            this.chkbDoubleQuotation.TabIndex = 5;
            this.chkbDoubleQuotation.Text = "文字をダブルクォーテーションで括る";
            this.chkbDoubleQuotation.UseVisualStyleBackColor = true;
            // 
            // chkbExcludeSameData
            // 
            this.chkbExcludeSameData.AutoSize = true;
            this.chkbExcludeSameData.Location = new System.Drawing.Point(5, 133);
            this.chkbExcludeSameData.Name = "chkbExcludeSameData";
            this.chkbExcludeSameData.Size = new System.Drawing.Size(176, 19);
            this.chkbExcludeSameData.TabIndex = 4;
            this.chkbExcludeSameData.Text = "列項目の重複データを省略する";
            this.chkbExcludeSameData.UseVisualStyleBackColor = true;
            // 
            // labelStartCell
            // 
            this.labelStartCell.AutoSize = true;
            this.labelStartCell.Location = new System.Drawing.Point(5, 111);
            this.labelStartCell.Name = "labelStartCell";
            this.labelStartCell.Size = new System.Drawing.Size(137, 15);
            this.labelStartCell.TabIndex = 2;
            this.labelStartCell.Text = "Excel出力データ開始位置";
            // 
            // txtStartCell
            // 
            this.txtStartCell.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtStartCell.IntegralByteLength = 256;
            this.txtStartCell.Location = new System.Drawing.Point(143, 108);
            this.txtStartCell.Name = "txtStartCell";
            this.txtStartCell.Size = new System.Drawing.Size(100, 23);
            this.txtStartCell.TabIndex = 3;
            // 
            // opnlExportKind
            // 
            this.opnlExportKind.Controls.Add(this.cSelOption3);
            this.opnlExportKind.Controls.Add(this.cSelOption2);
            this.opnlExportKind.Controls.Add(this.cSelOption1);
            this.opnlExportKind.Location = new System.Drawing.Point(0, 0);
            this.opnlExportKind.Name = "opnlExportKind";
            this.opnlExportKind.Size = new System.Drawing.Size(164, 57);
            this.opnlExportKind.TabIndex = 0;
            this.opnlExportKind.Value = 0;
            this.opnlExportKind.ValueChanged += new System.EventHandler(this.opnlExportKind_ValueChanged);
            // 
            // cSelOption3
            // 
            this.cSelOption3.AutoSize = true;
            this.cSelOption3.Location = new System.Drawing.Point(5, 40);
            this.cSelOption3.Name = "cSelOption3";
            this.cSelOption3.Size = new System.Drawing.Size(161, 19);
            this.cSelOption3.TabIndex = 2;
            this.cSelOption3.Text = "Excelテンプレートを指定する";
            this.cSelOption3.Value = 3;
            // 
            // cSelOption2
            // 
            this.cSelOption2.AutoSize = true;
            this.cSelOption2.Location = new System.Drawing.Point(5, 21);
            this.cSelOption2.Name = "cSelOption2";
            this.cSelOption2.Size = new System.Drawing.Size(137, 19);
            this.cSelOption2.TabIndex = 1;
            this.cSelOption2.Text = "データと書式を出力する";
            this.cSelOption2.Value = 2;
            // 
            // cSelOption1
            // 
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(5, 2);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(117, 19);
            this.cSelOption1.TabIndex = 0;
            this.cSelOption1.TabStop = true;
            this.cSelOption1.Text = "データのみ出力する";
            this.cSelOption1.Value = 1;
            // 
            // sfcPathExcelTemplate
            // 
            this.sfcPathExcelTemplate.FilePathText = "";
            this.sfcPathExcelTemplate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sfcPathExcelTemplate.FunKind = CSelectFileControl.EFunKind.DEFAULT;
            this.sfcPathExcelTemplate.Location = new System.Drawing.Point(20, 57);
            this.sfcPathExcelTemplate.Name = "sfcPathExcelTemplate";
            this.sfcPathExcelTemplate.OpenDialogMode = CSelectFileControl.EOpenDialogMode.OPEN;
            this.sfcPathExcelTemplate.Size = new System.Drawing.Size(300, 45);
            this.sfcPathExcelTemplate.TabIndex = 1;
            // 
            // cListOptionControl1
            // 
            this.cListOptionControl1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cListOptionControl1.Location = new System.Drawing.Point(0, 178);
            this.cListOptionControl1.Name = "cListOptionControl1";
            this.cListOptionControl1.Size = new System.Drawing.Size(327, 90);
            this.cListOptionControl1.TabIndex = 6;
            // 
            // CExportListExcelOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.cListOptionControl1);
            this.Controls.Add(this.opnlExportKind);
            this.Controls.Add(this.sfcPathExcelTemplate);
            this.Controls.Add(this.txtStartCell);
            this.Controls.Add(this.labelStartCell);
            this.Controls.Add(this.chkbDoubleQuotation);
            this.Controls.Add(this.chkbExcludeSameData);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportListExcelOptionControl";
            this.Size = new System.Drawing.Size(330, 270);
            this.Load += new System.EventHandler(this.CExportListExcelOptionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportKind)).EndInit();
            this.opnlExportKind.ResumeLayout(false);
            this.opnlExportKind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelStartCell;
        private CSelOption cSelOption3;
        private CSelOption cSelOption2;
        private CSelOption cSelOption1;
        internal CSelectFileControl sfcPathExcelTemplate;
        internal CCustomTextBox txtStartCell;
        internal System.Windows.Forms.CheckBox chkbDoubleQuotation;
        internal System.Windows.Forms.CheckBox chkbExcludeSameData;
        internal COptionPanel opnlExportKind;
        internal CListOptionControl cListOptionControl1;
    }
}
