/*
 * Starts the installer's launch window on an STA thread and runs its message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    static class Program
    {
        /// <summary>
        /// インストーラ起動画面(Form1)を表示する。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
