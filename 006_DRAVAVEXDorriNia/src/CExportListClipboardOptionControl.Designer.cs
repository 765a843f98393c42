using System;
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    partial class CExportListClipboardOptionControl
    {
        System.ComponentModel.IContainer components;

        internal System.Windows.Forms.CheckBox chkbExcludeSameData;
        internal System.Windows.Forms.CheckBox chkbDoubleQuotation;
        internal CListOptionControl ListOptionControl;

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
            this.chkbDoubleQuotation = new System.Windows.Forms.CheckBox();
            this.chkbExcludeSameData = new System.Windows.Forms.CheckBox();
            this.ListOptionControl = new CListOptionControl();
            this.SuspendLayout();
            // 
            // chkbDoubleQuotation
            // 
            this.chkbDoubleQuotation.AutoSize = true;
            this.chkbDoubleQuotation.Location = new System.Drawing.Point(5, 25);
            this.chkbDoubleQuotation.Name = "chkbDoubleQuotation";
            this.chkbDoubleQuotation.Size = new System.Drawing.Size(188, 19);
            this.chkbDoubleQuotation.TabIndex = 1;
            this.chkbDoubleQuotation.Text = "文字をダブルクォーテーションで括る";
            this.chkbDoubleQuotation.UseVisualStyleBackColor = true;
            this.chkbDoubleQuotation.Visible = false;
            // 
            // chkbExcludeSameData
            // 
            this.chkbExcludeSameData.AutoSize = true;
            this.chkbExcludeSameData.Location = new System.Drawing.Point(5, 3);
            this.chkbExcludeSameData.Name = "chkbExcludeSameData";
            this.chkbExcludeSameData.Size = new System.Drawing.Size(176, 19);
            this.chkbExcludeSameData.TabIndex = 0;
            this.chkbExcludeSameData.Text = "列項目の重複データを省略する";
            this.chkbExcludeSameData.UseVisualStyleBackColor = true;
            // 
            // ListOptionControl
            // 
            this.ListOptionControl.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ListOptionControl.Location = new System.Drawing.Point(0, 48);
            this.ListOptionControl.Name = "ListOptionControl";
            this.ListOptionControl.Size = new System.Drawing.Size(212, 88);
            this.ListOptionControl.TabIndex = 2;
            // 
            // CExportListClipboardOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.ListOptionControl);
            this.Controls.Add(this.chkbDoubleQuotation);
            this.Controls.Add(this.chkbExcludeSameData);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportListClipboardOptionControl";
            this.Size = new System.Drawing.Size(218, 135);
            this.Load += new System.EventHandler(this.CExportListClipboardOptionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
