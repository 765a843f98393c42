/*
 * A user control with five option check boxes in a group box; on Load it replaces the captions set
 * by InitializeComponent and sizes the box to the client area.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CListOptionForCooperationControl : UserControl
    {
        public CListOptionForCooperationControl()
        {
            InitializeComponent();
        }

        private void CListOptionForCooperation_Load(object sender, EventArgs e)
        {
            gbOptionForCooperation.Text = "連携用オプション";
            chkbAddInfo_Mode.Text = "表示モードの種別";
            chkbAddInfo_KeyCount.Text = "集計キー項目数";
            chkbAddInfo_KeyPos.Text = "集計キー項目の位置";
            chkbAddInfo_Title.Text = "表題文字列";
            chkbAddInfo_DataInfo.Text = "対象データ情報";

            // A 192 by 134 client size gives 186 by 128; with no Bottom anchor, the box keeps that
            // height if the control grows taller.
            gbOptionForCooperation.Size = new System.Drawing.Size
                (ClientRectangle.Width - 6, ClientRectangle.Height - 6);
            gbOptionForCooperation.Anchor =
                (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
        }
    }
}
