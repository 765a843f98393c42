/*
 * Hosts the option panel for exporting a cross table as text or to the clipboard: a hierarchy
 * setting control, a cross option control and two check boxes. On Load it pins the hierarchy kind
 * to the total-table mode, rewrites the check box captions, and stretches both child controls to
 * the full client width.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クロス集計結果エクスポート機能(テキスト出力/クリップボードコピー)
    /// オプション設定画面コントロールクラス
    /// </summary>
    public partial class CExportCrossClipboardOptionControl : UserControl
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CExportCrossClipboardOptionControl()
        {
            InitializeComponent();
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// コントロール初期化処理。
        /// 主に集計オプション階層設定ユーザコントロールの初期化処理を行っています。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント発生引数</param>
        private void CExportCrossTextOptionControl_Load(object sender, EventArgs e)
        {
            // 表示モード(固定)
            this.HierarkySettingControl.opnlHierarkyKind.Value = (int)CHierarkySettingControl.EExportHierarkyKind.BELONGTO_TOTAL_TABLE;

            // 設定文字列
            this.chkbContinuousDisplayData.Text = "集計項目名を連続表示する";
            // This caption differs from the designer's text, and the designer leaves this box
            // hidden.
            this.chkbDoubleQuotation.Text = "文字データをダブルクォーテーションで括る";

            // ユーザコントロールのサイズとアンカー設定
            this.HierarkySettingControl.Width = this.ClientRectangle.Width;
            // Width is matched to the client area before the anchor is set, so the Right anchor
            // keeps the right edge at the parent's edge as the parent resizes.
            this.HierarkySettingControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right;

            CrossOptionControl.Width = this.ClientRectangle.Width;
            this.CrossOptionControl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right;
        }

        #endregion
    }
}
