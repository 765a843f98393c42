/*
 * Small dialog for entering a row count and a column count that set a hierarchy expansion range.
 * The caller sets FuncKind to choose the help topic, may narrow the limits with RowMax and ColMax,
 * and may preset Row and Col. After showing the dialog, the caller reads Row and Col back.
 * InitControl starts both counts at 1, within limits of 1 to 8.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class CHierarkySettingDlg : Form
    {
        /// <summary>
        /// Stays INVALID until the caller sets FuncKind. The help switch has no default case, so
        /// the help button then shows nothing.
        /// </summary>
        CJobInfo.EFuncKind m_eFuncKind = CJobInfo.EFuncKind.INVALID;

        private System.ComponentModel.IContainer components;
        private Button btnOK;
        private Button btnCancel;
        internal Panel panelHierarkySetting;
        private Label lblCol;
        private Label lblRow;
        public CCustomNumericUpDown nudCol;
        public CCustomNumericUpDown nudRow;
        private Label labelHierarky;

        [System.ComponentModel.Browsable(false)]
        public CJobInfo.EFuncKind FuncKind
        {
            set { m_eFuncKind = value; }
        }

        /// <summary>
        /// The DefaultValue attribute only informs the designer. The actual start value of 1 comes
        /// from InitControl.
        /// </summary>
        [System.ComponentModel.DefaultValue(1)]
        public int Row
        {
            get { return (int)nudRow.Value; }
            set
            {
                // Values below 1 become 1, so Row = 0 or Row = -3 both give 1. The upper side is
                // not checked here and is left to nudRow.Maximum.
                if (1 > value)
                {
                    nudRow.Value = 1;
                }
                else
                {
                    nudRow.Value = (decimal)value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(1)]
        public int Col
        {
            get { return (int)nudCol.Value; }
            set
            {
                if (1 > value)
                {
                    nudCol.Value = 1;
                }
                else
                {
                    nudCol.Value = (decimal)value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(1)]
        public int RowMax
        {
            set
            {
                // The maximum is clamped to 1..8. For example, 12 gives 8, 0 gives 1 and 5 stays
                // 5.
                if (8 < value)
                {
                    nudRow.Maximum = 8;
                }
                else if (1 > value)
                {
                    nudRow.Maximum = 1;
                }
                else
                {
                    nudRow.Maximum = (decimal)value;
                }
            }
        }

        [System.ComponentModel.DefaultValue(1)]
        public int ColMax
        {
            // Uses the same clamping as RowMax, applied to the column control.
            set
            {
                if (8 < value)
                {
                    nudCol.Maximum = 8;
                }
                else if (1 > value)
                {
                    nudCol.Maximum = 1;
                }
                else
                {
                    nudCol.Maximum = (decimal)value;
                }
            }
        }

        public CHierarkySettingDlg()
        {
            InitializeComponent();
            InitControl();
        }

        private void CHierarkySettingDlg_Load(object sender, EventArgs e)
        {

        }

        private void CHierarkySettingDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Each export kind opens its own help topic. Any other kind, including INVALID, opens
            // nothing.
            switch (m_eFuncKind)
            {
                case CJobInfo.EFuncKind.CSV:
                    SCServerHelp.ShowHelp((int)CServerHelp.HELP_KINDID.DATA_MANAGE, (int)CServerHelp.HELP_ID_DATA_MANAGE.EXPORT_CSV_DETAILED_SETTING);
                    break;
                case CJobInfo.EFuncKind.EXCEL:
                    SCServerHelp.ShowHelp((int)CServerHelp.HELP_KINDID.DATA_MANAGE, (int)CServerHelp.HELP_ID_DATA_MANAGE.EXPORT_EXCEL_DETAILED_SETTING);
                    break;
                case CJobInfo.EFuncKind.WEBREPORT:
                    SCServerHelp.ShowHelp((int)CServerHelp.HELP_KINDID.DATA_MANAGE, (int)CServerHelp.HELP_ID_DATA_MANAGE.EXPORT_WEBREPORT_SHEETSETTING_WEBREPORT_RANGE);
                    break;
            }
        }

        private void InitControl()
        {
            // コントロール設定
            this.Text = "階層一括展開範囲指定";
            labelHierarky.Text = "出力範囲";
            btnOK.Text = "OK";
            btnCancel.Text = "キャンセル";

            // Value is set to 1 before the limits are set. 1 already lies inside the final 1..8
            // range.
            nudRow.Value = 1;
            nudRow.Minimum = 1;
            nudRow.Maximum = 8;

            nudCol.Value = 1;
            nudCol.Minimum = 1;
            nudCol.Maximum = 8;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelHierarkySetting = new System.Windows.Forms.Panel();
            this.lblCol = new System.Windows.Forms.Label();
            this.lblRow = new System.Windows.Forms.Label();
            this.nudCol = new CCustomNumericUpDown();
            this.nudRow = new CCustomNumericUpDown();
            this.labelHierarky = new System.Windows.Forms.Label();
            this.panelHierarkySetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(43, 53);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(135, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelHierarkySetting
            // 
            this.panelHierarkySetting.Controls.Add(this.lblCol);
            this.panelHierarkySetting.Controls.Add(this.lblRow);
            this.panelHierarkySetting.Controls.Add(this.nudCol);
            this.panelHierarkySetting.Controls.Add(this.nudRow);
            this.panelHierarkySetting.Location = new System.Drawing.Point(70, 12);
            this.panelHierarkySetting.Name = "panelHierarkySetting";
            this.panelHierarkySetting.Size = new System.Drawing.Size(148, 26);
            this.panelHierarkySetting.TabIndex = 1;
            // 
            // lblCol
            // 
            this.lblCol.AutoSize = true;
            this.lblCol.Location = new System.Drawing.Point(64, 5);
            this.lblCol.Name = "lblCol";
            this.lblCol.Size = new System.Drawing.Size(33, 15);
            this.lblCol.TabIndex = 2;
            this.lblCol.Text = "× 横";
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Location = new System.Drawing.Point(5, 6);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(19, 15);
            this.lblRow.TabIndex = 0;
            this.lblRow.Text = "縦";
            // 
            // nudCol
            // 
            this.nudCol.Location = new System.Drawing.Point(103, 3);
            this.nudCol.Name = "nudCol";
            this.nudCol.Size = new System.Drawing.Size(30, 23);
            this.nudCol.TabIndex = 3;
            this.nudCol.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // nudRow
            // 
            this.nudRow.Location = new System.Drawing.Point(28, 3);
            this.nudRow.Name = "nudRow";
            this.nudRow.Size = new System.Drawing.Size(30, 23);
            this.nudRow.TabIndex = 1;
            this.nudRow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelHierarky
            // 
            this.labelHierarky.AutoSize = true;
            this.labelHierarky.Location = new System.Drawing.Point(12, 18);
            this.labelHierarky.Name = "labelHierarky";
            this.labelHierarky.Size = new System.Drawing.Size(55, 15);
            this.labelHierarky.TabIndex = 0;
            this.labelHierarky.Text = "出力範囲";
            // 
            // CHierarkySettingDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(230, 88);
            this.Controls.Add(this.labelHierarky);
            this.Controls.Add(this.panelHierarkySetting);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CHierarkySettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ダイアログテンプレート";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CHierarkySettingDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CHierarkySettingDlg_Load);
            this.panelHierarkySetting.ResumeLayout(false);
            this.panelHierarkySetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
