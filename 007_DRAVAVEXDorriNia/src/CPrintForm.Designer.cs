namespace DRAVAVEX.DorriNia
{
    partial class CPrintForm
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelPreview = new System.Windows.Forms.Panel();
            this.panelPreviewMain = new System.Windows.Forms.Panel();
            this.ppPreview = new System.Windows.Forms.PrintPreviewControl();
            this.panelPreviewButton = new System.Windows.Forms.Panel();
            this.panelPreviewButtonFunc = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.cboxFeedPageColumn = new System.Windows.Forms.ComboBox();
            this.panelPreviewButtonPage = new System.Windows.Forms.Panel();
            this.labelPageMax = new System.Windows.Forms.Label();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.btnLastPage = new System.Windows.Forms.Button();
            this.btnStartPage = new System.Windows.Forms.Button();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.panelPrintSetting = new System.Windows.Forms.Panel();
            this.panelPrintSettingTitle = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panelPrintSize = new System.Windows.Forms.Panel();
            this.picboxPrintSize = new System.Windows.Forms.PictureBox();
            this.cboxPrintSize = new System.Windows.Forms.ComboBox();
            this.labelPrintSize = new System.Windows.Forms.Label();
            this.panelPrinter = new System.Windows.Forms.Panel();
            this.picboxPrinter = new System.Windows.Forms.PictureBox();
            this.cboxPrinter = new System.Windows.Forms.ComboBox();
            this.labelPrinter = new System.Windows.Forms.Label();
            this.panelZoom = new System.Windows.Forms.Panel();
            this.lblZoomPercent = new System.Windows.Forms.Label();
            this.picboxZoom = new System.Windows.Forms.PictureBox();
            this.labelZoom = new System.Windows.Forms.Label();
            this.panelColWidth = new System.Windows.Forms.Panel();
            this.picboxColWidth = new System.Windows.Forms.PictureBox();
            this.cboxColWidth = new System.Windows.Forms.ComboBox();
            this.labelColWidth = new System.Windows.Forms.Label();
            this.panelPrintDirection = new System.Windows.Forms.Panel();
            this.picboxPrintDirection = new System.Windows.Forms.PictureBox();
            this.cboxPrintDirection = new System.Windows.Forms.ComboBox();
            this.labelPrintDirection = new System.Windows.Forms.Label();
            this.panelFormDirection = new System.Windows.Forms.Panel();
            this.picboxFormDirection = new System.Windows.Forms.PictureBox();
            this.cboxFormDirection = new System.Windows.Forms.ComboBox();
            this.labelFormDirection = new System.Windows.Forms.Label();
            this.chkboxBlank = new System.Windows.Forms.CheckBox();
            this.btnPageSetting = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.pdPrintDialog = new System.Windows.Forms.PrintDialog();
            this.pdDocument = new System.Drawing.Printing.PrintDocument();
            this.gsdPageSetupDialog = new System.Windows.Forms.PageSetupDialog();
            this.labelCopies = new System.Windows.Forms.Label();
            this.chkboxCollate = new System.Windows.Forms.CheckBox();
            this.textNowPage = new DRAVAVEX.DorriNia.CCustomTextBox();
            this.nudCopies = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.ddbtnTemplate = new DRAVAVEX.DorriNia.CDropDownButton();
            this.nudZoomPercent = new DRAVAVEX.DorriNia.CCustomNumericUpDown();
            this.cboxPreviewColumns = new DRAVAVEX.DorriNia.CImageComboBox();
            this.panelMain.SuspendLayout();
            this.panelPreview.SuspendLayout();
            this.panelPreviewMain.SuspendLayout();
            this.panelPreviewButton.SuspendLayout();
            this.panelPreviewButtonFunc.SuspendLayout();
            this.panelPreviewButtonPage.SuspendLayout();
            this.panelPrintSetting.SuspendLayout();
            this.panelPrintSize.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrintSize)).BeginInit();
            this.panelPrinter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).BeginInit();
            this.panelZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxZoom)).BeginInit();
            this.panelColWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxColWidth)).BeginInit();
            this.panelPrintDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrintDirection)).BeginInit();
            this.panelFormDirection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxFormDirection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelPreview);
            this.panelMain.Controls.Add(this.panelPrintSetting);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(1234, 462);
            this.panelMain.TabIndex = 1;
            // 
            // panelPreview
            // 
            this.panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPreview.Controls.Add(this.panelPreviewMain);
            this.panelPreview.Controls.Add(this.panelPreviewButton);
            this.panelPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreview.Location = new System.Drawing.Point(209, 0);
            this.panelPreview.Name = "panelPreview";
            this.panelPreview.Size = new System.Drawing.Size(1025, 462);
            this.panelPreview.TabIndex = 3;
            // 
            // panelPreviewMain
            // 
            this.panelPreviewMain.Controls.Add(this.ppPreview);
            this.panelPreviewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewMain.Location = new System.Drawing.Point(0, 30);
            this.panelPreviewMain.Name = "panelPreviewMain";
            this.panelPreviewMain.Size = new System.Drawing.Size(1023, 430);
            this.panelPreviewMain.TabIndex = 2;
            // 
            // ppPreview
            // 
            this.ppPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ppPreview.Location = new System.Drawing.Point(0, 0);
            this.ppPreview.Name = "ppPreview";
            this.ppPreview.Size = new System.Drawing.Size(1023, 430);
            this.ppPreview.TabIndex = 0;
            this.ppPreview.Click += new System.EventHandler(this.ppPreview_Click);
            this.ppPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ppPreview_MouseDown);
            this.ppPreview.MouseLeave += new System.EventHandler(this.ppPreview_MouseLeave);
            this.ppPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ppPreview_MouseMove);
            this.ppPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ppPreview_MouseUp);
            // 
            // panelPreviewButton
            // 
            this.panelPreviewButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPreviewButton.Controls.Add(this.panelPreviewButtonFunc);
            this.panelPreviewButton.Controls.Add(this.panelPreviewButtonPage);
            this.panelPreviewButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPreviewButton.Location = new System.Drawing.Point(0, 0);
            this.panelPreviewButton.Name = "panelPreviewButton";
            this.panelPreviewButton.Size = new System.Drawing.Size(1023, 30);
            this.panelPreviewButton.TabIndex = 0;
            // 
            // panelPreviewButtonFunc
            // 
            this.panelPreviewButtonFunc.Controls.Add(this.btnClose);
            this.panelPreviewButtonFunc.Controls.Add(this.cboxFeedPageColumn);
            this.panelPreviewButtonFunc.Controls.Add(this.cboxPreviewColumns);
            this.panelPreviewButtonFunc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreviewButtonFunc.Location = new System.Drawing.Point(350, 0);
            this.panelPreviewButtonFunc.Name = "panelPreviewButtonFunc";
            this.panelPreviewButtonFunc.Size = new System.Drawing.Size(671, 28);
            this.panelPreviewButtonFunc.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C06_16px;
            this.btnClose.Location = new System.Drawing.Point(601, 1);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(66, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboxFeedPageColumn
            // 
            this.cboxFeedPageColumn.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboxFeedPageColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFeedPageColumn.FormattingEnabled = true;
            this.cboxFeedPageColumn.Location = new System.Drawing.Point(416, 2);
            this.cboxFeedPageColumn.Name = "cboxFeedPageColumn";
            this.cboxFeedPageColumn.Size = new System.Drawing.Size(180, 23);
            this.cboxFeedPageColumn.TabIndex = 1;
            this.cboxFeedPageColumn.SelectedIndexChanged += new System.EventHandler(this.cboxFeedPageColumn_SelectedIndexChanged);
            this.cboxFeedPageColumn.SelectionChangeCommitted += new System.EventHandler(this.cboxFeedPageColumn_SelectionChangeCommitted);
            // 
            // panelPreviewButtonPage
            // 
            this.panelPreviewButtonPage.Controls.Add(this.labelPageMax);
            this.panelPreviewButtonPage.Controls.Add(this.textNowPage);
            this.panelPreviewButtonPage.Controls.Add(this.btnPrevPage);
            this.panelPreviewButtonPage.Controls.Add(this.btnLastPage);
            this.panelPreviewButtonPage.Controls.Add(this.btnStartPage);
            this.panelPreviewButtonPage.Controls.Add(this.btnNextPage);
            this.panelPreviewButtonPage.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPreviewButtonPage.Location = new System.Drawing.Point(0, 0);
            this.panelPreviewButtonPage.Name = "panelPreviewButtonPage";
            this.panelPreviewButtonPage.Size = new System.Drawing.Size(350, 28);
            this.panelPreviewButtonPage.TabIndex = 0;
            this.panelPreviewButtonPage.TabStop = true;
            // 
            // labelPageMax
            // 
            this.labelPageMax.AutoSize = true;
            this.labelPageMax.Location = new System.Drawing.Point(155, 8);
            this.labelPageMax.Name = "labelPageMax";
            this.labelPageMax.Size = new System.Drawing.Size(134, 15);
            this.labelPageMax.TabIndex = 3;
            this.labelPageMax.Text = "/ 1234567890 (縦×横)";
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.FlatAppearance.BorderSize = 0;
            this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevPage.Image = global::DRAVAVEX.DorriNia.Properties.Resources.cky2_16px_arrow_1;
            this.btnPrevPage.Location = new System.Drawing.Point(38, 2);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(30, 23);
            this.btnPrevPage.TabIndex = 1;
            this.btnPrevPage.UseVisualStyleBackColor = true;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // btnLastPage
            // 
            this.btnLastPage.FlatAppearance.BorderSize = 0;
            this.btnLastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLastPage.Image = global::DRAVAVEX.DorriNia.Properties.Resources.cds3_16px_arrow_2;
            this.btnLastPage.Location = new System.Drawing.Point(310, 2);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(30, 23);
            this.btnLastPage.TabIndex = 5;
            this.btnLastPage.UseVisualStyleBackColor = true;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnStartPage
            // 
            this.btnStartPage.FlatAppearance.BorderSize = 0;
            this.btnStartPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartPage.Image = global::DRAVAVEX.DorriNia.Properties.Resources.cds3_16px_arrow_1;
            this.btnStartPage.Location = new System.Drawing.Point(8, 2);
            this.btnStartPage.Name = "btnStartPage";
            this.btnStartPage.Size = new System.Drawing.Size(30, 23);
            this.btnStartPage.TabIndex = 0;
            this.btnStartPage.UseVisualStyleBackColor = false;
            this.btnStartPage.Click += new System.EventHandler(this.btnStartPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.FlatAppearance.BorderSize = 0;
            this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNextPage.Image = global::DRAVAVEX.DorriNia.Properties.Resources.cky2_16px_arrow_2;
            this.btnNextPage.Location = new System.Drawing.Point(280, 2);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(30, 23);
            this.btnNextPage.TabIndex = 4;
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // panelPrintSetting
            // 
            this.panelPrintSetting.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPrintSetting.Controls.Add(this.labelCopies);
            this.panelPrintSetting.Controls.Add(this.chkboxCollate);
            this.panelPrintSetting.Controls.Add(this.nudCopies);
            this.panelPrintSetting.Controls.Add(this.panelPrintSettingTitle);
            this.panelPrintSetting.Controls.Add(this.btnHelp);
            this.panelPrintSetting.Controls.Add(this.panelPrintSize);
            this.panelPrintSetting.Controls.Add(this.panelPrinter);
            this.panelPrintSetting.Controls.Add(this.ddbtnTemplate);
            this.panelPrintSetting.Controls.Add(this.panelZoom);
            this.panelPrintSetting.Controls.Add(this.panelColWidth);
            this.panelPrintSetting.Controls.Add(this.panelPrintDirection);
            this.panelPrintSetting.Controls.Add(this.panelFormDirection);
            this.panelPrintSetting.Controls.Add(this.chkboxBlank);
            this.panelPrintSetting.Controls.Add(this.btnPageSetting);
            this.panelPrintSetting.Controls.Add(this.btnPrint);
            this.panelPrintSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelPrintSetting.Location = new System.Drawing.Point(0, 0);
            this.panelPrintSetting.Name = "panelPrintSetting";
            this.panelPrintSetting.Size = new System.Drawing.Size(209, 462);
            this.panelPrintSetting.TabIndex = 0;
            // 
            // panelPrintSettingTitle
            // 
            this.panelPrintSettingTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPrintSettingTitle.Location = new System.Drawing.Point(0, 0);
            this.panelPrintSettingTitle.Name = "panelPrintSettingTitle";
            this.panelPrintSettingTitle.Size = new System.Drawing.Size(207, 30);
            this.panelPrintSettingTitle.TabIndex = 0;
            this.panelPrintSettingTitle.Paint += new System.Windows.Forms.PaintEventHandler(this.panelPrintSettingTitle_Paint);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(16, 296);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(66, 23);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "ヘルプ";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panelPrintSize
            // 
            this.panelPrintSize.Controls.Add(this.picboxPrintSize);
            this.panelPrintSize.Controls.Add(this.cboxPrintSize);
            this.panelPrintSize.Controls.Add(this.labelPrintSize);
            this.panelPrintSize.Location = new System.Drawing.Point(16, 420);
            this.panelPrintSize.Name = "panelPrintSize";
            this.panelPrintSize.Size = new System.Drawing.Size(174, 62);
            this.panelPrintSize.TabIndex = 13;
            // 
            // picboxPrintSize
            // 
            this.picboxPrintSize.Location = new System.Drawing.Point(6, 8);
            this.picboxPrintSize.Name = "picboxPrintSize";
            this.picboxPrintSize.Size = new System.Drawing.Size(16, 16);
            this.picboxPrintSize.TabIndex = 3;
            this.picboxPrintSize.TabStop = false;
            // 
            // cboxPrintSize
            // 
            this.cboxPrintSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPrintSize.FormattingEnabled = true;
            this.cboxPrintSize.Location = new System.Drawing.Point(6, 30);
            this.cboxPrintSize.Name = "cboxPrintSize";
            this.cboxPrintSize.Size = new System.Drawing.Size(165, 23);
            this.cboxPrintSize.TabIndex = 1;
            this.cboxPrintSize.SelectedIndexChanged += new System.EventHandler(this.cboxPrintSize_SelectedIndexChanged);
            this.cboxPrintSize.SelectionChangeCommitted += new System.EventHandler(this.cboxPrintSize_SelectionChangeCommitted);
            // 
            // labelPrintSize
            // 
            this.labelPrintSize.AutoSize = true;
            this.labelPrintSize.Location = new System.Drawing.Point(25, 11);
            this.labelPrintSize.Name = "labelPrintSize";
            this.labelPrintSize.Size = new System.Drawing.Size(60, 15);
            this.labelPrintSize.TabIndex = 0;
            this.labelPrintSize.Text = "用紙サイズ";
            // 
            // panelPrinter
            // 
            this.panelPrinter.Controls.Add(this.picboxPrinter);
            this.panelPrinter.Controls.Add(this.cboxPrinter);
            this.panelPrinter.Controls.Add(this.labelPrinter);
            this.panelPrinter.Location = new System.Drawing.Point(16, 343);
            this.panelPrinter.Name = "panelPrinter";
            this.panelPrinter.Size = new System.Drawing.Size(174, 60);
            this.panelPrinter.TabIndex = 12;
            // 
            // picboxPrinter
            // 
            this.picboxPrinter.Location = new System.Drawing.Point(6, 8);
            this.picboxPrinter.Name = "picboxPrinter";
            this.picboxPrinter.Size = new System.Drawing.Size(16, 16);
            this.picboxPrinter.TabIndex = 3;
            this.picboxPrinter.TabStop = false;
            // 
            // cboxPrinter
            // 
            this.cboxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPrinter.FormattingEnabled = true;
            this.cboxPrinter.Location = new System.Drawing.Point(6, 30);
            this.cboxPrinter.Name = "cboxPrinter";
            this.cboxPrinter.Size = new System.Drawing.Size(166, 23);
            this.cboxPrinter.TabIndex = 1;
            this.cboxPrinter.SelectedIndexChanged += new System.EventHandler(this.cboxPrinter_SelectedIndexChanged);
            this.cboxPrinter.SelectionChangeCommitted += new System.EventHandler(this.cboxPrinter_SelectionChangeCommitted);
            // 
            // labelPrinter
            // 
            this.labelPrinter.AutoSize = true;
            this.labelPrinter.Location = new System.Drawing.Point(25, 11);
            this.labelPrinter.Name = "labelPrinter";
            this.labelPrinter.Size = new System.Drawing.Size(40, 15);
            this.labelPrinter.TabIndex = 0;
            this.labelPrinter.Text = "プリンタ";
            // 
            // panelZoom
            // 
            this.panelZoom.Controls.Add(this.lblZoomPercent);
            this.panelZoom.Controls.Add(this.nudZoomPercent);
            this.panelZoom.Controls.Add(this.picboxZoom);
            this.panelZoom.Controls.Add(this.labelZoom);
            this.panelZoom.Location = new System.Drawing.Point(16, 226);
            this.panelZoom.Name = "panelZoom";
            this.panelZoom.Size = new System.Drawing.Size(186, 30);
            this.panelZoom.TabIndex = 7;
            // 
            // lblZoomPercent
            // 
            this.lblZoomPercent.AutoSize = true;
            this.lblZoomPercent.Location = new System.Drawing.Point(165, 10);
            this.lblZoomPercent.Name = "lblZoomPercent";
            this.lblZoomPercent.Size = new System.Drawing.Size(19, 15);
            this.lblZoomPercent.TabIndex = 2;
            this.lblZoomPercent.Text = "%";
            // 
            // picboxZoom
            // 
            this.picboxZoom.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C56_16px;
            this.picboxZoom.Location = new System.Drawing.Point(6, 8);
            this.picboxZoom.Name = "picboxZoom";
            this.picboxZoom.Size = new System.Drawing.Size(16, 16);
            this.picboxZoom.TabIndex = 3;
            this.picboxZoom.TabStop = false;
            // 
            // labelZoom
            // 
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(25, 11);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(73, 15);
            this.labelZoom.TabIndex = 0;
            this.labelZoom.Text = "拡大・縮小率";
            // 
            // panelColWidth
            // 
            this.panelColWidth.Controls.Add(this.picboxColWidth);
            this.panelColWidth.Controls.Add(this.cboxColWidth);
            this.panelColWidth.Controls.Add(this.labelColWidth);
            this.panelColWidth.Location = new System.Drawing.Point(16, 190);
            this.panelColWidth.Name = "panelColWidth";
            this.panelColWidth.Size = new System.Drawing.Size(174, 30);
            this.panelColWidth.TabIndex = 6;
            // 
            // picboxColWidth
            // 
            this.picboxColWidth.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C104_16px;
            this.picboxColWidth.Location = new System.Drawing.Point(6, 8);
            this.picboxColWidth.Name = "picboxColWidth";
            this.picboxColWidth.Size = new System.Drawing.Size(16, 16);
            this.picboxColWidth.TabIndex = 3;
            this.picboxColWidth.TabStop = false;
            // 
            // cboxColWidth
            // 
            this.cboxColWidth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxColWidth.FormattingEnabled = true;
            this.cboxColWidth.Location = new System.Drawing.Point(101, 7);
            this.cboxColWidth.Name = "cboxColWidth";
            this.cboxColWidth.Size = new System.Drawing.Size(73, 23);
            this.cboxColWidth.TabIndex = 1;
            this.cboxColWidth.SelectedIndexChanged += new System.EventHandler(this.cboxColWidth_SelectedIndexChanged);
            this.cboxColWidth.SelectionChangeCommitted += new System.EventHandler(this.cboxColWidth_SelectionChangeCommitted);
            // 
            // labelColWidth
            // 
            this.labelColWidth.AutoSize = true;
            this.labelColWidth.Location = new System.Drawing.Point(25, 11);
            this.labelColWidth.Name = "labelColWidth";
            this.labelColWidth.Size = new System.Drawing.Size(31, 15);
            this.labelColWidth.TabIndex = 0;
            this.labelColWidth.Text = "列幅";
            // 
            // panelPrintDirection
            // 
            this.panelPrintDirection.Controls.Add(this.picboxPrintDirection);
            this.panelPrintDirection.Controls.Add(this.cboxPrintDirection);
            this.panelPrintDirection.Controls.Add(this.labelPrintDirection);
            this.panelPrintDirection.Location = new System.Drawing.Point(16, 154);
            this.panelPrintDirection.Name = "panelPrintDirection";
            this.panelPrintDirection.Size = new System.Drawing.Size(174, 30);
            this.panelPrintDirection.TabIndex = 5;
            // 
            // picboxPrintDirection
            // 
            this.picboxPrintDirection.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C98_16px;
            this.picboxPrintDirection.Location = new System.Drawing.Point(6, 8);
            this.picboxPrintDirection.Name = "picboxPrintDirection";
            this.picboxPrintDirection.Size = new System.Drawing.Size(16, 16);
            this.picboxPrintDirection.TabIndex = 3;
            this.picboxPrintDirection.TabStop = false;
            // 
            // cboxPrintDirection
            // 
            this.cboxPrintDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPrintDirection.FormattingEnabled = true;
            this.cboxPrintDirection.Location = new System.Drawing.Point(101, 7);
            this.cboxPrintDirection.Name = "cboxPrintDirection";
            this.cboxPrintDirection.Size = new System.Drawing.Size(73, 23);
            this.cboxPrintDirection.TabIndex = 1;
            this.cboxPrintDirection.SelectedIndexChanged += new System.EventHandler(this.cboxPrintDirection_SelectedIndexChanged);
            this.cboxPrintDirection.SelectionChangeCommitted += new System.EventHandler(this.cboxPrintDirection_SelectionChangeCommitted);
            // 
            // labelPrintDirection
            // 
            this.labelPrintDirection.AutoSize = true;
            this.labelPrintDirection.Location = new System.Drawing.Point(25, 11);
            this.labelPrintDirection.Name = "labelPrintDirection";
            this.labelPrintDirection.Size = new System.Drawing.Size(55, 15);
            this.labelPrintDirection.TabIndex = 0;
            this.labelPrintDirection.Text = "印刷順序";
            // 
            // panelFormDirection
            // 
            this.panelFormDirection.Controls.Add(this.picboxFormDirection);
            this.panelFormDirection.Controls.Add(this.cboxFormDirection);
            this.panelFormDirection.Controls.Add(this.labelFormDirection);
            this.panelFormDirection.Location = new System.Drawing.Point(16, 118);
            this.panelFormDirection.Name = "panelFormDirection";
            this.panelFormDirection.Size = new System.Drawing.Size(174, 30);
            this.panelFormDirection.TabIndex = 4;
            // 
            // picboxFormDirection
            // 
            this.picboxFormDirection.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C96_16px;
            this.picboxFormDirection.Location = new System.Drawing.Point(6, 8);
            this.picboxFormDirection.Name = "picboxFormDirection";
            this.picboxFormDirection.Size = new System.Drawing.Size(16, 16);
            this.picboxFormDirection.TabIndex = 3;
            this.picboxFormDirection.TabStop = false;
            // 
            // cboxFormDirection
            // 
            this.cboxFormDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxFormDirection.FormattingEnabled = true;
            this.cboxFormDirection.Location = new System.Drawing.Point(101, 7);
            this.cboxFormDirection.Name = "cboxFormDirection";
            this.cboxFormDirection.Size = new System.Drawing.Size(73, 23);
            this.cboxFormDirection.TabIndex = 1;
            this.cboxFormDirection.SelectedIndexChanged += new System.EventHandler(this.cboxFormDirection_SelectedIndexChanged);
            this.cboxFormDirection.SelectionChangeCommitted += new System.EventHandler(this.cboxFormDirection_SelectionChangeCommitted);
            // 
            // labelFormDirection
            // 
            this.labelFormDirection.AutoSize = true;
            this.labelFormDirection.Location = new System.Drawing.Point(25, 11);
            this.labelFormDirection.Name = "labelFormDirection";
            this.labelFormDirection.Size = new System.Drawing.Size(62, 15);
            this.labelFormDirection.TabIndex = 0;
            this.labelFormDirection.Text = "用紙の向き";
            // 
            // chkboxBlank
            // 
            this.chkboxBlank.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkboxBlank.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C100_16px;
            this.chkboxBlank.Location = new System.Drawing.Point(77, 77);
            this.chkboxBlank.Name = "chkboxBlank";
            this.chkboxBlank.Size = new System.Drawing.Size(113, 23);
            this.chkboxBlank.TabIndex = 3;
            this.chkboxBlank.Text = "余白無";
            this.chkboxBlank.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.chkboxBlank.UseVisualStyleBackColor = true;
            this.chkboxBlank.CheckedChanged += new System.EventHandler(this.chkboxBlank_CheckedChanged);
            // 
            // btnPageSetting
            // 
            this.btnPageSetting.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C36_16px;
            this.btnPageSetting.Location = new System.Drawing.Point(77, 45);
            this.btnPageSetting.Name = "btnPageSetting";
            this.btnPageSetting.Size = new System.Drawing.Size(113, 23);
            this.btnPageSetting.TabIndex = 2;
            this.btnPageSetting.Text = "ページ設定...";
            this.btnPageSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPageSetting.UseVisualStyleBackColor = true;
            this.btnPageSetting.Click += new System.EventHandler(this.btnPageSetting_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C07_32px;
            this.btnPrint.Location = new System.Drawing.Point(16, 45);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(55, 55);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // pdPrintDialog
            // 
            this.pdPrintDialog.Document = this.pdDocument;
            this.pdPrintDialog.UseEXDialog = true;
            // 
            // pdDocument
            // 
            this.pdDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.pdDocument_BeginPrint);
            this.pdDocument.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.pdDocument_EndPrint);
            this.pdDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdDocument_PrintPage);
            this.pdDocument.QueryPageSettings += new System.Drawing.Printing.QueryPageSettingsEventHandler(this.pdDocument_QueryPageSettings);
            // 
            // gsdPageSetupDialog
            // 
            this.gsdPageSetupDialog.Document = this.pdDocument;
            // 
            // labelCopies
            // 
            this.labelCopies.AutoSize = true;
            this.labelCopies.Location = new System.Drawing.Point(41, 264);
            this.labelCopies.Name = "labelCopies";
            this.labelCopies.Size = new System.Drawing.Size(31, 15);
            this.labelCopies.TabIndex = 8;
            this.labelCopies.Text = "部数";
            // 
            // chkboxCollate
            // 
            this.chkboxCollate.AutoSize = true;
            this.chkboxCollate.Location = new System.Drawing.Point(43, 287);
            this.chkboxCollate.Name = "chkboxCollate";
            this.chkboxCollate.Size = new System.Drawing.Size(115, 19);
            this.chkboxCollate.TabIndex = 10;
            this.chkboxCollate.Text = "部単位で印刷する";
            this.chkboxCollate.UseVisualStyleBackColor = true;
            // 
            // textNowPage
            // 
            this.textNowPage.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textNowPage.IntegralByteLength = 256;
            this.textNowPage.Location = new System.Drawing.Point(80, 4);
            this.textNowPage.Name = "textNowPage";
            this.textNowPage.Size = new System.Drawing.Size(70, 23);
            this.textNowPage.TabIndex = 2;
            this.textNowPage.Text = "1234567890";
            this.textNowPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textNowPage.TextBoxType = DRAVAVEX.DorriNia.CCustomTextBox.ETextBoxType.TYPE_NUMBER;
            this.textNowPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textNowPage_KeyDown);
            this.textNowPage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textNowPage_KeyPress);
            this.textNowPage.Leave += new System.EventHandler(this.textNowPage_Leave);
            // 
            // nudCopies
            // 
            this.nudCopies.Location = new System.Drawing.Point(118, 262);
            this.nudCopies.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudCopies.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudCopies.Name = "nudCopies";
            this.nudCopies.Size = new System.Drawing.Size(57, 23);
            this.nudCopies.TabIndex = 9;
            this.nudCopies.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ddbtnTemplate
            // 
            this.ddbtnTemplate.Appearance = System.Windows.Forms.Appearance.Button;
            this.ddbtnTemplate.AutoSize = true;
            this.ddbtnTemplate.DropDownAnchor = DRAVAVEX.DorriNia.CDropDownButton.EDropDownAnchor.ANCHOR_LEFT;
            this.ddbtnTemplate.DropDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ddbtnTemplate.DropDownOpenStyle = DRAVAVEX.DorriNia.CDropDownButton.EDropDownOpenStyle.BUTTON_CLICK;
            this.ddbtnTemplate.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.ddbtnTemplate.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C51_16px;
            this.ddbtnTemplate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddbtnTemplate.Location = new System.Drawing.Point(16, 314);
            this.ddbtnTemplate.Name = "ddbtnTemplate";
            this.ddbtnTemplate.Size = new System.Drawing.Size(174, 23);
            this.ddbtnTemplate.TabIndex = 11;
            this.ddbtnTemplate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ddbtnTemplate.TriangleStyle = DRAVAVEX.DorriNia.CDropDownButton.ETriangleStyle.DEFAULT;
            this.ddbtnTemplate.UseVisualStyleBackColor = true;
            // 
            // nudZoomPercent
            // 
            this.nudZoomPercent.Location = new System.Drawing.Point(102, 6);
            this.nudZoomPercent.Name = "nudZoomPercent";
            this.nudZoomPercent.Size = new System.Drawing.Size(57, 23);
            this.nudZoomPercent.TabIndex = 1;
            this.nudZoomPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudZoomPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudZoomPercent.ValueChanged += new System.EventHandler(this.nudZoomPercent_ValueChanged);
            // 
            // cboxPreviewColumns
            // 
            this.cboxPreviewColumns.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cboxPreviewColumns.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboxPreviewColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxPreviewColumns.DropDownWidth = 50;
            this.cboxPreviewColumns.FormattingEnabled = true;
            this.cboxPreviewColumns.Location = new System.Drawing.Point(290, 2);
            this.cboxPreviewColumns.Name = "cboxPreviewColumns";
            this.cboxPreviewColumns.Size = new System.Drawing.Size(120, 24);
            this.cboxPreviewColumns.TabIndex = 0;
            this.cboxPreviewColumns.SelectedIndexChanged += new System.EventHandler(this.cboxPreviewColumns_SelectedIndexChanged);
            this.cboxPreviewColumns.SelectionChangeCommitted += new System.EventHandler(this.cboxPreviewColumns_SelectionChangeCommitted);
            // 
            // CPrintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "CPrintForm";
            this.Size = new System.Drawing.Size(1234, 462);
            this.Load += new System.EventHandler(this.CPrintForm_Load);
            this.VisibleChanged += new System.EventHandler(this.CPrintForm_VisibleChanged);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CPrintForm_Layout);
            this.panelMain.ResumeLayout(false);
            this.panelPreview.ResumeLayout(false);
            this.panelPreviewMain.ResumeLayout(false);
            this.panelPreviewButton.ResumeLayout(false);
            this.panelPreviewButtonFunc.ResumeLayout(false);
            this.panelPreviewButtonPage.ResumeLayout(false);
            this.panelPreviewButtonPage.PerformLayout();
            this.panelPrintSetting.ResumeLayout(false);
            this.panelPrintSetting.PerformLayout();
            this.panelPrintSize.ResumeLayout(false);
            this.panelPrintSize.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrintSize)).EndInit();
            this.panelPrinter.ResumeLayout(false);
            this.panelPrinter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrinter)).EndInit();
            this.panelZoom.ResumeLayout(false);
            this.panelZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxZoom)).EndInit();
            this.panelColWidth.ResumeLayout(false);
            this.panelColWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxColWidth)).EndInit();
            this.panelPrintDirection.ResumeLayout(false);
            this.panelPrintDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxPrintDirection)).EndInit();
            this.panelFormDirection.ResumeLayout(false);
            this.panelFormDirection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picboxFormDirection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZoomPercent)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelPreviewButton;
        private System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Button btnStartPage;
        private System.Windows.Forms.Button btnLastPage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.Panel panelPreviewButtonPage;
        private System.Windows.Forms.Label labelPageMax;
        private CCustomTextBox textNowPage;
        private System.Windows.Forms.PrintDialog pdPrintDialog;
        private System.Windows.Forms.PrintPreviewControl ppPreview;
        private System.Drawing.Printing.PrintDocument pdDocument;
        private System.Windows.Forms.PageSetupDialog gsdPageSetupDialog;
        private System.Windows.Forms.Panel panelPrintSetting;
        private System.Windows.Forms.Panel panelPreview;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.CheckBox chkboxBlank;
        private System.Windows.Forms.Button btnPageSetting;
        private System.Windows.Forms.ComboBox cboxFormDirection;
        private System.Windows.Forms.Label labelFormDirection;
        private System.Windows.Forms.PictureBox picboxFormDirection;
        private System.Windows.Forms.Panel panelFormDirection;
        private System.Windows.Forms.Panel panelPrintDirection;
        private System.Windows.Forms.PictureBox picboxPrintDirection;
        private System.Windows.Forms.ComboBox cboxPrintDirection;
        private System.Windows.Forms.Label labelPrintDirection;
        private System.Windows.Forms.Panel panelColWidth;
        private System.Windows.Forms.PictureBox picboxColWidth;
        private System.Windows.Forms.ComboBox cboxColWidth;
        private System.Windows.Forms.Label labelColWidth;
        private System.Windows.Forms.Panel panelZoom;
        private System.Windows.Forms.PictureBox picboxZoom;
        private System.Windows.Forms.Label labelZoom;
        private CDropDownButton ddbtnTemplate;
        private System.Windows.Forms.Panel panelPrinter;
        private System.Windows.Forms.PictureBox picboxPrinter;
        private System.Windows.Forms.ComboBox cboxPrinter;
        private System.Windows.Forms.Label labelPrinter;
        private System.Windows.Forms.Panel panelPrintSize;
        private System.Windows.Forms.PictureBox picboxPrintSize;
        private System.Windows.Forms.ComboBox cboxPrintSize;
        private System.Windows.Forms.Label labelPrintSize;
        private System.Windows.Forms.Panel panelPreviewButtonFunc;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cboxFeedPageColumn;
        private CImageComboBox cboxPreviewColumns;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel panelPreviewMain;
        private System.Windows.Forms.Panel panelPrintSettingTitle;
        private System.Windows.Forms.Label lblZoomPercent;
        private CCustomNumericUpDown nudZoomPercent;
        private System.Windows.Forms.Label labelCopies;
        private System.Windows.Forms.CheckBox chkboxCollate;
        private CCustomNumericUpDown nudCopies;
    }
}
