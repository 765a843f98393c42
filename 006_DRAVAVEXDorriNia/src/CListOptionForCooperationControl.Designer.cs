namespace DRAVAVEX.DorriNia
{
    partial class CListOptionForCooperationControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.gbOptionForCooperation = new System.Windows.Forms.GroupBox();
            this.chkbAddInfo_DataInfo = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_Title = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_Mode = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_KeyCount = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_KeyPos = new System.Windows.Forms.CheckBox();
            this.gbOptionForCooperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOptionForCooperation
            // 
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_DataInfo);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_Title);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_Mode);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_KeyCount);
            this.gbOptionForCooperation.Controls.Add(this.chkbAddInfo_KeyPos);
            this.gbOptionForCooperation.Location = new System.Drawing.Point(0, 0);
            this.gbOptionForCooperation.Name = "gbOptionForCooperation";
            this.gbOptionForCooperation.Size = new System.Drawing.Size(192, 127);
            this.gbOptionForCooperation.TabIndex = 0;
            this.gbOptionForCooperation.TabStop = false;
            this.gbOptionForCooperation.Text = "付加情報";
            // 
            // chkbAddInfo_DataInfo
            // 
            this.chkbAddInfo_DataInfo.AutoSize = true;
            this.chkbAddInfo_DataInfo.Location = new System.Drawing.Point(10, 106);
            this.chkbAddInfo_DataInfo.Name = "chkbAddInfo_DataInfo";
            this.chkbAddInfo_DataInfo.Size = new System.Drawing.Size(102, 19);
            this.chkbAddInfo_DataInfo.TabIndex = 4;
            this.chkbAddInfo_DataInfo.Text = "対象データ情報";
            this.chkbAddInfo_DataInfo.UseVisualStyleBackColor = true;
            // 
            // chkbAddInfo_Title
            // 
            this.chkbAddInfo_Title.AutoSize = true;
            this.chkbAddInfo_Title.Location = new System.Drawing.Point(10, 84);
            this.chkbAddInfo_Title.Name = "chkbAddInfo_Title";
            this.chkbAddInfo_Title.Size = new System.Drawing.Size(86, 19);
            this.chkbAddInfo_Title.TabIndex = 3;
            this.chkbAddInfo_Title.Text = "表題文字列";
            this.chkbAddInfo_Title.UseVisualStyleBackColor = true;
            // 
            // chkbAddInfo_Mode
            // 
            this.chkbAddInfo_Mode.AutoSize = true;
            this.chkbAddInfo_Mode.Location = new System.Drawing.Point(10, 18);
            this.chkbAddInfo_Mode.Name = "chkbAddInfo_Mode";
            this.chkbAddInfo_Mode.Size = new System.Drawing.Size(111, 19);
            this.chkbAddInfo_Mode.TabIndex = 0;
            this.chkbAddInfo_Mode.Text = "表示モードの種別";
            this.chkbAddInfo_Mode.UseVisualStyleBackColor = true;
            // 
            // chkbAddInfo_KeyCount
            // 
            this.chkbAddInfo_KeyCount.AutoSize = true;
            this.chkbAddInfo_KeyCount.Location = new System.Drawing.Point(10, 40);
            this.chkbAddInfo_KeyCount.Name = "chkbAddInfo_KeyCount";
            this.chkbAddInfo_KeyCount.Size = new System.Drawing.Size(116, 19);
            this.chkbAddInfo_KeyCount.TabIndex = 1;
            this.chkbAddInfo_KeyCount.Text = "集計キー項目の数";
            this.chkbAddInfo_KeyCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.chkbAddInfo_KeyCount.UseVisualStyleBackColor = true;
            // 
            // chkbAddInfo_KeyPos
            // 
            this.chkbAddInfo_KeyPos.AutoSize = true;
            this.chkbAddInfo_KeyPos.Location = new System.Drawing.Point(10, 62);
            this.chkbAddInfo_KeyPos.Name = "chkbAddInfo_KeyPos";
            this.chkbAddInfo_KeyPos.Size = new System.Drawing.Size(128, 19);
            this.chkbAddInfo_KeyPos.TabIndex = 2;
            this.chkbAddInfo_KeyPos.Text = "集計キー項目の位置";
            this.chkbAddInfo_KeyPos.UseVisualStyleBackColor = true;
            // 
            // CListOptionForCooperationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbOptionForCooperation);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CListOptionForCooperationControl";
            this.Size = new System.Drawing.Size(192, 134);
            this.Load += new System.EventHandler(this.CListOptionForCooperation_Load);
            this.gbOptionForCooperation.ResumeLayout(false);
            this.gbOptionForCooperation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbOptionForCooperation;
        internal System.Windows.Forms.CheckBox chkbAddInfo_DataInfo;
        internal System.Windows.Forms.CheckBox chkbAddInfo_Title;
        internal System.Windows.Forms.CheckBox chkbAddInfo_Mode;
        internal System.Windows.Forms.CheckBox chkbAddInfo_KeyCount;
        internal System.Windows.Forms.CheckBox chkbAddInfo_KeyPos;
    }
}
