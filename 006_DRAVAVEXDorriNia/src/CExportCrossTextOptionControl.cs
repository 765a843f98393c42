/*
 * Cross-table text export options panel: it stacks the hierarchy settings control, two checkboxes
 * and the cross options control. The constructor sets the hierarchy kind. On Load it resets the
 * checkbox captions and stretches both child controls to the panel width.
 */
using System;
using System.Windows.Forms;

// 2014.02.27 集計クロス用出力設定画面(CXOPT450.P58)
namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 出力オプションコントロール クロス集計用テキスト出力設定画面
    /// </summary>
    public partial class CExportCrossTextOptionControl : UserControl
    {
        // コンストラクタ
        public CExportCrossTextOptionControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent, which creates the child control, and stores the
            // integer value of BELONGTO_TOTAL_TABLE in its opnlHierarkyKind.
            this.HierarkySettingControl.opnlHierarkyKind.Value = (int)CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;
        }

        /// <summary>
        /// ロード時の処理(120)
        /// </summary>
        private void CExportCrossTextOptionControl_Load(object sender, EventArgs e)
        {
            this.chkbContinuousDisplayData.Text = "集計項目名を連続表示する";
            // Replaces the shorter designer caption with the character-data wording.
            this.chkbDoubleQuotation.Text = "文字データをダブルクォーテーションで括る";

            // 画面をリサイズ
            this.HierarkySettingControl.Width = this.ClientRectangle.Width;
            // Width is matched first, so anchoring left and right keeps the child filling the
            // panel as it resizes.
            this.HierarkySettingControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CrossOptionControl.Width = this.ClientRectangle.Width;
            this.CrossOptionControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        }
    }
}
