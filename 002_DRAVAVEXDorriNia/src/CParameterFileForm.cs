/*
 * Declares the dialog's controls and builds its layout: a split container with the tree menu on
 * the left and the common, folder and advanced panels on the right, plus open, save and cancel
 * buttons along the bottom. InitializeComponent wires the check boxes, buttons, tree menu,
 * drag-and-drop on the two path boxes and the help button to handlers in the other part of the
 * class.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    partial class CParameterFileForm : Form
    {

        #region protected private value/property

        private System.ComponentModel.IContainer components = null;
        private Panel plCommon;
        private ComboBox cmboStartForm;
        private TextBox tbPassword;
        private TextBox tbUserName;
        private TextBox tbAdoTargetName;
        private TextBox tbTemplateFile;
        private TextBox tbSourceFile;
        private Label lblStartForm;
        private Label lblPassword;
        private Label lblUserName;
        private Label lblAdoTarget;
        private Label lblAutoExe;
        private NumericUpDown nudAutoExe;
        private System.Windows.Forms.CheckBox cbUserName;
        private System.Windows.Forms.CheckBox cbTemplateFilePath;
        private System.Windows.Forms.CheckBox cbSourceFilePath;
        private Label lblDataFolder;
        private TextBox tbDataFolder;
        private System.Windows.Forms.CheckBox cbFolder;
        private Label lblPrivateFolder;
        private TextBox tbPrivateFolder;
        private Label lblDataStartRow;
        private NumericUpDown nudDataStartRow;
        private System.Windows.Forms.CheckBox cbData;
        private Label lblItemNameRow;
        private NumericUpDown nudItemNameRow;
        private TreeView tvMenu;
        private SplitContainer splitContainer1;
        private Panel plFolder;
        private GroupBox gbSourceFilePath;
        private GroupBox gbTemplateFilePath;
        private GroupBox gbUserName;
        private GroupBox gbFolder;
        private GroupBox gbData;
        private Button btnCancel;
        private Button btnSave;
        private Button btnDataFolder;
        private Button btnPrivateFolder;
        private OpenFileDialog SourceOpenDialog;
        private FolderBrowserDialog FolderDialog;
        private SaveFileDialog SaveDialog;
        private Button btnOpen;
        private System.Windows.Forms.CheckBox cbUseItemName;
        private Label lblAutoExeExplanation;
        private CDropDownButton ddbtnTemplateFile;
        private CDropDownButton ddbtnSourceFile;
        private System.Windows.Forms.CheckBox cbPassword;
        private OpenFileDialog TemplateOpenDialog;
        private OpenFileDialog ParameterOpenDialog;
        private Panel plSophisticated;
        private System.Windows.Forms.CheckBox cbOnMemMode;
        private Panel pnlOnMemMode_Caution;
        private Label lblOnMemMode_Caution;

        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only when called from Dispose() and it exists, then
            // lets the base form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets ranges the loading code relies on: auto-run template 0 to 256, item row 1 to 99,
        /// data row from 2, and start-form index 0 as the unset entry. The cancel button closes the
        /// form with DialogResult.Cancel without saving.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("一般設定");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("高度な設定");
            this.plCommon = new System.Windows.Forms.Panel();
            this.gbUserName = new System.Windows.Forms.GroupBox();
            this.cbPassword = new System.Windows.Forms.CheckBox();
            this.cbUserName = new System.Windows.Forms.CheckBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.gbTemplateFilePath = new System.Windows.Forms.GroupBox();
            this.ddbtnTemplateFile = new DRAVAVEX.DorriNia.CDropDownButton();
            this.lblAutoExeExplanation = new System.Windows.Forms.Label();
            this.cbTemplateFilePath = new System.Windows.Forms.CheckBox();
            this.tbTemplateFile = new System.Windows.Forms.TextBox();
            this.nudAutoExe = new System.Windows.Forms.NumericUpDown();
            this.lblAutoExe = new System.Windows.Forms.Label();
            this.gbSourceFilePath = new System.Windows.Forms.GroupBox();
            this.ddbtnSourceFile = new DRAVAVEX.DorriNia.CDropDownButton();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.cbUseItemName = new System.Windows.Forms.CheckBox();
            this.cbData = new System.Windows.Forms.CheckBox();
            this.nudDataStartRow = new System.Windows.Forms.NumericUpDown();
            this.lblDataStartRow = new System.Windows.Forms.Label();
            this.nudItemNameRow = new System.Windows.Forms.NumericUpDown();
            this.lblItemNameRow = new System.Windows.Forms.Label();
            this.lblStartForm = new System.Windows.Forms.Label();
            this.tbSourceFile = new System.Windows.Forms.TextBox();
            this.tbAdoTargetName = new System.Windows.Forms.TextBox();
            this.cbSourceFilePath = new System.Windows.Forms.CheckBox();
            this.cmboStartForm = new System.Windows.Forms.ComboBox();
            this.lblAdoTarget = new System.Windows.Forms.Label();
            this.lblDataFolder = new System.Windows.Forms.Label();
            this.tbDataFolder = new System.Windows.Forms.TextBox();
            this.cbFolder = new System.Windows.Forms.CheckBox();
            this.lblPrivateFolder = new System.Windows.Forms.Label();
            this.tbPrivateFolder = new System.Windows.Forms.TextBox();
            this.tvMenu = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.plSophisticated = new System.Windows.Forms.Panel();
            this.cbOnMemMode = new System.Windows.Forms.CheckBox();
            this.plFolder = new System.Windows.Forms.Panel();
            this.gbFolder = new System.Windows.Forms.GroupBox();
            this.btnDataFolder = new System.Windows.Forms.Button();
            this.btnPrivateFolder = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SourceOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.SaveDialog = new System.Windows.Forms.SaveFileDialog();
            this.btnOpen = new System.Windows.Forms.Button();
            this.TemplateOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.ParameterOpenDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlOnMemMode_Caution = new System.Windows.Forms.Panel();
            this.lblOnMemMode_Caution = new System.Windows.Forms.Label();
            this.plCommon.SuspendLayout();
            this.gbUserName.SuspendLayout();
            this.gbTemplateFilePath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoExe)).BeginInit();
            this.gbSourceFilePath.SuspendLayout();
            this.gbData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataStartRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudItemNameRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.plSophisticated.SuspendLayout();
            this.plFolder.SuspendLayout();
            this.gbFolder.SuspendLayout();
            this.pnlOnMemMode_Caution.SuspendLayout();
            this.SuspendLayout();
            // 
            // plCommon
            // 
            this.plCommon.Controls.Add(this.gbUserName);
            this.plCommon.Controls.Add(this.gbTemplateFilePath);
            this.plCommon.Controls.Add(this.gbSourceFilePath);
            this.plCommon.Location = new System.Drawing.Point(3, 3);
            this.plCommon.Name = "plCommon";
            this.plCommon.Size = new System.Drawing.Size(584, 411);
            this.plCommon.TabIndex = 1;
            // 
            // gbUserName
            // 
            this.gbUserName.Controls.Add(this.cbPassword);
            this.gbUserName.Controls.Add(this.cbUserName);
            this.gbUserName.Controls.Add(this.tbPassword);
            this.gbUserName.Controls.Add(this.tbUserName);
            this.gbUserName.Controls.Add(this.lblPassword);
            this.gbUserName.Controls.Add(this.lblUserName);
            this.gbUserName.Location = new System.Drawing.Point(12, 337);
            this.gbUserName.Name = "gbUserName";
            this.gbUserName.Size = new System.Drawing.Size(560, 82);
            this.gbUserName.TabIndex = 19;
            this.gbUserName.TabStop = false;
            // 
            // cbPassword
            // 
            this.cbPassword.AutoSize = true;
            this.cbPassword.Location = new System.Drawing.Point(364, 45);
            this.cbPassword.Name = "cbPassword";
            this.cbPassword.Size = new System.Drawing.Size(69, 19);
            this.cbPassword.TabIndex = 43;
            this.cbPassword.Text = "表示する";
            this.cbPassword.UseVisualStyleBackColor = true;
            this.cbPassword.CheckedChanged += new System.EventHandler(this.cbPassword_CheckedChanged);
            // 
            // cbUserName
            // 
            this.cbUserName.AutoSize = true;
            this.cbUserName.Location = new System.Drawing.Point(11, 0);
            this.cbUserName.Name = "cbUserName";
            this.cbUserName.Size = new System.Drawing.Size(277, 19);
            this.cbUserName.TabIndex = 40;
            this.cbUserName.Text = "ログイン情報(サーバーへの接続ダイアログを省略する)";
            this.cbUserName.UseVisualStyleBackColor = true;
            this.cbUserName.CheckedChanged += new System.EventHandler(this.cbUserName_CheckedChanged);
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(209, 42);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(149, 23);
            this.tbPassword.TabIndex = 42;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // tbUserName
            // 
            this.tbUserName.Location = new System.Drawing.Point(14, 42);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(149, 23);
            this.tbUserName.TabIndex = 41;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(207, 25);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 15);
            this.lblPassword.TabIndex = 10;
            this.lblPassword.Text = "パスワード";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(14, 25);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(59, 15);
            this.lblUserName.TabIndex = 9;
            this.lblUserName.Text = "ユーザー名";
            // 
            // gbTemplateFilePath
            // 
            this.gbTemplateFilePath.Controls.Add(this.ddbtnTemplateFile);
            this.gbTemplateFilePath.Controls.Add(this.lblAutoExeExplanation);
            this.gbTemplateFilePath.Controls.Add(this.cbTemplateFilePath);
            this.gbTemplateFilePath.Controls.Add(this.tbTemplateFile);
            this.gbTemplateFilePath.Controls.Add(this.nudAutoExe);
            this.gbTemplateFilePath.Controls.Add(this.lblAutoExe);
            this.gbTemplateFilePath.Location = new System.Drawing.Point(12, 234);
            this.gbTemplateFilePath.Name = "gbTemplateFilePath";
            this.gbTemplateFilePath.Size = new System.Drawing.Size(560, 95);
            this.gbTemplateFilePath.TabIndex = 18;
            this.gbTemplateFilePath.TabStop = false;
            // 
            // ddbtnTemplateFile
            // 
            this.ddbtnTemplateFile.AutoSize = true;
            this.ddbtnTemplateFile.DropDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ddbtnTemplateFile.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.ddbtnTemplateFile.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C02_16px;
            this.ddbtnTemplateFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddbtnTemplateFile.Location = new System.Drawing.Point(501, 28);
            this.ddbtnTemplateFile.Name = "ddbtnTemplateFile";
            this.ddbtnTemplateFile.Size = new System.Drawing.Size(40, 23);
            this.ddbtnTemplateFile.TabIndex = 32;
            // 
            // lblAutoExeExplanation
            // 
            this.lblAutoExeExplanation.AutoSize = true;
            this.lblAutoExeExplanation.Location = new System.Drawing.Point(285, 62);
            this.lblAutoExeExplanation.Name = "lblAutoExeExplanation";
            this.lblAutoExeExplanation.Size = new System.Drawing.Size(174, 15);
            this.lblAutoExeExplanation.TabIndex = 25;
            this.lblAutoExeExplanation.Text = "(0は標準のテンプレートを実行する)";
            // 
            // cbTemplateFilePath
            // 
            this.cbTemplateFilePath.AutoSize = true;
            this.cbTemplateFilePath.Location = new System.Drawing.Point(11, 0);
            this.cbTemplateFilePath.Name = "cbTemplateFilePath";
            this.cbTemplateFilePath.Size = new System.Drawing.Size(114, 19);
            this.cbTemplateFilePath.TabIndex = 30;
            this.cbTemplateFilePath.Text = "テンプレートファイル";
            this.cbTemplateFilePath.UseVisualStyleBackColor = true;
            this.cbTemplateFilePath.CheckedChanged += new System.EventHandler(this.cbTemplateFilePath_CheckedChanged);
            // 
            // tbTemplateFile
            // 
            this.tbTemplateFile.AllowDrop = true;
            this.tbTemplateFile.Location = new System.Drawing.Point(14, 28);
            this.tbTemplateFile.Name = "tbTemplateFile";
            this.tbTemplateFile.Size = new System.Drawing.Size(481, 23);
            this.tbTemplateFile.TabIndex = 31;
            this.tbTemplateFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.textbox_DragDrop);
            this.tbTemplateFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.textbox_DragEnter);
            // 
            // nudAutoExe
            // 
            this.nudAutoExe.Location = new System.Drawing.Point(209, 60);
            this.nudAutoExe.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAutoExe.Name = "nudAutoExe";
            this.nudAutoExe.Size = new System.Drawing.Size(60, 23);
            this.nudAutoExe.TabIndex = 33;
            this.nudAutoExe.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAutoExe
            // 
            this.lblAutoExe.AutoSize = true;
            this.lblAutoExe.Location = new System.Drawing.Point(14, 62);
            this.lblAutoExe.Name = "lblAutoExe";
            this.lblAutoExe.Size = new System.Drawing.Size(172, 15);
            this.lblAutoExe.TabIndex = 13;
            this.lblAutoExe.Text = "起動後、実行するテンプレート番号";
            // 
            // gbSourceFilePath
            // 
            this.gbSourceFilePath.Controls.Add(this.ddbtnSourceFile);
            this.gbSourceFilePath.Controls.Add(this.gbData);
            this.gbSourceFilePath.Controls.Add(this.lblStartForm);
            this.gbSourceFilePath.Controls.Add(this.tbSourceFile);
            this.gbSourceFilePath.Controls.Add(this.tbAdoTargetName);
            this.gbSourceFilePath.Controls.Add(this.cbSourceFilePath);
            this.gbSourceFilePath.Controls.Add(this.cmboStartForm);
            this.gbSourceFilePath.Controls.Add(this.lblAdoTarget);
            this.gbSourceFilePath.Location = new System.Drawing.Point(12, 12);
            this.gbSourceFilePath.Name = "gbSourceFilePath";
            this.gbSourceFilePath.Size = new System.Drawing.Size(560, 216);
            this.gbSourceFilePath.TabIndex = 17;
            this.gbSourceFilePath.TabStop = false;
            // 
            // ddbtnSourceFile
            // 
            this.ddbtnSourceFile.AutoSize = true;
            this.ddbtnSourceFile.DropDownBackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ddbtnSourceFile.Font = new System.Drawing.Font("Meiryo UI", 9F);
            this.ddbtnSourceFile.Image = global::DRAVAVEX.DorriNia.Properties.Resources.C02_16px;
            this.ddbtnSourceFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ddbtnSourceFile.Location = new System.Drawing.Point(501, 28);
            this.ddbtnSourceFile.Name = "ddbtnSourceFile";
            this.ddbtnSourceFile.Size = new System.Drawing.Size(40, 23);
            this.ddbtnSourceFile.TabIndex = 13;
            // 
            // gbData
            // 
            this.gbData.Controls.Add(this.cbUseItemName);
            this.gbData.Controls.Add(this.cbData);
            this.gbData.Controls.Add(this.nudDataStartRow);
            this.gbData.Controls.Add(this.lblDataStartRow);
            this.gbData.Controls.Add(this.nudItemNameRow);
            this.gbData.Controls.Add(this.lblItemNameRow);
            this.gbData.Location = new System.Drawing.Point(14, 96);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(525, 108);
            this.gbData.TabIndex = 32;
            this.gbData.TabStop = false;
            // 
            // cbUseItemName
            // 
            this.cbUseItemName.AutoSize = true;
            this.cbUseItemName.Location = new System.Drawing.Point(33, 22);
            this.cbUseItemName.Name = "cbUseItemName";
            this.cbUseItemName.Size = new System.Drawing.Size(80, 19);
            this.cbUseItemName.TabIndex = 21;
            this.cbUseItemName.Text = "項目行あり";
            this.cbUseItemName.UseVisualStyleBackColor = true;
            this.cbUseItemName.CheckedChanged += new System.EventHandler(this.cbUseItemName_CheckedChanged);
            // 
            // cbData
            // 
            this.cbData.AutoSize = true;
            this.cbData.Location = new System.Drawing.Point(11, 0);
            this.cbData.Name = "cbData";
            this.cbData.Size = new System.Drawing.Size(96, 19);
            this.cbData.TabIndex = 20;
            this.cbData.Text = "開始行の変更";
            this.cbData.UseVisualStyleBackColor = true;
            this.cbData.CheckedChanged += new System.EventHandler(this.cbData_CheckedChanged);
            // 
            // nudDataStartRow
            // 
            this.nudDataStartRow.Location = new System.Drawing.Point(107, 73);
            this.nudDataStartRow.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDataStartRow.Name = "nudDataStartRow";
            this.nudDataStartRow.Size = new System.Drawing.Size(80, 23);
            this.nudDataStartRow.TabIndex = 23;
            this.nudDataStartRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDataStartRow.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblDataStartRow
            // 
            this.lblDataStartRow.AutoSize = true;
            this.lblDataStartRow.Location = new System.Drawing.Point(21, 76);
            this.lblDataStartRow.Name = "lblDataStartRow";
            this.lblDataStartRow.Size = new System.Drawing.Size(83, 15);
            this.lblDataStartRow.TabIndex = 27;
            this.lblDataStartRow.Text = "データ開始行：";
            // 
            // nudItemNameRow
            // 
            this.nudItemNameRow.Location = new System.Drawing.Point(107, 44);
            this.nudItemNameRow.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.nudItemNameRow.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudItemNameRow.Name = "nudItemNameRow";
            this.nudItemNameRow.Size = new System.Drawing.Size(80, 23);
            this.nudItemNameRow.TabIndex = 22;
            this.nudItemNameRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudItemNameRow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudItemNameRow.ValueChanged += new System.EventHandler(this.nudItemNameRow_ValueChanged);
            // 
            // lblItemNameRow
            // 
            this.lblItemNameRow.AutoSize = true;
            this.lblItemNameRow.Location = new System.Drawing.Point(49, 47);
            this.lblItemNameRow.Name = "lblItemNameRow";
            this.lblItemNameRow.Size = new System.Drawing.Size(55, 15);
            this.lblItemNameRow.TabIndex = 24;
            this.lblItemNameRow.Text = "項目行：";
            // 
            // lblStartForm
            // 
            this.lblStartForm.AutoSize = true;
            this.lblStartForm.Location = new System.Drawing.Point(12, 65);
            this.lblStartForm.Name = "lblStartForm";
            this.lblStartForm.Size = new System.Drawing.Size(110, 15);
            this.lblStartForm.TabIndex = 11;
            this.lblStartForm.Text = "初回表示するフォーム";
            // 
            // tbSourceFile
            // 
            this.tbSourceFile.AllowDrop = true;
            this.tbSourceFile.Location = new System.Drawing.Point(14, 28);
            this.tbSourceFile.Name = "tbSourceFile";
            this.tbSourceFile.Size = new System.Drawing.Size(481, 23);
            this.tbSourceFile.TabIndex = 12;
            this.tbSourceFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.textbox_DragDrop);
            this.tbSourceFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.textbox_DragEnter);
            // 
            // tbAdoTargetName
            // 
            this.tbAdoTargetName.Location = new System.Drawing.Point(410, 62);
            this.tbAdoTargetName.Name = "tbAdoTargetName";
            this.tbAdoTargetName.Size = new System.Drawing.Size(131, 23);
            this.tbAdoTargetName.TabIndex = 15;
            // 
            // cbSourceFilePath
            // 
            this.cbSourceFilePath.AutoSize = true;
            this.cbSourceFilePath.Location = new System.Drawing.Point(11, 0);
            this.cbSourceFilePath.Name = "cbSourceFilePath";
            this.cbSourceFilePath.Size = new System.Drawing.Size(88, 19);
            this.cbSourceFilePath.TabIndex = 11;
            this.cbSourceFilePath.Text = "データファイル";
            this.cbSourceFilePath.UseVisualStyleBackColor = true;
            this.cbSourceFilePath.CheckedChanged += new System.EventHandler(this.cbSourceFilePath_CheckedChanged);
            // 
            // cmboStartForm
            // 
            this.cmboStartForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmboStartForm.FormattingEnabled = true;
            this.cmboStartForm.Items.AddRange(new object[] {
            "指定しない",
            "データ定義",
            "クロス集計表",
            "リスト集計表",
            "ボタン分析"});
            this.cmboStartForm.Location = new System.Drawing.Point(126, 62);
            this.cmboStartForm.Name = "cmboStartForm";
            this.cmboStartForm.Size = new System.Drawing.Size(149, 23);
            this.cmboStartForm.TabIndex = 14;
            // 
            // lblAdoTarget
            // 
            this.lblAdoTarget.AutoSize = true;
            this.lblAdoTarget.Location = new System.Drawing.Point(298, 65);
            this.lblAdoTarget.Name = "lblAdoTarget";
            this.lblAdoTarget.Size = new System.Drawing.Size(111, 15);
            this.lblAdoTarget.TabIndex = 7;
            this.lblAdoTarget.Text = "テーブル名、Sheet名";
            // 
            // lblDataFolder
            // 
            this.lblDataFolder.AutoSize = true;
            this.lblDataFolder.Location = new System.Drawing.Point(14, 65);
            this.lblDataFolder.Name = "lblDataFolder";
            this.lblDataFolder.Size = new System.Drawing.Size(80, 15);
            this.lblDataFolder.TabIndex = 21;
            this.lblDataFolder.Text = "データフォルダー";
            // 
            // tbDataFolder
            // 
            this.tbDataFolder.Location = new System.Drawing.Point(14, 79);
            this.tbDataFolder.Name = "tbDataFolder";
            this.tbDataFolder.Size = new System.Drawing.Size(400, 23);
            this.tbDataFolder.TabIndex = 23;
            // 
            // cbFolder
            // 
            this.cbFolder.AutoSize = true;
            this.cbFolder.Location = new System.Drawing.Point(11, 0);
            this.cbFolder.Name = "cbFolder";
            this.cbFolder.Size = new System.Drawing.Size(71, 19);
            this.cbFolder.TabIndex = 20;
            this.cbFolder.Text = "フォルダー";
            this.cbFolder.UseVisualStyleBackColor = true;
            this.cbFolder.CheckedChanged += new System.EventHandler(this.cbFolder_CheckedChanged);
            // 
            // lblPrivateFolder
            // 
            this.lblPrivateFolder.AutoSize = true;
            this.lblPrivateFolder.Location = new System.Drawing.Point(14, 19);
            this.lblPrivateFolder.Name = "lblPrivateFolder";
            this.lblPrivateFolder.Size = new System.Drawing.Size(76, 15);
            this.lblPrivateFolder.TabIndex = 18;
            this.lblPrivateFolder.Text = "個人フォルダー";
            // 
            // tbPrivateFolder
            // 
            this.tbPrivateFolder.Location = new System.Drawing.Point(14, 33);
            this.tbPrivateFolder.Name = "tbPrivateFolder";
            this.tbPrivateFolder.Size = new System.Drawing.Size(400, 23);
            this.tbPrivateFolder.TabIndex = 21;
            // 
            // tvMenu
            // 
            this.tvMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvMenu.Location = new System.Drawing.Point(0, 0);
            this.tvMenu.Name = "tvMenu";
            treeNode1.Name = "CommonNode";
            treeNode1.Text = "一般設定";
            treeNode2.Name = "SophisticatedNode";
            treeNode2.Text = "高度な設定";
            this.tvMenu.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});
            this.tvMenu.Size = new System.Drawing.Size(128, 418);
            this.tvMenu.TabIndex = 0;
            this.tvMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvMenu_AfterSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tvMenu);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.plSophisticated);
            this.splitContainer1.Panel2.Controls.Add(this.plFolder);
            this.splitContainer1.Panel2.Controls.Add(this.plCommon);
            this.splitContainer1.Size = new System.Drawing.Size(1193, 418);
            this.splitContainer1.SplitterDistance = 128;
            this.splitContainer1.TabIndex = 0;
            // 
            // plSophisticated
            // 
            this.plSophisticated.Controls.Add(this.pnlOnMemMode_Caution);
            this.plSophisticated.Controls.Add(this.cbOnMemMode);
            this.plSophisticated.Location = new System.Drawing.Point(593, 3);
            this.plSophisticated.Name = "plSophisticated";
            this.plSophisticated.Size = new System.Drawing.Size(398, 412);
            this.plSophisticated.TabIndex = 3;
            // 
            // cbOnMemMode
            // 
            this.cbOnMemMode.AutoSize = true;
            this.cbOnMemMode.Location = new System.Drawing.Point(16, 12);
            this.cbOnMemMode.Name = "cbOnMemMode";
            this.cbOnMemMode.Size = new System.Drawing.Size(291, 19);
            this.cbOnMemMode.TabIndex = 7;
            this.cbOnMemMode.Text = "データをオンメモリで管理することで、処理の高速化を行う";
            this.cbOnMemMode.UseVisualStyleBackColor = true;
            // 
            // plFolder
            // 
            this.plFolder.Controls.Add(this.gbFolder);
            this.plFolder.Location = new System.Drawing.Point(3, 421);
            this.plFolder.Name = "plFolder";
            this.plFolder.Size = new System.Drawing.Size(584, 160);
            this.plFolder.TabIndex = 2;
            // 
            // gbFolder
            // 
            this.gbFolder.Controls.Add(this.btnDataFolder);
            this.gbFolder.Controls.Add(this.btnPrivateFolder);
            this.gbFolder.Controls.Add(this.lblDataFolder);
            this.gbFolder.Controls.Add(this.cbFolder);
            this.gbFolder.Controls.Add(this.tbPrivateFolder);
            this.gbFolder.Controls.Add(this.tbDataFolder);
            this.gbFolder.Controls.Add(this.lblPrivateFolder);
            this.gbFolder.Location = new System.Drawing.Point(12, 20);
            this.gbFolder.Name = "gbFolder";
            this.gbFolder.Size = new System.Drawing.Size(560, 115);
            this.gbFolder.TabIndex = 23;
            this.gbFolder.TabStop = false;
            // 
            // btnDataFolder
            // 
            this.btnDataFolder.Location = new System.Drawing.Point(420, 77);
            this.btnDataFolder.Name = "btnDataFolder";
            this.btnDataFolder.Size = new System.Drawing.Size(30, 23);
            this.btnDataFolder.TabIndex = 24;
            this.btnDataFolder.Text = "...";
            this.btnDataFolder.UseVisualStyleBackColor = true;
            this.btnDataFolder.Click += new System.EventHandler(this.btnDataFolder_Click);
            // 
            // btnPrivateFolder
            // 
            this.btnPrivateFolder.Location = new System.Drawing.Point(420, 31);
            this.btnPrivateFolder.Name = "btnPrivateFolder";
            this.btnPrivateFolder.Size = new System.Drawing.Size(30, 23);
            this.btnPrivateFolder.TabIndex = 22;
            this.btnPrivateFolder.Text = "...";
            this.btnPrivateFolder.UseVisualStyleBackColor = true;
            this.btnPrivateFolder.Click += new System.EventHandler(this.btnPrivateFolder_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(1106, 424);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 110;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(1022, 424);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 105;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SaveDialog
            // 
            this.SaveDialog.Filter = "パラメータファイル(*.xdnp)|*.xdnp";
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOpen.Location = new System.Drawing.Point(146, 424);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 100;
            this.btnOpen.Text = "開く";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // pnlOnMemMode_Caution
            // 
            this.pnlOnMemMode_Caution.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlOnMemMode_Caution.Controls.Add(this.lblOnMemMode_Caution);
            this.pnlOnMemMode_Caution.Location = new System.Drawing.Point(29, 42);
            this.pnlOnMemMode_Caution.Name = "pnlOnMemMode_Caution";
            this.pnlOnMemMode_Caution.Size = new System.Drawing.Size(285, 40);
            this.pnlOnMemMode_Caution.TabIndex = 10;
            // 
            // lblOnMemMode_Caution
            // 
            this.lblOnMemMode_Caution.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOnMemMode_Caution.Location = new System.Drawing.Point(3, 3);
            this.lblOnMemMode_Caution.Name = "lblOnMemMode_Caution";
            this.lblOnMemMode_Caution.Size = new System.Drawing.Size(277, 32);
            this.lblOnMemMode_Caution.TabIndex = 8;
            this.lblOnMemMode_Caution.Text = "【オンメモリ・モードの注意事項】";
            // 
            // CParameterFileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1193, 456);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CParameterFileForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パラメーターファイル設定";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CParameterFileForm_HelpButtonClicked);
            this.plCommon.ResumeLayout(false);
            this.gbUserName.ResumeLayout(false);
            this.gbUserName.PerformLayout();
            this.gbTemplateFilePath.ResumeLayout(false);
            this.gbTemplateFilePath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoExe)).EndInit();
            this.gbSourceFilePath.ResumeLayout(false);
            this.gbSourceFilePath.PerformLayout();
            this.gbData.ResumeLayout(false);
            this.gbData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataStartRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudItemNameRow)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.plSophisticated.ResumeLayout(false);
            this.plSophisticated.PerformLayout();
            this.plFolder.ResumeLayout(false);
            this.gbFolder.ResumeLayout(false);
            this.gbFolder.PerformLayout();
            this.pnlOnMemMode_Caution.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
