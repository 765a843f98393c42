namespace DRAVAVEX.DorriNia
{
    partial class CWSpecTitle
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxManual = new System.Windows.Forms.TextBox();
            this.checkBoxAuto = new System.Windows.Forms.CheckBox();
            this.checkBoxHide = new System.Windows.Forms.CheckBox();
            this.labelCaption = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFontSizeItemAxis = new CFontSizeComboBox();
            this.cmbFontFamilyItemAxis = new CFontFamilyComboBox();
            this.SuspendLayout();
            // 
            // textBoxManual
            // 
            this.textBoxManual.Location = new System.Drawing.Point(21, 25);
            this.textBoxManual.MaxLength = 256;
            this.textBoxManual.Name = "textBoxManual";
            this.textBoxManual.Size = new System.Drawing.Size(214, 23);
            this.textBoxManual.TabIndex = 2;
            // 
            // checkBoxAuto
            // 
            this.checkBoxAuto.AutoSize = true;
            this.checkBoxAuto.Location = new System.Drawing.Point(22, 67);
            this.checkBoxAuto.Name = "checkBoxAuto";
            this.checkBoxAuto.Size = new System.Drawing.Size(50, 19);
            this.checkBoxAuto.TabIndex = 3;
            this.checkBoxAuto.Text = "自動";
            this.checkBoxAuto.UseVisualStyleBackColor = true;
            this.checkBoxAuto.Click += new System.EventHandler(this.checkBoxAuto_Click);
            // 
            // checkBoxHide
            // 
            this.checkBoxHide.AutoSize = true;
            this.checkBoxHide.Location = new System.Drawing.Point(112, 67);
            this.checkBoxHide.Name = "checkBoxHide";
            this.checkBoxHide.Size = new System.Drawing.Size(79, 19);
            this.checkBoxHide.TabIndex = 4;
            this.checkBoxHide.Text = "表示しない";
            this.checkBoxHide.UseVisualStyleBackColor = true;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Location = new System.Drawing.Point(19, 10);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(41, 15);
            this.labelCaption.TabIndex = 5;
            this.labelCaption.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 105);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "フォント";
            // 
            // cmbFontSizeItemAxis
            // 
            this.cmbFontSizeItemAxis.FormattingEnabled = true;
            this.cmbFontSizeItemAxis.Location = new System.Drawing.Point(191, 102);
            this.cmbFontSizeItemAxis.Name = "cmbFontSizeItemAxis";
            this.cmbFontSizeItemAxis.SelectedFontSize = 9D;
            this.cmbFontSizeItemAxis.Size = new System.Drawing.Size(50, 23);
            this.cmbFontSizeItemAxis.TabIndex = 15;
            this.cmbFontSizeItemAxis.Text = "9";
            // 
            // cmbFontFamilyItemAxis
            // 
            this.cmbFontFamilyItemAxis.DropDownHeight = 200;
            this.cmbFontFamilyItemAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFontFamilyItemAxis.DropDownWidth = 200;
            this.cmbFontFamilyItemAxis.FormattingEnabled = true;
            this.cmbFontFamilyItemAxis.IntegralHeight = false;
            this.cmbFontFamilyItemAxis.Location = new System.Drawing.Point(65, 102);
            this.cmbFontFamilyItemAxis.Name = "cmbFontFamilyItemAxis";
            this.cmbFontFamilyItemAxis.SelectedFontFamily = "";
            this.cmbFontFamilyItemAxis.Size = new System.Drawing.Size(120, 23);
            this.cmbFontFamilyItemAxis.TabIndex = 14;
            // 
            // CWSpecTitle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFontSizeItemAxis);
            this.Controls.Add(this.cmbFontFamilyItemAxis);
            this.Controls.Add(this.labelCaption);
            this.Controls.Add(this.checkBoxHide);
            this.Controls.Add(this.checkBoxAuto);
            this.Controls.Add(this.textBoxManual);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWSpecTitle";
            this.Size = new System.Drawing.Size(268, 196);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxManual;
        private System.Windows.Forms.CheckBox checkBoxAuto;
        private System.Windows.Forms.CheckBox checkBoxHide;
        private System.Windows.Forms.Label labelCaption;
        private System.Windows.Forms.Label label1;
        private CFontSizeComboBox cmbFontSizeItemAxis;
        private CFontFamilyComboBox cmbFontFamilyItemAxis;
    }
}
