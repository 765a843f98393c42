/*
 * Shows a fixed-size about dialog with the license holder, serial number and version drawn over a
 * background picture. The five-argument constructor fills the value labels, and then InitForm
 * rescales the picture to the screen DPI. On Load the text and link labels are moved onto the
 * picture box and turned transparent and white, so the picture shows behind them. The Help button
 * picks one of two help calls by the mode set at construction, and each link label hands its
 * target to the shell, showing an error box if that throws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CVersionInfo : Form
    {
        //▼▼▼▼▼▼▼▼▼▼▼ 変更する可能性のある箇所 ▼▼▼▼▼▼▼▼▼▼
        private const string VERSION_INFO = "DataNature Smart のバージョン情報";
        //▲▲▲▲▲▲▲▲▲▲▲ 変更する可能性のある箇所 ▲▲▲▲▲▲▲▲▲▲

        public enum EMode
        {
            CLIENT,
            SVRMNGR,
        }

        /// <summary>
        /// Only the five-argument constructor sets this, so the parameterless constructor leaves it
        /// at the enum default, CLIENT.
        /// </summary>
        EMode m_eMode;

        /// <summary>
        /// The DPI the background image is drawn for; the screen DPI divided by this gives the
        /// scale factor.
        /// </summary>
        const float DEFAULT_DPI = 96f;

        public CVersionInfo()
        {
            InitializeComponent();
            // InitForm must follow InitializeComponent because it reads pbVersion.Image, which the
            // designer code assigns.
            InitForm();
        }

        public CVersionInfo(EMode eMode, string strCorporateName, string strUserName, string strSerialNumber, string strVersion)
        {
            InitializeComponent();

            m_eMode = eMode;

            lblCorporateNameText.Text = strCorporateName;
            lblUserNameText.Text = strUserName;
            lblSerialNumberText.Text = strSerialNumber;
            lblVersionText.Text = strVersion;

            InitForm();
        }
        private void InitForm()
        {
            // The form's Graphics is used only to read the two DPI values and is disposed straight
            // after.
            Graphics grfx = this.CreateGraphics();
            float fDpiX = grfx.DpiX;
            float fDpiY = grfx.DpiY;

            grfx.Dispose();

            // At exactly 96 DPI the image is kept as is; at 120 DPI a 500-pixel-wide image becomes
            // (int)(500 * 120 / 96) = 625 pixels, with the cast truncating any fraction.
            if (!fDpiX.Equals(DEFAULT_DPI) || !fDpiY.Equals(DEFAULT_DPI))
            {
                Bitmap bmPicture = new Bitmap(pbVersion.Image, new Size((int)(pbVersion.Image.Width * fDpiX / DEFAULT_DPI), (int)(pbVersion.Image.Height * fDpiY / DEFAULT_DPI)));
                pbVersion.Image = bmPicture;
            }
        }
        
        private void CVersionInfo_Load(object sender, EventArgs e)
        {
            ShowInTaskbar = false;
            MaximizeBox = false;
            MinimizeBox = false;
            // WinForms shows the caption Help button only when MaximizeBox and MinimizeBox are
            // false, as set just above.
            HelpButton = true;

            Text = VERSION_INFO;
            btn_OK.Text = "OK";

            #region 親子関係の逆転(背景に貼り付くことへの回避処置)
            //親子関係を逆転して背景画像としてコントロールを表示させる
            lblTitle.Parent = lblCorporateName.Parent = lblCorporateNameText.Parent = lblUserName.Parent = lblUserNameText.Parent = lblSerialNumber.Parent = lblSerialNumberText.Parent = lblVersion.Parent = lblVersionText.Parent = lbProductInfo.Parent = lbProductInfoText.Parent = lbSupportInfo.Parent = lbSupportInfoText.Parent = pbVersion;
            #endregion

            #region 背景色を画像の背景色と同じにしてコントロール全体を背景に溶け込ませる
            //背景色を透過色にしてコントロール全体を背景に溶け込ませる
            lblTitle.BackColor = lblCorporateName.BackColor = lblCorporateNameText.BackColor = lblUserName.BackColor = lblUserNameText.BackColor = lblSerialNumber.BackColor = lblSerialNumberText.BackColor = lblVersion.BackColor = lblVersionText.BackColor = lbProductInfo.BackColor = lbProductInfoText.BackColor = lbSupportInfo.BackColor = lbSupportInfoText.BackColor = Color.Transparent;
            #endregion

            #region 文字の色を黒から白に変更
            //文字の色を変更
            lblTitle.ForeColor = lblCorporateName.ForeColor = lblCorporateNameText.ForeColor = lblUserName.ForeColor = lblUserNameText.ForeColor = lblSerialNumber.ForeColor = lblSerialNumberText.ForeColor = lblVersion.ForeColor = lblVersionText.ForeColor = lbProductInfo.ForeColor = lbProductInfoText.ForeColor = lbSupportInfo.ForeColor = lbSupportInfoText.ForeColor = Color.White;
            #endregion

            #region リンク色を水色から白に変更
            //リンクの色を変更
            lbProductInfoText.LinkColor = lbSupportInfoText.LinkColor = Color.White;
            #endregion
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and returns OK from ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
        }

        private void CVersionInfo_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // A mode other than these two cases opens no help.
            switch (m_eMode)
            {
                case CVersionInfo.EMode.CLIENT:
                    SCClientHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, 452);
                    break;
                case CVersionInfo.EMode.SVRMNGR:
                    SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_VersionInfo);
                    break;
            }
        }

        private void llbProductInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Process.Start passes the URL to the shell's registered handler; catching the
                // exception keeps a failed launch from escaping the click event and shows its
                // message instead.
                System.Diagnostics.Process.Start("http://www.product-info.example/");
            }
            catch (Exception ex)
            {
                SCMessageBoxWrapper.ShowMsgBoxError(ex.Message);//リンク先のファイルがなかったとき
            }
        }

        private void llbSupportInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The mailto scheme makes the shell open the default mail client, with the same
                // error handling as the product link.
                System.Diagnostics.Process.Start("mailto:support@product-info.example");
            }
            catch (Exception ex)
            {
                SCMessageBoxWrapper.ShowMsgBoxError(ex.Message);//リンク先のファイルがなかったとき
            }
        }
    }
}
