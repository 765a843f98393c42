/*
 * Wraps an option group so callers read and write the export-dialog choice as an
 * EExportSaveUserSetting, casting the group's integer Value to and from that enum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static DRAVAVEX.DorriNia.SCOutputCommon;

namespace DRAVAVEX.DorriNia
{
    public partial class CExportDefaultSettingControl : UserControl
    {
        public EExportSaveUserSetting ExportSaveUserSetting
        {
            // Value 0 selects the previous export's settings and 1 this dialog's, so the enum's
            // numbers must line up with these.
            get { return (EExportSaveUserSetting)(ogUseDefault.Value); }
            set { ogUseDefault.Value = (int)value; }
        }

        public CExportDefaultSettingControl()
        {
            InitializeComponent();
            soUserSetting.Text = "前回の出力時に設定した内容を利用する";
            soUserSetting.Value = 0;
            soDefault.Text = "このダイアログで設定した内容を利用する";
            soDefault.Value = 1;
            // Starts with the previous-output option selected.
            ogUseDefault.Value = 0;
        }

        private void CExportDefaultSettingControl_Load(object sender, EventArgs e)
        {
            // Leaves a 6-pixel margin; anchoring all sides then keeps the group resizing with the
            // control.
            ogUseDefault.Size = new Size (ClientRectangle.Width - 6, ClientRectangle.Height - 6);
            ogUseDefault.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        }
    }
}
