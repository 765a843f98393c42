namespace DRAVAVEX.DorriNia {

    partial class CDLegendIntegration {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonExplicitItem = new System.Windows.Forms.RadioButton();
            this.radioButtonSetMaxCount = new System.Windows.Forms.RadioButton();
            this.checkBoxIntegrate = new System.Windows.Forms.CheckBox();
            this.labelIntegratedName = new System.Windows.Forms.Label();
            this.textBoxIntegratedName = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelSetExplicitItem = new System.Windows.Forms.Panel();
            this.listBoxNotDisplay = new System.Windows.Forms.ListBox();
            this.buttonToDisplay = new System.Windows.Forms.Button();
            this.buttonToNotDisplay = new System.Windows.Forms.Button();
            this.listBoxDisplay = new System.Windows.Forms.ListBox();
            this.spinMaxLegend = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.panelSetExplicitItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxLegend)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonExplicitItem);
            this.groupBox1.Controls.Add(this.radioButtonSetMaxCount);
            this.groupBox1.Location = new System.Drawing.Point(23, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(187, 65);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // radioButtonExplicitItem
            // 
            this.radioButtonExplicitItem.AutoSize = true;
            this.radioButtonExplicitItem.Location = new System.Drawing.Point(15, 40);
            this.radioButtonExplicitItem.Name = "radioButtonExplicitItem";
            this.radioButtonExplicitItem.Size = new System.Drawing.Size(149, 19);
            this.radioButtonExplicitItem.TabIndex = 1;
            this.radioButtonExplicitItem.TabStop = true;
            this.radioButtonExplicitItem.Text = "表示する凡例項目を指定";
            this.radioButtonExplicitItem.UseVisualStyleBackColor = true;
            // 
            // radioButtonSetMaxCount
            // 
            this.radioButtonSetMaxCount.AutoSize = true;
            this.radioButtonSetMaxCount.Location = new System.Drawing.Point(15, 18);
            this.radioButtonSetMaxCount.Name = "radioButtonSetMaxCount";
            this.radioButtonSetMaxCount.Size = new System.Drawing.Size(118, 19);
            this.radioButtonSetMaxCount.TabIndex = 0;
            this.radioButtonSetMaxCount.TabStop = true;
            this.radioButtonSetMaxCount.Text = "最大凡例数を指定";
            this.radioButtonSetMaxCount.UseVisualStyleBackColor = true;
            this.radioButtonSetMaxCount.CheckedChanged += new System.EventHandler(this.radioButtonType_CheckedChanged);
            // 
            // checkBoxIntegrate
            // 
            this.checkBoxIntegrate.AutoSize = true;
            this.checkBoxIntegrate.Location = new System.Drawing.Point(23, 93);
            this.checkBoxIntegrate.Name = "checkBoxIntegrate";
            this.checkBoxIntegrate.Size = new System.Drawing.Size(148, 19);
            this.checkBoxIntegrate.TabIndex = 1;
            this.checkBoxIntegrate.Text = "非表示の凡例を集約する";
            this.checkBoxIntegrate.UseVisualStyleBackColor = true;
            // 
            // labelIntegratedName
            // 
            this.labelIntegratedName.AutoSize = true;
            this.labelIntegratedName.Location = new System.Drawing.Point(202, 94);
            this.labelIntegratedName.Name = "labelIntegratedName";
            this.labelIntegratedName.Size = new System.Drawing.Size(67, 15);
            this.labelIntegratedName.TabIndex = 2;
            this.labelIntegratedName.Text = "集約先名称";
            // 
            // textBoxIntegratedName
            // 
            this.textBoxIntegratedName.Location = new System.Drawing.Point(273, 90);
            this.textBoxIntegratedName.Name = "textBoxIntegratedName";
            this.textBoxIntegratedName.Size = new System.Drawing.Size(107, 23);
            this.textBoxIntegratedName.TabIndex = 3;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(242, 273);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 8;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(323, 273);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 9;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // panelSetExplicitItem
            // 
            this.panelSetExplicitItem.Controls.Add(this.listBoxNotDisplay);
            this.panelSetExplicitItem.Controls.Add(this.buttonToDisplay);
            this.panelSetExplicitItem.Controls.Add(this.buttonToNotDisplay);
            this.panelSetExplicitItem.Controls.Add(this.listBoxDisplay);
            this.panelSetExplicitItem.Location = new System.Drawing.Point(12, 115);
            this.panelSetExplicitItem.Name = "panelSetExplicitItem";
            this.panelSetExplicitItem.Size = new System.Drawing.Size(386, 152);
            this.panelSetExplicitItem.TabIndex = 10;
            // 
            // listBoxNotDisplay
            // 
            this.listBoxNotDisplay.FormattingEnabled = true;
            this.listBoxNotDisplay.ItemHeight = 15;
            this.listBoxNotDisplay.Location = new System.Drawing.Point(248, 11);
            this.listBoxNotDisplay.Name = "listBoxNotDisplay";
            this.listBoxNotDisplay.Size = new System.Drawing.Size(120, 124);
            this.listBoxNotDisplay.TabIndex = 11;
            // 
            // buttonToDisplay
            // 
            this.buttonToDisplay.Location = new System.Drawing.Point(152, 71);
            this.buttonToDisplay.Name = "buttonToDisplay";
            this.buttonToDisplay.Size = new System.Drawing.Size(75, 23);
            this.buttonToDisplay.TabIndex = 10;
            this.buttonToDisplay.Text = "<<";
            this.buttonToDisplay.UseVisualStyleBackColor = true;
            // 
            // buttonToNotDisplay
            // 
            this.buttonToNotDisplay.Location = new System.Drawing.Point(152, 27);
            this.buttonToNotDisplay.Name = "buttonToNotDisplay";
            this.buttonToNotDisplay.Size = new System.Drawing.Size(75, 23);
            this.buttonToNotDisplay.TabIndex = 9;
            this.buttonToNotDisplay.Text = ">>";
            this.buttonToNotDisplay.UseVisualStyleBackColor = true;
            // 
            // listBoxDisplay
            // 
            this.listBoxDisplay.FormattingEnabled = true;
            this.listBoxDisplay.ItemHeight = 15;
            this.listBoxDisplay.Location = new System.Drawing.Point(11, 11);
            this.listBoxDisplay.Name = "listBoxDisplay";
            this.listBoxDisplay.Size = new System.Drawing.Size(120, 124);
            this.listBoxDisplay.TabIndex = 8;
            // 
            // spinMaxLegend
            // 
            this.spinMaxLegend.Location = new System.Drawing.Point(230, 27);
            this.spinMaxLegend.Maximum = new decimal(new int[] {
            36,
            0,
            0,
            0});
            this.spinMaxLegend.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMaxLegend.Name = "spinMaxLegend";
            this.spinMaxLegend.Size = new System.Drawing.Size(58, 23);
            this.spinMaxLegend.TabIndex = 11;
            this.spinMaxLegend.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // CDLegendIntegration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(410, 307);
            this.Controls.Add(this.spinMaxLegend);
            this.Controls.Add(this.panelSetExplicitItem);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxIntegratedName);
            this.Controls.Add(this.labelIntegratedName);
            this.Controls.Add(this.checkBoxIntegrate);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDLegendIntegration";
            this.ShowInTaskbar = false;
            this.Text = "CLegendIntegrationDlg";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelSetExplicitItem.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinMaxLegend)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonExplicitItem;
        private System.Windows.Forms.RadioButton radioButtonSetMaxCount;
        private System.Windows.Forms.CheckBox checkBoxIntegrate;
        private System.Windows.Forms.Label labelIntegratedName;
        private System.Windows.Forms.TextBox textBoxIntegratedName;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panelSetExplicitItem;
        private System.Windows.Forms.ListBox listBoxNotDisplay;
        private System.Windows.Forms.Button buttonToDisplay;
        private System.Windows.Forms.Button buttonToNotDisplay;
        private System.Windows.Forms.ListBox listBoxDisplay;
        private System.Windows.Forms.NumericUpDown spinMaxLegend;

    }
}
