namespace DRAVAVEX.DorriNia {
    partial class CCrossOptionControl {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.gbAdditiveInformation = new System.Windows.Forms.GroupBox();
            this.chkbAddInfo_Title = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_DataInfo = new System.Windows.Forms.CheckBox();
            this.chkbAddInfo_Unit = new System.Windows.Forms.CheckBox();
            this.gbAdditiveInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAdditiveInformation
            // 
            this.gbAdditiveInformation.Controls.Add(this.chkbAddInfo_Title);
            this.gbAdditiveInformation.Controls.Add(this.chkbAddInfo_DataInfo);
            this.gbAdditiveInformation.Controls.Add(this.chkbAddInfo_Unit);
            this.gbAdditiveInformation.Location = new System.Drawing.Point(0, 0);
            this.gbAdditiveInformation.Name = "gbAdditiveInformation";
            this.gbAdditiveInformation.Size = new System.Drawing.Size(330, 86);
            this.gbAdditiveInformation.TabIndex = 0;
            this.gbAdditiveInformation.TabStop = false;
            this.gbAdditiveInformation.Text = "付加情報";
            // 
            // chkbAddInfo_Title
            // 
            this.chkbAddInfo_Title.AutoSize = true;
            this.chkbAddInfo_Title.Location = new System.Drawing.Point(10, 18);
            this.chkbAddInfo_Title.Name = "chkbAddInfo_Title";
            this.chkbAddInfo_Title.Size = new System.Drawing.Size(86, 19);
            this.chkbAddInfo_Title.TabIndex = 0;
            this.chkbAddInfo_Title.Text = "表題文字列";
            this.chkbAddInfo_Title.UseVisualStyleBackColor = true;
            // 
            // chkbAddInfo_DataInfo
            // 
            this.chkbAddInfo_DataInfo.AutoSize = true;
            this.chkbAddInfo_DataInfo.Location = new System.Drawing.Point(10, 40);
            this.chkbAddInfo_DataInfo.Name = "chkbAddInfo_DataInfo";
            this.chkbAddInfo_DataInfo.Size = new System.Drawing.Size(102, 19);
            this.chkbAddInfo_DataInfo.TabIndex = 1;
            this.chkbAddInfo_DataInfo.Text = "対象データ情報";
            this.chkbAddInfo_DataInfo.UseVisualStyleBackColor = true;
            // 
            // chkbAddInfo_Unit
            // 
            this.chkbAddInfo_Unit.AutoSize = true;
            this.chkbAddInfo_Unit.Location = new System.Drawing.Point(10, 62);
            this.chkbAddInfo_Unit.Name = "chkbAddInfo_Unit";
            this.chkbAddInfo_Unit.Size = new System.Drawing.Size(50, 19);
            this.chkbAddInfo_Unit.TabIndex = 2;
            this.chkbAddInfo_Unit.Text = "単位";
            this.chkbAddInfo_Unit.UseVisualStyleBackColor = true;
            // 
            // CCrossOptionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.gbAdditiveInformation);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CCrossOptionControl";
            this.Size = new System.Drawing.Size(335, 90);
            this.Load += new System.EventHandler(this.CCrossOptionControl_Load);
            this.gbAdditiveInformation.ResumeLayout(false);
            this.gbAdditiveInformation.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.GroupBox gbAdditiveInformation;
        internal System.Windows.Forms.CheckBox chkbAddInfo_Title;
        internal System.Windows.Forms.CheckBox chkbAddInfo_DataInfo;
        internal System.Windows.Forms.CheckBox chkbAddInfo_Unit;
    }
}
