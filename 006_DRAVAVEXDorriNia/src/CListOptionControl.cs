/*
 * List export add-on options: a group box of three checkboxes (title, data info, unit) that fills
 * the control. Load resets the captions and sizes the box to the client area.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

// 2014.03.24 一覧表互換出力設定画面(WNDOC0168.FRM)
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 出力オプションコントロール 一覧表出力用
    /// </summary>
    public partial class CListOptionControl : UserControl
    {
        // コンストラクタ
        public CListOptionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ロード時の処理(172)
        /// </summary>
        private void CListOptionControl_Load(object sender, EventArgs e)
        {
            this.gbAdditiveInformation.Text = "付加情報";
            this.chkbAddInfo_Title.Text = "表題文字列";
            this.chkbAddInfo_DataInfo.Text = "対象データ情報";
            this.chkbAddInfo_Unit.Text = "単位";

            // 画面をリサイズ
            this.gbAdditiveInformation.Size = new Size(this.ClientRectangle.Width - 6, this.ClientRectangle.Height - 6);
            // Client size minus 6 on each axis (335×90 gives 329×84 at design size); anchoring all
            // four sides keeps that margin in both directions.
            this.gbAdditiveInformation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
        }
    }
}
