namespace DRAVAVEX.DorriNia
{
    partial class CExportCrossHtmlOptionControl
    {
        private System.ComponentModel.IContainer components = null;
        internal System.Windows.Forms.CheckBox chkbContinuousDisplayData;
        internal CCrossOptionControl CrossOptionControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkbContinuousDisplayData = new System.Windows.Forms.CheckBox();
            this.CrossOptionControl = new CCrossOptionControl();
            this.SuspendLayout();
            // 
            // chkbContinuousDisplayData
            // 
            this.chkbContinuousDisplayData.AutoSize = true;
            this.chkbContinuousDisplayData.Location = new System.Drawing.Point(5, 3);
            this.chkbContinuousDisplayData.Name = "chkbContinuousDisplayData";
            this.chkbContinuousDisplayData.Size = new System.Drawing.Size(144, 19);
            this.chkbContinuousDisplayData.TabIndex = 0;
            this.chkbContinuousDisplayData.Text = "集計項目名の連続表示";
            this.chkbContinuousDisplayData.UseVisualStyleBackColor = true;
            // 
            // CrossOptionControl
            // 
            this.CrossOptionControl.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CrossOptionControl.Location = new System.Drawing.Point(0, 26);
            this.CrossOptionControl.Name = "CrossOptionControl";
            this.CrossOptionControl.Size = new System.Drawing.Size(160, 90);
            this.CrossOptionControl.TabIndex = 1;
            // 
            // CExportCrossHtmlOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.CrossOptionControl);
            this.Controls.Add(this.chkbContinuousDisplayData);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportCrossHtmlOptionControl";
            this.Size = new System.Drawing.Size(160, 117);
            this.Load += new System.EventHandler(this.CExportCrossHtmlOptionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
