using System;
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    partial class CExportCrossTextOptionControl
    {
        System.ComponentModel.IContainer components;

        internal System.Windows.Forms.CheckBox chkbContinuousDisplayData;
        internal System.Windows.Forms.CheckBox chkbDoubleQuotation;
        internal CCrossOptionControl CrossOptionControl;
        internal CHierarkySettingControl HierarkySettingControl;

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
            this.chkbDoubleQuotation = new System.Windows.Forms.CheckBox();
            this.HierarkySettingControl = new CHierarkySettingControl();
            this.CrossOptionControl = new CCrossOptionControl();
            this.SuspendLayout();
            // 
            // chkbContinuousDisplayData
            // 
            this.chkbContinuousDisplayData.AutoSize = true;
            this.chkbContinuousDisplayData.Location = new System.Drawing.Point(5, 75);
            this.chkbContinuousDisplayData.Name = "chkbContinuousDisplayData";
            this.chkbContinuousDisplayData.Size = new System.Drawing.Size(162, 19);
            this.chkbContinuousDisplayData.TabIndex = 1;
            this.chkbContinuousDisplayData.Text = "集計項目名を連続表示する";
            this.chkbContinuousDisplayData.UseVisualStyleBackColor = true;
            // 
            // chkbDoubleQuotation
            // 
            this.chkbDoubleQuotation.AutoSize = true;
            this.chkbDoubleQuotation.Location = new System.Drawing.Point(5, 96);
            this.chkbDoubleQuotation.Name = "chkbDoubleQuotation";
            this.chkbDoubleQuotation.Size = new System.Drawing.Size(188, 19);
            this.chkbDoubleQuotation.TabIndex = 2;
            this.chkbDoubleQuotation.Text = "文字をダブルクォーテーションで括る";
            this.chkbDoubleQuotation.UseVisualStyleBackColor = true;
            // 
            // HierarkySettingControl
            // 
            this.HierarkySettingControl.Col = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControl.ExportHierarkyKind = CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
            this.HierarkySettingControl.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HierarkySettingControl.Location = new System.Drawing.Point(0, 3);
            this.HierarkySettingControl.MaximumCol = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.HierarkySettingControl.MaximumRow = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.HierarkySettingControl.MinimumCol = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControl.MinimumRow = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControl.Name = "HierarkySettingControl";
            this.HierarkySettingControl.Row = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControl.Size = new System.Drawing.Size(340, 69);
            this.HierarkySettingControl.TabIndex = 0;
            // 
            // CrossOptionControl
            // 
            this.CrossOptionControl.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CrossOptionControl.Location = new System.Drawing.Point(0, 120);
            this.CrossOptionControl.Name = "CrossOptionControl";
            this.CrossOptionControl.Size = new System.Drawing.Size(340, 89);
            this.CrossOptionControl.TabIndex = 3;
            // 
            // CExportCrossTextOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.HierarkySettingControl);
            this.Controls.Add(this.CrossOptionControl);
            this.Controls.Add(this.chkbDoubleQuotation);
            this.Controls.Add(this.chkbContinuousDisplayData);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportCrossTextOptionControl";
            this.Size = new System.Drawing.Size(340, 220);
            this.Load += new System.EventHandler(this.CExportCrossTextOptionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
