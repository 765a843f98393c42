/*
 * Runs the server end to end and in process. StartService fills the shipped system-file template
 * with a per-test data folder and free port and writes registry values for the log daemon. It then
 * launches the start script with environment variables that point the registry, event log and temp
 * folder into that folder. Tests talk to the server over IPC through the remote object for logon
 * and reload, and over TCP with SCProtocol frames through Client. Some TCP answers hand back a
 * second port for a data transfer. Some tests start a CSocketMngr in this process instead. Dispose
 * stops the service, kills leftover processes and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using DRAVAVEX.DorriNia;
using Xunit;

namespace DorriNia.Tests
{
    /// <summary>
    /// The server dneSvcV4 (018): started with its start script (018_DRAVAVEXDorriNia/dneSvcV4.sh, mono-service)
    /// on a data folder of its own and a registry of its own, spoken to as the server manager does (IPC,
    /// 019's CRemoteObjectForSvc) and as a client does (TCP frames built with the project's SCProtocol).
    /// </summary>
    public class Part018Tests : IDisposable
    {
        /// <summary>
        /// One data folder per test instance; the service's paths are placed under it, and
        /// OwnProcesses finds this test's processes by searching command lines for this string.
        /// </summary>
        private readonly string m_strWork = Path.Combine(Path.GetTempPath(), "Part018Tests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Chosen once per instance and written into the system file, so the service listens where
        /// Client and PortAnswers connect.
        /// </summary>
        private readonly int m_nPort = FreePort();
        /// <summary>
        /// The bash process that execs the start script; StopService and the stop test check
        /// whether it has exited.
        /// </summary>
        private Process m_Script;

        /// <summary>
        /// Root of the registry handed to Mono through MONO_REGISTRY_PATH.
        /// </summary>
        private string Registry => Path.Combine(m_strWork, "registry");
        /// <summary>
        /// The system file the service reads; the reload test rewrites it in place while the
        /// service runs.
        /// </summary>
        private string SystemFile => Path.Combine(m_strWork, "Server", "Info", "DneSvrMngr.xml");
        /// <summary>
        /// Folder behind the event log through MONO_EVENTLOG_TYPE; its *.log files are shown when
        /// start-up fails.
        /// </summary>
        private string FolderEventLog => Path.Combine(m_strWork, "eventlog");

        public void Dispose()
        {
            // Stopping first lets the service shut down normally; whatever still runs from this
            // test is then killed so it cannot keep the port or the folder.
            StopService();
            foreach (Process p in OwnProcesses())
            {
                p.Kill();
            }
            // rm, which does not follow the links to the programs
            Process.Start("rm", "-rf \"" + m_strWork + "\"").WaitForExit();
        }

        internal static string RepoRoot()
        {
            string strDir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one folder at a time from the test output folder until it finds the one
            // that holds the 018 project folder, taken as the repository root.
            while (!Directory.Exists(Path.Combine(strDir, "018_DRAVAVEXDorriNia")))
            {
                // The trailing separator is trimmed first, because GetDirectoryName("a/b/")
                // returns "a/b" and the loop would never move up.
                strDir = Path.GetDirectoryName(strDir.TrimEnd(Path.DirectorySeparatorChar));
            }
            return strDir;
        }

        private static int FreePort()
        {
            // Binding port 0 on loopback makes the OS choose an unused port, which is read back
            // and released for the service or another listener to bind.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int n = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return n;
        }

        /// <summary>
        /// Writes the shipped system file (own port; edited when asked), gives the log daemon a port of
        /// its own in the registry, and runs the start script.
        /// </summary>
        private void StartService(Func<string, string> fnEdit = null)
        {
            string strRoot = RepoRoot();
            string strTemplate = File.ReadAllText(Path.Combine(strRoot, "018_DRAVAVEXDorriNia", "server", "DneSvrMngr.xml"));
            // The template's @DATA@ placeholder becomes the data folder, and the quoted "4700"
            // value becomes this test's port; the quotes keep the replacement to that attribute
            // value.
            strTemplate = strTemplate.Replace("@DATA@", m_strWork).Replace("\"4700\"", "\"" + m_nPort + "\"");
            if (fnEdit != null)
            {
                // Edits run after the substitutions, so they see the final paths and port.
                strTemplate = fnEdit(strTemplate);
            }
            Directory.CreateDirectory(Path.GetDirectoryName(SystemFile));
            File.WriteAllText(SystemFile, strTemplate);
            // Registry keys are folders under the registry root, and each key's values sit in a
            // values.xml, the layout that the MONO_REGISTRY_PATH registry reads.
            string strTcp = Path.Combine(Registry, "LocalMachine", "software", "fenterex", "datanature smart server", "4.0.0.0", "logging", "tcp");
            Directory.CreateDirectory(strTcp);
            string strIpc = Path.Combine(Path.GetDirectoryName(strTcp), "ipc");
            Directory.CreateDirectory(strIpc);
            // The IPC URI includes the port number, so concurrent test runs on one machine give
            // their log daemons different names.
            File.WriteAllText(Path.Combine(strIpc, "values.xml"), "<values>\n<value name=\"URI\"\ntype=\"string\">Part018Logd" + m_nPort + "</value>\n</values>\n");
            // The daemon's TCP port is another free port, so it clashes neither with the service
            // port nor with another run.
            File.WriteAllText(Path.Combine(strTcp, "values.xml"), string.Format(
                "<values>\n<value name=\"Port\"\ntype=\"int\">{0}</value>\n<value name=\"URI\"\ntype=\"string\">DnTcpLogMngrV4</value>\n</values>\n", FreePort()));

            // cp -n copies the shared registry defaults without overwriting the values just
            // written, and exec replaces bash with the start script, so m_Script follows the
            // script itself.
            ProcessStartInfo psi = new ProcessStartInfo("bash", string.Format("-c 'cp -rn \"{0}/011_DRAVAVEXDorriNia/registry/LocalMachine\" \"{1}/\"; exec \"{0}/018_DRAVAVEXDorriNia/dneSvcV4.sh\" \"{2}\"'", strRoot, Registry, m_strWork));
            psi.UseShellExecute = false;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Registry;
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + FolderEventLog;
            // CONFIGURATION is set to the name of the test output folder, with its trailing
            // separator trimmed first.
            psi.EnvironmentVariables["CONFIGURATION"] = Path.GetFileName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            // The IPC sockets (the service's DneSvcV4, the log daemon's) lie in the temp folder: one of the
            // test's own, so that other log daemons on the machine do not meet this one; DneSvcV4 is linked back.
            string strTmp = Path.Combine(m_strWork, "tmp");
            Directory.CreateDirectory(strTmp);
            psi.EnvironmentVariables["TMPDIR"] = strTmp;
            m_Script = Process.Start(psi);
            // Started: the client port answers (opened last in OnStart) and the log daemon has opened its log files.
            // (The event log lines are no sign: the service and the daemon write the same file-backed log at once.)
            Assert.True(WaitFor(() => PortAnswers() && DaemonRuns() && File.Exists(Path.Combine(m_strWork, "Log", "FileAccess.dnlog"))),
                        "the service did not start:\n" + EventLogText());
            // The service creates its IPC socket under the test's TMPDIR, but this process looks
            // the port name up in its own temp folder. A symlink there lets Svc() reach the
            // socket. The delete clears a leftover entry, and -sfn replaces a link instead of
            // following it.
            string strLink = Path.Combine(Path.GetTempPath(), CRemoteObjectForSvc.STR_IPCCHANNEL_PORTNAME);
            File.Delete(strLink);
            Process.Start("ln", string.Format("-sfn \"{0}\" \"{1}\"", Path.Combine(strTmp, CRemoteObjectForSvc.STR_IPCCHANNEL_PORTNAME), strLink)).WaitForExit();
        }

        /// <summary>SIGTERM to mono-service: ServiceBase.OnStop runs.</summary>
        private void StopService()
        {
            // The lock file holds the PID that gets the signal; kill with no signal option sends
            // SIGTERM.
            string strLock = Path.Combine(m_strWork, "dneSvcV4.lock");
            // Skipped when the script never started, has already ended, or has not yet written its
            // lock file.
            if (m_Script != null && !m_Script.HasExited && File.Exists(strLock))
            {
                Process.Start("kill", File.ReadAllText(strLock).Trim()).WaitForExit();
                // Waits up to a minute for the script to exit once the service stops.
                m_Script.WaitForExit(60000);
            }
        }

        /// <summary>The processes started for this test (their command line names the test's data folder).</summary>
        private List<Process> OwnProcesses()
        {
            List<Process> list = new List<Process>();
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // /proc/<pid>/cmdline holds the NUL-separated arguments, so Contains only
                    // needs the folder path somewhere in it; processes that have gone or cannot be
                    // read are skipped by the catch.
                    if (File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains(m_strWork)) list.Add(p);
                }
                catch (Exception) { }
            }
            return list;
        }

        private bool PortAnswers()
        {
            try
            {
                // A completed TCP connect counts as listening; the connection is closed at once.
                using (TcpClient tcp = new TcpClient("localhost", m_nPort)) { return true; }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// The daemon is recognised by its exe name in the command line of a process that already
        /// names the data folder.
        /// </summary>
        private bool DaemonRuns() => OwnProcesses().Any(p => File.ReadAllText("/proc/" + p.Id + "/cmdline").Contains("dneLogdV4.exe"));

        private string EventLogText()
        {
            // Joins every *.log in the folder and its subfolders, for the start-up failure message
            // and the event-log checks.
            return !Directory.Exists(FolderEventLog) ? "" :
                string.Concat(Directory.GetFiles(FolderEventLog, "*.log", SearchOption.AllDirectories).Select(File.ReadAllText));
        }

        private static bool WaitFor(Func<bool> fnDone)
        {
            // Polls every 200 ms for up to 60 s, then evaluates the condition once more, so a
            // condition that becomes true at the deadline still passes.
            DateTime dtEnd = DateTime.Now.AddSeconds(60);
            while (!fnDone() && DateTime.Now < dtEnd)
            {
                Thread.Sleep(200);
            }
            return fnDone();
        }

        /// <summary>
        /// Static, so the channel is registered once per test process and reused by later tests;
        /// remoting refuses a second registration of a channel with the same name.
        /// </summary>
        private static IpcChannel s_Channel;

        /// <summary>
        /// The server manager's remote object (ipc://DneSvcV4/CRemoteObjectForSvc). LogOn hands the service a
        /// callback (CCommunicationService), so this side listens on an IPC port of its own as well.
        /// </summary>
        private static CRemoteObjectForSvc Svc()
        {
            if (s_Channel == null)
            {
                System.Collections.Hashtable props = new System.Collections.Hashtable();
                props["name"] = "Part018";
                // The port name carries this process's ID, so two test processes listening for
                // callbacks do not collide.
                props["portName"] = "Part018_" + Process.GetCurrentProcess().Id;
                BinaryServerFormatterSinkProvider provider = new BinaryServerFormatterSinkProvider();
                // Full type filtering lets incoming calls carry delegates and object references,
                // such as the force-disconnect callback passed at logon.
                provider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
                s_Channel = new IpcChannel(props, new BinaryClientFormatterSinkProvider(), provider);
                ChannelServices.RegisterChannel(s_Channel, false);
            }
            CRemoteObjectForSvc svc;
            // A proxy is obtained on every call and returned through the out parameter.
            CRemoteObjectForSvc.GetRemoteObjectForService(out svc);
            return svc;
        }

        private static bool LogOn(string strUser, string strPassword, out int nLogOnID, out int nError)
        {
            ulong ulJobID;
            // Every logon asks for ADMIN authority and passes a new CCommunicationService's
            // force-disconnect method, which the service can call back over this side's channel.
            return Svc().LogOn(strUser, strPassword, CRemoteObjectForSvc.EAuthority.ADMIN, out nLogOnID, out ulJobID,
                               new CCommunicationService().OnSvrMngrForceDisConnect, out nError);
        }

        /// <summary>A desktop client or web report: one TCP connection, frames of SCProtocol.</summary>
        private sealed class Client : IDisposable
        {
            private readonly TcpClient m_Tcp;
            /// <summary>
            /// Created once per connection and used both to encrypt requests and to decrypt
            /// answers.
            /// </summary>
            private readonly CCrypt m_Crypt;

            public Client(int nPort)
            {
                m_Tcp = new TcpClient("localhost", nPort);
                Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, SCProtocol.GetCryptObject(out m_Crypt));
            }

            public void Dispose() => m_Tcp.Close();

            /// <summary>Sends one request (with another major version when given) and reads the answer.</summary>
            public SCProtocol.SMessage Ask(SCProtocol.EMsgKey eKey, List<byte[]> lstFields, int nMajor = -1,
                                           SCProtocol.EMsgIDDiv eDiv = SCProtocol.EMsgIDDiv.MSGIDDIV_CLIENT, uint unMsgID = 7)
            {
                byte[] byFrame;
                // The encoder builds the finished, encrypted frame; when nMajor is given,
                // WithMajor decrypts it, patches the version and encrypts it again.
                Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, SCProtocol.EncodeCommunicationMessage(m_Crypt, eDiv, unMsgID, eKey, lstFields, out byFrame));
                if (nMajor >= 0)
                {
                    byFrame = WithMajor(m_Crypt, byFrame, nMajor);
                }
                // The request is written whole and the answer read next. The message ID defaults
                // to 7, and callers pass another to number a later message.
                m_Tcp.GetStream().Write(byFrame, 0, byFrame.Length);
                return Receive();
            }

            public SCProtocol.SMessage Receive()
            {
                // A 30-second read timeout makes a silent server fail the test instead of hanging
                // it.
                m_Tcp.ReceiveTimeout = 30000;
                // A frame is a 4-byte length in native byte order followed by that many body
                // bytes; a 40-byte frame starts with 36.
                byte[] bySize = ReadExactly(4);
                byte[] byBody = ReadExactly((int)BitConverter.ToUInt32(bySize, 0));
                // The size prefix is put back in front of the body because the decoder takes the
                // whole frame.
                byte[] byFrame = bySize.Concat(byBody).ToArray();
                SCProtocol.SMessage msg;
                Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, SCProtocol.DecodeCommunicationMessage(byFrame, 0, byFrame.Length, m_Crypt, out msg));
                return msg;
            }

            private byte[] ReadExactly(int n)
            {
                byte[] by = new byte[n];
                // Loops because a stream Read may return fewer bytes than asked for; a result of 0
                // means the peer closed the connection.
                for (int i = 0; i < n;)
                {
                    int r = m_Tcp.GetStream().Read(by, i, n - i);
                    Assert.True(r > 0, "the server closed the connection");
                    i += r;
                }
                return by;
            }
        }

        /// <summary>The frame with its major version replaced (body: division 1, message ID 4, major 2 bytes...).</summary>
        private static byte[] WithMajor(CCrypt crypt, byte[] byFrame, int nMajor)
        {
            // n is the encrypted body length without the size prefix. The buffer gets IVLen spare
            // bytes, and both crypt calls update n by ref; its final value decides how many bytes
            // are sent.
            uint n = (uint)byFrame.Length - SCProtocol.MSGSIZE_BYTESIZE;
            byte[] byBody = new byte[n + crypt.IVLen];
            Array.Copy(byFrame, (int)SCProtocol.MSGSIZE_BYTESIZE, byBody, 0, (int)n);
            Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, crypt.DecryptData(true, byBody, ref n));
            // In the decrypted body, byte 0 is the division and bytes 1 to 4 the message ID, so
            // the two-byte major version starts at offset 5.
            BitConverter.GetBytes((ushort)nMajor).CopyTo(byBody, 5);
            Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, crypt.EncryptData(true, byBody, ref n));
            // A new size prefix is built from the re-encrypted length, which may differ from the
            // original one.
            return BitConverter.GetBytes(n).Concat(byBody.Take((int)n)).ToArray();
        }

        private static List<byte[]> LoginFields(string strUser, string strPassword)
        {
            // Login fields in order: user, password, a machine name, an OS user name and a uint.
            return new List<byte[]> { SCProtocol.GetBytes(strUser), SCProtocol.GetBytes(strPassword), SCProtocol.GetBytes("PC1"),
                                      SCProtocol.GetBytes("winuser"), BitConverter.GetBytes((uint)600) };
        }

        private static SCProtocol.ELoginError LoginError(SCProtocol.SMessage msg)
        {
            Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_LOGIN, msg.enMsgKey);
            // The answer's first field is the login result, read as a uint.
            return (SCProtocol.ELoginError)BitConverter.ToUInt32(msg.lstbyDataArr[0], 0);
        }

        /// <summary>A CSocketMngr in this process on the users admin/admin and user1/user1, licence state as given.</summary>
        private CSocketMngr LocalServer(bool fOverTrialLimit, int nMaxConnect)
        {
            CAuthentication auth = new CAuthentication();
            // Two users: ID 1 with Admin authority and ID 101 with the default authority, each
            // password equal to its user name.
            auth.SetUserTable(new Dictionary<ulong, CUserInfo>
            {
                { 1, new CUserInfo { Name = "admin", Password = "admin", JobID = 1, Authority = CUserInfo.EAuthority.Admin } },
                { 101, new CUserInfo { Name = "user1", Password = "user1", JobID = 101 } },
            });
            CSocketMngr mngr = new CSocketMngr(auth);
            Directory.CreateDirectory(m_strWork);
            // The folder is created just before, because it is handed to the manager as its temp
            // folder.
            mngr.SetTempFolder(m_strWork);
            // Port, limit and licence state are all set before Start; the port test shows that
            // setting the port before Start opens nothing.
            mngr.SetPortNumber(m_nPort);
            mngr.SetMaxConnect(nMaxConnect);
            mngr.SetIsOverTrialLimit(fOverTrialLimit);
            mngr.Start();
            return mngr;
        }

        // ---- jobs ----

        [Fact]
        public void Start_IpcAnswersAdminLogOn_RefusesWrongPassword_DaemonRuns_PortListens()
        {
            StartService();

            int nLogOnID, nError;
            Assert.True(LogOn("admin", "admin", out nLogOnID, out nError));
            Assert.Equal(CRemoteObjectForSvc.EAuthority.ADMIN, Svc().GetAuthority(nLogOnID));
            // Logging off first ends the admin session before the next logon attempt.
            Assert.True(Svc().LogOff(nLogOnID, null));
            Assert.False(LogOn("admin", "wrong", out nLogOnID, out nError));
            // A wrong password fails the logon and reports -2 through the out error.
            Assert.Equal(-2, nError);
            Assert.True(DaemonRuns());
            Assert.True(PortAnswers());
            // the start waited for the daemon it started: the log settings reached it
            Assert.Contains("システム情報の反映を行いました。", EventLogText());
            Assert.DoesNotContain("システム情報の反映時に例外", EventLogText());
        }

        [Fact]
        public void LoginAndWebAuthenticate_WithNoLicenceKey_AreRefusedTrialExpired()
        {
            StartService();

            using (Client client = new Client(m_nPort))
            {
                // Even correct admin credentials are refused: with no licence key the trial check
                // answers first.
                Assert.Equal(SCProtocol.ELoginError.LOGIN_ERR_TRIAL_EXPIRED, LoginError(client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN, LoginFields("admin", "admin"))));
            }
            using (Client web = new Client(m_nPort))
            {
                // Web-authenticate fields: user, password, a bool, an empty string, OS user,
                // machine, address and session ID, sent with the web-report division.
                SCProtocol.SMessage msg = web.Ask(SCProtocol.EMsgKey.MSGKEY_WEB_AUTHENTICATE, new List<byte[]> { SCProtocol.GetBytes("admin"), SCProtocol.GetBytes("admin"),
                    BitConverter.GetBytes(false), SCProtocol.GetBytes(""), SCProtocol.GetBytes("winuser"), SCProtocol.GetBytes("PC1"), SCProtocol.GetBytes("127.0.0.1"),
                    SCProtocol.GetBytes("session1") }, -1, SCProtocol.EMsgIDDiv.MSGIDDIV_WEBREPORT);
                Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_AUTHENTICATE, msg.enMsgKey);
                Assert.Equal(SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_TRIAL_EXPIRED, (SCProtocol.EAuthenticateError)BitConverter.ToUInt32(msg.lstbyDataArr[0], 0));
            }
        }

        [Fact]
        public void PortNumber_OpensNothingBeforeTheStart_AndMovesARunningListener()
        {
            // the service sets the port from the system file before it starts: the port must not open then
            // (it opened, and the start closed it again for two seconds, refusing the clients that came)
            CSocketMngr mngr = new CSocketMngr(new CAuthentication());
            mngr.SetPortNumber(m_nPort);
            // A manager that has not started must leave the port closed after SetPortNumber.
            Assert.False(PortAnswers());
            mngr.SetPortNumber(FreePort());
            // The using block ends the manager even when an assert throws.
            using (mngr.AsDisposable())
            {
                mngr.Start();
                // Started on another free port, m_nPort stays closed until SetPortNumber moves the
                // running listener onto it.
                Assert.False(PortAnswers());
                mngr.SetPortNumber(m_nPort);
                Assert.True(PortAnswers());
            }
        }

        [Fact]
        public void Login_FromAnotherMajorVersion_IsTheVersionError()
        {
            // With no key the trial check answers first; the version check lies behind it (licence state set here).
            using (LocalServer(false, 10).AsDisposable())
            using (Client client = new Client(m_nPort))
            {
                // One more than this build's major version, so the version check fails while the
                // licence state and credentials would pass.
                int nMajor = typeof(CSocketMngr).Assembly.GetName().Version.Major + 1;
                Assert.Equal(SCProtocol.ELoginError.LOGIN_ERR_DIFFER_VERSION, LoginError(client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN, LoginFields("admin", "admin"), nMajor)));
            }
        }

        [Fact]
        public void LicenseOption_AnswersAllFlagsOff()
        {
            StartService();

            using (Client client = new Client(m_nPort))
            {
                SCProtocol.SMessage msg = client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LICENSE_OPTION, new List<byte[]>());
                Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_LICENSE_OPTION, msg.enMsgKey);
                // Each of the two fields is a bool, and the service started here reports both as
                // false.
                Assert.Equal(new[] { false, false }, msg.lstbyDataArr.Select(b => BitConverter.ToBoolean(b, 0)).ToArray());
            }
        }

        [Fact]
        public void ClientLog_LandsInTheDaemonsFileAccessLog()
        {
            StartService();

            // nine fields (the ninth is not read); no answer comes back
            List<byte[]> lstFields = new List<byte[]> { BitConverter.GetBytes((uint)CLogInfo.EFileAccessLogCategory.WIZARD),
                BitConverter.GetBytes((uint)SCLog.EOperationType.OPETYPE_READ), BitConverter.GetBytes((uint)SCLog.EOperationResult.OPERESULT_SUCCESS),
                SCProtocol.GetBytes(@"Users\売上018.csv"), BitConverter.GetBytes(2UL), BitConverter.GetBytes(4242),
                SCProtocol.GetBytes("XDANAE.exe"), BitConverter.GetBytes(false), BitConverter.GetBytes(0) };
            // A raw connection is used because no answer comes back, and Client.Ask would wait for
            // one.
            CCrypt crypt;
            SCProtocol.GetCryptObject(out crypt);
            byte[] byFrame;
            SCProtocol.EncodeCommunicationMessage(crypt, SCProtocol.EMsgIDDiv.MSGIDDIV_CLIENT, 1, SCProtocol.EMsgKey.MSGKEY_CLNT_CLIENT_LOG, lstFields, out byFrame);
            using (TcpClient tcp = new TcpClient("localhost", m_nPort))
            {
                tcp.GetStream().Write(byFrame, 0, byFrame.Length);
                // The connection stays open for a second so the server can read the frame before
                // the close.
                Thread.Sleep(1000);
            }

            string strLog = Path.Combine(m_strWork, "Log", "FileAccess.dnlog");
            // The daemon writes the entry on its own schedule, so the check polls until the file
            // name appears.
            Assert.True(WaitFor(() => File.Exists(strLog) && File.ReadAllText(strLog).Contains("売上018.csv")));
        }

        [Fact]
        public void UserInfo_PublicFolderList_ComesThroughDneTransfer()
        {
            StartService();
            Directory.CreateDirectory(Path.Combine(m_strWork, "Public", "Users"));
            // A file placed in the Public folder's Users subfolder while the service runs must
            // show up in the listing.
            File.WriteAllText(Path.Combine(m_strWork, "Public", "Users", "売上018.csv"), "a,b\n1,2\n");

            using (Client client = new Client(m_nPort))
            {
                SCProtocol.SMessage msg = client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_USER_INFO, new List<byte[]> { BitConverter.GetBytes(SCProtocol.USERINFO_KIND_PUBLIC_FOLDER) });
                // The answer carries no list; it names a port from which the list is read to the
                // end of the stream.
                Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN, msg.enMsgKey);
                using (TcpClient tcp = new TcpClient("localhost", BitConverter.ToInt32(msg.lstbyDataArr[0], 0)))
                using (StreamReader reader = new StreamReader(tcp.GetStream()))
                {
                    Assert.Contains("売上018.csv", reader.ReadToEnd());
                }
            }
        }

        [Fact]
        public void FilterCount_TakesTheConditionsThroughDneTransfer_AndCountsWithDnepFilter()
        {
            // a filter on the Users group's sales.csv (016's sample template and data), registered as the server manager does
            string strSample = Path.Combine(RepoRoot(), "examples", "Example010", "sample");
            Directory.CreateDirectory(Path.Combine(m_strWork, "Public", "Users"));
            // Copies the sample sales data and filter template; the template is stored as 31.fil,
            // matching pathFilterSetting and jobID 31 in the XML inserted below.
            File.Copy(Path.Combine(strSample, "sales.csv"), Path.Combine(m_strWork, "Public", "Users", "sales.csv"));
            Directory.CreateDirectory(Path.Combine(m_strWork, "Server", "Info", "Filter"));
            File.Copy(Path.Combine(strSample, "filter_tmp.xml"), Path.Combine(m_strWork, "Server", "Info", "Filter", "31.fil"));
            // The filter tree replaces the indented closing </Security> tag, so it is placed
            // inside the security section; it targets Users\sales.csv with job ID 2.
            StartService(x => x.Replace("      </Security>",
                "<Root_Filter name=\"フィルター\" jobID=\"30\" funcKind=\"FILTER\" elementType=\"ROOT_FILTER\" fullPath=\"フィルター\">" +
                "<Item_Filter name=\"f1\" jobID=\"31\" funcKind=\"FILTER\" elementType=\"ITEM\" fullPath=\"フィルター\\f1\" fFilterEffective=\"True\" pathFilterSetting=\"31.fil\">" +
                "<TargetDataFile count=\"1\"><Item pathVirtual=\"Users\\sales.csv\" jobID=\"2\" /></TargetDataFile></Item_Filter></Root_Filter></Security>"));

            using (Client client = new Client(m_nPort))
            {
                // The request names the file and the job ID 2 from the TargetDataFile entry.
                SCProtocol.SMessage msg = client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_FILTER_COUNT, new List<byte[]> { SCProtocol.GetBytes(@"Users\sales.csv"), BitConverter.GetBytes(2UL) });
                Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN, msg.enMsgKey);
                using (TcpClient tcp = new TcpClient("localhost", BitConverter.ToInt32(msg.lstbyDataArr[0], 0)))
                {
                    byte[] byValues = File.ReadAllBytes(Path.Combine(strSample, "filter_val.xml"));
                    // The condition values go over the transfer port, and closing it ends the
                    // upload; the count then arrives as a second message on the original
                    // connection.
                    tcp.GetStream().Write(byValues, 0, byValues.Length);
                }
                msg = client.Receive();
                Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_FILTER_COUNT, msg.enMsgKey);
                // Two records of the sample data pass the filter.
                Assert.Equal(2, BitConverter.ToInt32(msg.lstbyDataArr[0], 0));
            }
        }

        [Fact]
        public void SendExtract_CountsAndExtractsThroughSCExport_ThenSendsTheCsv()
        {
            new Part022DatabaseFixture();   // the local PostgreSQL test database and its DSN
            StartService();

            // count only, then the extraction and its file (a client numbers its messages)
            foreach (ulong ulCountOnly in new[] { 1UL, 0UL })
            using (Client client = new Client(m_nPort))
            {
                SCProtocol.SMessage msg = SendExtract(client, ulCountOnly, File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Part022_pg.ecox")));
                // A new Client is opened for each pass, so message IDs start over on every
                // connection.
                Assert.Equal(SCProtocol.EExtractError.EXTRACT_ERR_NONE, (SCProtocol.EExtractError)BitConverter.ToUInt32(msg.lstbyDataArr[0], 0));
                // the count of records; the extraction answers the lines it wrote, its header included
                Assert.Equal(ulCountOnly == 1UL ? 5 : 6, BitConverter.ToInt32(msg.lstbyDataArr[1], 0));
                if (ulCountOnly == 0UL)
                {
                    // Message ID 8 follows the extraction request's 7 on the same connection.
                    SCProtocol.SMessage file = client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_GET_EXTRACT_FILE, new List<byte[]>(), -1, SCProtocol.EMsgIDDiv.MSGIDDIV_CLIENT, 8);
                    Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_GET_EXTRACT_FILE, file.enMsgKey);
                    // The CSV comes over yet another transfer port, encoded in Shift_JIS.
                    using (TcpClient tcp = new TcpClient("localhost", BitConverter.ToInt32(file.lstbyDataArr[0], 0)))
                    using (StreamReader reader = new StreamReader(tcp.GetStream(), System.Text.Encoding.GetEncoding(932)))
                    {
                        Assert.Contains("Aoki", reader.ReadToEnd());
                    }
                }
            }
        }

        [Fact]
        public void SendExtract_CountOnly_WhenTheCountFails_AnswersAnError()
        {
            new Part022DatabaseFixture();
            StartService();

            // the spec names a table the test database does not have: the count is not taken
            string strSpec = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Part022_pg.ecox")).Replace("customers", "customers_gone");
            // Only the table name in the spec is changed, so any error comes from the count itself
            // and not from the request.
            using (Client client = new Client(m_nPort))
            {
                SCProtocol.SMessage msg = SendExtract(client, 1UL, System.Text.Encoding.UTF8.GetBytes(strSpec));
                Assert.NotEqual(SCProtocol.EExtractError.EXTRACT_ERR_NONE, (SCProtocol.EExtractError)BitConverter.ToUInt32(msg.lstbyDataArr[0], 0));
            }
        }

        /// <summary>An extraction request and its spec, as a client sends them; the service's result message.</summary>
        private static SCProtocol.SMessage SendExtract(Client client, ulong ulCountOnly, byte[] bySpec)
        {
            // Three steps: the request with the count-only flag, the spec uploaded on the returned
            // port and closed, then the result read as a second message with the same key.
            SCProtocol.SMessage msg = client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_SEND_EXTRACT, new List<byte[]> { BitConverter.GetBytes(ulCountOnly) });
            Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_SEND_EXTRACT, msg.enMsgKey);
            using (TcpClient tcp = new TcpClient("localhost", BitConverter.ToInt32(msg.lstbyDataArr[0], 0)))
            {
                tcp.GetStream().Write(bySpec, 0, bySpec.Length);
            }
            msg = client.Receive();
            Assert.Equal(SCProtocol.EMsgKey.MSGKEY_SRV_SEND_EXTRACT, msg.enMsgKey);
            return msg;
        }

        [Fact]
        public void SetSystemFileInfo_ReloadsTheSystemFile()
        {
            // The system file starts without the user1 line, so user1 cannot log on yet.
            StartService(x => string.Join("\n", x.Split('\n').Where(s => !s.Contains("name=\"user1\""))));
            int nLogOnID, nError;
            Assert.False(LogOn("user1", "user1", out nLogOnID, out nError));

            string strRoot = RepoRoot();
            // The full template is written back with the same substitutions StartService makes;
            // SetSystemFileInfo then makes the running service reread it, and user1 can log on
            // with USER authority.
            File.WriteAllText(SystemFile, File.ReadAllText(Path.Combine(strRoot, "018_DRAVAVEXDorriNia", "server", "DneSvrMngr.xml"))
                .Replace("@DATA@", m_strWork).Replace("\"4700\"", "\"" + m_nPort + "\""));
            Assert.True(Svc().SetSystemFileInfo());

            Assert.True(LogOn("user1", "user1", out nLogOnID, out nError));
            Assert.Equal(CRemoteObjectForSvc.EAuthority.USER, Svc().GetAuthority(nLogOnID));
            Svc().LogOff(nLogOnID, null);
        }

        [Fact]
        public void Stop_StopsTheLogDaemonToo()
        {
            StartService();
            Assert.True(DaemonRuns());

            StopService();

            // The script has exited by the time StopService returns; the daemon may take longer,
            // so it is polled.
            Assert.True(m_Script.HasExited);
            Assert.True(WaitFor(() => !DaemonRuns()));
        }

        // ---- rules the jobs rest on ----

        [Fact]
        public void Frame_EncodesAndDecodesBothWays_AndABrokenFrameIsRefused()
        {
            CCrypt crypt;
            SCProtocol.GetCryptObject(out crypt);
            byte[] byFrame;
            // The fields include a Japanese string, an empty array and a ulong, so string
            // encoding, zero-length fields and fixed-size numbers all round-trip.
            Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, SCProtocol.EncodeCommunicationMessage(crypt, SCProtocol.EMsgIDDiv.MSGIDDIV_WEBREPORT, 0x12345678,
                SCProtocol.EMsgKey.MSGKEY_WEB_ACCESSLOG, new List<byte[]> { SCProtocol.GetBytes("利用者"), new byte[0], BitConverter.GetBytes(5UL) }, out byFrame));
            // The size prefix equals the frame length minus its own four bytes.
            Assert.Equal((uint)byFrame.Length - 4, BitConverter.ToUInt32(byFrame, 0));

            SCProtocol.SMessage msg;
            Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_NONE, SCProtocol.DecodeCommunicationMessage(byFrame, 0, byFrame.Length, crypt, out msg));
            Assert.Equal(SCProtocol.EMsgIDDiv.MSGIDDIV_WEBREPORT, msg.enMsgIDDiv);
            Assert.Equal(0x12345678u, msg.unMsgID);
            Assert.Equal(SCProtocol.EMsgKey.MSGKEY_WEB_ACCESSLOG, msg.enMsgKey);
            // The decoded version equals the version of the assembly that holds CSocketMngr.
            Assert.Equal(typeof(CSocketMngr).Assembly.GetName().Version, msg.version);
            Assert.Equal("利用者", SCProtocol.GetString(msg.lstbyDataArr[0]));
            Assert.Empty(msg.lstbyDataArr[1]);
            Assert.Equal(5UL, BitConverter.ToUInt64(msg.lstbyDataArr[2], 0));

            // Flipping the last byte corrupts the encrypted body, so it must not decode; a frame
            // one byte shorter than its stated size is refused with CRYPT_ERR_OTHERS.
            byFrame[byFrame.Length - 1] ^= 0xFF;
            Assert.NotEqual(CCrypt.ECryptError.CRYPT_ERR_NONE, SCProtocol.DecodeCommunicationMessage(byFrame, 0, byFrame.Length, crypt, out msg));
            Assert.Equal(CCrypt.ECryptError.CRYPT_ERR_OTHERS, SCProtocol.DecodeCommunicationMessage(byFrame, 0, byFrame.Length - 1, crypt, out msg));
        }

        [Fact]
        public void Authentication_Branches()
        {
            using (LocalServer(false, 10).AsDisposable())
            {
                using (Client client = new Client(m_nPort))
                {
                    // A wrong password is refused, the login name compares case-insensitively
                    // (USER1 is accepted), and a second login of the same user on this connection
                    // is refused as already logged in.
                    Assert.Equal(SCProtocol.ELoginError.LOGIN_ERR_USERNAME_OR_PASSWORD, LoginError(client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN, LoginFields("user1", "bad"))));
                    Assert.Equal(SCProtocol.ELoginError.LOGIN_ERR_NONE, LoginError(client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN, LoginFields("USER1", "user1"))));
                    Assert.Equal(SCProtocol.ELoginError.LOGIN_ERR_ALREADY_LOGGEDIN, LoginError(client.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN, LoginFields("user1", "user1"))));
                }
            }

            // Active Directory (advapi32 LogonUser) is not there on Mono: the failure path.
            CAuthentication ad = new CAuthentication { MODE = CAuthentication.EMode.ACTIVE_DIRECTORY, DomainName = "example" };
            // CAuthentication is built here without a server, so only the failure path of
            // directory-mode authentication runs.
            int nError;
            Assert.False(ad.CanAuthentication("user1", "user1", out nError));
        }

        [Fact]
        public void ConnectionLimit_RefusesTheLoginOverTheLicenceCount()
        {
            // With a limit of one connection, the first login takes the only slot, so a different
            // user on a second connection is refused.
            using (LocalServer(false, 1).AsDisposable())
            using (Client first = new Client(m_nPort))
            using (Client second = new Client(m_nPort))
            {
                Assert.Equal(SCProtocol.ELoginError.LOGIN_ERR_NONE, LoginError(first.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN, LoginFields("admin", "admin"))));
                Assert.Equal(SCProtocol.ELoginError.LOGIN_ERR_MAX_CONNECT, LoginError(second.Ask(SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN, LoginFields("user1", "user1"))));
            }
        }
    }

    /// <summary>
    /// Lets tests end an in-process CSocketMngr with a using block, so End runs even when an assert
    /// throws.
    /// </summary>
    internal static class Part018CSocketMngrExtensions
    {
        private sealed class Ender : IDisposable
        {
            public CSocketMngr Mngr;
            public void Dispose() => Mngr.End();
        }

        /// <summary>Ends the in-process server at the end of a using block.</summary>
        public static IDisposable AsDisposable(this CSocketMngr mngr) => new Ender { Mngr = mngr };
    }
}
