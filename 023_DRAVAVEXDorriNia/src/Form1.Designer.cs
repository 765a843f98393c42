namespace DRAVAVEX.DorriNia
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.rbtn32bit = new System.Windows.Forms.RadioButton();
            this.rbtn64bit = new System.Windows.Forms.RadioButton();
            this.chkDetail = new System.Windows.Forms.CheckBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lvSysInfo = new System.Windows.Forms.ListView();
            this.chkInstLog = new System.Windows.Forms.CheckBox();
            this.btnSupport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(440, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "インストールを行うDataNature Smart のバージョンを選択して[次へ]をクリックしてください。";
            // 
            // rbtn32bit
            // 
            this.rbtn32bit.AutoSize = true;
            this.rbtn32bit.Checked = true;
            this.rbtn32bit.Location = new System.Drawing.Point(30, 30);
            this.rbtn32bit.Name = "rbtn32bit";
            this.rbtn32bit.Size = new System.Drawing.Size(167, 19);
            this.rbtn32bit.TabIndex = 3;
            this.rbtn32bit.TabStop = true;
            this.rbtn32bit.Text = "DataNature Smart 32bit";
            this.rbtn32bit.UseVisualStyleBackColor = true;
            // 
            // rbtn64bit
            // 
            this.rbtn64bit.AutoSize = true;
            this.rbtn64bit.Location = new System.Drawing.Point(30, 52);
            this.rbtn64bit.Name = "rbtn64bit";
            this.rbtn64bit.Size = new System.Drawing.Size(167, 19);
            this.rbtn64bit.TabIndex = 4;
            this.rbtn64bit.Text = "DataNature Smart 64bit";
            this.rbtn64bit.UseVisualStyleBackColor = true;
            // 
            // chkDetail
            // 
            this.chkDetail.AutoSize = true;
            this.chkDetail.Location = new System.Drawing.Point(49, 83);
            this.chkDetail.Name = "chkDetail";
            this.chkDetail.Size = new System.Drawing.Size(126, 19);
            this.chkDetail.TabIndex = 5;
            this.chkDetail.Text = "詳細情報を表示する";
            this.chkDetail.UseVisualStyleBackColor = true;
            this.chkDetail.CheckedChanged += new System.EventHandler(this.chkDetail_CheckedChanged);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(316, 76);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(397, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lvSysInfo
            // 
            this.lvSysInfo.Location = new System.Drawing.Point(13, 118);
            this.lvSysInfo.Name = "lvSysInfo";
            this.lvSysInfo.Size = new System.Drawing.Size(459, 301);
            this.lvSysInfo.TabIndex = 6;
            this.lvSysInfo.UseCompatibleStateImageBehavior = false;
            this.lvSysInfo.View = System.Windows.Forms.View.Details;
            // 
            // chkInstLog
            // 
            this.chkInstLog.AutoSize = true;
            this.chkInstLog.Location = new System.Drawing.Point(29, 445);
            this.chkInstLog.Name = "chkInstLog";
            this.chkInstLog.Size = new System.Drawing.Size(172, 19);
            this.chkInstLog.TabIndex = 7;
            this.chkInstLog.Text = "インストール時にログを出力する";
            this.chkInstLog.UseVisualStyleBackColor = true;
            // 
            // btnSupport
            // 
            this.btnSupport.Location = new System.Drawing.Point(330, 438);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(142, 23);
            this.btnSupport.TabIndex = 8;
            this.btnSupport.Text = "システム情報を出力する";
            this.btnSupport.UseVisualStyleBackColor = true;
            this.btnSupport.Click += new System.EventHandler(this.btnSupport_Click);
            // 
            // Form1
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(484, 473);
            this.Controls.Add(this.chkInstLog);
            this.Controls.Add(this.lvSysInfo);
            this.Controls.Add(this.btnSupport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.chkDetail);
            this.Controls.Add(this.rbtn64bit);
            this.Controls.Add(this.rbtn32bit);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataNature Smart インストール";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtn32bit;
        private System.Windows.Forms.RadioButton rbtn64bit;
        private System.Windows.Forms.CheckBox chkDetail;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ListView lvSysInfo;
        private System.Windows.Forms.CheckBox chkInstLog;
        private System.Windows.Forms.Button btnSupport;
    }
}
