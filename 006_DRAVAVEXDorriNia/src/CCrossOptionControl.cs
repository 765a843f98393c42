/*
 * A user control with three option check boxes in a group box; on Load it resets their captions
 * and fits the box to the client area, anchored on all sides.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    public partial class CCrossOptionControl : UserControl {
        public CCrossOptionControl() {
            InitializeComponent();
        }

        private void CCrossOptionControl_Load(object sender, EventArgs e) {
            gbAdditiveInformation.Text = "付加情報";
            chkbAddInfo_Title.Text = "表題文字列";
            chkbAddInfo_DataInfo.Text = "対象データ情報";
            chkbAddInfo_Unit.Text = "単位";

            // At a 335 by 90 client size this gives 329 by 84.
            gbAdditiveInformation.Size = new System.Drawing.Size
                (ClientRectangle.Width - 6, ClientRectangle.Height - 6);
            gbAdditiveInformation.Anchor =
                (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
        }
    }
}
