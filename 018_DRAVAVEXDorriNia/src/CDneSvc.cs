/*
 * Runs as a Windows service that loads a system XML file into a shared server data manager,
 * launches a separate log-collection process, and pushes the loaded users, groups, buttons,
 * filters and license values into an authentication object and a socket manager before starting
 * that manager. A remoting IPC channel publishes one object whose delegates call back into LogOn,
 * GetAuthority, LogOff, client disconnect, connected-user listing and system-file reload, so a
 * server-management client can log on and trigger a reload without a restart. Management log-ons
 * live in two dictionaries that share one ID space, and the admin dictionary holds at most one
 * entry. On stop, the socket manager is ended, remaining management sessions are
 * force-disconnected, the log process is asked to stop and killed if it lingers, and then the
 * channel is unregistered and the temp folder removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Lifetime;
using System.ServiceProcess;
using System.Threading;
using System.Xml;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// OnStart opens the IPC channel before the data manager, authentication object and socket
    /// manager exist, and the IPC callbacks below read those same fields.
    /// </summary>
    public class CDneSvc : ServiceBase
    {
        #region データ管理

        public enum EAuthority
        {
            ADMIN = 0,
            USER,
            OTHER,
        }

        #endregion

        #region クラス変数

        /// <summary>
        /// Every event-log entry from this class is written under this one source by WriteEventLog.
        /// </summary>
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CDneSvc;
        private const string STR_ON_START		= "OnStart";    //!< OnStart
        private const string STR_ON_STOP		= "OnStop";     //!< OnStop
        private const string STR_ON_CONTINUE	= "OnContinue"; //!< OnContinue
        private const string STR_ON_PAUSE		= "OnPause";    //!< OnPause
        private const string STR_START          = "開始";       //!< "開始"
        private const string STR_END			= "終了";       //!< "終了"
        private const string EXECUTE_LOGD       = "ExecuteDneLogd";
        private const string EXIT_LOGD          = "ExitDneLogd";
        /// <summary>
        /// Subfolder name under the configured temp folder. ReflectLoadSystemInfo creates it and
        /// OnStop deletes it recursively.
        /// </summary>
        private const string STR_SVC_FOLDER     = "svc";
        private const string STR_MODULE_NAME    = "dneSvc4";
        /// <summary>
        /// Also the poll interval in ExitDneLogd: one wait after STOP, then up to 3 × 10 polls of
        /// this length, so roughly 31 seconds before a forced exit.
        /// </summary>
        private const int    LOGD_EXIT_SLEEP_TIME = 1000; // ログプロセス終了を待つために1秒Sleepさせる

        /// <summary>
        /// Created on the first OnStart and reused afterwards. Holds the System, Option, JobInfo
        /// and LogClient data that every load and reflect step reads.
        /// </summary>
        private CDneSvrDataMngr m_SvrDataMngr;                         //!< dneSvc4.exeの情報

        /// <summary>
        /// LogOn checks both this dictionary and the user dictionary before adding, so a log-on ID
        /// is never present in both.
        /// </summary>
        private Dictionary<int, CUserInfo> m_SvrMngrAdminLogonList = new Dictionary<int, CUserInfo>();  //!< サーバ管理(管理者権限・部分管理者権限)のログオンリスト
        private Dictionary<int, CUserInfo> m_SvrMngrUserLogonList = new Dictionary<int, CUserInfo>();   //!< サーバ管理(一般権限)のログオンリスト

        /// <summary>
        /// Created once and kept; each ReflectLoadSystemInfo call refreshes its user table and
        /// authentication mode.
        /// </summary>
        private CAuthentication m_cAuthentication;                     //!< 認証に関するオブジェクト
        /// <summary>
        /// Set by ExecuteDneLogd; ExitDneLogd polls HasExited on it and calls Exit if it does not
        /// stop on its own.
        /// </summary>
        private CProcessMngr    m_LogdProcess;                         //!< ログプロセスのインスタンス
        /// <summary>
        /// Replaced on every OnStart. A reload through SetSystemFileInfo reconfigures the existing
        /// instance instead of creating a new one.
        /// </summary>
        private CSocketMngr     m_cSocketMngr;                         //!< ソケット管理Obj

        // Ipc
        private IpcServerChannel	m_IpcServerChannel;
        /// <summary>
        /// Published by IPCStart. OnStop also uses it to force-disconnect each logged-on management
        /// session.
        /// </summary>
        private CRemoteObjectForSvc m_cRemoteObjectForSvc;

        /// <summary>
        /// Set by ReflectLoadSystemInfo. OnStop deletes this folder only if it exists.
        /// </summary>
        private string m_DataNatureTempFolderPath = string.Empty;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region クラスの初期化と終了

        /// <summary>
        /// Only sets the service name; all runtime objects are created later in OnStart.
        /// </summary>
        public CDneSvc()
        {
            InitializeComponent();
        }

        #endregion

        #region 関数

        // サーバ管理に必要な通信機構を準備
        private void IPCStart()
        {
            // ポート
            IDictionary Properties = new Hashtable();
            // Channel name registered with ChannelServices; registering a second channel with the
            // same name in this process throws.
            Properties["name"] = "ipc";
            Properties["priority"] = "1";
            Properties["portName"] = "DneSvcV4";
            // Limits pipe access to members of the local Users group.
            Properties["authorizedGroup"] = "Users";

            // フォーマッター
            BinaryServerFormatterSinkProvider TransportProvider = new BinaryServerFormatterSinkProvider();
            // Full lets the binary formatter deserialize types that the default Low level rejects,
            // such as object references passed in from a client.
            TransportProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;

            // チャネルを登録
            m_IpcServerChannel = new IpcServerChannel(Properties, TransportProvider);
            // Registration is process-wide and lasts until IPCEnd unregisters it.
            ChannelServices.RegisterChannel(m_IpcServerChannel, false);

            // オブジェクトをマーシャリング
            m_cRemoteObjectForSvc = new CRemoteObjectForSvc(
                                            new CRemoteObjectForSvc.dLogOn(LogOn),
                                            new CRemoteObjectForSvc.dGetAuthority(GetAuthority),
                                            new CRemoteObjectForSvc.dLogOff(LogOff),
                                            new CRemoteObjectForSvc.dDisConnect(ClientDisConnect),
                                            new CRemoteObjectForSvc.dGetConnectInfo(GetConnectUserInfo),
                                            new CRemoteObjectForSvc.dReadSystemFile(SetSystemFileInfo));

            // Publishes the existing instance with its type name as the object URI. Program.Main
            // sets an unlimited lease, so the object is not disconnected by lease expiry.
            RemotingServices.Marshal(m_cRemoteObjectForSvc, typeof(CRemoteObjectForSvc).Name, typeof(CRemoteObjectForSvc));
        }

        // サーバ管理とのIPC通信を終了させる
        private void IPCEnd()
        {
            // Null when IPCStart never reached channel construction.
            if (null != m_IpcServerChannel)
            {
                ChannelServices.UnregisterChannel(m_IpcServerChannel);
            }
        }

        // サーバ管理からの接続を行う
        public bool LogOn(string UserName, string PassWord, CRemoteObjectForSvc.EAuthority eAuthority, out int nLogOnID, out ulong ulJobID, out int nErrorCode)
        {
            // IDs are searched upward from 1 on each call, so the lowest free ID is reused. For
            // example, with 1 and 3 taken, the next log-on gets 2.
            bool bLogOn = false;
            nLogOnID = 1;
            ulJobID = 0;
            // nErrorCode comes from CanAuthentication. On failure the method returns false with
            // nLogOnID 1 and ulJobID 0.
            if (m_cAuthentication.CanAuthentication(UserName, PassWord, out nErrorCode))
            {
                CUserInfo cUserInfo; // DN標準認証：UserName ADユーザ認証：UserName@domain
                string strAuthId = UserName;
                // In AD mode the domain part is stripped for the user lookup, so "user@domain"
                // becomes "user". A name with no '@', or one that starts with '@', is used
                // unchanged.
                if (COptionInfo.EAuthenticationKind.AD == m_SvrDataMngr.Option.AuthenticationKind)
                {
                    int nPos = UserName.IndexOf('@');
                    if (0 < nPos)
                    {
                        strAuthId = UserName.Substring(0, nPos);
                    }
                }
                // If the user is not in the table, the method returns false with nErrorCode as
                // CanAuthentication left it.
                if (m_cAuthentication.GetUserInfo(strAuthId, out cUserInfo))
                {
                    // A request for ADMIN by a user whose stored authority is not ADMIN is not
                    // refused. That user is logged on into the user dictionary.
                    Dictionary<int, CUserInfo> dicLogonList = m_SvrMngrUserLogonList;
                    if (CRemoteObjectForSvc.EAuthority.ADMIN == eAuthority && CRemoteObjectForSvc.EAuthority.ADMIN == m_SvrDataMngr.GetAuthority(cUserInfo.JobID))
                    {
                        // 管理権限で接続する(管理権限の接続は同時に1つまで)
                        if (0 < m_SvrMngrAdminLogonList.Count)
                        {
                            // Only this rejection sets -4 here; the other error codes come from
                            // CanAuthentication.
                            nErrorCode = -4;
                            return false;
                        }
                        dicLogonList = m_SvrMngrAdminLogonList;
                    }

                    for (;; ++nLogOnID)
                    {
                        // Both dictionaries are checked so an ID stays unique across admin and
                        // user sessions.
                        if (!m_SvrMngrUserLogonList.ContainsKey(nLogOnID) && !m_SvrMngrAdminLogonList.ContainsKey(nLogOnID))
                        {
                            ulJobID = cUserInfo.JobID;
                            dicLogonList.Add(nLogOnID, cUserInfo);
                            bLogOn = true;
                            break;
                        }

                        // Stops before ++ would overflow. The method then returns false with
                        // nLogOnID left at Int32.MaxValue and ulJobID 0.
                        if (Int32.MaxValue == nLogOnID)
                        {
                            //空きエントリーがなかった
                            break;
                        }
                    }
                }
            }

            return bLogOn;
        }

        // サーバ管理の権限を調べる
        public CRemoteObjectForSvc.EAuthority GetAuthority(int nLogOnID)
        {
            // An ID found in neither dictionary yields OTHER.
            CRemoteObjectForSvc.EAuthority nAuthority = CRemoteObjectForSvc.EAuthority.OTHER;

            // Authority is looked up by JobID at call time rather than stored at log-on.
            if (m_SvrMngrAdminLogonList.ContainsKey(nLogOnID))
            {
                nAuthority = m_SvrDataMngr.GetAuthority(m_SvrMngrAdminLogonList[nLogOnID].JobID);
            }
            else if (m_SvrMngrUserLogonList.ContainsKey(nLogOnID))
            {
                nAuthority = m_SvrDataMngr.GetAuthority(m_SvrMngrUserLogonList[nLogOnID].JobID);
            }

            return nAuthority;
        }

        // サーバ管理からの切断
        public bool LogOff(int nLogOnID)
        {
            // Removing from both dictionaries means the caller needs no authority information; an
            // unknown ID is a no-op and the result is always true.
            m_SvrMngrAdminLogonList.Remove(nLogOnID);
            m_SvrMngrUserLogonList.Remove(nLogOnID);
            return true;
        }

        // クライアント切断
        public bool ClientDisConnect(int nConnectID)
        {
            // Wraps the single ID in a list for the socket manager's batch disconnect call.
            List<int> iConnectIDList = new List<int>();
            iConnectIDList.Add(nConnectID);
            return m_cSocketMngr.DisConnect(iConnectIDList, true);
        }

        // クライアント情報リスト取得
        public bool GetConnectUserInfo(out List<CRemoteObjectForSvc.SConnectUserInfo> ConnectUserInfoList)
        {
            return m_cSocketMngr.GetConnectUserInfo(out ConnectUserInfoList);
        }

        // システムファイルから読み取った情報を反映してください！
        public bool SetSystemFileInfo()
        {
            // LoadSystemFile clears JobInfo before parsing. If it fails, the socket manager and
            // authentication object keep the settings from the previous reflect.
            if (!LoadSystemFile())
            {
                return false;
            }
            // Applies the reloaded data to the running socket manager and authentication object
            // without restarting them.
            ReflectLoadSystemInfo(m_cSocketMngr, m_cAuthentication);

            return true;
        }

        #endregion

        #region オーバーライド

        // 開始前処理
        protected override void OnStart(string[] args)
        {
            // Exceptions are only logged here. A failure after IPCStart leaves the steps already
            // done in place.
            try
            {
                WriteEventLog("サービスを起動します。", EventLogEntryType.Information);

                // コマンド受付開始
                IPCStart();

                // Kept across restarts because the null check skips recreation.
                if (null == m_SvrDataMngr)
                {
                    m_SvrDataMngr = new CDneSvrDataMngr(CLogInfo.EServerModuleName.dneSvc);
                    WriteEventLog("サーバーデータ管理オブジェクトの準備完了。", EventLogEntryType.Information);
                }

                // Stop() asks the service controller to stop the service, which leads to OnStop.
                if (!LoadSystemFile())
                {
                    // 異常終了
                    Stop();
                    return;
                }

                // Started before the socket manager so the log client's folder is set when the
                // socket manager is handed that log client.
                ExecuteDneLogd();
                WriteEventLog("ログ収集サブプロセス起動完了。", EventLogEntryType.Information);

                // Any earlier socket manager is ended before a new one replaces it.
                if (null != m_cSocketMngr)
                {
                    m_cSocketMngr.End();
                    m_cSocketMngr = null;
                }

                if (null == m_cAuthentication)
                {
                    m_cAuthentication = new CAuthentication();
                    WriteEventLog("クライアント認証管理オブジェクトの準備完了。", EventLogEntryType.Information);
                }
                // The socket manager shares the authentication object, then is configured by
                // ReflectLoadSystemInfo before Start, so port, limits and tables are set when it
                // begins listening.
                m_cSocketMngr = new CSocketMngr(m_cAuthentication);

                // 読み取ったシステム情報を動的束縛したオブジェクトに反映する
                ReflectLoadSystemInfo(m_cSocketMngr, m_cAuthentication);

                m_cSocketMngr.Start();
                WriteEventLog("サービスの起動に成功しました。", EventLogEntryType.SuccessAudit);
            }
            catch (Exception ex)
            {
                WriteEventLog(CEventLog.MakeExceptionMessage("サービスの起動時に例外が発生しました。", ex), EventLogEntryType.Error);
            }
        }

        // 終了前処理
        protected override void OnStop()
        {
            try
            {
                WriteEventLog("サービスを停止します。", EventLogEntryType.Information);

                // Client sockets are ended first, before management sessions and the log process
                // are shut down.
                if (null != m_cSocketMngr)
                {
                    m_cSocketMngr.End();
                    m_cSocketMngr = null;
                }

                // Holds only the latest result, and is used just for the log line after each call.
                bool bDisConnect = true;
                // Each open management session, user and admin, is told to disconnect. The
                // dictionaries themselves are not cleared here.
                foreach (int key in m_SvrMngrUserLogonList.Keys)
                {
                    bDisConnect = m_cRemoteObjectForSvc.SvrMngrForceDisConnect(key);
                    WriteEventLog(String.Format("SvrMngrForceDisConnect:{0}", (bDisConnect) ? "true" : "false"), EventLogEntryType.SuccessAudit);
                }
                foreach (int key in m_SvrMngrAdminLogonList.Keys)
                {
                    bDisConnect = m_cRemoteObjectForSvc.SvrMngrForceDisConnect(key);
                    WriteEventLog(String.Format("SvrMngrForceDisConnect:{0}", (bDisConnect) ? "true" : "false"), EventLogEntryType.SuccessAudit);
                }

                // Runs after the disconnects and before the channel is unregistered.
                ExitDneLogd();

                IPCEnd();

                // Path from the most recent reflect; the folder is deleted with all its contents.
                if (Directory.Exists(m_DataNatureTempFolderPath))
                {
                    Directory.Delete(m_DataNatureTempFolderPath, true);
                }

                WriteEventLog("サービスの停止に成功しました。", EventLogEntryType.SuccessAudit);
            }
            catch (Exception ex)
            {
                WriteEventLog(CEventLog.MakeExceptionMessage("サービスの停止時に例外が発生しました。", ex), EventLogEntryType.Error);
            }
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// dnaCommon.dllのCEventLogを使用して、イベントログを記録する
        /// </summary>
        /// <param name="strValue"></param>
        /// <param name="eEventLogEntryType"></param>
        private void WriteEventLog(string strValue, EventLogEntryType eEventLogEntryType)
        {
            // Every message in this class is written through here with the fixed source and the
            // same null and zero arguments.
            CEventLog.WriteDataNatureApplicationLog(
                EVENT_SOURCE_NAME,
                null,
                eEventLogEntryType,
                strValue,
                0,
                0);
        }

        /// <summary>
        /// 　ログ収集のサブプロセスを起動する
        /// </summary>
        private void ExecuteDneLogd()
        {
            // Resolved next to the entry assembly rather than the working directory, so the log
            // executable must sit beside the service executable.
            string strLogdPath = System.IO.Path.Combine(
                System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "dneLogdV4.exe");
            try
            {
                WriteEventLog("ログプロセスを起動します。", EventLogEntryType.Information);

                // The log folder is the only argument, after CCommonFile.BundleDoubleQuotation.
                m_LogdProcess = new CProcessMngr(
                    strLogdPath,
                    CCommonFile.BundleDoubleQuotation(m_SvrDataMngr.System.FolderLog));

                // The loop below tries up to 20 times, 500 ms apart, about 10 seconds. It stops
                // early on success or when the child exits; if every try fails, nothing further is
                // logged.
                WriteEventLog(String.Format("ログプロセスの起動に成功しました。\r\n{0}", strLogdPath), EventLogEntryType.SuccessAudit);

                // 起動したログプロセスが答えるまで待つ（最大10秒）
                for (int i = 0; (i < 20) && (false == m_LogdProcess.HasExited()); ++i)
                {
                    // SetLogFolder throws while the child is not yet answering, and the catch
                    // treats that as "not ready yet".
                    try { m_SvrDataMngr.LogClient.SetLogFolder(m_SvrDataMngr.System.FolderLog); break; }
                    catch (Exception) { Thread.Sleep(500); }
                }
            }
            catch (Exception ex)
            {
                string strMessage = CEventLog.MakeExceptionMessage(String.Format("ログプロセスの起動時に例外が発生しました。\r\n\r\nログプロセスパス：{0}\r\nログフォルダパス：{1}", strLogdPath, m_SvrDataMngr.System.FolderLog), ex);
                WriteEventLog(strMessage, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// ログ収集のサブプロセスを終了させる
        /// </summary>
        private void ExitDneLogd()
        {
            try
            {
                WriteEventLog("ログプロセスを停止します。", EventLogEntryType.Information);

                // Dispose処理 - ログ停止通知
                CIpcRemoteTrance tranceObj = (CIpcRemoteTrance)Activator.GetObject(
                    typeof(CIpcRemoteTrance),
                    CCommonFile.GetLoggingIpcURI());

                // Activator.GetObject only builds a proxy. A failure to reach the log process
                // surfaces here and jumps to the catch, which skips both the polling and the
                // forced exit.
                tranceObj.DataTrance(CIpcRemoteTrance.EProcessMode.STOP, "");

                // LogdのDiposeの終了を待つため、1秒Sleepさせる
                Thread.Sleep(LOGD_EXIT_SLEEP_TIME);

                // Outer 3 × inner 10 gives at most 30 checks, each followed by a 1 s sleep while
                // the process is alive.
                bool bExitFlag = false;
                for (int i = 0; (false == bExitFlag) && (i < 3); ++i)
                {
                    for (int j = 0; (false == bExitFlag) && (j < 10 ); ++j)
                    {
                        if (false == m_LogdProcess.HasExited())
                        {
                            // LogdProcessがまだ起動している可能性があるため、1秒後に再度確認する
                            WriteEventLog(String.Format("ログプロセスが起動しているため、1秒後に再度確認({0}回目)します。", j + 1), EventLogEntryType.FailureAudit);
                            Thread.Sleep(LOGD_EXIT_SLEEP_TIME);
                        }
                        else
                        {
                            WriteEventLog("ログプロセスを停止しました。", EventLogEntryType.SuccessAudit);
                            bExitFlag = true;
                            break;
                        }
                    }
                }

                // Forced exit happens only after polling runs out. The warning is written only
                // when Exit reports success.
                if ((false == bExitFlag) && m_LogdProcess.Exit())
                {
                    WriteEventLog("ログプロセスを強制終了しました。", EventLogEntryType.Warning);
                }
            }
            catch (Exception ex)
            {
                string strMessage = CEventLog.MakeExceptionMessage("ログプロセスの停止処理で例外が発生しました。", ex);
                WriteEventLog(strMessage, EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// 読み取ったシステム情報をメンバのオブジェクトに反映します
        /// </summary>
        /// <param name="cSocketMngr"></param>
        /// <param name="cAuthentication"></param>
        private void ReflectLoadSystemInfo(CSocketMngr cSocketMngr, CAuthentication cAuthentication)
        {
            // Built fresh on each call, so a reload hands the managers new tables rather than
            // adding to the old ones.
            Dictionary<ulong, CUserInfo> cUserInfoDic = new Dictionary<ulong,CUserInfo>();
            Dictionary<ulong, CGroupInfo> cGroupInfoDic = new Dictionary<ulong, CGroupInfo>();
            Dictionary<ulong, CFuncButtonInfo> cFuncButtonInfoDic = new Dictionary<ulong, CFuncButtonInfo>();
            Dictionary<ulong, CFilterInfo> cFilterInfoDic = new Dictionary<ulong, CFilterInfo>();
            Dictionary<ulong, CAutoFilterInfo> cAutoFilterInfoDic = new Dictionary<ulong, CAutoFilterInfo>();

            try
            {
                WriteEventLog("システム情報の反映を行います。", EventLogEntryType.Information);

                // Each job is matched by runtime type in the order user, group, function button,
                // filter, auto filter. A job of any other type is ignored, and for a repeated
                // JobID the first entry is kept.
                foreach (CJobInfo cJobInfo in m_SvrDataMngr.JobInfo.Values)
                {
                    CUserInfo cUserInfo = cJobInfo as CUserInfo;
                    if (null != cUserInfo)
                    {
                        // Users with Invalid authority or an empty name are left out. Passwords
                        // are loaded only for the users that are kept.
                        if (CUserInfo.EAuthority.Invalid != cUserInfo.Authority && 
                            !String.IsNullOrEmpty(cUserInfo.Name) && (false == cUserInfoDic.ContainsKey(cUserInfo.JobID)))
                        {
                            CUserInfo.LoadPassword(cUserInfo);
                            cUserInfoDic.Add(cUserInfo.JobID, cUserInfo);
                        }
                    }
                    else
                    {
                        CGroupInfo cGroupInfo = cJobInfo as CGroupInfo;
                        if (null != cGroupInfo)
                        {
                            if (false == cGroupInfoDic.ContainsKey(cGroupInfo.JobID))
                            {
                                cGroupInfoDic.Add(cGroupInfo.JobID, cGroupInfo);
                            }
                        }
                        else
                        {
                            CFuncButtonInfo cFuncButtonInfo = cJobInfo as CFuncButtonInfo;
                            if (null != cFuncButtonInfo)
                            {
                                if (false == cFuncButtonInfoDic.ContainsKey(cFuncButtonInfo.JobID))
                                {
                                    cFuncButtonInfoDic.Add(cFuncButtonInfo.JobID, cFuncButtonInfo);
                                }
                            }
                            else
                            {
                                CFilterInfo cFilterInfo = cJobInfo as CFilterInfo;
                                if (null != cFilterInfo)
                                {
                                    if (false == cFilterInfoDic.ContainsKey(cFilterInfo.JobID))
                                    {
                                        cFilterInfoDic.Add(cFilterInfo.JobID, cFilterInfo);
                                    }
                                }
                                else
                                {
                                    CAutoFilterInfo cAutoFilterInfo = cJobInfo as CAutoFilterInfo;
                                    if (null != cAutoFilterInfo)
                                    {
                                        if (false == cAutoFilterInfoDic.ContainsKey(cAutoFilterInfo.JobID))
                                        {
                                            cAutoFilterInfoDic.Add(cAutoFilterInfo.JobID, cAutoFilterInfo);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Authentication kinds other than the two handled cases leave MODE as it was.
                cAuthentication.SetUserTable(cUserInfoDic);
                switch (m_SvrDataMngr.Option.AuthenticationKind)
                {
                    case COptionInfo.EAuthenticationKind.DATANATURE:
                        cAuthentication.MODE = CAuthentication.EMode.DATANATURE;
                        break;
                    case COptionInfo.EAuthenticationKind.AD:
                        cAuthentication.MODE = CAuthentication.EMode.ACTIVE_DIRECTORY;
                        cAuthentication.DomainName = m_SvrDataMngr.Option.DomainName;
                        break;
                }
 
                // Recomputed on every reflect; CreateDirectory does nothing if the folder already
                // exists.
                m_DataNatureTempFolderPath = Path.Combine(m_SvrDataMngr.System.FolderTemp, STR_SVC_FOLDER);
                Directory.CreateDirectory(m_DataNatureTempFolderPath);
                cSocketMngr.SetTempFolder(m_DataNatureTempFolderPath);
                cSocketMngr.SetPortNumber((int)m_SvrDataMngr.System.Port);
                // Runs before LicenseCount and the following edition, trial and option values are
                // read from System.
                m_SvrDataMngr.System.DecodeLicenseKeyForServer();
                cSocketMngr.SetMaxConnect((int)m_SvrDataMngr.System.LicenseCount);
                cSocketMngr.SetEditionType(m_SvrDataMngr.System.EditionTypeValue);
                cSocketMngr.SetIsOverTrialLimit(m_SvrDataMngr.System.IsOverTrialLimit);
                cSocketMngr.SetClientRecLimitCount(m_SvrDataMngr.System.ClientRecLimitCount);
                cSocketMngr.SetLicensingFlgOfOnMemMode(m_SvrDataMngr.System.Option_OnMem);
                cSocketMngr.SetLicensingFlgOfNativeDriver(m_SvrDataMngr.System.Option_NativeDriver);
                cSocketMngr.SetChangePasswordOfWebReport(COptionInfo.EChangeWebReportPassword.YES == m_SvrDataMngr.Option.ChangeWebReportPassword ? true : false);
                cSocketMngr.SetGroupInfo(cGroupInfoDic);
                cSocketMngr.SetFuncButtonInfo(cFuncButtonInfoDic);
                cSocketMngr.SetFilterInfo(cFilterInfoDic);
                cSocketMngr.SetAutoFilterInfo(cAutoFilterInfoDic);

                // The socket manager writes through the same log client that the data manager
                // holds.
                cSocketMngr.LogClient = m_SvrDataMngr.LogClient;
                m_SvrDataMngr.UpdateLogSettingInfo();
                WriteEventLog("システム情報の反映を行いました。", EventLogEntryType.SuccessAudit);
            }
            catch (Exception ex)
            {
                // The exception is swallowed, so SetSystemFileInfo still returns true after a
                // failed reflect.
                WriteEventLog(CEventLog.MakeExceptionMessage("システム情報の反映時に例外が発生しました。", ex), EventLogEntryType.Error);
            }
        }

        /// <summary>
        /// システムファイルの読み込み
        /// </summary>
        /// <returns></returns>
        private bool LoadSystemFile()
        {
            bool bLoadSystemFile = false;
            XmlDocument cXmlDocument = new XmlDocument();
            // JobInfo is cleared even when the load that follows fails.
            m_SvrDataMngr.ClearJobInfo();
            try
            {
                WriteEventLog("システムファイルを読み込みます。", EventLogEntryType.Information);

                // Three stages in order: parse the file, then system and security data, then
                // options. The first failure stops the rest, and each stage logs its own error.
                if (!LoadSystemFile(cXmlDocument))
                {
                    // メッセージ出力はそれぞれの処理について出力しています
                    return false;
                }

                if (!LoadSystemInfo(cXmlDocument))
                {
                    // メッセージ出力はそれぞれの処理について出力しています
                    return false;
                }
                
                if(!LoadOptionInfo(cXmlDocument))
                {
                    // メッセージ出力はそれぞれの処理について出力しています
                    return false;
                }

                WriteEventLog("システムファイルの読み込みに成功しました。", EventLogEntryType.SuccessAudit);
                bLoadSystemFile = true;
            }
            catch (Exception ex)
            {
                WriteEventLog(CEventLog.MakeExceptionMessage("システムファイルの読み込み時に例外が発生しました。", ex), EventLogEntryType.Error);
            }

            return bLoadSystemFile;
        }

        private bool LoadSystemFile(XmlDocument cXmlDocument)
        {
            bool bLoadDNSystemFile = false;

            try
            {
                // The path comes from System before System.Load runs on this document.
                cXmlDocument.Load(m_SvrDataMngr.System.PathSystemFile);
                bLoadDNSystemFile = true;
            }
            catch (Exception ex)
            {
                string strMessage = string.Format("システムファイルのロード時に例外が発生しました。\r\n\r\nシステムファイルパス：{0}", m_SvrDataMngr.System.PathSystemFile);
                WriteEventLog(CEventLog.MakeExceptionMessage(strMessage, ex), EventLogEntryType.Error);
            }

            return bLoadDNSystemFile;
        }

        private bool LoadSystemInfo(XmlDocument cXmlDocument)
        {
            bool bLoadSystemInfo = false;

            try
            {
                // Short-circuit: LoadSecurity is skipped when System.Load fails.
                if (!m_SvrDataMngr.System.Load(cXmlDocument) ||
                    !m_SvrDataMngr.LoadSecurity(cXmlDocument))
                {
                    WriteEventLog("システム情報の読み込みに失敗しました。", EventLogEntryType.Error);
                }
                else
                {
                    bLoadSystemInfo = true;
                }
            }
            catch (Exception ex)
            {
                WriteEventLog(CEventLog.MakeExceptionMessage("システム情報の読み込み時に例外が発生しました。", ex), EventLogEntryType.Error);
            }

            return bLoadSystemInfo;
        }

        private bool LoadOptionInfo(XmlDocument cXmlDocument)
        {
            bool bLoadOptionInfo = false;

            try
            {
                if (!m_SvrDataMngr.Option.Load(cXmlDocument))
                {
                    WriteEventLog("オプション情報の読み込みに失敗しました。", EventLogEntryType.Error);
                }
                else
                {
                    bLoadOptionInfo = true;
                }
            }
            catch (Exception ex)
            {
                WriteEventLog(CEventLog.MakeExceptionMessage("オプション情報の読み込み時に例外が発生しました。", ex), EventLogEntryType.Error);
            }

            return bLoadOptionInfo;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components stays null in this class, so only the base Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This name matches the ServiceName set by the installer; the service controller relies on
        /// the two being the same.
        /// </summary>
        private void InitializeComponent()
        {
            //
            // CDneSvc
            //
            this.ServiceName = "dneSvcV4";
        }
    }
}
