using System;
using System.IO;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// dnaDBA.exe: データ抽出設定の起動。
    /// SCExecuteTool.ExecuteDBA starts it as  dnaDBA.exe "condition file" "output" count :
    /// the condition file opens in the settings window (its connection first); with none,
    /// the connection dialog comes first. The output's folder is where files are offered.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CDBAExtractInfo cDBAExtractInfo = new CDBAExtractInfo();
            cDBAExtractInfo.VariableMngr = new CVariableMngr(Path.Combine(cDBAExtractInfo.SystemDirectory, "Info\\DneVariable.xml"));
            if (0 < args.Length && !string.IsNullOrEmpty(args[0]))
            {
                string strSpecFilePath = Path.GetFullPath(args[0]);
                cDBAExtractInfo.SpecFilePath = strSpecFilePath;
                cDBAExtractInfo.SpecFileDefaultDirectory = Path.GetDirectoryName(strSpecFilePath);
                cDBAExtractInfo.SpecFileDefaultName = Path.GetFileName(strSpecFilePath);
            }
            if (1 < args.Length && !string.IsNullOrEmpty(args[1]))
            {
                cDBAExtractInfo.OutputFileDefaultDirectory = Path.GetDirectoryName(Path.GetFullPath(args[1]));
            }

            return SCExport.OutPutSpecFile(cDBAExtractInfo) ? 0 : 1;
        }
    }
}
