namespace DRAVAVEX.DorriNia {
	partial class CWSpecLegend {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.checkBoxShowLegend = new System.Windows.Forms.CheckBox();
			this.groupBoxLocation = new System.Windows.Forms.GroupBox();
			this.radioButtonRight = new System.Windows.Forms.RadioButton();
			this.radioButtonLeft = new System.Windows.Forms.RadioButton();
			this.radioButtonBottom = new System.Windows.Forms.RadioButton();
			this.radioButtonTop = new System.Windows.Forms.RadioButton();
			this.checkBoxShowFrame = new System.Windows.Forms.CheckBox();
			this.spinSizeRate = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.panelControl = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbFontSizeItemAxis = new DRAVAVEX.DorriNia.CFontSizeComboBox();
			this.cmbFontFamilyItemAxis = new DRAVAVEX.DorriNia.CFontFamilyComboBox();
			this.groupBoxLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinSizeRate)).BeginInit();
			this.panelControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// checkBoxShowLegend
			// 
			this.checkBoxShowLegend.AutoSize = true;
			this.checkBoxShowLegend.Location = new System.Drawing.Point(21, 3);
			this.checkBoxShowLegend.Name = "checkBoxShowLegend";
			this.checkBoxShowLegend.Size = new System.Drawing.Size(120, 19);
			this.checkBoxShowLegend.TabIndex = 0;
			this.checkBoxShowLegend.Text = "凡例を表示する(&V)";
			this.checkBoxShowLegend.UseVisualStyleBackColor = true;
			this.checkBoxShowLegend.CheckedChanged += new System.EventHandler(this.checkBoxShowLegend_CheckedChanged);
			// 
			// groupBoxLocation
			// 
			this.groupBoxLocation.Controls.Add(this.radioButtonRight);
			this.groupBoxLocation.Controls.Add(this.radioButtonLeft);
			this.groupBoxLocation.Controls.Add(this.radioButtonBottom);
			this.groupBoxLocation.Controls.Add(this.radioButtonTop);
			this.groupBoxLocation.Location = new System.Drawing.Point(5, 9);
			this.groupBoxLocation.Name = "groupBoxLocation";
			this.groupBoxLocation.Size = new System.Drawing.Size(116, 110);
			this.groupBoxLocation.TabIndex = 1;
			this.groupBoxLocation.TabStop = false;
			this.groupBoxLocation.Text = "表示位置";
			// 
			// radioButtonRight
			// 
			this.radioButtonRight.AutoSize = true;
			this.radioButtonRight.Location = new System.Drawing.Point(6, 84);
			this.radioButtonRight.Name = "radioButtonRight";
			this.radioButtonRight.Size = new System.Drawing.Size(55, 19);
			this.radioButtonRight.TabIndex = 3;
			this.radioButtonRight.TabStop = true;
			this.radioButtonRight.Text = "右(&R)";
			this.radioButtonRight.UseVisualStyleBackColor = true;
			// 
			// radioButtonLeft
			// 
			this.radioButtonLeft.AutoSize = true;
			this.radioButtonLeft.Location = new System.Drawing.Point(6, 62);
			this.radioButtonLeft.Name = "radioButtonLeft";
			this.radioButtonLeft.Size = new System.Drawing.Size(54, 19);
			this.radioButtonLeft.TabIndex = 2;
			this.radioButtonLeft.TabStop = true;
			this.radioButtonLeft.Text = "左(&L)";
			this.radioButtonLeft.UseVisualStyleBackColor = true;
			// 
			// radioButtonBottom
			// 
			this.radioButtonBottom.AutoSize = true;
			this.radioButtonBottom.Location = new System.Drawing.Point(6, 40);
			this.radioButtonBottom.Name = "radioButtonBottom";
			this.radioButtonBottom.Size = new System.Drawing.Size(55, 19);
			this.radioButtonBottom.TabIndex = 1;
			this.radioButtonBottom.TabStop = true;
			this.radioButtonBottom.Text = "下(&B)";
			this.radioButtonBottom.UseVisualStyleBackColor = true;
			// 
			// radioButtonTop
			// 
			this.radioButtonTop.AutoSize = true;
			this.radioButtonTop.Location = new System.Drawing.Point(6, 18);
			this.radioButtonTop.Name = "radioButtonTop";
			this.radioButtonTop.Size = new System.Drawing.Size(55, 19);
			this.radioButtonTop.TabIndex = 0;
			this.radioButtonTop.TabStop = true;
			this.radioButtonTop.Text = "上(&T)";
			this.radioButtonTop.UseVisualStyleBackColor = true;
			// 
			// checkBoxShowFrame
			// 
			this.checkBoxShowFrame.AutoSize = true;
			this.checkBoxShowFrame.Location = new System.Drawing.Point(6, 125);
			this.checkBoxShowFrame.Name = "checkBoxShowFrame";
			this.checkBoxShowFrame.Size = new System.Drawing.Size(133, 19);
			this.checkBoxShowFrame.TabIndex = 5;
			this.checkBoxShowFrame.Text = "凡例枠を表示する(&O)";
			this.checkBoxShowFrame.UseVisualStyleBackColor = true;
			// 
			// spinSizeRate
			// 
			this.spinSizeRate.Location = new System.Drawing.Point(5, 173);
			this.spinSizeRate.Maximum = new decimal(new int[] {
            95,
            0,
            0,
            0});
			this.spinSizeRate.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.spinSizeRate.Name = "spinSizeRate";
			this.spinSizeRate.Size = new System.Drawing.Size(54, 23);
			this.spinSizeRate.TabIndex = 6;
			this.spinSizeRate.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 157);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(256, 15);
			this.label1.TabIndex = 7;
			this.label1.Text = "グラフ領域全体に対する凡例の幅、または高さの割合";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(62, 176);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(19, 15);
			this.label2.TabIndex = 8;
			this.label2.Text = "%";
			// 
			// panelControl
			// 
			this.panelControl.Controls.Add(this.label3);
			this.panelControl.Controls.Add(this.cmbFontSizeItemAxis);
			this.panelControl.Controls.Add(this.cmbFontFamilyItemAxis);
			this.panelControl.Controls.Add(this.label1);
			this.panelControl.Controls.Add(this.label2);
			this.panelControl.Controls.Add(this.groupBoxLocation);
			this.panelControl.Controls.Add(this.spinSizeRate);
			this.panelControl.Controls.Add(this.checkBoxShowFrame);
			this.panelControl.Location = new System.Drawing.Point(21, 25);
			this.panelControl.Name = "panelControl";
			this.panelControl.Size = new System.Drawing.Size(280, 246);
			this.panelControl.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 213);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 15);
			this.label3.TabIndex = 19;
			this.label3.Text = "フォント";
			// 
			// cmbFontSizeItemAxis
			// 
			this.cmbFontSizeItemAxis.FormattingEnabled = true;
			this.cmbFontSizeItemAxis.Location = new System.Drawing.Point(173, 210);
			this.cmbFontSizeItemAxis.Name = "cmbFontSizeItemAxis";
			this.cmbFontSizeItemAxis.SelectedFontSize = 9;
			this.cmbFontSizeItemAxis.Size = new System.Drawing.Size(50, 23);
			this.cmbFontSizeItemAxis.TabIndex = 18;
			this.cmbFontSizeItemAxis.Text = "9";
			// 
			// cmbFontFamilyItemAxis
			// 
			this.cmbFontFamilyItemAxis.DropDownHeight = 200;
			this.cmbFontFamilyItemAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFontFamilyItemAxis.DropDownWidth = 200;
			this.cmbFontFamilyItemAxis.FormattingEnabled = true;
			this.cmbFontFamilyItemAxis.IntegralHeight = false;
			this.cmbFontFamilyItemAxis.Location = new System.Drawing.Point(47, 209);
			this.cmbFontFamilyItemAxis.Name = "cmbFontFamilyItemAxis";
			this.cmbFontFamilyItemAxis.SelectedFontFamily = "";
			this.cmbFontFamilyItemAxis.Size = new System.Drawing.Size(120, 23);
			this.cmbFontFamilyItemAxis.TabIndex = 17;
			// 
			// CWSpecLegend
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this.checkBoxShowLegend);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "CWSpecLegend";
			this.Size = new System.Drawing.Size(328, 281);
			this.groupBoxLocation.ResumeLayout(false);
			this.groupBoxLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinSizeRate)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.panelControl.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.CheckBox checkBoxShowLegend;
		private System.Windows.Forms.GroupBox groupBoxLocation;
		private System.Windows.Forms.RadioButton radioButtonRight;
		private System.Windows.Forms.RadioButton radioButtonLeft;
		private System.Windows.Forms.RadioButton radioButtonBottom;
		private System.Windows.Forms.RadioButton radioButtonTop;
		private System.Windows.Forms.CheckBox checkBoxShowFrame;
		private System.Windows.Forms.NumericUpDown spinSizeRate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelControl;
		private System.Windows.Forms.Label label3;
		private CFontSizeComboBox cmbFontSizeItemAxis;
		private CFontFamilyComboBox cmbFontFamilyItemAxis;
	}
}
