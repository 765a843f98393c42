/*
 * Declares the handler signature for color-change notifications, which carry a sender and a
 * ColorChangeArgs.
 */
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);
}
