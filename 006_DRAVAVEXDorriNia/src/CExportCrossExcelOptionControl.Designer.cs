namespace DRAVAVEX.DorriNia
{
    partial class CExportCrossExcelOptionControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.chkbDoubleQuotation = new System.Windows.Forms.CheckBox();
            this.chkbContinuousDisplayData = new System.Windows.Forms.CheckBox();
            this.txtStartCell = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.labelStartCell = new System.Windows.Forms.Label();
            this.opnlExportKind = new DRAVAVEX.DorriNia.COptionPanel();
            this.soExportKind3 = new DRAVAVEX.DorriNia.CSelOption();
            this.soExportKind2 = new DRAVAVEX.DorriNia.CSelOption();
            this.soExportKind1 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption1 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption2 = new DRAVAVEX.DorriNia.CSelOption();
            this.cSelOption3 = new DRAVAVEX.DorriNia.CSelOption();
            this.sfcPathExcelTemplate = new DRAVAVEX.DorriNia.CSelectFileControl();
            this.cCrossOptionControl1 = new DRAVAVEX.DorriNia.CCrossOptionControl();
            this.chkbColumnName = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportKind)).BeginInit();
            this.opnlExportKind.SuspendLayout();
            this.SuspendLayout();
            //
            // chkbDoubleQuotation
            //
            this.chkbDoubleQuotation.AutoSize = true;
            this.chkbDoubleQuotation.Location = new System.Drawing.Point(5, 177);
            this.chkbDoubleQuotation.Name = "chkbDoubleQuotation";
            this.chkbDoubleQuotation.Size = new System.Drawing.Size(188, 19);
            this.chkbDoubleQuotation.TabIndex = 6;
            this.chkbDoubleQuotation.Text = "文字をダブルクォーテーションで括る";
            this.chkbDoubleQuotation.UseVisualStyleBackColor = true;
            //
            // chkbContinuousDisplayData
            //
            this.chkbContinuousDisplayData.AutoSize = true;
            this.chkbContinuousDisplayData.Location = new System.Drawing.Point(5, 133);
            this.chkbContinuousDisplayData.Name = "chkbContinuousDisplayData";
            this.chkbContinuousDisplayData.Size = new System.Drawing.Size(144, 19);
            this.chkbContinuousDisplayData.TabIndex = 4;
            this.chkbContinuousDisplayData.Text = "集計項目名の連続表示";
            this.chkbContinuousDisplayData.UseVisualStyleBackColor = true;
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
            // labelStartCell
            //
            this.labelStartCell.AutoSize = true;
            this.labelStartCell.Location = new System.Drawing.Point(5, 111);
            this.labelStartCell.Name = "labelStartCell";
            this.labelStartCell.Size = new System.Drawing.Size(137, 15);
            this.labelStartCell.TabIndex = 2;
            this.labelStartCell.Text = "Excel出力データ開始位置";
            //
            // opnlExportKind
            //
            this.opnlExportKind.Controls.Add(this.soExportKind3);
            this.opnlExportKind.Controls.Add(this.soExportKind2);
            this.opnlExportKind.Controls.Add(this.soExportKind1);
            this.opnlExportKind.Location = new System.Drawing.Point(0, 0);
            this.opnlExportKind.Name = "opnlExportKind";
            this.opnlExportKind.Size = new System.Drawing.Size(164, 57);
            this.opnlExportKind.TabIndex = 0;
            this.opnlExportKind.Value = 0;
            this.opnlExportKind.ValueChanged += new System.EventHandler(this.opnlExportKind_ValueChanged);
            //
            // soExportKind3
            //
            this.soExportKind3.AutoSize = true;
            this.soExportKind3.Location = new System.Drawing.Point(5, 40);
            this.soExportKind3.Name = "soExportKind3";
            this.soExportKind3.Size = new System.Drawing.Size(161, 19);
            this.soExportKind3.TabIndex = 2;
            this.soExportKind3.Text = "Excelテンプレートを指定する";
            this.soExportKind3.Value = 3;
            //
            // soExportKind2
            //
            this.soExportKind2.AutoSize = true;
            this.soExportKind2.Location = new System.Drawing.Point(5, 21);
            this.soExportKind2.Name = "soExportKind2";
            this.soExportKind2.Size = new System.Drawing.Size(137, 19);
            this.soExportKind2.TabIndex = 1;
            this.soExportKind2.Text = "データと書式を出力する";
            this.soExportKind2.Value = 2;
            //
            // soExportKind1
            //
            this.soExportKind1.AutoSize = true;
            this.soExportKind1.Location = new System.Drawing.Point(5, 2);
            this.soExportKind1.Name = "soExportKind1";
            this.soExportKind1.Size = new System.Drawing.Size(117, 19);
            this.soExportKind1.TabIndex = 0;
            this.soExportKind1.TabStop = true;
            this.soExportKind1.Text = "データのみ出力する";
            this.soExportKind1.Value = 1;
            //
            // cSelOption1
            //
            this.cSelOption1.AutoSize = true;
            this.cSelOption1.Location = new System.Drawing.Point(3, 12);
            this.cSelOption1.Name = "cSelOption1";
            this.cSelOption1.Size = new System.Drawing.Size(62, 16);
            this.cSelOption1.TabIndex = 0;
            this.cSelOption1.TabStop = true;
            this.cSelOption1.Text = "Option1";
            this.cSelOption1.Value = 1;
            //
            // cSelOption2
            //
            this.cSelOption2.AutoSize = true;
            this.cSelOption2.Location = new System.Drawing.Point(3, 31);
            this.cSelOption2.Name = "cSelOption2";
            this.cSelOption2.Size = new System.Drawing.Size(62, 16);
            this.cSelOption2.TabIndex = 1;
            this.cSelOption2.Text = "Option2";
            this.cSelOption2.Value = 2;
            //
            // cSelOption3
            //
            this.cSelOption3.AutoSize = true;
            this.cSelOption3.Location = new System.Drawing.Point(3, 50);
            this.cSelOption3.Name = "cSelOption3";
            this.cSelOption3.Size = new System.Drawing.Size(62, 16);
            this.cSelOption3.TabIndex = 2;
            this.cSelOption3.Text = "Option3";
            this.cSelOption3.Value = 3;
            //
            // sfcPathExcelTemplate
            //
            this.sfcPathExcelTemplate.FilePathText = "";
            this.sfcPathExcelTemplate.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sfcPathExcelTemplate.FunKind = DRAVAVEX.DorriNia.CSelectFileControl.EFunKind.DEFAULT;
            this.sfcPathExcelTemplate.Location = new System.Drawing.Point(20, 57);
            this.sfcPathExcelTemplate.Name = "sfcPathExcelTemplate";
            this.sfcPathExcelTemplate.OpenDialogMode = DRAVAVEX.DorriNia.CSelectFileControl.EOpenDialogMode.OPEN;
            this.sfcPathExcelTemplate.Size = new System.Drawing.Size(300, 45);
            this.sfcPathExcelTemplate.TabIndex = 1;
            //
            // cCrossOptionControl1
            //
            this.cCrossOptionControl1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cCrossOptionControl1.Location = new System.Drawing.Point(0, 198);
            this.cCrossOptionControl1.Name = "cCrossOptionControl1";
            this.cCrossOptionControl1.Size = new System.Drawing.Size(327, 90);
            this.cCrossOptionControl1.TabIndex = 7;
            //
            // chkbColumnName
            //
            this.chkbColumnName.AutoSize = true;
            this.chkbColumnName.Location = new System.Drawing.Point(5, 155);
            this.chkbColumnName.Name = "chkbColumnName";
            this.chkbColumnName.Size = new System.Drawing.Size(114, 19);
            this.chkbColumnName.TabIndex = 5;
            this.chkbColumnName.Text = "項目名を出力する";
            this.chkbColumnName.UseVisualStyleBackColor = true;
            //
            // CExportCrossExcelOptionControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.chkbColumnName);
            this.Controls.Add(this.cCrossOptionControl1);
            this.Controls.Add(this.chkbDoubleQuotation);
            this.Controls.Add(this.chkbContinuousDisplayData);
            this.Controls.Add(this.txtStartCell);
            this.Controls.Add(this.labelStartCell);
            this.Controls.Add(this.opnlExportKind);
            this.Controls.Add(this.sfcPathExcelTemplate);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportCrossExcelOptionControl";
            this.Size = new System.Drawing.Size(330, 303);
            this.Load += new System.EventHandler(this.CExportCrossExcelOptionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.opnlExportKind)).EndInit();
            this.opnlExportKind.ResumeLayout(false);
            this.opnlExportKind.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal CSelectFileControl sfcPathExcelTemplate;
        internal COptionPanel opnlExportKind;
        internal CSelOption soExportKind3;
        internal CSelOption soExportKind2;
        internal CSelOption soExportKind1;
        internal System.Windows.Forms.CheckBox chkbDoubleQuotation;
        internal System.Windows.Forms.CheckBox chkbContinuousDisplayData;
        internal CCustomTextBox txtStartCell;
        private System.Windows.Forms.Label labelStartCell;
        private CSelOption cSelOption1;
        private CSelOption cSelOption2;
        private CSelOption cSelOption3;
        internal CCrossOptionControl cCrossOptionControl1;
        internal System.Windows.Forms.CheckBox chkbColumnName;

    }
}
