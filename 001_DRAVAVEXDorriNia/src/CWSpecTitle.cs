/*
 * Edits a title specification in a user control. The TitleSpec setter loads a CSpecTitle into the
 * check boxes, the text box and the font combos. The getter builds a new CSpecTitle from their
 * current state. The automatic title has no control of its own, so m_autoTitle holds it from set
 * to get and it passes through unchanged.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    internal partial class CWSpecTitle : UserControl
    {
        private string m_autoTitle;

        public CWSpecTitle()
        {
            this.InitializeComponent();
            // Fills the combo items once InitializeComponent has created the combos.
            this.cmbFontFamilyItemAxis.InitComboBoxItem();
            this.cmbFontSizeItemAxis.InitComboBoxItem();
        }

        private void checkBoxAuto_Click(object sender, EventArgs e)
        {
            this.textBoxManual.Enabled = !this.checkBoxAuto.Checked;
        }

        public string Caption
        {
            get
            {
                return this.labelCaption.Text;
            }
            set
            {
                this.labelCaption.Text = value;
            }
        }

        public CSpecTitle TitleSpec
        {
            get
            {
                CSpecTitle title1 = new CSpecTitle();
                title1.AutoDetermine = this.checkBoxAuto.Checked;
                title1.Visible = !this.checkBoxHide.Checked;
                title1.AutoTitle = this.m_autoTitle;
                title1.ManualTitle = this.textBoxManual.Text;
                // Rebuilds the font from the selected family name and size.
                title1.Font = CCommon.CreateFont(this.cmbFontFamilyItemAxis.SelectedFontFamily, this.cmbFontSizeItemAxis.SelectedFontSize);
                return title1;
            }
            set
            {
                this.checkBoxAuto.Checked = value.AutoDetermine;
                this.checkBoxHide.Checked = !value.Visible;
                // Repeats the Click handler's rule, because setting Checked in code does not raise
                // Click.
                this.textBoxManual.Enabled = !value.AutoDetermine;
                this.m_autoTitle = value.AutoTitle;
                this.textBoxManual.Text = value.ManualTitle;
                this.cmbFontFamilyItemAxis.SelectedFontFamily = value.Font.FontFamily.Name;
                this.cmbFontSizeItemAxis.SelectedFontSize = value.Font.Size;
            }
        }

        public void RestoreDefault()
        {
            this.TitleSpec = new CSpecTitle();
        }

        public bool ValidateSettings(out string message)
        {
            // Performs no checks, so the settings are always valid and the message is empty.
            message = "";
            return true;
        }
    }
}
