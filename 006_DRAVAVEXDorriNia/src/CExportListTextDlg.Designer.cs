namespace DRAVAVEX.DorriNia
{
    partial class CExportListTextDlg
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.sfcPathText = new DRAVAVEX.DorriNia.CSelectFileControl();
            this.etocOptions = new DRAVAVEX.DorriNia.CExportListTextOptionControl();
            this.SuspendLayout();
            //
            // btnOK
            //
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(173, 203);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            // sfcPathText
            //
            this.sfcPathText.FilePathText = "";
            this.sfcPathText.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sfcPathText.FunKind = DRAVAVEX.DorriNia.CSelectFileControl.EFunKind.OUTPUT_TEXT;
            this.sfcPathText.Location = new System.Drawing.Point(8, 8);
            this.sfcPathText.Name = "sfcPathText";
            this.sfcPathText.OpenDialogMode = DRAVAVEX.DorriNia.CSelectFileControl.EOpenDialogMode.OPEN;
            this.sfcPathText.Size = new System.Drawing.Size(350, 52);
            this.sfcPathText.TabIndex = 0;
            //
            // etocOptions
            //
            this.etocOptions.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.etocOptions.Location = new System.Drawing.Point(12, 59);
            this.etocOptions.Name = "etocOptions";
            this.etocOptions.Size = new System.Drawing.Size(346, 140);
            this.etocOptions.TabIndex = 1;
            //
            // CExportListTextDlg
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(360, 238);
            this.Controls.Add(this.sfcPathText);
            this.Controls.Add(this.etocOptions);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CExportListTextDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "テキストファイル出力";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CExportListTextDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CExportListTextDlg_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CExportListTextOptionControl etocOptions;
        private CSelectFileControl sfcPathText;
    }
}
