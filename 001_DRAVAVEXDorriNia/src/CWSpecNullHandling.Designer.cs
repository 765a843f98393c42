namespace DRAVAVEX.DorriNia
{
    partial class CWSpecNullHandling
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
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
            this.radioButtonZero = new System.Windows.Forms.RadioButton();
            this.radioButtonDontPlot = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // radioButtonZero
            // 
            this.radioButtonZero.AutoSize = true;
            this.radioButtonZero.Location = new System.Drawing.Point(21, 23);
            this.radioButtonZero.Name = "radioButtonZero";
            this.radioButtonZero.Size = new System.Drawing.Size(108, 19);
            this.radioButtonZero.TabIndex = 0;
            this.radioButtonZero.TabStop = true;
            this.radioButtonZero.Text = "ゼロとして扱う(&Z)";
            this.radioButtonZero.UseVisualStyleBackColor = true;
            // 
            // radioButtonDontPlot
            // 
            this.radioButtonDontPlot.AutoSize = true;
            this.radioButtonDontPlot.Location = new System.Drawing.Point(21, 78);
            this.radioButtonDontPlot.Name = "radioButtonDontPlot";
            this.radioButtonDontPlot.Size = new System.Drawing.Size(106, 19);
            this.radioButtonDontPlot.TabIndex = 1;
            this.radioButtonDontPlot.TabStop = true;
            this.radioButtonDontPlot.Text = "プロットしない(&D)";
            this.radioButtonDontPlot.UseVisualStyleBackColor = true;
            // 
            // CWSpecNullHandling
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.radioButtonDontPlot);
            this.Controls.Add(this.radioButtonZero);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CWSpecNullHandling";
            this.Size = new System.Drawing.Size(310, 228);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton radioButtonZero;
        private System.Windows.Forms.RadioButton radioButtonDontPlot;
    }
}
