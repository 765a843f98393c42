/*
 * Shows a two-option radio-button choice of null handling, zero or not plotted, and exposes it as
 * an ENullHandling value read from and written back to the buttons.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public partial class CWSpecNullHandling : UserControl
    {
        public CWSpecNullHandling()
        {
            InitializeComponent();
        }
        
        public ENullHandling NullHandling
        {
            get
            {
                ENullHandling eNH = ENullHandling.NH_ZERO;
                // Whenever the zero button is unchecked, even with neither button checked, the
                // getter reports NH_DONTPLOT.
                if (radioButtonZero.Checked)
                {
                    eNH = ENullHandling.NH_ZERO;
                }
                else
                {
                    eNH = ENullHandling.NH_DONTPLOT;
                }
                return eNH;
            }
            set
            {
                switch (value)
                {
                    case ENullHandling.NH_ZERO:
                        radioButtonZero.Checked = true;
                        break;
                    case ENullHandling.NH_DONTPLOT:
                        radioButtonDontPlot.Checked = true;
                        break;
                    // Any other enum value selects the zero button, so reading the property
                    // afterwards yields NH_ZERO.
                    default:
                        radioButtonZero.Checked = true;
                        break;
                }
            }
        }
        
        public void RestoreDefault()
        {
            radioButtonZero.Checked = true;
        }

        /// <summary>
        /// Always returns true with an empty message.
        /// </summary>
        public bool ValidateSettings(out string message)
        {
            message = "";

            return (true);
        }
    }
}
