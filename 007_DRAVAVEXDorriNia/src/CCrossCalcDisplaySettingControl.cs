/*
 * Holds two checkboxes in a group box for the 「詳細」 tab; each property simply reads or writes one
 * checkbox's Checked state.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス集計表の印刷オプション「詳細」タブに置く計算値表示の設定欄
    /// (CCrossTotalTableSettingDlg, CHierarkyCrossTotalTableSettingDlg)。
    /// 呼び出し側は配置 (Location, Size, Font, TabIndex) を行い、合計行・合計列の色付けを読み書きする。
    /// </summary>
    public class CCrossCalcDisplaySettingControl : UserControl
    {
        /// <summary>
        /// Docked to Fill, so the group box follows whatever Size the caller gives the control.
        /// </summary>
        private GroupBox gbCalcDisplay;
        private CheckBox chkboxColoringTotalRow;
        private CheckBox chkboxColoringTotalCol;

        public CCrossCalcDisplaySettingControl()
        {
            this.gbCalcDisplay = new GroupBox();
            this.gbCalcDisplay.Text = "計算値の表示";
            this.gbCalcDisplay.Dock = DockStyle.Fill;
            // Locations are fixed pixel offsets inside the group box; nothing lays them out
            // automatically.
            this.chkboxColoringTotalRow = new CheckBox { Text = "合計行を色付けする", AutoSize = true, Location = new System.Drawing.Point(16, 24) };
            this.chkboxColoringTotalCol = new CheckBox { Text = "合計列を色付けする", AutoSize = true, Location = new System.Drawing.Point(16, 50) };
            this.gbCalcDisplay.Controls.Add(this.chkboxColoringTotalRow);
            this.gbCalcDisplay.Controls.Add(this.chkboxColoringTotalCol);
            this.Controls.Add(this.gbCalcDisplay);
        }

        /// <summary>合計行の色付け (CPrintSettingInfo.IsColoringTotalRow)</summary>
        public bool IsColoringTotalRow
        {
            // Reflects the checkbox directly, so the value is live and no separate field needs
            // syncing.
            get { return this.chkboxColoringTotalRow.Checked; }
            set { this.chkboxColoringTotalRow.Checked = value; }
        }

        /// <summary>合計列の色付け (CPrintSettingInfo.IsColoringTotalCol)</summary>
        public bool IsColoringTotalCol
        {
            get { return this.chkboxColoringTotalCol.Checked; }
            set { this.chkboxColoringTotalCol.Checked = value; }
        }
    }
}
