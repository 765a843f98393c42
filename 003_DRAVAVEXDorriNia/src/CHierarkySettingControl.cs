/*
 * Lets the user choose how a cross-tab export lays out its hierarchy: follow the table as it
 * stands, or expand down to a chosen row and column depth. The constructor builds, in code, a
 * two-option COptionPanel and a side panel holding two NumericUpDown depth pickers. A ValueChanged
 * handler keeps the depth panel enabled only while NEW_SETTING is selected. Callers set the
 * Minimum/Maximum properties to bound the depths, then read ExportHierarkyKind together with Row
 * and Col.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 階層出力方法の設定コントロール（クロス集計表の出力で、階層を集計表どおりに出すか、指定した階層まで一括展開するか）。
    /// Written from its callers (003 and the 006 export dialogs): the kind, and the row and column depth pickers
    /// used with 階層一括展開.
    /// </summary>
    public partial class CHierarkySettingControl : UserControl
    {
        /// <summary>
        /// The converter uses the EnumDisplayName attributes, so the enum shows as the same
        /// Japanese labels as the option buttons.
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EExportHierarkyKind
        {
            [EnumDisplayName("集計表準拠")]
            BELONGTO_TOTAL_TABLE,
            [EnumDisplayName("階層一括展開")]
            NEW_SETTING
        }

        /// <summary>出力方法の選択肢 (Value は EExportHierarkyKind)</summary>
        public COptionPanel opnlHierarkyKind;
        /// <summary>
        /// Each option's Value is the int of an enum member, so ExportHierarkyKind casts the
        /// panel's Value straight back to the enum.
        /// </summary>
        private CSelOption soBelongTo;
        private CSelOption soNewSetting;
        private Panel pnlHierarkySetting;
        private NumericUpDown nudRow;
        private NumericUpDown nudCol;

        public CHierarkySettingControl()
        {
            opnlHierarkyKind = new COptionPanel();
            soBelongTo = new CSelOption();
            soNewSetting = new CSelOption();
            pnlHierarkySetting = new Panel();
            nudRow = new NumericUpDown();
            nudCol = new NumericUpDown();
            Label lblRow = new Label();
            Label lblCol = new Label();
            ((ISupportInitialize)opnlHierarkyKind).BeginInit();
            SuspendLayout();

            soBelongTo.Text = "集計表準拠";
            soBelongTo.Value = (int)EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
            soBelongTo.Location = new Point(3, 3);
            soBelongTo.AutoSize = true;
            soNewSetting.Text = "階層一括展開";
            soNewSetting.Value = (int)EExportHierarkyKind.NEW_SETTING;
            soNewSetting.Location = new Point(3, 25);
            soNewSetting.AutoSize = true;
            opnlHierarkyKind.Controls.Add(soBelongTo);
            opnlHierarkyKind.Controls.Add(soNewSetting);
            opnlHierarkyKind.Location = new Point(0, 0);
            opnlHierarkyKind.Size = new Size(130, 48);
            // Enabling rather than hiding lets VisiblePanelHierarkySetting control visibility
            // independently.
            opnlHierarkyKind.ValueChanged += delegate { pnlHierarkySetting.Enabled = ExportHierarkyKind == EExportHierarkyKind.NEW_SETTING; };

            lblRow.Text = "行階層";
            lblRow.Location = new Point(0, 4);
            lblRow.AutoSize = true;
            nudRow.Location = new Point(50, 2);
            nudRow.Width = 50;
            lblCol.Text = "列階層";
            lblCol.Location = new Point(0, 30);
            lblCol.AutoSize = true;
            nudCol.Location = new Point(50, 28);
            nudCol.Width = 50;
            pnlHierarkySetting.Controls.Add(lblRow);
            pnlHierarkySetting.Controls.Add(nudRow);
            pnlHierarkySetting.Controls.Add(lblCol);
            pnlHierarkySetting.Controls.Add(nudCol);
            pnlHierarkySetting.Location = new Point(140, 0);
            pnlHierarkySetting.Size = new Size(110, 54);
            // Starts disabled and becomes enabled only when the option panel reports NEW_SETTING
            // through ValueChanged.
            pnlHierarkySetting.Enabled = false;

            Controls.Add(opnlHierarkyKind);
            Controls.Add(pnlHierarkySetting);
            Size = new Size(320, 69);
            ((ISupportInitialize)opnlHierarkyKind).EndInit();
            ResumeLayout(false);
        }

        /// <summary>出力方法</summary>
        public EExportHierarkyKind ExportHierarkyKind
        {
            // Works only while the option Values stay equal to the enum's int values set in the
            // constructor.
            get { return (EExportHierarkyKind)opnlHierarkyKind.Value; }
            set { opnlHierarkyKind.Value = (int)value; }
        }

        /// <summary>階層 (行・列) の指定欄を見せるか</summary>
        public bool VisiblePanelHierarkySetting
        {
            // Independent of Enabled: a hidden panel still keeps its Row and Col values.
            get { return pnlHierarkySetting.Visible; }
            set { pnlHierarkySetting.Visible = value; }
        }

        /// <summary>出力する行の階層の深さ</summary>
        public decimal Row { get { return nudRow.Value; } set { nudRow.Value = value; } }
        /// <summary>出力する列の階層の深さ</summary>
        public decimal Col { get { return nudCol.Value; } set { nudCol.Value = value; } }
        /// <summary>
        /// NumericUpDown rejects a Value outside Minimum..Maximum, and its default range is 0 to
        /// 100. Set the bounds before assigning Row or Col.
        /// </summary>
        public decimal MinimumRow { get { return nudRow.Minimum; } set { nudRow.Minimum = value; } }
        public decimal MaximumRow { get { return nudRow.Maximum; } set { nudRow.Maximum = value; } }
        public decimal MinimumCol { get { return nudCol.Minimum; } set { nudCol.Minimum = value; } }
        public decimal MaximumCol { get { return nudCol.Maximum; } set { nudCol.Maximum = value; } }
    }
}
