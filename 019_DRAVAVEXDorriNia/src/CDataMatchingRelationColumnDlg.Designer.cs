namespace DRAVAVEX.DorriNia
{
    partial class CDataMatchingRelationColumnDlg
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.lvRelationList = new System.Windows.Forms.ListView();
            this.tboxTargetFile = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.labelRelation = new System.Windows.Forms.Label();
            this.cboxMasterFiles = new System.Windows.Forms.ComboBox();
            this.tboxSearch = new System.Windows.Forms.TextBox();
            this.labelSearch = new System.Windows.Forms.Label();
            this.labelDataMatchingKind = new System.Windows.Forms.Label();
            this.cboxDataMatchingKind = new System.Windows.Forms.ComboBox();
            this.gbMaster = new System.Windows.Forms.GroupBox();
            this.btnSearchMaster = new System.Windows.Forms.Button();
            this.btnMasterFilePreview = new System.Windows.Forms.Button();
            this.btnFilterSetting = new System.Windows.Forms.Button();
            this.lvMaster = new System.Windows.Forms.ListView();
            this.gbSource = new System.Windows.Forms.GroupBox();
            this.btnSearchSource = new System.Windows.Forms.Button();
            this.lvSource = new System.Windows.Forms.ListView();
            this.btnDataFilePreview = new System.Windows.Forms.Button();
            this.pnlOkCancel = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnDelete = new System.Windows.Forms.Button();
            this.pnlMain.SuspendLayout();
            this.gbMaster.SuspendLayout();
            this.gbSource.SuspendLayout();
            this.pnlOkCancel.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlMain.Controls.Add(this.btnDown);
            this.pnlMain.Controls.Add(this.btnUp);
            this.pnlMain.Controls.Add(this.lvRelationList);
            this.pnlMain.Controls.Add(this.tboxTargetFile);
            this.pnlMain.Controls.Add(this.label1);
            this.pnlMain.Controls.Add(this.btnModify);
            this.pnlMain.Controls.Add(this.btnApply);
            this.pnlMain.Controls.Add(this.labelRelation);
            this.pnlMain.Controls.Add(this.cboxMasterFiles);
            this.pnlMain.Controls.Add(this.tboxSearch);
            this.pnlMain.Controls.Add(this.labelSearch);
            this.pnlMain.Controls.Add(this.labelDataMatchingKind);
            this.pnlMain.Controls.Add(this.cboxDataMatchingKind);
            this.pnlMain.Controls.Add(this.gbMaster);
            this.pnlMain.Controls.Add(this.gbSource);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(680, 570);
            this.pnlMain.TabIndex = 0;
            this.pnlMain.TabStop = true;
            // 
            // btnDown
            // 
            this.btnDown.Image = global::DRAVAVEX.DorriNia.Properties.Resources.Karrow4_16px;
            this.btnDown.Location = new System.Drawing.Point(641, 474);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(23, 23);
            this.btnDown.TabIndex = 13;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Image = global::DRAVAVEX.DorriNia.Properties.Resources.Karrow3_16px;
            this.btnUp.Location = new System.Drawing.Point(641, 445);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(23, 23);
            this.btnUp.TabIndex = 12;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // lvRelationList
            // 
            this.lvRelationList.FullRowSelect = true;
            this.lvRelationList.GridLines = true;
            this.lvRelationList.Location = new System.Drawing.Point(22, 409);
            this.lvRelationList.MultiSelect = false;
            this.lvRelationList.Name = "lvRelationList";
            this.lvRelationList.Size = new System.Drawing.Size(609, 141);
            this.lvRelationList.TabIndex = 11;
            this.lvRelationList.UseCompatibleStateImageBehavior = false;
            this.lvRelationList.View = System.Windows.Forms.View.Details;
            this.lvRelationList.SelectedIndexChanged += new System.EventHandler(this.lvRelationList_SelectedIndexChanged);
            // 
            // tboxTargetFile
            // 
            this.tboxTargetFile.Location = new System.Drawing.Point(270, 41);
            this.tboxTargetFile.Name = "tboxTargetFile";
            this.tboxTargetFile.ReadOnly = true;
            this.tboxTargetFile.Size = new System.Drawing.Size(385, 23);
            this.tboxTargetFile.TabIndex = 33;
            this.tboxTargetFile.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 380);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "関連付け一覧：";
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(449, 376);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(100, 23);
            this.btnModify.TabIndex = 8;
            this.btnModify.Text = "変更適用";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(555, 376);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(100, 23);
            this.btnApply.TabIndex = 9;
            this.btnApply.Text = "新規登録";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // labelRelation
            // 
            this.labelRelation.AutoSize = true;
            this.labelRelation.Location = new System.Drawing.Point(21, 44);
            this.labelRelation.Name = "labelRelation";
            this.labelRelation.Size = new System.Drawing.Size(89, 15);
            this.labelRelation.TabIndex = 2;
            this.labelRelation.Text = "マスターファイル：";
            // 
            // cboxMasterFiles
            // 
            this.cboxMasterFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxMasterFiles.FormattingEnabled = true;
            this.cboxMasterFiles.Location = new System.Drawing.Point(116, 41);
            this.cboxMasterFiles.Name = "cboxMasterFiles";
            this.cboxMasterFiles.Size = new System.Drawing.Size(148, 23);
            this.cboxMasterFiles.TabIndex = 3;
            this.cboxMasterFiles.SelectedIndexChanged += new System.EventHandler(this.cboxMasterFiles_SelectedIndexChanged);
            this.cboxMasterFiles.SelectionChangeCommitted += new System.EventHandler(this.cboxMasterFiles_SelectionChangeCommitted);
            // 
            // tboxSearch
            // 
            this.tboxSearch.Location = new System.Drawing.Point(402, 12);
            this.tboxSearch.Name = "tboxSearch";
            this.tboxSearch.Size = new System.Drawing.Size(253, 23);
            this.tboxSearch.TabIndex = 5;
            // 
            // labelSearch
            // 
            this.labelSearch.AutoSize = true;
            this.labelSearch.Location = new System.Drawing.Point(353, 15);
            this.labelSearch.Name = "labelSearch";
            this.labelSearch.Size = new System.Drawing.Size(43, 15);
            this.labelSearch.TabIndex = 4;
            this.labelSearch.Text = "検索：";
            // 
            // labelDataMatchingKind
            // 
            this.labelDataMatchingKind.AutoSize = true;
            this.labelDataMatchingKind.Location = new System.Drawing.Point(43, 15);
            this.labelDataMatchingKind.Name = "labelDataMatchingKind";
            this.labelDataMatchingKind.Size = new System.Drawing.Size(67, 15);
            this.labelDataMatchingKind.TabIndex = 0;
            this.labelDataMatchingKind.Text = "処理方法：";
            // 
            // cboxDataMatchingKind
            // 
            this.cboxDataMatchingKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDataMatchingKind.FormattingEnabled = true;
            this.cboxDataMatchingKind.Items.AddRange(new object[] {
            "レコード集計",
            "ファイル分割"});
            this.cboxDataMatchingKind.Location = new System.Drawing.Point(116, 12);
            this.cboxDataMatchingKind.Name = "cboxDataMatchingKind";
            this.cboxDataMatchingKind.Size = new System.Drawing.Size(148, 23);
            this.cboxDataMatchingKind.TabIndex = 1;
            this.cboxDataMatchingKind.SelectionChangeCommitted += new System.EventHandler(this.cboxDataMatchingKind_SelectionChangeCommitted);
            // 
            // gbMaster
            // 
            this.gbMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbMaster.Controls.Add(this.btnSearchMaster);
            this.gbMaster.Controls.Add(this.btnMasterFilePreview);
            this.gbMaster.Controls.Add(this.btnFilterSetting);
            this.gbMaster.Controls.Add(this.lvMaster);
            this.gbMaster.Location = new System.Drawing.Point(346, 70);
            this.gbMaster.Name = "gbMaster";
            this.gbMaster.Size = new System.Drawing.Size(320, 300);
            this.gbMaster.TabIndex = 7;
            this.gbMaster.TabStop = false;
            this.gbMaster.Text = "マスターファイル";
            // 
            // btnSearchMaster
            // 
            this.btnSearchMaster.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k32_16px;
            this.btnSearchMaster.Location = new System.Drawing.Point(291, 20);
            this.btnSearchMaster.Name = "btnSearchMaster";
            this.btnSearchMaster.Size = new System.Drawing.Size(23, 23);
            this.btnSearchMaster.TabIndex = 1;
            this.btnSearchMaster.UseVisualStyleBackColor = true;
            this.btnSearchMaster.Click += new System.EventHandler(this.btnSearchMaster_Click);
            // 
            // btnMasterFilePreview
            // 
            this.btnMasterFilePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMasterFilePreview.Location = new System.Drawing.Point(10, 271);
            this.btnMasterFilePreview.Name = "btnMasterFilePreview";
            this.btnMasterFilePreview.Size = new System.Drawing.Size(150, 23);
            this.btnMasterFilePreview.TabIndex = 2;
            this.btnMasterFilePreview.Text = "マスターファイルプレビュー...";
            this.btnMasterFilePreview.UseVisualStyleBackColor = true;
            this.btnMasterFilePreview.Click += new System.EventHandler(this.btnMasterFilePreview_Click);
            // 
            // btnFilterSetting
            // 
            this.btnFilterSetting.Location = new System.Drawing.Point(209, 271);
            this.btnFilterSetting.Name = "btnFilterSetting";
            this.btnFilterSetting.Size = new System.Drawing.Size(100, 23);
            this.btnFilterSetting.TabIndex = 3;
            this.btnFilterSetting.Text = "フィルター条件...";
            this.btnFilterSetting.UseVisualStyleBackColor = true;
            this.btnFilterSetting.Click += new System.EventHandler(this.btnFilterSetting_Click);
            // 
            // lvMaster
            // 
            this.lvMaster.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvMaster.FullRowSelect = true;
            this.lvMaster.HideSelection = false;
            this.lvMaster.Location = new System.Drawing.Point(10, 20);
            this.lvMaster.MultiSelect = false;
            this.lvMaster.Name = "lvMaster";
            this.lvMaster.Size = new System.Drawing.Size(275, 244);
            this.lvMaster.TabIndex = 0;
            this.lvMaster.UseCompatibleStateImageBehavior = false;
            this.lvMaster.View = System.Windows.Forms.View.Details;
            this.lvMaster.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListView_ItemSelectionChanged);
            this.lvMaster.SelectedIndexChanged += new System.EventHandler(this.lvMaster_SelectedIndexChanged);
            // 
            // gbSource
            // 
            this.gbSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSource.Controls.Add(this.btnSearchSource);
            this.gbSource.Controls.Add(this.lvSource);
            this.gbSource.Controls.Add(this.btnDataFilePreview);
            this.gbSource.Location = new System.Drawing.Point(12, 70);
            this.gbSource.Name = "gbSource";
            this.gbSource.Size = new System.Drawing.Size(320, 300);
            this.gbSource.TabIndex = 6;
            this.gbSource.TabStop = false;
            this.gbSource.Text = "基ファイル";
            // 
            // btnSearchSource
            // 
            this.btnSearchSource.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k32_16px;
            this.btnSearchSource.Location = new System.Drawing.Point(291, 20);
            this.btnSearchSource.Name = "btnSearchSource";
            this.btnSearchSource.Size = new System.Drawing.Size(23, 23);
            this.btnSearchSource.TabIndex = 1;
            this.btnSearchSource.UseVisualStyleBackColor = true;
            this.btnSearchSource.Click += new System.EventHandler(this.btnSearchSource_Click);
            // 
            // lvSource
            // 
            this.lvSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSource.FullRowSelect = true;
            this.lvSource.HideSelection = false;
            this.lvSource.Location = new System.Drawing.Point(10, 20);
            this.lvSource.MultiSelect = false;
            this.lvSource.Name = "lvSource";
            this.lvSource.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lvSource.Size = new System.Drawing.Size(275, 244);
            this.lvSource.TabIndex = 0;
            this.lvSource.UseCompatibleStateImageBehavior = false;
            this.lvSource.View = System.Windows.Forms.View.Details;
            this.lvSource.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.ListView_ItemSelectionChanged);
            this.lvSource.SelectedIndexChanged += new System.EventHandler(this.lvSource_SelectedIndexChanged);
            // 
            // btnDataFilePreview
            // 
            this.btnDataFilePreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDataFilePreview.Location = new System.Drawing.Point(10, 271);
            this.btnDataFilePreview.Name = "btnDataFilePreview";
            this.btnDataFilePreview.Size = new System.Drawing.Size(150, 23);
            this.btnDataFilePreview.TabIndex = 2;
            this.btnDataFilePreview.Text = "基ファイルプレビュー...";
            this.btnDataFilePreview.UseVisualStyleBackColor = true;
            this.btnDataFilePreview.Click += new System.EventHandler(this.btnDataFilePreview_Click);
            // 
            // pnlOkCancel
            // 
            this.pnlOkCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlOkCancel.Controls.Add(this.btnCancel);
            this.pnlOkCancel.Controls.Add(this.btnOK);
            this.pnlOkCancel.Location = new System.Drawing.Point(479, 558);
            this.pnlOkCancel.Name = "pnlOkCancel";
            this.pnlOkCancel.Size = new System.Drawing.Size(185, 30);
            this.pnlOkCancel.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(95, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(22, 561);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "関連付け解除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // CDataMatchingRelationColumnDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(684, 591);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.pnlOkCancel);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CDataMatchingRelationColumnDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CDataMatchingRelationColumnDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CDataMatchingRelationColumnDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CDataMatchingRelationColumnDlg_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.gbMaster.ResumeLayout(false);
            this.gbSource.ResumeLayout(false);
            this.pnlOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbMaster;
        private System.Windows.Forms.GroupBox gbSource;
        private System.Windows.Forms.Panel pnlOkCancel;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ListView lvMaster;
        private System.Windows.Forms.ListView lvSource;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.Button btnDataFilePreview;
        private System.Windows.Forms.Button btnMasterFilePreview;
        private System.Windows.Forms.Label labelDataMatchingKind;
        private System.Windows.Forms.ComboBox cboxDataMatchingKind;
        private System.Windows.Forms.Label labelSearch;
        private System.Windows.Forms.TextBox tboxSearch;
        private System.Windows.Forms.Label labelRelation;
        private System.Windows.Forms.ComboBox cboxMasterFiles;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnFilterSetting;
        private System.Windows.Forms.Button btnSearchSource;
        private System.Windows.Forms.Button btnSearchMaster;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tboxTargetFile;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.ListView lvRelationList;
        private System.Windows.Forms.Button btnModify;
    }
}
