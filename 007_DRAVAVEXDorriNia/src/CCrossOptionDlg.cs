using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス集計表の「任意指定」ダイアログ (呼び出し側: CCrossTotalTableSettingDlg)。
    /// 呼び出し側は ShowDialog で開くだけで、結果を読まない。
    /// </summary>
    public class CCrossOptionDlg : Form
    {
        private Button btnOK;

        public CCrossOptionDlg()
        {
            this.btnOK = new Button();
            this.btnOK.Text = "OK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(197, 88);
            this.ClientSize = new System.Drawing.Size(284, 121);
            this.Controls.Add(this.btnOK);
            this.AcceptButton = this.btnOK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "任意指定";
        }
    }
}
