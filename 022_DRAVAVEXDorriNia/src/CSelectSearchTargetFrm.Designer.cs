namespace DRAVAVEX.DorriNia
{
    partial class CSelectSearchTargetFrm
    {
        /// <summary>
        ///     必要なデザイナー変数です。 </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     使用中のリソースをすべてクリーンアップします。 </summary>
        /// <param name="disposing">
        ///     マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        ///     デザイナー サポートに必要なメソッドです。 </summary>
        private void InitializeComponent()
        {
            this.lvSelectSearchTarget = new System.Windows.Forms.ListView();
            this.chItemType = new System.Windows.Forms.ColumnHeader();
            this.chSearchTargetName = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSearchContent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvSelectSearchTarget
            // 
            this.lvSelectSearchTarget.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lvSelectSearchTarget.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chItemType,
            this.chSearchTargetName});
            this.lvSelectSearchTarget.FullRowSelect = true;
            this.lvSelectSearchTarget.Location = new System.Drawing.Point(12, 26);
            this.lvSelectSearchTarget.MultiSelect = false;
            this.lvSelectSearchTarget.Name = "lvSelectSearchTarget";
            this.lvSelectSearchTarget.Size = new System.Drawing.Size(325, 321);
            this.lvSelectSearchTarget.TabIndex = 0;
            this.lvSelectSearchTarget.UseCompatibleStateImageBehavior = false;
            this.lvSelectSearchTarget.View = System.Windows.Forms.View.Details;
            // 
            // chItemType
            // 
            this.chItemType.Text = "種類";
            this.chItemType.Width = 75;
            // 
            // chSearchTargetName
            // 
            this.chSearchTargetName.Text = "名称";
            this.chSearchTargetName.Width = 220;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(181, 354);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(262, 354);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblSearchContent
            // 
            this.lblSearchContent.AutoSize = true;
            this.lblSearchContent.Location = new System.Drawing.Point(18, 8);
            this.lblSearchContent.Name = "lblSearchContent";
            this.lblSearchContent.Size = new System.Drawing.Size(211, 15);
            this.lblSearchContent.TabIndex = 3;
            this.lblSearchContent.Text = "検索対象のコントロールを選択してください。";
            // 
            // CSelectSearchTargetFrm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(349, 382);
            this.Controls.Add(this.lblSearchContent);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvSelectSearchTarget);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSelectSearchTargetFrm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "検索対象選択";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CSelectSearchTargetFrm_HelpButtonClicked);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListView lvSelectSearchTarget;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColumnHeader chItemType;
        private System.Windows.Forms.ColumnHeader chSearchTargetName;
        private System.Windows.Forms.Label lblSearchContent;
    }
}
