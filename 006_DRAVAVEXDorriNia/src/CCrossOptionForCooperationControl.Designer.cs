namespace DRAVAVEX.DorriNia
{
    partial class CCrossOptionForCooperationControl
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
            this.gbOptionForCooperation = new System.Windows.Forms.GroupBox();
            this.chkbAddInfo_DataInfo = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_Title = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_RowCount = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_ColCount = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_RowName = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_ColName = new System.Windows.Forms.CheckBox();
            this.gbOptionForCooperation.SuspendLayout();
            this.SuspendLayout();
            //
            // gbOptionForCooperation
            //
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_DataInfo);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_Title);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_RowCount);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_ColCount);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_RowName);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_ColName);
            this.gbOptionForCooperation.Location = new System.Drawing.Point(0, 0);
            this.gbOptionForCooperation.Name = "gbOptionForCooperation";
            this.gbOptionForCooperation.Size = new System.Drawing.Size(195, 150);
            this.gbOptionForCooperation.TabIndex = 0;
            this.gbOptionForCooperation.TabStop = false;
            this.gbOptionForCooperation.Text = "付加情報";
            //
            // chkbAddInfo_DataInfo
            //
            this.chkbAddInfo_DataInfo.AutoSize = true;
            this.chkbAddInfo_DataInfo.Location = new System.Drawing.Point(10, 128);
            this.chkbAddInfo_DataInfo.Name = "chkbAddInfo_DataInfo";
            this.chkbAddInfo_DataInfo.Size = new System.Drawing.Size(102, 19);
            this.chkbAddInfo_DataInfo.TabIndex = 5;
            this.chkbAddInfo_DataInfo.Text = "対象データ情報";
            this.chkbAddInfo_DataInfo.UseVisualStyleBackColor = true;
            //
            // chkbAddInfo_Title
            //
            this.chkbAddInfo_Title.AutoSize = true;
            this.chkbAddInfo_Title.Location = new System.Drawing.Point(10, 106);
            this.chkbAddInfo_Title.Name = "chkbAddInfo_Title";
            this.chkbAddInfo_Title.Size = new System.Drawing.Size(86, 19);
            this.chkbAddInfo_Title.TabIndex = 4;
            this.chkbAddInfo_Title.Text = "表題文字列";
            this.chkbAddInfo_Title.UseVisualStyleBackColor = true;
            //
            // chkbAddInfo_RowCount
            //
            this.chkbAddInfo_RowCount.AutoSize = true;
            this.chkbAddInfo_RowCount.Location = new System.Drawing.Point(10, 18);
            this.chkbAddInfo_RowCount.Name = "chkbAddInfo_RowCount";
            this.chkbAddInfo_RowCount.Size = new System.Drawing.Size(120, 19);
            this.chkbAddInfo_RowCount.TabIndex = 0;
            this.chkbAddInfo_RowCount.Text = "集計表の行階層数";
            this.chkbAddInfo_RowCount.UseVisualStyleBackColor = true;
            //
            // chkbAddInfo_ColCount
            //
            this.chkbAddInfo_ColCount.AutoSize = true;
            this.chkbAddInfo_ColCount.Location = new System.Drawing.Point(10, 40);
            this.chkbAddInfo_ColCount.Name = "chkbAddInfo_ColCount";
            this.chkbAddInfo_ColCount.Size = new System.Drawing.Size(120, 19);
            this.chkbAddInfo_ColCount.TabIndex = 1;
            this.chkbAddInfo_ColCount.Text = "集計表の列階層数";
            this.chkbAddInfo_ColCount.UseVisualStyleBackColor = true;
            //
            // chkbAddInfo_RowName
            //
            this.chkbAddInfo_RowName.AutoSize = true;
            this.chkbAddInfo_RowName.Location = new System.Drawing.Point(10, 62);
            this.chkbAddInfo_RowName.Name = "chkbAddInfo_RowName";
            this.chkbAddInfo_RowName.Size = new System.Drawing.Size(98, 19);
            this.chkbAddInfo_RowName.TabIndex = 2;
            this.chkbAddInfo_RowName.Text = "行階層項目名";
            this.chkbAddInfo_RowName.UseVisualStyleBackColor = true;
            //
            // chkbAddInfo_ColName
            //
            this.chkbAddInfo_ColName.AutoSize = true;
            this.chkbAddInfo_ColName.Location = new System.Drawing.Point(10, 84);
            this.chkbAddInfo_ColName.Name = "chkbAddInfo_ColName";
            this.chkbAddInfo_ColName.Size = new System.Drawing.Size(98, 19);
            this.chkbAddInfo_ColName.TabIndex = 3;
            this.chkbAddInfo_ColName.Text = "列階層項目名";
            this.chkbAddInfo_ColName.UseVisualStyleBackColor = true;
            //
            // CCrossOptionForCooperationControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbOptionForCooperation);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Location = new System.Drawing.Point(1, 0);
            this.Name = "CCrossOptionForCooperationControl";
            this.Size = new System.Drawing.Size(202, 156);
            this.Load += new System.EventHandler(this.CCrossOptionForCooperation_Load);
            this.gbOptionForCooperation.ResumeLayout(false);
            this.gbOptionForCooperation.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.GroupBox gbOptionForCooperation;
        internal System.Windows.Forms.CheckBox chkbAddInfo_DataInfo;
        internal System.Windows.Forms.CheckBox chkbAddInfo_Title;
        internal System.Windows.Forms.CheckBox chkbAddInfo_RowCount;
        internal System.Windows.Forms.CheckBox chkbAddInfo_ColCount;
        internal System.Windows.Forms.CheckBox chkbAddInfo_RowName;
        internal System.Windows.Forms.CheckBox chkbAddInfo_ColName;
    }
}
