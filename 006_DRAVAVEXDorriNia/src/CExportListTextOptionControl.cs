/*
 * Text export options panel for lists, laid out like the clipboard one but with the quotation
 * checkbox visible. On Load it resets the captions and fits the list options control to the panel.
 */
using System;
using System.Windows.Forms;

// 2014.03.21 一覧表用出力設定画面(WNDOC160.FRM)
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 出力オプションコントロール 一覧表用テキスト出力設定画面
    /// </summary>
    public partial class CExportListTextOptionControl : UserControl
    {
        // コンストラクタ
        public CExportListTextOptionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード時の処理(116)
        /// </summary>
        private void CExportListTextOptionControl_Load(object sender, EventArgs e)
        {
            this.chkbExcludeSameData.Text = "列項目の重複データを省略する";
            this.chkbDoubleQuotation.Text = "文字データをダブルクォーテーションで括る";

            // 画面をリサイズ
            this.ListOptionControl.Width = this.ClientRectangle.Width - 6;
            // Client width minus 6 (218 gives 212 at design size); anchoring afterwards keeps that
            // 6-pixel margin as the panel resizes.
            this.ListOptionControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
