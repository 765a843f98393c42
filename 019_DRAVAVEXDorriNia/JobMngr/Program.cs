// dnepJobMngr.exe: written new (the repository lacks it). The schedules register it as
// "dnepJobMngr.exe <ParentProcessType> <FuncKind> <JobID> <DataCount>" (CSchedulingInfo.GetParameter).
// It reads the job from the system file, writes the job's parameter file and runs the job program that the
// job's kind names; a schedule runs the jobs it lists one after another, stopping at the first failure.
// The exit code is the job program's (0 success), or 1 when the job or its program cannot be had.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public static class CJobMngr
    {
        private const int EXIT_ERROR = 1;

        public static int Main(string[] args)
        {
            try
            {
                if (args.Length < 3)
                {
                    Console.Error.WriteLine("usage: dnepJobMngr <ParentProcessType> <FuncKind> <JobID> [DataCount]");
                    return EXIT_ERROR;
                }
                CJobInfo.EParentProcessType eParent = (CJobInfo.EParentProcessType)CCommon.ConvertString2Enum(args[0], CJobInfo.EParentProcessType.Task);
                ulong ulJobID = CCommon.ConvertString2ulong(args[2], 0);
                int nDataCount = args.Length > 3 ? CCommon.ConvertString2int(args[3], 0) : 0;

                CSystemInfo cSystemInfo = new CSystemInfo(null);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(cSystemInfo.PathSystemFile);
                cSystemInfo.Load(xmlDoc);
                return RunJob(cSystemInfo, xmlDoc, ulJobID, eParent, nDataCount);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return EXIT_ERROR;
            }
        }

        /// <summary>
        /// Runs one job (a schedule: each job it lists, in order) and returns the program's exit code.
        /// </summary>
        public static int RunJob(CSystemInfo cSystemInfo, XmlDocument xmlDoc, ulong ulJobID, CJobInfo.EParentProcessType eParent, int nDataCount)
        {
            CJobInfo cJobInfo = LoadJob(cSystemInfo, xmlDoc, ulJobID);
            if (cJobInfo == null)
            {
                Console.Error.WriteLine(string.Format("job {0} is not in the system file", ulJobID));
                return EXIT_ERROR;
            }
            if (cJobInfo is CSchedulingInfo)
            {
                foreach (CSelectedJobInfo cSelected in ((CSchedulingInfo)cJobInfo).SelectedJobInfo)
                {
                    int nRet = RunJob(cSystemInfo, xmlDoc, cSelected.ID, CJobInfo.EParentProcessType.Task, nDataCount);
                    if (nRet != 0) return nRet;
                }
                return 0;
            }

            cJobInfo.ParentProcessType = eParent;
            string strPathParam = Path.Combine(cSystemInfo.FolderTemp, SCDneDataMngrCommon.GetParamFileName((int)ulJobID, ".xml"));
            if (!cJobInfo.CreateParamFile(strPathParam, nDataCount))
            {
                Console.Error.WriteLine(string.Format("the parameter file of job {0} could not be written", ulJobID));
                return EXIT_ERROR;
            }

            ProcessStartInfo psi = MakeStartInfo(cSystemInfo, cJobInfo, strPathParam);
            if (psi == null || (psi.FileName != "mono" && !File.Exists(psi.FileName)))
            {
                Console.Error.WriteLine(string.Format("no job program for {0}", cJobInfo.FuncKind));
                return EXIT_ERROR;
            }
            psi.UseShellExecute = false;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        /// <summary>
        /// The job program the kind names, with the job's parameter file (the batch programs' order:
        /// FuncKind JobExecuteID "param" AccountDataNature AccountWindows; dnepFileTrans and dnepFileProc take the file alone).
        /// </summary>
        private static ProcessStartInfo MakeStartInfo(CSystemInfo cSystemInfo, CJobInfo cJobInfo, string strPathParam)
        {
            string strExe;
            switch (cJobInfo.FuncKind)
            {
                case CJobInfo.EFuncKind.EXTRACT: strExe = "dnepDBAccess.exe"; break;
                case CJobInfo.EFuncKind.CLEANSING: strExe = "dnepCleasing.exe"; break;
                case CJobInfo.EFuncKind.DATA_MATCHING:
                case CJobInfo.EFuncKind.FILE_APPEND:
                    return MakeProcess(Path.Combine(cSystemInfo.FolderSystem, "dnepFileTrans.exe"), string.Format("\"{0}\"", strPathParam));
                case CJobInfo.EFuncKind.SUMMARY:
                case CJobInfo.EFuncKind.APPEND:
                    return MakeProcess(Path.Combine(cSystemInfo.FolderSystem, "dnepFileProc.exe"), string.Format("\"{0}\"", strPathParam));
                case CJobInfo.EFuncKind.FILTER:
                case CJobInfo.EFuncKind.AUTOFILTER: strExe = "dnepFilter.exe"; break;
                case CJobInfo.EFuncKind.DATANATURE:
                case CJobInfo.EFuncKind.EXCEL:
                case CJobInfo.EFuncKind.CSV:
                case CJobInfo.EFuncKind.PDF:
                case CJobInfo.EFuncKind.HTML:
                case CJobInfo.EFuncKind.WEBREPORT: strExe = "dnepOutput.exe"; break;
                case CJobInfo.EFuncKind.EXAPP:
                    CExAppExcecuteProgram cProgram = ((CExAppInfo)cJobInfo).ExecuteProgram;
                    return MakeProcess(cProgram.PathApp, cProgram.Parameter);
                default:
                    return null;
            }
            return MakeProcess(Path.Combine(cSystemInfo.FolderSystem, strExe),
                string.Format("{0} {1} \"{2}\" {3} {4}", cJobInfo.FuncKind, cJobInfo.JobExecuteID, strPathParam,
                              Quote(cJobInfo.AccountDataNature), Quote(cJobInfo.AccountWindows)));
        }

        private static string Quote(string strValue)
        {
            return string.Format("\"{0}\"", strValue ?? "");
        }

        /// <summary>
        /// A .NET program runs through the same runtime as this one (mono on Linux).
        /// </summary>
        private static ProcessStartInfo MakeProcess(string strExe, string strArguments)
        {
            if (Type.GetType("Mono.Runtime") != null && strExe.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && File.Exists(strExe))
            {
                return new ProcessStartInfo("mono", string.Format("\"{0}\" {1}", strExe, strArguments));
            }
            return new ProcessStartInfo(strExe, strArguments);
        }

        /// <summary>
        /// The job of that ID in the system file, built as its kind's class (null when absent).
        /// </summary>
        public static CJobInfo LoadJob(CSystemInfo cSystemInfo, XmlDocument xmlDoc, ulong ulJobID)
        {
            foreach (XmlElement xmlElement in xmlDoc.SelectNodes(string.Format("//*[@{0}='{1}']", CJobInfo.XML_ATR_JOB_ID, ulJobID)))
            {
                CJobInfo.EFuncKind eKind = (CJobInfo.EFuncKind)CCommon.ConvertString2Enum(xmlElement.GetAttribute(CJobInfo.XML_ATR_FUNC_KIND), CJobInfo.EFuncKind.INVALID);
                CJobInfo cJobInfo = CreateJob(cSystemInfo, eKind);
                if (cJobInfo != null && cJobInfo.LoadElement_Item(xmlElement, new TreeNode()))
                {
                    cJobInfo.SystemInfo = cSystemInfo;
                    return cJobInfo;
                }
            }
            return null;
        }

        private static CJobInfo CreateJob(CSystemInfo s, CJobInfo.EFuncKind eKind)
        {
            switch (eKind)
            {
                case CJobInfo.EFuncKind.EXTRACT: return new CExtractInfo(s);
                case CJobInfo.EFuncKind.CLEANSING: return new CCleansingInfo(s);
                case CJobInfo.EFuncKind.DATA_MATCHING: return new CDataMatchingInfo(s);
                case CJobInfo.EFuncKind.SUMMARY: return new CSummaryInfo(s);
                case CJobInfo.EFuncKind.FILE_APPEND: return new CFileAppendInfo(s);
                case CJobInfo.EFuncKind.ETL: return new CEtlInfo(s);
                case CJobInfo.EFuncKind.APPEND: return new CAppendInfo(s);
                case CJobInfo.EFuncKind.DATANATURE: return new CExportDataNatureInfo(s);
                case CJobInfo.EFuncKind.EXCEL: return new CExportExcelInfo(s);
                case CJobInfo.EFuncKind.CSV: return new CExportCsvInfo(s);
                case CJobInfo.EFuncKind.PDF: return new CExportPdfInfo(s);
                case CJobInfo.EFuncKind.HTML: return new CExportHtmlInfo(s);
                case CJobInfo.EFuncKind.WEBREPORT: return new CExportWebReportInfo(s);
                case CJobInfo.EFuncKind.EXAPP: return new CExAppInfo(s);
                case CJobInfo.EFuncKind.SCHEDULING: return new CSchedulingInfo(s);
                default: return null;
            }
        }
    }
}
