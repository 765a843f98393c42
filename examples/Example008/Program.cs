using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DRAVAVEX.DorriNia;

namespace Example008
{
    /// <summary>
    /// Runs 008's jobs on a Shift_JIS CSV with a header row.
    /// Usage:
    ///   Example008.exe edit    &lt;source.csv&gt; &lt;spec.cse&gt;              opens the editor; the spec is loaded if it exists
    ///   Example008.exe run     &lt;source.csv&gt; &lt;spec.cse|.cle&gt; &lt;out.csv&gt; writes the output CSV
    ///   Example008.exe convert &lt;source.csv&gt; &lt;in.cle&gt; &lt;out.cse&gt;      converts an old .cle spec
    /// The result (SCCleaningExport.ERetValue) is printed and is the exit code.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example008.exe edit|run|convert <source.csv> <spec> [out]");
                return 2;
            }
            CDataCleaningInfo cInfo = NewInfo(args[1], args[2]);
            switch (args[0])
            {
                case "edit":
                    {
                        Application.EnableVisualStyles();
                        SCCleaningExport.ERetValue ret = SCCleaningExport.OutPutSpecFile(cInfo);
                        Console.WriteLine("{0} {1}", ret, cInfo.SpecFilePath);
                        return (int)ret;
                    }
                case "run":
                    {
                        cInfo.OutPutFilePath = Path.GetFullPath(args[3]);
                        SCCleaningExport.ERetValue ret = SCCleaningExport.Execute(cInfo);
                        Console.WriteLine("{0} {1}", ret, cInfo.OutPutFilePath);
                        return (int)ret;
                    }
                case "convert":
                    {
                        CDataProcessingInfo cProcessingInfo;
                        bool fOK = new CConvertCleansingFile().ConvertDataProcessingInfo(ref cInfo, out cProcessingInfo);
                        if (fOK)
                        {
                            cProcessingInfo.Write(Path.GetFullPath(args[3]));
                        }
                        Console.WriteLine("{0} {1}", fOK ? "SUCCESS" : "FAILED", args[3]);
                        return fOK ? 0 : 2;
                    }
            }
            Console.Error.WriteLine("unknown command: " + args[0]);
            return 2;
        }

        /// <summary>
        /// The job settings a client would pass: Shift_JIS, CRLF, comma, item names in row 1.
        /// </summary>
        private static CDataCleaningInfo NewInfo(string strSource, string strSpec)
        {
            CDataCleaningInfo cInfo = new CDataCleaningInfo();
            cInfo.SourceFilePath = Path.GetFullPath(strSource);
            cInfo.SpecFilePath = Path.GetFullPath(strSpec);
            cInfo.SpecFolderPath = Path.GetDirectoryName(cInfo.SpecFilePath);
            cInfo.TmpFolderPath = Path.GetTempPath();
            cInfo.JobName = "Example008";
            cInfo.EncodeType = SCFileDifine.EEncodeType.SHIFT_JIS;
            cInfo.NewLineCode = SCFileDifine.ENewLineCode.CRLF;
            cInfo.SeparatorCode = SCFileDifine.ESeparatorCode.COMMA;
            cInfo.ItemHeaderType = SCDefine.EItemHeaderType.ORDER;
            cInfo.ItemHeaderRowNo = 1;
            return cInfo;
        }
    }
}
