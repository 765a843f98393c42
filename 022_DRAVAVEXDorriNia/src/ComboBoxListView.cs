/*
 * A ListView that sets its font when created and takes keyboard focus whenever it receives a
 * scroll message.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    public class ComboBoxListView : ListView
    {
        private IContainer components;

        public ComboBoxListView()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message msg)
        {
            const int WM_HSCROLL = 0x114;
            const int WM_VSCROLL = 0x115;
            // Focus is taken on each horizontal or vertical scroll message before the base class
            // handles it, so scrolling the list moves focus into it even if focus was elsewhere.
            if (msg.Msg == WM_VSCROLL || msg.Msg == WM_HSCROLL)
            {
                this.Focus();
            }
            base.WndProc(ref msg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.ResumeLayout(false);
        }
    }
}
