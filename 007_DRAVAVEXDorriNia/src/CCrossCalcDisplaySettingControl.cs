using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス集計表の印刷オプション「詳細」タブに置く計算値表示の設定欄
    /// (CCrossTotalTableSettingDlg, CHierarkyCrossTotalTableSettingDlg)。
    /// 呼び出し側は配置 (Location, Size, Font, TabIndex) だけを行い、値は読まない。
    /// </summary>
    public class CCrossCalcDisplaySettingControl : UserControl
    {
        private GroupBox gbCalcDisplay;

        public CCrossCalcDisplaySettingControl()
        {
            this.gbCalcDisplay = new GroupBox();
            this.gbCalcDisplay.Text = "計算値の表示";
            this.gbCalcDisplay.Dock = DockStyle.Fill;
            this.Controls.Add(this.gbCalcDisplay);
        }
    }
}
