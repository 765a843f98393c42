/*
 * Clipboard export options panel for lists: a duplicate-omission checkbox, a hidden quotation
 * checkbox and the list options control. Their captions and the control's width are reset on Load.
 */
using System;
using System.Windows.Forms;

// 2014.03.21 一覧表用出力設定画面(WNDOC160.FRM)
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 出力オプションコントロール 一覧表用クリップボード出力設定画面
    /// </summary>
    public partial class CExportListClipboardOptionControl : UserControl
    {
        // コンストラクタ
        public CExportListClipboardOptionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード時の処理(131)
        /// </summary>
        private void CExportListClipboardOptionControl_Load(object sender, EventArgs e)
        {
            this.chkbExcludeSameData.Text = "列項目の重複データを省略する";
            // Set even though the designer hides this checkbox.
            this.chkbDoubleQuotation.Text = "文字データをダブルクォーテーションで括る";

            // 画面をリサイズ
            this.ListOptionControl.Width = this.ClientRectangle.Width - 6;
            // Width is the client width minus 6 (218 gives 212 at design size), and the left/right
            // anchor then keeps that margin on resize.
            this.ListOptionControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
