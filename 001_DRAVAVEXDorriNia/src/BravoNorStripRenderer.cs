/*
 * Paints each tool strip's background plain white over the professional renderer's look, while
 * button backgrounds are left entirely to the base renderer.
 */
using System.Windows.Forms;
using System.Drawing;

namespace DRAVAVEX.DorriNia
{
    class BravoNorStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBackground(e);
            // The base call runs first, so this fill covers whatever it drew inside
            // AffectedBounds.
            SolidBrush sbrsh = new SolidBrush(Color.White); 
            e.Graphics.FillRectangle(sbrsh, e.AffectedBounds);
            sbrsh.Dispose();
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            base.OnRenderButtonBackground(e);
        }
    }
}
