namespace DRAVAVEX.DorriNia
{
    partial class CGroupPropertyDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        protected System.Windows.Forms.Label labelMembers;
        private System.Windows.Forms.ListView lvMembers;
        protected System.Windows.Forms.Button btnDeleteMember;
        protected System.Windows.Forms.Button btnAddMember;
        private System.Windows.Forms.TextBox textFolderPublic;
        protected System.Windows.Forms.Label labelFolderPublic;
        private System.Windows.Forms.Button btnFolderPublic;
        private System.Windows.Forms.CheckBox chkboxFolderPublicControl;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CGroupPropertyDlg));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.labelMembers = new System.Windows.Forms.Label();
            this.lvMembers = new System.Windows.Forms.ListView();
            this.btnAddMember = new System.Windows.Forms.Button();
            this.btnDeleteMember = new System.Windows.Forms.Button();
            this.labelFolderPublic = new System.Windows.Forms.Label();
            this.textFolderPublic = new System.Windows.Forms.TextBox();
            this.btnFolderPublic = new System.Windows.Forms.Button();
            this.chkboxFolderPublicControl = new System.Windows.Forms.CheckBox();
            this.panelTop.SuspendLayout();
            this.panelForm.SuspendLayout();
            this.panelProperty.SuspendLayout();
            this.panelBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.chkboxFolderPublicControl);
            this.panelTop.Controls.Add(this.btnFolderPublic);
            this.panelTop.Controls.Add(this.textFolderPublic);
            this.panelTop.Controls.Add(this.labelFolderPublic);
            this.panelTop.Controls.Add(this.btnDeleteMember);
            this.panelTop.Controls.Add(this.btnAddMember);
            this.panelTop.Controls.Add(this.lvMembers);
            this.panelTop.Controls.Add(this.labelMembers);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Size = new System.Drawing.Size(534, 462);
            this.panelTop.Controls.SetChildIndex(this.labelJobName, 0);
            this.panelTop.Controls.SetChildIndex(this.labelComment, 0);
            this.panelTop.Controls.SetChildIndex(this.textboxJobName, 0);
            this.panelTop.Controls.SetChildIndex(this.textboxComment, 0);
            this.panelTop.Controls.SetChildIndex(this.labelMembers, 0);
            this.panelTop.Controls.SetChildIndex(this.lvMembers, 0);
            this.panelTop.Controls.SetChildIndex(this.btnAddMember, 0);
            this.panelTop.Controls.SetChildIndex(this.btnDeleteMember, 0);
            this.panelTop.Controls.SetChildIndex(this.labelFolderPublic, 0);
            this.panelTop.Controls.SetChildIndex(this.textFolderPublic, 0);
            this.panelTop.Controls.SetChildIndex(this.btnFolderPublic, 0);
            this.panelTop.Controls.SetChildIndex(this.chkboxFolderPublicControl, 0);
            // 
            // panelForm
            // 
            this.panelForm.Size = new System.Drawing.Size(534, 462);
            // 
            // labelComment
            // 
            this.labelComment.Location = new System.Drawing.Point(43, 48);
            this.labelComment.Size = new System.Drawing.Size(70, 19);
            // 
            // labelJobName
            // 
            this.labelJobName.Location = new System.Drawing.Point(43, 18);
            // 
            // textboxJobName
            // 
            this.textboxJobName.Location = new System.Drawing.Point(119, 15);
            this.textboxJobName.MaxByteLength = 500;
            this.textboxJobName.MaxLength = 500;
            // 
            // panelProperty
            // 
            this.panelProperty.Size = new System.Drawing.Size(534, 462);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(497, 3);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.Location = new System.Drawing.Point(12, 163);
            this.PropertyGrid.Size = new System.Drawing.Size(472, 69);
            this.PropertyGrid.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(589, 3);
            // 
            // panelBtns
            // 
            this.panelBtns.Location = new System.Drawing.Point(0, 402);
            this.panelBtns.Size = new System.Drawing.Size(534, 60);
            this.panelBtns.TabIndex = 1;
            // 
            // btnExecute
            // 
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            // 
            // textboxComment
            // 
            this.textboxComment.Location = new System.Drawing.Point(119, 45);
            this.textboxComment.MaxByteLength = 500;
            this.textboxComment.MaxLength = 500;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolStrip1.Size = new System.Drawing.Size(534, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // labelMembers
            // 
            this.labelMembers.Location = new System.Drawing.Point(17, 191);
            this.labelMembers.Name = "labelMembers";
            this.labelMembers.Size = new System.Drawing.Size(96, 17);
            this.labelMembers.TabIndex = 10;
            this.labelMembers.Text = "所属メンバー：";
            this.labelMembers.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lvMembers
            // 
            this.lvMembers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMembers.Location = new System.Drawing.Point(119, 191);
            this.lvMembers.Name = "lvMembers";
            this.lvMembers.Size = new System.Drawing.Size(400, 205);
            this.lvMembers.TabIndex = 11;
            this.lvMembers.UseCompatibleStateImageBehavior = false;
            this.lvMembers.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvMembers_ColumnClick);
            // 
            // btnAddMember
            // 
            this.btnAddMember.Location = new System.Drawing.Point(119, 162);
            this.btnAddMember.Name = "btnAddMember";
            this.btnAddMember.Size = new System.Drawing.Size(100, 23);
            this.btnAddMember.TabIndex = 8;
            this.btnAddMember.Text = "追加";
            this.btnAddMember.UseVisualStyleBackColor = true;
            this.btnAddMember.Click += new System.EventHandler(this.btnAddMember_Click);
            // 
            // btnDeleteMember
            // 
            this.btnDeleteMember.Location = new System.Drawing.Point(225, 162);
            this.btnDeleteMember.Name = "btnDeleteMember";
            this.btnDeleteMember.Size = new System.Drawing.Size(99, 23);
            this.btnDeleteMember.TabIndex = 9;
            this.btnDeleteMember.Text = "削除";
            this.btnDeleteMember.UseVisualStyleBackColor = true;
            this.btnDeleteMember.Click += new System.EventHandler(this.btnDeleteMember_Click);
            // 
            // labelFolderPublic
            // 
            this.labelFolderPublic.Location = new System.Drawing.Point(8, 103);
            this.labelFolderPublic.Name = "labelFolderPublic";
            this.labelFolderPublic.Size = new System.Drawing.Size(105, 18);
            this.labelFolderPublic.TabIndex = 4;
            this.labelFolderPublic.Text = "DataNature/XGフォルダー：";
            this.labelFolderPublic.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textFolderPublic
            // 
            this.textFolderPublic.Location = new System.Drawing.Point(119, 125);
            this.textFolderPublic.Name = "textFolderPublic";
            this.textFolderPublic.Size = new System.Drawing.Size(366, 23);
            this.textFolderPublic.TabIndex = 6;
            // 
            // btnFolderPublic
            // 
            this.btnFolderPublic.Location = new System.Drawing.Point(491, 123);
            this.btnFolderPublic.Name = "btnFolderPublic";
            this.btnFolderPublic.Size = new System.Drawing.Size(28, 24);
            this.btnFolderPublic.TabIndex = 7;
            this.btnFolderPublic.Text = "...";
            this.btnFolderPublic.UseVisualStyleBackColor = true;
            this.btnFolderPublic.Click += new System.EventHandler(this.btnFolderPublic_Click);
            // 
            // chkboxFolderPublicControl
            // 
            this.chkboxFolderPublicControl.AutoSize = true;
            this.chkboxFolderPublicControl.Location = new System.Drawing.Point(120, 102);
            this.chkboxFolderPublicControl.Name = "chkboxFolderPublicControl";
            this.chkboxFolderPublicControl.Size = new System.Drawing.Size(164, 19);
            this.chkboxFolderPublicControl.TabIndex = 5;
            this.chkboxFolderPublicControl.Text = "パブリックフォルダーを公開する";
            this.chkboxFolderPublicControl.UseVisualStyleBackColor = true;
            this.chkboxFolderPublicControl.CheckedChanged += new System.EventHandler(this.chkboxFolderPublicControl_CheckedChanged);
            // 
            // CGroupPropertyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(534, 462);
            this.MinimumSize = new System.Drawing.Size(550, 300);
            this.Name = "CGroupPropertyDlg";
            this.Text = "プロパティ";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CGroupPropertyDlg_HelpButtonClicked);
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
    }
}
