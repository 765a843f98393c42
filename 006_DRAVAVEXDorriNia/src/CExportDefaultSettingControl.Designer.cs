using System.ComponentModel;

namespace DRAVAVEX.DorriNia
{
    partial class CExportDefaultSettingControl
    {
        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private IContainer components = null;

        internal COptionGroup ogUseDefault;
        private CSelOption soUserSetting;
        private CSelOption soDefault;
        private CSelOption cSelOption1;
        private CSelOption cSelOption2;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            ogUseDefault = new DRAVAVEX.DorriNia.COptionGroup();
            soUserSetting = new DRAVAVEX.DorriNia.CSelOption();
            soDefault = new DRAVAVEX.DorriNia.CSelOption();
            cSelOption1 = new DRAVAVEX.DorriNia.CSelOption();
            cSelOption2 = new DRAVAVEX.DorriNia.CSelOption();
            ((System.ComponentModel.ISupportInitialize)ogUseDefault).BeginInit();
            ogUseDefault.SuspendLayout();
            SuspendLayout();
            // 
            // ogUseDefault
            // 
            ogUseDefault.Controls.Add(soUserSetting);
            ogUseDefault.Controls.Add(soDefault);
            ogUseDefault.Location = new System.Drawing.Point(0, 0);
            ogUseDefault.Name = "ogUseDefault";
            ogUseDefault.Size = new System.Drawing.Size(311, 61);
            ogUseDefault.TabIndex = 7;
            ogUseDefault.TabStop = false;
            ogUseDefault.Text = "データ出力ダイアログの設定値";
            ogUseDefault.Value = 0;
            // 
            // soUserSetting
            // 
            soUserSetting.AutoSize = true;
            soUserSetting.Checked = true;
            soUserSetting.Location = new System.Drawing.Point(10, 18);
            soUserSetting.Name = "soUserSetting";
            soUserSetting.Size = new System.Drawing.Size(222, 19);
            soUserSetting.TabIndex = 1;
            soUserSetting.TabStop = true;
            soUserSetting.Text = "前回の出力時に設定した内容を利用する";
            soUserSetting.Value = 0;
            // 
            // soDefault
            // 
            soDefault.AutoSize = true;
            soDefault.Location = new System.Drawing.Point(10, 40);
            soDefault.Name = "soDefault";
            soDefault.Size = new System.Drawing.Size(216, 19);
            soDefault.TabIndex = 0;
            soDefault.Text = "このダイアログで設定した内容を利用する";
            soDefault.Value = 1;
            // 
            // cSelOption1
            // 
            cSelOption1.AutoSize = true;
            cSelOption1.Location = new System.Drawing.Point(3, 12);
            cSelOption1.Name = "cSelOption1";
            cSelOption1.Size = new System.Drawing.Size(62, 16);
            cSelOption1.TabIndex = 0;
            cSelOption1.TabStop = true;
            cSelOption1.Text = "Option1";
            cSelOption1.Value = 1;
            // 
            // cSelOption2
            // 
            cSelOption2.AutoSize = true;
            cSelOption2.Location = new System.Drawing.Point(3, 31);
            cSelOption2.Name = "cSelOption2";
            cSelOption2.Size = new System.Drawing.Size(62, 16);
            cSelOption2.TabIndex = 1;
            cSelOption2.Text = "Option2";
            cSelOption2.Value = 2;
            // 
            // CExportDefaultSettingControl
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            Controls.Add(ogUseDefault);
            Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 128);
            Name = "CExportDefaultSettingControl";
            Size = new System.Drawing.Size(328, 73);
            Load += new System.EventHandler(CExportDefaultSettingControl_Load);
            ((System.ComponentModel.ISupportInitialize)ogUseDefault).EndInit();
            ogUseDefault.ResumeLayout(false);
            ogUseDefault.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
