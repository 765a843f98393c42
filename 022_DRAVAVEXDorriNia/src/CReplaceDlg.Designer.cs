namespace DRAVAVEX.DorriNia
{
    partial class CReplaceDlg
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
            this.btnSearch = new System.Windows.Forms.Button();
            this.gbSearchOption = new System.Windows.Forms.GroupBox();
            this.cbUpSearch = new System.Windows.Forms.CheckBox();
            this.cbDistinctUpperLower = new System.Windows.Forms.CheckBox();
            this.lblSearchWord = new System.Windows.Forms.Label();
            this.cbSearchWord = new System.Windows.Forms.ComboBox();
            this.lblReplaceWord = new System.Windows.Forms.Label();
            this.cbReplaceWord = new System.Windows.Forms.ComboBox();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnAllReplace = new System.Windows.Forms.Button();
            this.gbSearchOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(285, 22);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(75, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "次を検索";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gbSearchOption
            // 
            this.gbSearchOption.Controls.Add(this.cbUpSearch);
            this.gbSearchOption.Controls.Add(this.cbDistinctUpperLower);
            this.gbSearchOption.Location = new System.Drawing.Point(8, 89);
            this.gbSearchOption.Name = "gbSearchOption";
            this.gbSearchOption.Size = new System.Drawing.Size(270, 65);
            this.gbSearchOption.TabIndex = 7;
            this.gbSearchOption.TabStop = false;
            this.gbSearchOption.Text = "検索オプション";
            // 
            // cbUpSearch
            // 
            this.cbUpSearch.AutoSize = true;
            this.cbUpSearch.Location = new System.Drawing.Point(14, 41);
            this.cbUpSearch.Name = "cbUpSearch";
            this.cbUpSearch.Size = new System.Drawing.Size(72, 19);
            this.cbUpSearch.TabIndex = 1;
            this.cbUpSearch.Text = "上へ検索";
            this.cbUpSearch.UseVisualStyleBackColor = true;
            this.cbUpSearch.CheckedChanged += new System.EventHandler(this.cbUpSearch_CheckedChanged);
            // 
            // cbDistinctUpperLower
            // 
            this.cbDistinctUpperLower.AutoSize = true;
            this.cbDistinctUpperLower.Location = new System.Drawing.Point(14, 19);
            this.cbDistinctUpperLower.Name = "cbDistinctUpperLower";
            this.cbDistinctUpperLower.Size = new System.Drawing.Size(158, 19);
            this.cbDistinctUpperLower.TabIndex = 0;
            this.cbDistinctUpperLower.Text = "大文字と小文字を区別する";
            this.cbDistinctUpperLower.UseVisualStyleBackColor = true;
            this.cbDistinctUpperLower.CheckedChanged += new System.EventHandler(this.cbDistinctUpperLower_CheckedChanged);
            // 
            // lblSearchWord
            // 
            this.lblSearchWord.AutoSize = true;
            this.lblSearchWord.Location = new System.Drawing.Point(6, 9);
            this.lblSearchWord.Name = "lblSearchWord";
            this.lblSearchWord.Size = new System.Drawing.Size(86, 15);
            this.lblSearchWord.TabIndex = 5;
            this.lblSearchWord.Text = "検索する文字列";
            // 
            // cbSearchWord
            // 
            this.cbSearchWord.FormattingEnabled = true;
            this.cbSearchWord.Location = new System.Drawing.Point(8, 24);
            this.cbSearchWord.Name = "cbSearchWord";
            this.cbSearchWord.Size = new System.Drawing.Size(271, 23);
            this.cbSearchWord.TabIndex = 0;
            // 
            // lblReplaceWord
            // 
            this.lblReplaceWord.AutoSize = true;
            this.lblReplaceWord.Location = new System.Drawing.Point(6, 47);
            this.lblReplaceWord.Name = "lblReplaceWord";
            this.lblReplaceWord.Size = new System.Drawing.Size(89, 15);
            this.lblReplaceWord.TabIndex = 10;
            this.lblReplaceWord.Text = "置換後の文字列";
            // 
            // cbReplaceWord
            // 
            this.cbReplaceWord.FormattingEnabled = true;
            this.cbReplaceWord.Location = new System.Drawing.Point(8, 63);
            this.cbReplaceWord.Name = "cbReplaceWord";
            this.cbReplaceWord.Size = new System.Drawing.Size(271, 23);
            this.cbReplaceWord.TabIndex = 1;
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(285, 51);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(75, 23);
            this.btnReplace.TabIndex = 4;
            this.btnReplace.Text = "置換";
            this.btnReplace.UseVisualStyleBackColor = true;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnAllReplace
            // 
            this.btnAllReplace.Location = new System.Drawing.Point(285, 80);
            this.btnAllReplace.Name = "btnAllReplace";
            this.btnAllReplace.Size = new System.Drawing.Size(75, 23);
            this.btnAllReplace.TabIndex = 5;
            this.btnAllReplace.Text = "すべて置換";
            this.btnAllReplace.UseVisualStyleBackColor = true;
            this.btnAllReplace.Click += new System.EventHandler(this.btnAllReplace_Click);
            // 
            // CReplaceDlg
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(367, 162);
            this.Controls.Add(this.btnAllReplace);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.lblReplaceWord);
            this.Controls.Add(this.cbReplaceWord);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.gbSearchOption);
            this.Controls.Add(this.lblSearchWord);
            this.Controls.Add(this.cbSearchWord);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CReplaceDlg";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "置換";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CReplaceDlg_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CReplaceDlg_FormClosed);
            this.Shown += new System.EventHandler(this.CReplaceDlg_Shown);
            this.gbSearchOption.ResumeLayout(false);
            this.gbSearchOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.GroupBox gbSearchOption;
        private System.Windows.Forms.CheckBox cbUpSearch;
        private System.Windows.Forms.CheckBox cbDistinctUpperLower;
        private System.Windows.Forms.Label lblSearchWord;
        private System.Windows.Forms.ComboBox cbSearchWord;
        private System.Windows.Forms.Label lblReplaceWord;
        private System.Windows.Forms.ComboBox cbReplaceWord;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnAllReplace;
    }
}
