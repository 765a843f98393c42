namespace DRAVAVEX.DorriNia
{
    partial class CExportCrossClipboardOptionControl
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
            this.chkbContinuousDisplayData = new System.Windows.Forms.CheckBox();
            this.chkbDoubleQuotation = new System.Windows.Forms.CheckBox();
            this.HierarkySettingControl = new DRAVAVEX.DorriNia.CHierarkySettingControl();
            this.CrossOptionControl = new DRAVAVEX.DorriNia.CCrossOptionControl();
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
            this.chkbDoubleQuotation.Visible = false;
            //
            // HierarkySettingControl
            //
            this.HierarkySettingControl.Col = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.HierarkySettingControl.ExportHierarkyKind = DRAVAVEX.DorriNia.CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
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
            this.HierarkySettingControl.Size = new System.Drawing.Size(320, 69);
            this.HierarkySettingControl.TabIndex = 0;
            //
            // CrossOptionControl
            //
            this.CrossOptionControl.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CrossOptionControl.Location = new System.Drawing.Point(0, 120);
            this.CrossOptionControl.Name = "CrossOptionControl";
            this.CrossOptionControl.Size = new System.Drawing.Size(320, 89);
            this.CrossOptionControl.TabIndex = 3;
            //
            // CExportCrossClipboardOptionControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.HierarkySettingControl);
            this.Controls.Add(this.CrossOptionControl);
            this.Controls.Add(this.chkbDoubleQuotation);
            this.Controls.Add(this.chkbContinuousDisplayData);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CExportCrossClipboardOptionControl";
            this.Size = new System.Drawing.Size(320, 220);
            this.Load += new System.EventHandler(this.CExportCrossTextOptionControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        internal System.Windows.Forms.CheckBox chkbContinuousDisplayData;
        internal System.Windows.Forms.CheckBox chkbDoubleQuotation;
        internal CCrossOptionControl CrossOptionControl;
        internal CHierarkySettingControl HierarkySettingControl;
    }
}
