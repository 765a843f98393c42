/*
 * Builds the cleaner from the command-line arguments, runs it once, and returns its error code as
 * the process exit code.
 */
using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static int Main(string[] args) {
            // .exeの戻り値とコードで定義しているEErrCode_Executeを一致させるため最初にnRetCodeに値を入れる。
            int nRetCode = (int)CJobInfo.EErrCode_Execute.SUCCESS;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Only the first argument is read, as the parameter file path, with double quotes
            // removed.
            using (CDneCleasing cDneCleasing = new CDneCleasing(args)) {
                nRetCode = cDneCleasing.Execute();
            }

            return nRetCode;
        }
    }
}
