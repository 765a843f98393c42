/*
 * Relabels and sizes a group of six check boxes. The boxes choose which extra information goes
 * with an exported cross table: row and column level counts, row and column level names, the title
 * and the target data. The designer builds the controls, and the Load handler then replaces their
 * captions and fits the group box to the control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 集計結果の外部連携用オプション設定コントロール
    /// </summary>
    public partial class CCrossOptionForCooperationControl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CCrossOptionForCooperationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent, so these texts override the designer's. A 202
        /// by 156 client area gives a 196 by 150 group box. The anchor lets the box widen with the
        /// control but not grow taller.
        /// </summary>
        private void CCrossOptionForCooperation_Load(object sender, EventArgs e)
        {
            // 文字列を設定
            gbOptionForCooperation.Text = "連携用オプション";
            this.chkbAddInfo_RowCount.Text = "集計表の行階層数";
            this.chkbAddInfo_ColCount.Text = "集計表の列階層数";
            this.chkbAddInfo_RowName.Text = "集計表の行階層項目名";
            this.chkbAddInfo_ColName.Text = "集計表の列階層項目名";
            this.chkbAddInfo_Title.Text = "表題文字列";
            this.chkbAddInfo_DataInfo.Text = "対象データ情報";

            // サイズ設定
            gbOptionForCooperation.Size = new Size((this.ClientRectangle.Width - 6), (this.ClientRectangle.Height - 6));

            // アンカー設定
            gbOptionForCooperation.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right;
        }
    }
}
