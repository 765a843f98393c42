namespace DRAVAVEX.DorriNia
{
    partial class CFuncButtonPropertyDlg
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFuncButtonPropertyDlg));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnToolBar = new System.Windows.Forms.Button();
            this.chkbUsePublicFolder = new System.Windows.Forms.CheckBox();
            this.chkbControlFuncButton = new System.Windows.Forms.CheckBox();
            this.panelTop.SuspendLayout();
            this.panelForm.SuspendLayout();
            this.panelProperty.SuspendLayout();
            this.panelBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(495, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.chkbControlFuncButton);
            this.panelTop.Controls.Add(this.btnToolBar);
            this.panelTop.Controls.Add(this.chkbUsePublicFolder);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Size = new System.Drawing.Size(495, 192);
            this.panelTop.Controls.SetChildIndex(this.chkbUsePublicFolder, 0);
            this.panelTop.Controls.SetChildIndex(this.btnToolBar, 0);
            this.panelTop.Controls.SetChildIndex(this.labelJobName, 0);
            this.panelTop.Controls.SetChildIndex(this.labelComment, 0);
            this.panelTop.Controls.SetChildIndex(this.textboxJobName, 0);
            this.panelTop.Controls.SetChildIndex(this.textboxComment, 0);
            this.panelTop.Controls.SetChildIndex(this.chkbControlFuncButton, 0);
            // 
            // panelForm
            // 
            this.panelForm.Size = new System.Drawing.Size(495, 192);
            // 
            // panelProperty
            // 
            this.panelProperty.Size = new System.Drawing.Size(495, 192);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(302, 3);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelComment
            // 
            this.labelComment.Location = new System.Drawing.Point(8, 48);
            this.labelComment.Size = new System.Drawing.Size(70, 17);
            // 
            // labelJobName
            // 
            this.labelJobName.Location = new System.Drawing.Point(8, 18);
            this.labelJobName.Size = new System.Drawing.Size(70, 20);
            // 
            // textboxJobName
            // 
            this.textboxJobName.Location = new System.Drawing.Point(84, 15);
            this.textboxJobName.MaxByteLength = 500;
            this.textboxJobName.MaxLength = 500;
            this.textboxJobName.Size = new System.Drawing.Size(400, 23);
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.Location = new System.Drawing.Point(12, 163);
            this.PropertyGrid.Size = new System.Drawing.Size(472, 69);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(394, 3);
            // 
            // panelBtns
            // 
            this.panelBtns.Location = new System.Drawing.Point(0, 132);
            this.panelBtns.Size = new System.Drawing.Size(495, 60);
            this.panelBtns.TabIndex = 1;
            // 
            // btnExecute
            // 
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            // 
            // textboxComment
            // 
            this.textboxComment.Location = new System.Drawing.Point(84, 45);
            this.textboxComment.MaxByteLength = 500;
            this.textboxComment.MaxLength = 500;
            // 
            // btnToolBar
            // 
            this.btnToolBar.Location = new System.Drawing.Point(84, 101);
            this.btnToolBar.Name = "btnToolBar";
            this.btnToolBar.Size = new System.Drawing.Size(86, 23);
            this.btnToolBar.TabIndex = 4;
            this.btnToolBar.Text = "設定...";
            this.btnToolBar.UseVisualStyleBackColor = true;
            this.btnToolBar.Click += new System.EventHandler(this.BtnToolButton_Click);
            // 
            // chkbUsePublicFolder
            // 
            this.chkbUsePublicFolder.AutoSize = true;
            this.chkbUsePublicFolder.Location = new System.Drawing.Point(318, 105);
            this.chkbUsePublicFolder.Name = "chkbUsePublicFolder";
            this.chkbUsePublicFolder.Size = new System.Drawing.Size(164, 19);
            this.chkbUsePublicFolder.TabIndex = 6;
            this.chkbUsePublicFolder.Text = "パブリックフォルダーを使用する";
            this.chkbUsePublicFolder.UseVisualStyleBackColor = true;
            this.chkbUsePublicFolder.Visible = false;
            // 
            // chkbControlFuncButton
            // 
            this.chkbControlFuncButton.AutoSize = true;
            this.chkbControlFuncButton.Location = new System.Drawing.Point(176, 105);
            this.chkbControlFuncButton.Name = "chkbControlFuncButton";
            this.chkbControlFuncButton.Size = new System.Drawing.Size(129, 19);
            this.chkbControlFuncButton.TabIndex = 5;
            this.chkbControlFuncButton.Text = "機能ボタンを制御する";
            this.chkbControlFuncButton.UseVisualStyleBackColor = true;
            this.chkbControlFuncButton.Visible = false;
            this.chkbControlFuncButton.CheckedChanged += new System.EventHandler(this.chkbControlFuncButton_CheckedChanged);
            // 
            // CFuncButtonPropertyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(495, 192);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MinimumSize = new System.Drawing.Size(511, 230);
            this.Name = "CFuncButtonPropertyDlg";
            this.Text = "プロパティ";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CFuncButtonPropertyDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CGroupPropertyDlg_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelForm.ResumeLayout(false);
            this.panelProperty.ResumeLayout(false);
            this.panelBtns.ResumeLayout(false);
            this.panelBtns.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Button btnToolBar;
        private System.Windows.Forms.CheckBox chkbUsePublicFolder;
        private System.Windows.Forms.CheckBox chkbControlFuncButton;
    }
}
