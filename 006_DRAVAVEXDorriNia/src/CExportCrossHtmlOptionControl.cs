/*
 * A user control that pairs a "continuous display" checkbox with a cross-tab option control and,
 * when loaded, stretches that option control to fill its own width.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CExportCrossHtmlOptionControl : UserControl
    {
        public CExportCrossHtmlOptionControl()
        {
            this.InitializeComponent();
        }

        private void CExportCrossHtmlOptionControl_Load(object sender, EventArgs e)
        {
            // Runs at load, so it replaces the checkbox caption set during InitializeComponent.
            this.chkbContinuousDisplayData.Text = "集計項目名を連続表示する";
            // Sizes the option control to this control's client width first, so the left-and-right
            // anchor below keeps it that wide as this control is resized.
            this.CrossOptionControl.Width = base.ClientRectangle.Width;
            this.CrossOptionControl.Anchor = (AnchorStyles.Left | AnchorStyles.Right) | AnchorStyles.Top;
        }
    }
}
