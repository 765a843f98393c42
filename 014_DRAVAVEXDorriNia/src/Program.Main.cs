using System;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    static class Program
    {
        /// <summary>
        /// dnepDBAccess.exe "parameter file": runs one extraction job (CDneDBAccess); the exit code is
        /// its CJobInfo.EErrCode_Execute value.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            int nRetCode = (int)CJobInfo.EErrCode_Execute.SUCCESS;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (CDneDBAccess cDneDBAccess = new CDneDBAccess(args))
            {
                nRetCode = cDneDBAccess.Execute();
            }

            return nRetCode;
        }
    }
}
