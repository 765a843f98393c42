/*
 * Builds one CDneOutput from the command-line arguments, returns its Execute result as the exit
 * code, and disposes it once it exists.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 主程序。产生1个新CDneOutput对象，并由它来处理所有功能.
    /// </summary>
    internal static class Program
    {
        /// <summary>应用程序的主入口点。</summary>
        [STAThread]
        private static int Main(string[] args)
        {
            CDneOutput DneO;
            int nRet;

            nRet = 0;
            // A null start lets the finally block skip Dispose if the constructor throws.
            DneO = null;
            try
            {
                DneO = new DRAVAVEX.DorriNia.CDneOutput(args);
                // The cast turns Execute's result into the process exit code.
                nRet = (int)(DneO.Execute());
            }
            finally
            {
                if (DneO != null) DneO.Dispose();
            }
            return nRet;
        }
    }
}
