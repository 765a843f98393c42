// dnepJobMngr.exe: written new (the repository lacks it). The schedules register it as
// "dnepJobMngr.exe <ParentProcessType> <FuncKind> <JobID> <DataCount>" (CSchedulingInfo.GetParameter).
// It reads the job from the system file, writes the job's parameter file and runs the job program that the
// job's kind names; a schedule runs the jobs it lists one after another under one job execute ID, stopping at
// the first failure, then sends the data-alert mail when the options ask for it. Each run opens and closes the
// job detailed log of its execute ID (the programs write to it) and writes a job log entry per job.
// The exit code is the job program's (0 success), or 1 when the job or its program cannot be had.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public static class CJobMngr
    {
        private const int EXIT_ERROR = 1;
        private static readonly string MODULE_NAME = CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnepJobMngr, typeof(CLogInfo.EServerModuleName));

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
        /// Runs one job (a schedule: each job it lists, in order) under a new job execute ID and returns the
        /// program's exit code. The job detailed log of that ID is opened before the programs start and closed after.
        /// </summary>
        public static int RunJob(CSystemInfo cSystemInfo, XmlDocument xmlDoc, ulong ulJobID, CJobInfo.EParentProcessType eParent, int nDataCount)
        {
            CJobInfo cJobInfo = LoadJob(cSystemInfo, xmlDoc, ulJobID);
            if (cJobInfo == null)
            {
                Console.Error.WriteLine(string.Format("job {0} is not in the system file", ulJobID));
                return EXIT_ERROR;
            }
            using (CLogClient LogClient = new CLogClient(CCommonFile.GetLoggingTcpURI()))
            {
                LogClient.JobExecutID = CLogInfo.GetJobDetailedLogID(Process.GetCurrentProcess().Id);
                PutJobDetailedLog(LogClient, CLogInfo.ELogCommand.OPEN);
                try
                {
                    if (!(cJobInfo is CSchedulingInfo))
                    {
                        return RunJob(cSystemInfo, cJobInfo, eParent, nDataCount, LogClient);
                    }
                    DateTime dtStart = DateTime.Now;
                    cJobInfo.ParentProcessType = eParent;
                    int nRet = 0;
                    foreach (CSelectedJobInfo cSelected in ((CSchedulingInfo)cJobInfo).SelectedJobInfo)
                    {
                        CJobInfo cSelectedJob = LoadJob(cSystemInfo, xmlDoc, cSelected.ID);
                        nRet = cSelectedJob == null ? EXIT_ERROR : RunJob(cSystemInfo, cSelectedJob, CJobInfo.EParentProcessType.Task, nDataCount, LogClient);
                        if (nRet != 0) break;
                    }
                    COptionInfo cOption = new COptionInfo();
                    if (cOption.Load(xmlDoc) && cOption.UseMailDataAlert == COptionInfo.EUseMailAlert.YES)
                    {
                        CMail cMail = new CMail(cOption);
                        if (!cMail.SendDataAlertMail(LogClient.JobExecutID, (CSchedulingInfo)cJobInfo, xmlDoc))
                        {
                            SCLog.WriteJobDetailedLog(LogClient, CLogInfo.STR_STATUS_ERROR, MODULE_NAME, cMail.ErrorMessage, 10);
                        }
                    }
                    WriteJobLog(LogClient, cJobInfo, dtStart, nRet);
                    return nRet;
                }
                finally
                {
                    PutJobDetailedLog(LogClient, CLogInfo.ELogCommand.CLOSE);
                }
            }
        }

        /// <summary>
        /// Runs one job (not a schedule) under the log client's job execute ID and writes its job log entry.
        /// </summary>
        private static int RunJob(CSystemInfo cSystemInfo, CJobInfo cJobInfo, CJobInfo.EParentProcessType eParent, int nDataCount, CLogClient LogClient)
        {
            DateTime dtStart = DateTime.Now;
            int nRet = RunProgram(cSystemInfo, cJobInfo, eParent, nDataCount, LogClient.JobExecutID);
            WriteJobLog(LogClient, cJobInfo, dtStart, nRet);
            return nRet;
        }

        private static int RunProgram(CSystemInfo cSystemInfo, CJobInfo cJobInfo, CJobInfo.EParentProcessType eParent, int nDataCount, string strJobExecuteID)
        {
            cJobInfo.ParentProcessType = eParent;
            cJobInfo.JobExecuteID = strJobExecuteID;
            string strPathParam = Path.Combine(cSystemInfo.FolderTemp, SCDneDataMngrCommon.GetParamFileName((int)cJobInfo.JobID, ".xml"));
            if (!cJobInfo.CreateParamFile(strPathParam, nDataCount))
            {
                Console.Error.WriteLine(string.Format("the parameter file of job {0} could not be written", cJobInfo.JobID));
                return EXIT_ERROR;
            }
            if (cJobInfo is CEtlInfo)
            {
                return RunEtl(cSystemInfo.WahaInfo, (CEtlInfo)cJobInfo, nDataCount);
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
        /// An ETL job runs its ETL tool job (found by its ID in the tool's job list) through the tool's JobRun;
        /// without the tool the wrapper answers its not-installed code.
        /// </summary>
        private static int RunEtl(CWahaWrapper cWaha, CEtlInfo cEtlInfo, int nDataCount)
        {
            StringBuilder sbJobPath = new StringBuilder(CWahaWrapper.MAX_LEN_ETL_BUFFER);
            cWaha.ReadJobListFile();
            cWaha.GetJobPathByID((uint)cEtlInfo.WahaID, sbJobPath, CWahaWrapper.MAX_LEN_ETL_BUFFER);
            string strPathJobRun = cWaha.GetWahaInfo() != null ? cWaha.GetWahaInfo().PathJobRun : "";
            return cWaha.Execute(true, new ProcessStartInfo(strPathJobRun, cWaha.GetJobRunCommand(sbJobPath.ToString(), nDataCount)) { UseShellExecute = false });
        }

        /// <summary>
        /// Opens or closes the job detailed log of the client's job execute ID.
        /// </summary>
        private static void PutJobDetailedLog(CLogClient LogClient, CLogInfo.ELogCommand eCommand)
        {
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.JOB_DETAIL, eCommand);
            LogInfo.JobLogDetailedInfo.ID = LogClient.JobExecutID;
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// The job log entry of one run: kind, name, start, end, status and the job execute ID.
        /// </summary>
        private static void WriteJobLog(CLogClient LogClient, CJobInfo cJobInfo, DateTime dtStart, int nRet)
        {
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.JOB, CLogInfo.ELogCommand.WRITE);
            LogInfo.JobLogInfo.JobExecuteID = LogClient.JobExecutID;
            LogInfo.JobLogInfo.JobID = cJobInfo.JobID.ToString();
            LogInfo.JobLogInfo.FuncKind = CCommon.GetEnumMessage(cJobInfo.FuncKind, typeof(CJobInfo.EFuncKind));
            LogInfo.JobLogInfo.JobName = cJobInfo.Name;
            LogInfo.JobLogInfo.AccountWindows = cJobInfo.AccountWindows;
            LogInfo.JobLogInfo.AccountDataNature = cJobInfo.AccountDataNature;
            LogInfo.JobLogInfo.Parent = cJobInfo.ParentProcessType.ToString();
            LogInfo.JobLogInfo.DateTime = dtStart;
            LogInfo.JobLogInfo.DateTimeEnd = DateTime.Now;
            LogInfo.JobLogInfo.Status = nRet == 0 ? CLogInfo.STR_STATUS_NORMAL : CLogInfo.STR_STATUS_ERROR;
            LogInfo.JobLogInfo.Summary = string.Format("終了コード：{0}", nRet);
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// The job program the kind names, with the job's parameter file (the batch programs' order:
        /// FuncKind JobExecuteID "param" AccountDataNature AccountWindows; dnepDBAccess, dnepCleasing, dnepFileTrans
        /// and dnepFileProc take the file alone). ETL jobs run through the ETL tool's wrapper instead.
        /// </summary>
        private static ProcessStartInfo MakeStartInfo(CSystemInfo cSystemInfo, CJobInfo cJobInfo, string strPathParam)
        {
            string strExe;
            switch (cJobInfo.FuncKind)
            {
                case CJobInfo.EFuncKind.EXTRACT:
                    return MakeProcess(Path.Combine(cSystemInfo.FolderSystem, "dnepDBAccess.exe"), Quote(strPathParam));
                case CJobInfo.EFuncKind.CLEANSING:
                    return MakeProcess(Path.Combine(cSystemInfo.FolderSystem, "dnepCleasing.exe"), Quote(strPathParam));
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
