/*
 * Runs the log daemon dneLogdV4.exe under mono as a separate process, each test in its own
 * temporary folder. The constructor copies the shipped HKLM settings into Mono's registry and
 * unregisters any remoting channels left in this process. Each test starts the daemon on the "log"
 * subfolder and waits for its start line in the file-based event log. It then drives the daemon
 * through CLogClient or CIpcClient and polls the files the daemon writes. xunit makes a new
 * instance per test, so Dispose kills a daemon that is still running and removes that test's
 * folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// The log daemon dneLogdV4.exe (011), started as its own process the way its start script
    /// (011_DRAVAVEXDorriNia/dneLogdV4.sh) does, and driven through 002's CLogClient and CIpcClient.
    /// </summary>
    public class Part011Tests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so every instance gets its own
        /// folder name and no two tests share log files.
        /// </summary>
        private readonly string m_strWork = Path.Combine(Path.GetTempPath(), "Part011Tests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Set by StartDaemon or by a direct Run call; it stays null in tests that start no
        /// process, which is why Dispose checks it.
        /// </summary>
        private Process m_Daemon;

        private string FolderLog => Path.Combine(m_strWork, "log");
        private string FolderEventLog => Path.Combine(m_strWork, "eventlog");

        public Part011Tests()
        {
            InstallRegistry();
            // Code of other parts run earlier in this test process may leave its remoting channels
            // registered ("tcp", "ipc client"); a program has one of each, so these tests start clean.
            foreach (System.Runtime.Remoting.Channels.IChannel channel in System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels)
            {
                System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(channel);
            }
        }

        public void Dispose()
        {
            if (m_Daemon != null && !m_Daemon.HasExited)
            {
                // WaitForExit after Kill lets the process finish exiting before the folder it
                // writes to is deleted.
                m_Daemon.Kill();
                m_Daemon.WaitForExit();
            }
            // Only IOException is swallowed, so a folder left in temp does not fail the test;
            // other exceptions still propagate.
            try { Directory.Delete(m_strWork, true); } catch (IOException) { }
        }

        /// <summary>Puts the shipped HKLM settings where Mono keeps HKLM, as the start script does.</summary>
        private static void InstallRegistry()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the bin folder until a parent holds 011_DRAVAVEXDorriNia. If no parent
            // holds it, GetDirectoryName returns null at the root and Path.Combine then throws
            // ArgumentNullException.
            while (!Directory.Exists(Path.Combine(strDir, "011_DRAVAVEXDorriNia")))
            {
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            }
            string strFrom = Path.Combine(strDir, "011_DRAVAVEXDorriNia", "registry", "LocalMachine");
            // MONO_REGISTRY_PATH, when set, replaces the default registry root, so the files go
            // where this process and the daemon look.
            string strTo = Path.Combine(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") ?? "/etc/mono/registry", "LocalMachine");
            foreach (string strFile in Directory.GetFiles(strFrom, "*", SearchOption.AllDirectories))
            {
                // Keeps the part after the source root and its separator. For example,
                // ".../LocalMachine/software/x/values.xml" becomes "software/x/values.xml" under
                // strTo.
                string strTarget = Path.Combine(strTo, strFile.Substring(strFrom.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(strTarget));
                File.Copy(strFile, strTarget, true);
            }
        }

        private Process Run(string strArguments)
        {
            // The exe path is quoted so that a bin folder with spaces stays one argument.
            ProcessStartInfo psi = new ProcessStartInfo("mono",
                string.Format("\"{0}\" {1}", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dneLogdV4.exe"), strArguments));
            psi.UseShellExecute = false;
            // MONO_IOMAP=all makes Mono map case and backslash differences in file paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            // With "local:" and a folder, Mono's EventLog writes entries as files there, which
            // EventLogText reads.
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + FolderEventLog;
            return Process.Start(psi);
        }

        /// <summary>Starts the daemon on the log folder and waits for its start line.</summary>
        private void StartDaemon()
        {
            m_Daemon = Run(string.Format("\"{0}\"", FolderLog));
            // Passes once the daemon's start message appears in any event log file; the message is
            // matched as literal text.
            Assert.True(WaitFor(() => EventLogText().Contains("が起動しました。")), "the daemon did not start");
        }

        private string EventLogText()
        {
            if (!Directory.Exists(FolderEventLog))
            {
                return "";
            }
            // Joins every *.log file under the folder in GetFiles order. Callers only test
            // Contains, so the order does not matter.
            return string.Concat(Directory.GetFiles(FolderEventLog, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        private static bool WaitFor(Func<bool> fnDone)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(30);
            // Polls every 200 ms for up to 30 s. The last call decides the result, so a condition
            // that turns true at the deadline still passes.
            while (!fnDone() && DateTime.Now < dtEnd)
            {
                Thread.Sleep(200);
            }
            return fnDone();
        }

        private string ReadLog(string strName)
        {
            string strPath = Path.Combine(FolderLog, strName);
            // A file not yet created reads as empty, so WaitFor predicates return false until the
            // daemon writes it.
            return File.Exists(strPath) ? File.ReadAllText(strPath) : "";
        }

        /// <summary>Writes one operation log and one job log through CLogClient, as the other parts do.</summary>
        private static void WriteLogs(string strMark)
        {
            using (CLogClient LogClient = new CLogClient(CCommonFile.GetLoggingTcpURI()))
            {
                CLogInfo Operation = new CLogInfo(CLogInfo.ELogKind.OPERATION, CLogInfo.ELogCommand.WRITE);
                Operation.OperationLogInfo.DateTime = DateTime.Now;
                Operation.OperationLogInfo.Status = CLogInfo.STR_STATUS_SUCCESS;
                Operation.OperationLogInfo.Summary = "operation " + strMark;
                LogClient.PutLog(Operation);

                CLogInfo Job = new CLogInfo(CLogInfo.ELogKind.JOB, CLogInfo.ELogCommand.WRITE);
                // The job ID comes from this test process's id.
                Job.JobLogInfo.JobExecuteID = CLogInfo.GetJobDetailedLogID(Process.GetCurrentProcess().Id);
                Job.JobLogInfo.DateTime = Job.JobLogInfo.DateTimeEnd = DateTime.Now;
                Job.JobLogInfo.Status = CLogInfo.STR_STATUS_NORMAL;
                Job.JobLogInfo.Summary = "job " + strMark;
                LogClient.PutLog(Job);
            }
        }

        [Fact]
        public void Start_CreatesFolderAndJobDetailedAndKeepsRunning()
        {
            StartDaemon();

            Assert.True(Directory.Exists(Path.Combine(FolderLog, CLogServer.FOLDER_JOBDETAILED_LOG)));
            // The one-second pause checks that the daemon stays up after its start line instead of
            // exiting at once.
            Thread.Sleep(1000);
            Assert.False(m_Daemon.HasExited);
        }

        [Fact]
        public void Logs_FromCLogClient_LandInTheDaemonsLogFiles()
        {
            StartDaemon();

            WriteLogs("A1");

            // The daemon writes in another process, so each log file is polled rather than read
            // once.
            Assert.True(WaitFor(() => ReadLog("Operation.dnlog").Contains("operation A1")));
            Assert.True(WaitFor(() => ReadLog("Job.dnlog").Contains("job A1")));
        }

        [Fact]
        public void Stop_ThroughCIpcClient_WritesEndLineAndExits()
        {
            StartDaemon();

            new CIpcClient(CCommonFile.GetLoggingIpcURI()).SetMode(CIpcRemoteTrance.EProcessMode.STOP);

            // WaitForExit returns false after 30 s, which fails the assert rather than hanging the
            // test.
            Assert.True(m_Daemon.WaitForExit(30000));
            Assert.Equal(0, m_Daemon.ExitCode);
            Assert.Contains("が終了しました。", EventLogText());
        }

        [Fact]
        public void Stop_WhileAJobDetailedLogIsOpen_KeepsItsEntries()
        {
            StartDaemon();

            string strID;
            using (CLogClient LogClient = new CLogClient(CCommonFile.GetLoggingTcpURI()))
            {
                // The same ID names the detailed log file checked at the end of the test.
                strID = LogClient.JobExecutID = CLogInfo.GetJobDetailedLogID(Process.GetCurrentProcess().Id);
                CLogInfo Open = new CLogInfo(CLogInfo.ELogKind.JOB_DETAIL, CLogInfo.ELogCommand.OPEN);
                Open.JobLogDetailedInfo.ID = strID;
                LogClient.PutLog(Open);
                SCLog.WriteJobDetailedLog(LogClient, CLogInfo.STR_STATUS_NORMAL, "dnepDBAccess.exe", "step C3", 30);
            }

            // The job is still running (its detailed log not closed) when the daemon is stopped.
            new CIpcClient(CCommonFile.GetLoggingIpcURI()).SetMode(CIpcRemoteTrance.EProcessMode.STOP);

            Assert.True(m_Daemon.WaitForExit(30000));
            // No CLOSE is sent, so the file read here shows the entries the daemon kept when it
            // stopped with the log open.
            Assert.Contains("step C3", ReadLog(Path.Combine(CLogServer.FOLDER_JOBDETAILED_LOG, CLogInfo.MakeJobDetailedLogFileName(strID))));
        }

        [Fact]
        public void Renew_RestartsServers_AndLogsStillLand()
        {
            StartDaemon();

            using (CLogClient LogClient = new CLogClient(CCommonFile.GetLoggingTcpURI()))
            {
                LogClient.RenewCDneLoged();
            }

            // "End Reboot" in the event log marks the end of the renew. The writes that follow
            // show that the servers accept clients again.
            Assert.True(WaitFor(() => EventLogText().Contains("End Reboot")));
            WriteLogs("B2");
            Assert.True(WaitFor(() => ReadLog("Operation.dnlog").Contains("operation B2")));
            Assert.False(m_Daemon.HasExited);
        }

        [Fact]
        public void NoArgument_ReturnsZeroAtOnce()
        {
            // With no folder argument the daemon exits with 0 and creates no log folder.
            m_Daemon = Run("");

            Assert.True(m_Daemon.WaitForExit(20000));
            Assert.Equal(0, m_Daemon.ExitCode);
            Assert.False(Directory.Exists(FolderLog));
        }

        [Fact]
        public void CheckParams_CutsTheQuotesTheServiceBundlesTheFolderIn()
        {
            // 018 starts the daemon with CCommonFile.BundleDoubleQuotation(folder).
            using (CFenvivexLogd Logd = new CFenvivexLogd(null))
            {
                // The folder is wrapped in double quotes. The Directory.Exists check on the
                // unquoted path shows that CheckParams removed them before it made the folder.
                Assert.True(Logd.CheckParams(new[] { "\"" + FolderLog + "\"" }));
            }

            Assert.True(Directory.Exists(Path.Combine(FolderLog, CLogServer.FOLDER_JOBDETAILED_LOG)));
        }
    }
}
