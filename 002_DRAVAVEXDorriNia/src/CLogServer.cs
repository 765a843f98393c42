/*
 * Runs a log server: one remote object published over a .NET Remoting TCP channel receives
 * requests, and OnTrance decodes each request's flag bits and hands log commands to PutLog, which
 * routes OPEN, CLOSE, WRITE and DELETE by log kind. Six main XML logs (system, job, operation,
 * user access, file access, web access) share one pattern: WriteLog queues an entry in the kind's
 * CLogWriteMngr, and a background thread per kind builds the XML and saves about once a second.
 * Job detail logs are per-job XML documents edited in memory and saved on close. Start must run
 * before any request or End.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Text;
using System.Threading;
using System.Xml;

namespace DRAVAVEX.DorriNia
{
    public class CLogServer
    {
        /// <summary>
        /// Event source under which every message of this class goes to the application event log
        /// through CEventLog, including the start and end markers each Open, Close and writer
        /// thread records.
        /// </summary>
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CLogServer;

        /// <summary>
        /// Subfolder name of the per-job detail logs. ChangeLogFolder joins it to the new log
        /// folder, and WriteJobLogEntry puts it in front of the detail file name in each job
        /// entry's link, so both places must agree on this one value.
        /// </summary>
        public const string FOLDER_JOBDETAILED_LOG = "JobDetailed";

        /// <summary>
        /// Path from the document root to the element under which every entry builder appends one
        /// child per record; each Open writes this element into a new file so the lookup always
        /// finds it.
        /// </summary>
        const string XPATH_FORMAT_DNELOGVIEWER = @"DNApp/DneLogViewer";
        /// <summary>
        /// Path of the Trace element inside a job detail file. OpenLog creates it empty in the
        /// template, and WriteLog selects it once per document and caches the node so later entries
        /// append without a new lookup.
        /// </summary>
        const string XPATH_FORMAT_JOBDETAILED_LOG_TRACE = @"DNApp/DneLogViewer/JobDetails/Trace";

        /// <summary>
        /// Channel registered in Start and unregistered in End; it listens on m_nPort with the
        /// properties held in m_dicProperties.
        /// </summary>
        TcpChannel m_TcpServerChannel;
        /// <summary>
        /// The single published remote object; its OnTrance event is the one entry point through
        /// which every client request reaches this class.
        /// </summary>
        CLogRemoteTrance m_LogRemoteTrance;
        /// <summary>
        /// Writer of the plain-text debug log at m_strPathSystemLog. It stays null until
        /// WriteDebugLog first needs it and becomes null again after CloseDebugLog, so the next
        /// write reopens the file in append mode.
        /// </summary>
        StreamWriter m_StramWriter;

        /// <summary>
        /// Folder of the six main log files. The Open methods build each manager's PathLog from it
        /// only while that manager's XmlDoc is null, which is why a folder change goes through the
        /// Init methods first.
        /// </summary>
        string m_strFolderLog;
        /// <summary>
        /// Folder of the job detail files. It is set only through FolderJobDetailedLog or by
        /// ChangeLogFolder, never by the constructor, so it must be set before the first job detail
        /// OPEN arrives.
        /// </summary>
        string m_strFolderJobDetailedLog;

        /// <summary>
        /// Path of the debug text log; while null or empty, WriteDebugLog returns true without
        /// writing anything.
        /// </summary>
        string m_strPathSystemLog ;
        int m_nPort;
        string m_strAuthenticationMode;
        string m_strURI;

        /// <summary>
        /// One manager per main log kind, each holding the queue LogEntries, the loaded XmlDoc,
        /// PathLog, the writer thread and its IsRunning, IsLocking and MaxSize values. Open, Close
        /// and ExcecuteBackupLog lock the manager object itself, while WriteLog and the writer
        /// thread lock only its LogEntries list, so adding an entry needs just the list's lock.
        /// </summary>
        CLogWriteMngr m_SystemLogMngr;
        CLogWriteMngr m_JobLogMngr;
        CLogWriteMngr m_OperationLogMngr;
        CLogWriteMngr m_UserAccessLogMngr;
        CLogWriteMngr m_FileAccessLogMngr;
        CLogWriteMngr m_WebAccessLogMngr;

        /// <summary>
        /// Open job detail logs keyed by the ID in JobLogDetailedInfo. An entry lives from an OPEN
        /// to the matching CLOSE or to End. The dictionary is created in Start, so End and every
        /// job detail command need Start to have run first.
        /// </summary>
        Dictionary<string, CDicJobDetailedLog> m_dicPathJobDetailedLog;

        /// <summary>
        /// Raised when a request carries the RENEW_CDNELOGD flag; OnTrance invokes it on the
        /// remoting thread on .NET and on a new thread under Mono.
        /// </summary>
        public event CLogRemoteTrance.DCDneLogedRenew OnCDneLogedRenew;

        /// <summary>
        /// Write-only settings, none read back. Each takes effect where its field is next used:
        /// Port and AuthenticationMode at the next Start, FolderJobDetailedLog at the next job
        /// detail OPEN, PathSystemLog on every WriteDebugLog and when its writer is next opened.
        /// </summary>
        public string PathSystemLog
        {
            set
            {
                m_strPathSystemLog = value;
            }
        }

        public string FolderJobDetailedLog
        {
            set
            {
                m_strFolderJobDetailedLog = value;
            }
        }

        public int Port
        {
            set
            {
                m_nPort = value;
            }
        }

        public string AuthenticationMode
        {
            set
            {
                m_strAuthenticationMode = value;
            }
        }

        /// <summary>
        /// Channel properties handed to TcpChannel in Start. The keys port and authenticationMode
        /// are overwritten on every Start, so a restart after End picks up the latest Port and
        /// AuthenticationMode values.
        /// </summary>
        IDictionary m_dicProperties = new System.Collections.Hashtable();

        //------------------------------------------------------------------------
        //
        // 処理概要  ：　ログサーバーの初期化
        //
        // 引数      ：  nPort              ：　ポート番号
        //               strURI             ：　リモートオブジェクトのURI
        //               strAuthorizedGroup ：　認証モード
        //               strFolderLog       ：　ログフォルダー
        //
        // 戻り値    ：　無し
        //
        //-------------------------------------------------------------------------
        public CLogServer(int nPort, string strURI, string strAuthorizedGroup, string strFolderLog)
        {
            // Only stores the settings and creates empty managers; no channel, file or thread
            // exists until Start is called.
            m_nPort = nPort;
            m_strURI = strURI;
            m_strAuthenticationMode = strAuthorizedGroup;
            m_strFolderLog = strFolderLog;

            // Records the received settings in the event log before anything else, so they are on
            // record even if Start fails later.
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information,
            String.Format("\r\n■Port\r\n{0}\r\n■URI\r\n{1}\r\n■AuthenticationMode\r\n{2}\r\n■FolderLog\r\n{3}\r\n"
            , m_nPort, m_strURI, m_strAuthenticationMode, m_strFolderLog), 0, 0);

            // The managers exist from construction on, so OnTrance's MaxSize updates and the Open
            // and Close methods always find them non-null.
            m_SystemLogMngr = new CLogWriteMngr();
            m_JobLogMngr = new CLogWriteMngr();
            m_OperationLogMngr = new CLogWriteMngr();
            m_UserAccessLogMngr = new CLogWriteMngr();
            m_FileAccessLogMngr = new CLogWriteMngr();
            m_WebAccessLogMngr = new CLogWriteMngr();
        }

        //------------------------------------------------------------------------
        //
        // 処理概要   ：ログサーバーの終了
        //
        // 引数       ： 無し
        //
        // 戻り値     ：　無し
        //
        //-------------------------------------------------------------------------
        ~CLogServer()
        {

        }


        //------------------------------------------------------------------------
        //
        // 処理概要   ：ログサーバーの開始。
        //
        // 引数       ：　無し
        //
        // 戻り値     ：　成功、失敗
        //
        //-------------------------------------------------------------------------
        public bool Start()
        {
            // Returns false on the first exception after logging it; steps already done, such as a
            // registered channel, are left as they are by this method.
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "start Start()", 0, 0);
            try
            {
                // A fresh dictionary on every Start, so job detail logs known before an earlier
                // End are forgotten.
                m_dicPathJobDetailedLog = new Dictionary<string, CDicJobDetailedLog>();

                m_dicProperties["port"] = m_nPort;
				m_dicProperties["authenticationMode"] = m_strAuthenticationMode;

				// Passing null for both sink providers leaves the channel's default client and
				// server sinks in place; the port property makes it listen for incoming requests.
				m_TcpServerChannel = new TcpChannel(m_dicProperties, null, null);// TCPサーバーチャネル(ドメイン認証付き)の定義
                // Mono's channels are not securable (RegisterChannel throws with ensureSecurity): security on .NET only.
                ChannelServices.RegisterChannel(m_TcpServerChannel, Type.GetType("Mono.Runtime") == null); //　リモートオブジェクトを公開するのに使われる登録済みチャネルのうち、
                                                                            //TCP リモートオブジェクトのみを使用するように指定します。

                foreach (string strChannelURI in ((ChannelDataStore)m_TcpServerChannel.ChannelData).ChannelUris)
                {
                    // Logs each URI the channel listens on, which shows the address and port
                    // clients must use.
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, String.Format("The channel URI is {0}.", strChannelURI), 0, 0);
                }

                // The handler is attached before Marshal publishes the object, so no request can
                // reach an object whose event has no handler.
                m_LogRemoteTrance = new CLogRemoteTrance();
                m_LogRemoteTrance.OnTrance += new CLogRemoteTrance.CallEventHandler(OnTrance);
                // Marshal publishes this one instance at m_strURI, so every client shares it and
                // every request raises OnTrance in this server.
                RemotingServices.Marshal(m_LogRemoteTrance, m_strURI, typeof(CLogRemoteTrance));

                // The six main logs open after publication. Each Open creates its file template
                // when missing, loads it and starts its writer thread; each catches its own errors
                // and returns true, so a log that fails to open does not make Start return false.
                OpenSystemLog();
                OpenUserAccessLog();
                OpenFileAccessLog();
                OpenOperationLog();
                OpenJobLog();
                OpenWebAccessLog();
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage(e), 0, 0);
                return false;
            }
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "end Start()", 0, 0);
            return true;
        }


        //------------------------------------------------------------------------
        //
        // 処理概要   ：ログサーバーの終了
        //
        // 引数       ： 無し
        //
        // 戻り値     ：　無し
        //
        //-------------------------------------------------------------------------
        public void End()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "start End()", 0, 0);

            // Saves every job detail document that has been loaded, meaning it received at least
            // one WRITE, then forgets all entries. A failure on one file is logged and the loop
            // goes on to the next; documents never loaded already hold their complete template on
            // disk.
            lock (m_dicPathJobDetailedLog)
            {
                foreach (CDicJobDetailedLog cDic in m_dicPathJobDetailedLog.Values)
                {
                    try
                    {
                        if (cDic.XmlDocument != null)
                        {
                            cDic.XmlDocument.Save(cDic.PathLogDetailed);    //  XMLファイルを保存する。
                        }
                    }
                    catch (Exception e)
                    {
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("End", e), 0, 0);
                    }
                }
                // After this, job detail commands find no IDs until a new Start creates a fresh
                // dictionary.
                m_dicPathJobDetailedLog.Clear();
            }

            // Each Close stops its writer thread after the thread's final flush and then saves;
            // the false argument keeps every file.
            CloseJobLog(false);
            CloseOperationLog(false);
            CloseFileAccessLog(false);
            CloseUserAccessLog(false);
            CloseSystemLog(false);
            CloseWebAccessLog(false);

            // Closes the debug writer so its buffered text reaches disk.
            CloseDebugLog();

            // Publishing stops only after every file has been saved; unregistering the channel
            // stops it listening on m_nPort.
            RemotingServices.Disconnect(m_LogRemoteTrance); //　MarshalByRefObject クラスを切断するために使われる静的メソッドです。
            ChannelServices.UnregisterChannel(m_TcpServerChannel);  //　ChannelServices からチャネルを登録解除するために使われる静的メソッドです。

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "end End()", 0, 0);
        }

        //------------------------------------------------------------------------
        //
        // 処理概要   ：ログメッセージ受信時の処理
        //
        // 引数       ：　eEvent      ：　受信したイベント
        //
        // 戻り値     ：　無し
        //
        //-------------------------------------------------------------------------
        private void OnTrance(CLogRemoteTrance.CLogRemoteTranceEventArg eEvent)
        {
            // DataKind is a set of flag bits compared as shorts. INVALID is tested by equality
            // before any flag; every other flag is tested on its own, so one request can carry
            // several actions, handled in this method's order: write, size limits, log folder,
            // renew.
            if (((short)eEvent.DataKind) == (short)CLogRemoteTrance.EDataKind.INVALID)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Warning, "無効なイベントが送信されました。", 0, 0);
                return;
            }

            // Example: a request with both WRITE_LOG and SET_LOG_MAXSIZE_SYSTEM set for a system
            // entry first writes the entry, whose BackupLog check still uses the old limit, and
            // only then stores the new MaxSize, which applies from the next write on.
            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.WRITE_LOG) != 0)
            {
                PutLog(eEvent);
            }

            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.SET_LOG_MAXSIZE_USER_ACCESS) != 0)
            {
                // MaxSize is compared with the file size in megabytes by BackupLog; it is read
                // only on the next WRITE of that kind, so setting it never triggers a backup by
                // itself.
                m_UserAccessLogMngr.MaxSize = eEvent.MaxLogSizeUserAccess;
            }

            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.SET_LOG_MAXSIZE_SYSTEM) != 0)
            {
                m_SystemLogMngr.MaxSize = eEvent.MaxLogSizeSystem;
            }

            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.SET_LOG_MAXSIZE_JOB) != 0)
            {
                m_JobLogMngr.MaxSize = eEvent.MaxLogSizeJob;
            }

            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.SET_LOG_MAXSIZE_OPERATION) != 0)
            {
                m_OperationLogMngr.MaxSize = eEvent.MaxLogSizeOperation;
            }

            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.SET_LOG_MAXSIZE_FILE_ACCESS) != 0)
            {
                m_FileAccessLogMngr.MaxSize = eEvent.MaxLogSizeFileAccess;
            }

            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.SET_LOG_MAXSIZE_WEB_ACCESS) != 0)
            {
                m_WebAccessLogMngr.MaxSize = eEvent.MaxLogSizeWebAccess;
            }

            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.SET_LOG_FOLDER) != 0)
            {
                // ChangeLogFolder returns false without touching any log when the folder is empty,
                // equal to the current one or missing; both outcomes are recorded with the current
                // and requested folder.
                if (!ChangeLogFolder(eEvent.LogFolder))
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information,
                        String.Format("ログフォルダーは変更されませんでした。\r\n\r\n■現在のフォルダー\r\n{0}\r\n■指定されたフォルダー\r\n{1}", m_strFolderLog, eEvent.LogFolder), 0, 0);
                }
                else
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information,
                        String.Format("ログフォルダーが変更されました。\r\n\r\n■現在のフォルダー\r\n{0}\r\n■指定されたフォルダー\r\n{1}", m_strFolderLog, eEvent.LogFolder), 0, 0);
                }
            }

            // The renew handler runs last, after every other flag of the same request has been
            // handled.
            if ((((short)eEvent.DataKind) & (short)CLogRemoteTrance.EDataKind.RENEW_CDNELOGD) != 0)
            {
                // Mono aborts the threads serving a TCP channel when it is unregistered, as the renew
                // does, so there the renew runs on a thread of its own.
                if (Type.GetType("Mono.Runtime") != null)
                    new Thread(() => OnCDneLogedRenew()).Start();
                else
                    OnCDneLogedRenew();
            }
        }


        //------------------------------------------------------------------------
        //
        // 処理概要   ：リモートログオブジェクトからのログの送信処理
        //
        // 引数       ：　eLogValue               ：　ログ情報
        //
        // 戻り値     ：　成功、失敗
        //
        //-------------------------------------------------------------------------
        public bool PutLog(CLogRemoteTrance.CLogRemoteTranceEventArg eLogValue)
        {
            try
            {
                // Routes on the command; each handler then switches on the log kind. A command
                // outside these four does nothing but still reaches the debug log. Handler results
                // are ignored: PutLog returns false only when a handler throws, and then
                // WriteDebugLog is skipped for that request.
                switch (eLogValue.LogInfo.LogCommand)
                {
                    case CLogInfo.ELogCommand.OPEN:
                        OpenLog(eLogValue);
                        break;
                    case CLogInfo.ELogCommand.CLOSE:
                        CloseLog(eLogValue);
                        break;
                    case CLogInfo.ELogCommand.WRITE:
                        WriteLog(eLogValue);
                        break;
                    case CLogInfo.ELogCommand.DELETE:
                        DeleteLog(eLogValue);
                        break;
                }

                WriteDebugLog(eLogValue);   //  起動／停止ログ等をCDebugにトレースする。
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage(e), 0, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the Open result for the main kinds, which is always true. For JOB_DETAIL it is
        /// false only when creating the entry or its file throws; a kind not listed leaves it
        /// false.
        /// </summary>
        public bool OpenLog(CLogRemoteTrance.CLogRemoteTranceEventArg eLogValue)
        {
            bool fReturn = false;

            switch (eLogValue.LogInfo.LogKind)
            {
                case CLogInfo.ELogKind.USER_ACCESS:
                    fReturn = OpenUserAccessLog();
                    break;
                case CLogInfo.ELogKind.SYSTEM:
                    fReturn = OpenSystemLog();
                    break;
                case CLogInfo.ELogKind.JOB:
                    fReturn = OpenJobLog();
                    break;
                case CLogInfo.ELogKind.JOB_DETAIL:

                    // Starts empty so the catch below can show the path even when the failure
                    // happens before it is assigned.
                    String strPathLogDetailed = "";

                    // Held across the check, the add and the template write, so two OPENs for the
                    // same ID cannot both create the file. The Monitor.Enter below re-enters this
                    // same monitor on the same thread, and monitors are re-entrant, so it does not
                    // block.
                    lock (m_dicPathJobDetailedLog)
                    if (!m_dicPathJobDetailedLog.ContainsKey(eLogValue.LogInfo.JobLogDetailedInfo.ID))
                    {
                        try
                        {
                            CDicJobDetailedLog cDic = new CDicJobDetailedLog();

                            // Example: with job detail folder F and ID X the path is F joined with
                            // the name CLogInfo.MakeJobDetailedLogFileName builds from X. The
                            // entry is registered before the file is written, and its XmlDocument
                            // stays null until the first WRITE loads the file.
                            strPathLogDetailed = cDic.PathLogDetailed = Path.Combine(m_strFolderJobDetailedLog, CLogInfo.MakeJobDetailedLogFileName(eLogValue.LogInfo.JobLogDetailedInfo.ID));

                            try
                            {
                                Monitor.Enter(m_dicPathJobDetailedLog);
                                // A duplicate key cannot occur here because ContainsKey excluded
                                // it above under the same lock; any failure is logged and the
                                // template is still written.
                                m_dicPathJobDetailedLog.Add(eLogValue.LogInfo.JobLogDetailedInfo.ID, cDic);
                            }
                            catch (Exception e)
                            {
                                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage(String.Format("ジョブ詳細ログのオープン時に例外が発生しました。\r\n\r\n{0}", eLogValue.LogInfo.JobLogDetailedInfo.GetDebugString()), e), 0, 0);
                            }
                            finally
                            {
                                Monitor.Exit(m_dicPathJobDetailedLog);
                            }
                            //
                            // ジョブ詳細ログファイルの雛形のXMLファイルの作成
                            //
                            XmlTextWriter xmlTextWriter = new XmlTextWriter(strPathLogDetailed, Encoding.UTF8);
                            // An XmlTextWriter created on a path replaces any existing file of
                            // that name, so reopening an ID that was closed earlier starts a new,
                            // empty detail file.
                            xmlTextWriter.Formatting = Formatting.Indented;
                            // The template is DNApp, then DneLogViewer, then JobDetails holding Id
                            // and an empty Trace, the structure XPATH_FORMAT_JOBDETAILED_LOG_TRACE
                            // expects; true makes the XML declaration standalone.
                            xmlTextWriter.WriteStartDocument(true);
                            xmlTextWriter.WriteStartElement("DNApp");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("DneLogViewer");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("JobDetails");
                            xmlTextWriter.WriteElementString("Id", eLogValue.LogInfo.JobLogDetailedInfo.ID);
                            xmlTextWriter.WriteStartElement("Trace");
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.Close();

                            fReturn = true;
                        }
                        catch (Exception e)
                        {
                            String strExceptionMessage = String.Format("{0}\r\n\r\n{1}"
                                , strPathLogDetailed
                                , CEventLog.MakeExceptionMessage(e));

                            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, strExceptionMessage, 0, 0);
                        }
                    }
                    else
                    {
                        // A second OPEN for an ID already open leaves both the file and any
                        // unsaved in-memory entries untouched.
                        fReturn = true;   //  ファイルが生成され、メモリ上に詰められたので成功。　
                    }
                    break;
                case CLogInfo.ELogKind.OPERATION:
                    fReturn = OpenOperationLog();
                    break;
                case CLogInfo.ELogKind.FILE_ACCESS:
                    fReturn = OpenFileAccessLog();
                    break;
                case CLogInfo.ELogKind.WEB_ACCESS:
                    fReturn = OpenWebAccessLog();
                    break;
            }

            return fReturn;
        }

        //------------------------------------------------------------------------
        //
        // 処理概要   ：リモートログオブジェクトからのログの送信処理
        //
        // 引数       ：　eLogValue               ：　ログ情報
        //
        // 戻り値     ：　成功、失敗
        //
        //-------------------------------------------------------------------------
        public bool WriteLog(CLogRemoteTrance.CLogRemoteTranceEventArg eLogValue)
        {
            // Runs on the thread that raised the request. For the main kinds it only queues the
            // entry; the kind's writer thread moves it into the document within about a second, so
            // the file does not show it at once.
            bool bRet = false;

            // BackupLog runs before the entry is queued, so the size check sees the file as of the
            // last flush and the new entry lands in the fresh log after a backup. For JOB_DETAIL
            // no case in BackupLog matches and nothing happens.
            BackupLog(eLogValue.LogInfo.LogKind);   //  ログサイズを監視しバックアップもここで処理する。

            switch (eLogValue.LogInfo.LogKind)
            {
                case CLogInfo.ELogKind.USER_ACCESS:
                    // Only the list is locked, the same lock the writer thread takes around its
                    // count and its flush.
                    lock (m_UserAccessLogMngr.LogEntries) { m_UserAccessLogMngr.LogEntries.Add(eLogValue.LogInfo); }
                    break;
                case CLogInfo.ELogKind.SYSTEM:
                    lock (m_SystemLogMngr.LogEntries) { m_SystemLogMngr.LogEntries.Add(eLogValue.LogInfo); }
                    break;
                case CLogInfo.ELogKind.JOB:
                    lock (m_JobLogMngr.LogEntries) { m_JobLogMngr.LogEntries.Add(eLogValue.LogInfo); }
                    break;
                case CLogInfo.ELogKind.JOB_DETAIL:

                    // A lock without braces covers the whole try statement that follows it.
                    lock (m_dicPathJobDetailedLog)
                    try
                    {
                        if (m_dicPathJobDetailedLog.ContainsKey(eLogValue.LogInfo.JobLogDetailedInfo.ID))
                        {
                            // Lazy load: the first WRITE for an ID reads the template OpenLog
                            // wrote and caches the Trace node; later writes reuse both. A null
                            // XmlResolver keeps Load from fetching external resources such as a
                            // DTD.
                            if (m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID].XmlDocument == null)
                            {
                                m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID].XmlDocument = new XmlDocument();
                                m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID].XmlDocument.XmlResolver = null;
                                m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID].XmlDocument.Load(m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID].PathLogDetailed);

                                m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID].XmlNodeTrace = m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID].XmlDocument.SelectSingleNode(XPATH_FORMAT_JOBDETAILED_LOG_TRACE);
                            }

                            CDicJobDetailedLog cDic = m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID];

                            // Each record becomes an Item with dateTime, level, module and status
                            // attributes and a Summary child, plus an Exception child with Source,
                            // Message and StackTrace when ExceptionString is set. Nothing is saved
                            // here; the document reaches disk on CLOSE or End.
                            XmlElement xEleItem = cDic.XmlDocument.CreateElement("Item");
                            // The slash and colon in this custom format are replaced by the
                            // current culture's date and time separators, not written literally;
                            // every timestamp format in this class behaves the same way.
                            xEleItem.SetAttribute("dateTime", eLogValue.LogInfo.JobLogDetailedInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                            xEleItem.SetAttribute("level", eLogValue.LogInfo.JobLogDetailedInfo.Level.ToString());
                            xEleItem.SetAttribute("module", eLogValue.LogInfo.JobLogDetailedInfo.Module.ToString());
                            xEleItem.SetAttribute("status", eLogValue.LogInfo.JobLogDetailedInfo.Status.ToString());

                            // AppendChild returns the node it added, so xNodeItem is this same
                            // Item element and the Summary and Exception children attach to it.
                            XmlNode xNodeItem = cDic.XmlNodeTrace.AppendChild(xEleItem);

                            XmlElement xEleSummary = cDic.XmlDocument.CreateElement("Summary");
                            xEleSummary.InnerText = eLogValue.LogInfo.JobLogDetailedInfo.Summary;

                            xNodeItem.AppendChild(xEleSummary);

                            if (eLogValue.LogInfo.JobLogDetailedInfo.ExceptionString != null)
                            {
                                XmlElement xEleExceptionString = cDic.XmlDocument.CreateElement("Exception");

                                XmlElement xEleExceptionSource = cDic.XmlDocument.CreateElement("Source");
                                xEleExceptionSource.InnerText = eLogValue.LogInfo.JobLogDetailedInfo.ExceptionString.Source;
                                xEleExceptionString.AppendChild(xEleExceptionSource);

                                XmlElement xEleExceptionMessage = cDic.XmlDocument.CreateElement("Message");
                                xEleExceptionMessage.InnerText = eLogValue.LogInfo.JobLogDetailedInfo.ExceptionString.Message;
                                xEleExceptionString.AppendChild(xEleExceptionMessage);

                                XmlElement xEleExceptionStackTrace = cDic.XmlDocument.CreateElement("StackTrace");
                                xEleExceptionStackTrace.InnerText = eLogValue.LogInfo.JobLogDetailedInfo.ExceptionString.StackTrace;
                                xEleExceptionString.AppendChild(xEleExceptionStackTrace);

                                xNodeItem.AppendChild(xEleExceptionString);
                            }
                        }
                        else
                        {
                            // A WRITE for an ID that was never opened, or was already closed, is
                            // dropped with an error event instead of creating a file.
                            String strErrorMessage = String.Format("ジョブ詳細ログのキー：{0} が存在しないため、エントリーを追加出来ませんでした。\r\n\r\n{1}"
                                , eLogValue.LogInfo.JobLogDetailedInfo.ID, eLogValue.LogInfo.JobLogDetailedInfo.GetDebugString());

                            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, strErrorMessage, 0, 0);
                        }
                    }
                    catch (Exception e)
                    {
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteLog:JOB_DETAIL",e), 0, 0);
                    }

                    break;
                case CLogInfo.ELogKind.OPERATION:
                    lock (m_OperationLogMngr.LogEntries) { m_OperationLogMngr.LogEntries.Add(eLogValue.LogInfo); }
                    break;
                case CLogInfo.ELogKind.FILE_ACCESS:
                    lock (m_FileAccessLogMngr.LogEntries) { m_FileAccessLogMngr.LogEntries.Add(eLogValue.LogInfo); }
                    break;
                case CLogInfo.ELogKind.WEB_ACCESS:
                    lock (m_WebAccessLogMngr.LogEntries) { m_WebAccessLogMngr.LogEntries.Add(eLogValue.LogInfo); }
                    break;
            }

            return bRet;
        }

        //------------------------------------------------------------------------
        //
        // 処理概要   ：リモートログオブジェクトからのログの終了処理
        //
        // 引数       ：　eLogValue               ：　ログ情報
        //
        // 戻り値     ：　成功、失敗
        //
        //-------------------------------------------------------------------------
        public bool CloseLog(CLogRemoteTrance.CLogRemoteTranceEventArg eLogValue)
        {
            // CLOSE on a main kind stops its writer thread but does not start another, so later
            // WRITEs of that kind are queued but not flushed until an OPEN, a backup or a folder
            // change starts a thread again. For JOB_DETAIL the result is true only when the ID was
            // open and nothing threw.
            bool fReturn = false;

            switch (eLogValue.LogInfo.LogKind)
            {
                case CLogInfo.ELogKind.USER_ACCESS:
                    fReturn = CloseUserAccessLog(false);
                    break;
                case CLogInfo.ELogKind.SYSTEM:
                    fReturn = CloseSystemLog(false);
                    break;
                case CLogInfo.ELogKind.JOB:
                    fReturn = CloseJobLog(false);
                    break;
                case CLogInfo.ELogKind.JOB_DETAIL:

                    lock (m_dicPathJobDetailedLog)
                    if (m_dicPathJobDetailedLog.ContainsKey(eLogValue.LogInfo.JobLogDetailedInfo.ID))
                    {
                        try
                        {
                            CDicJobDetailedLog cDic = m_dicPathJobDetailedLog[eLogValue.LogInfo.JobLogDetailedInfo.ID];

                            // A document never loaded means no WRITE arrived since OPEN, so the
                            // template on disk is already complete and nothing needs saving.
                            if (cDic.XmlDocument != null)
                            {
                                cDic.XmlDocument.Save(cDic.PathLogDetailed);    //  XMLファイルを保存する。
                            }

                            try
                            {
                                Monitor.Enter(m_dicPathJobDetailedLog);
                                // Removing the entry means a later OPEN for the same ID writes a
                                // new template over this file.
                                m_dicPathJobDetailedLog.Remove(eLogValue.LogInfo.JobLogDetailedInfo.ID);
                            }
                            catch (Exception e)
                            {
                                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage(String.Format("ジョブ詳細ログのクローズ時に例外が発生しました。\r\n\r\n{0}", eLogValue.LogInfo.JobLogDetailedInfo.GetDebugString()), e), 0, 0);
                            }
                            finally
                            {
                                Monitor.Exit(m_dicPathJobDetailedLog);
                            }

                            fReturn = true;
                        }
                        catch (Exception e)
                        {
                            String strErrorMessage = String.Format("ジョブ詳細ログの終了処理で例外が発生しました。\r\nジョブ実行ID{0}", eLogValue.LogInfo.JobLogDetailedInfo.ID);

                            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage(strErrorMessage, e), 0, 0);
                        }
                    }
                    else
                    {
                        // A CLOSE for an unknown ID changes nothing and returns false after
                        // logging the error.
                        String strErrorMessage = String.Format("ジョブ詳細ログのキー：{0} が存在しないため、クローズ出来ませんでした。", eLogValue.LogInfo.JobLogDetailedInfo.ID);

                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, strErrorMessage, 0, 0);
                    }
                    break;
                case CLogInfo.ELogKind.OPERATION:
                    fReturn = CloseOperationLog(false);
                    break;
                case CLogInfo.ELogKind.FILE_ACCESS:
                    fReturn = CloseFileAccessLog(false);
                    break;
                case CLogInfo.ELogKind.WEB_ACCESS:
                    fReturn = CloseWebAccessLog(false);
                    break;
            }
            return fReturn;
        }

        //------------------------------------------------------------------------
        //
        // 処理概要   ：ログの削除（保持している内容ごと削除し、空のログを作り直す）
        //              ジョブ詳細ログは閉じたものを削除し、書き込み中のものは空にする。
        //
        // 引数       ：　eLogValue               ：　ログ情報（ログ種類）
        //
        // 戻り値     ：　成功、失敗
        //
        //-------------------------------------------------------------------------
        public bool DeleteLog(CLogRemoteTrance.CLogRemoteTranceEventArg eLogValue)
        {
            // For the main kinds, Init with both flags true stops the writer thread, saves,
            // deletes the file and clears XmlDoc; Open then writes a fresh template and starts a
            // new thread. Entries still queued are flushed into the old file just before it is
            // deleted. The && skips Open when Init fails and returns false.
            switch (eLogValue.LogInfo.LogKind)
            {
                case CLogInfo.ELogKind.USER_ACCESS:
                    return InitUserAccessLog(true, true) && OpenUserAccessLog();
                case CLogInfo.ELogKind.SYSTEM:
                    return InitSystemLog(true, true) && OpenSystemLog();
                case CLogInfo.ELogKind.JOB:
                    return InitJobLog(true, true) && OpenJobLog();
                case CLogInfo.ELogKind.OPERATION:
                    return InitOperationLog(true, true) && OpenOperationLog();
                case CLogInfo.ELogKind.FILE_ACCESS:
                    return InitFileAccessLog(true, true) && OpenFileAccessLog();
                case CLogInfo.ELogKind.WEB_ACCESS:
                    return InitWebAccessLog(true, true) && OpenWebAccessLog();
                case CLogInfo.ELogKind.JOB_DETAIL:
                    // Under the dictionary lock, each detail file whose name without extension is
                    // not the key of an open entry is deleted. An open, loaded entry has its Trace
                    // emptied and saved at once; an open entry never loaded keeps its file, which
                    // holds only the template. Example: files A and B with only B open and loaded
                    // leave B with an empty Trace and remove A.
                    lock (m_dicPathJobDetailedLog)
                    {
                        foreach (String strPath in Directory.GetFiles(m_strFolderJobDetailedLog, "*" + CLogInfo.EXT_LOG))
                        {
                            CDicJobDetailedLog cDic;
                            if (!m_dicPathJobDetailedLog.TryGetValue(Path.GetFileNameWithoutExtension(strPath), out cDic))
                            {
                                File.Delete(strPath);
                            }
                            else if (cDic.XmlDocument != null)
                            {
                                // RemoveAll clears the Trace node's children and attributes,
                                // leaving the empty element that later WRITEs append to.
                                cDic.XmlNodeTrace.RemoveAll();
                                cDic.XmlDocument.Save(cDic.PathLogDetailed);
                            }
                        }
                    }
                    return true;
            }
            // Kinds not listed return false without deleting anything.
            return false;
        }

        //------------------------------------------------------------------------
        // 機能　　：システムログの読み込み
        //
        // 引数　　：なし
        //
        // 戻り値　：true
        //------------------------------------------------------------------------
        public bool OpenSystemLog()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start OpenSystemLog()", 0, 0);
            // Locks the manager, not its entry list, so it is serialized with Close and
            // ExcecuteBackupLog for this kind. Always returns true; an exception is only logged,
            // which can leave the log without a running writer thread.
            lock (m_SystemLogMngr)
            {
                try
                {
                    // PathLog is rebuilt from m_strFolderLog only while no document is loaded;
                    // after an Init has cleared XmlDoc, this is how a delete or folder change
                    // reaches the right path. Example: with folder F the file is F joined with
                    // System, followed by .dnlog.
                    if (m_SystemLogMngr.XmlDoc == null)
                    {
                        m_SystemLogMngr.PathLog = Path.Combine(m_strFolderLog, "System") + ".dnlog";

                        if (!File.Exists(m_SystemLogMngr.PathLog))
                        {
                            // Writes a minimal file holding DNApp and DneLogViewer, each with
                            // version 1.0, so Load below has a document to read and
                            // XPATH_FORMAT_DNELOGVIEWER a node to find. The append flag has no
                            // effect because the file does not yet exist.
                            StreamWriter streamWriter = new StreamWriter(m_SystemLogMngr.PathLog, true, Encoding.GetEncoding("UTF-8"));
                            XmlTextWriter xmlTextWriter = new XmlTextWriter(streamWriter);
                            xmlTextWriter.Formatting = Formatting.Indented;
                            xmlTextWriter.WriteStartDocument(true);
                            xmlTextWriter.WriteStartElement("DNApp");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("DneLogViewer");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.Close();
                            streamWriter.Close();
                        }
                    }

                    // Load and OpenStream run on every Open, whether or not XmlDoc was already
                    // set.
                    m_SystemLogMngr.Load();
                    m_SystemLogMngr.OpenStream();

                    // A writer thread still alive from an earlier Open is stopped and waited for
                    // first, so two threads never flush the same queue.
                    if (m_SystemLogMngr.LogThread != null)
                    {
                        if (m_SystemLogMngr.LogThread.IsAlive)
                        {
                            m_SystemLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_SystemLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_SystemLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    // IsRunning is set only after Start; the new thread sleeps 1000 ms before it
                    // first reads the flag.
                    m_SystemLogMngr.LogThread = new Thread(Thread_WriteSystemLog); //　スレッド生成
                    m_SystemLogMngr.LogThread.IsBackground = true;  // バックグラウンドスレッド
                    m_SystemLogMngr.LogThread.Start(); //　スレッド稼働登録
                    m_SystemLogMngr.IsRunning = true; //　スレッド稼働を有効
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("OpenSystemLog", e), 0, 0);
                }
            }

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End OpenSystemLog()", 0, 0);

            return true;
        }
        //--------------------------------------------------------------+
        // 機能　　  ： システムログファイル出力スレッド
        //
        // 引数　　　： なし
        //
        // 戻り値　　： なし
        //
        //
        //--------------------------------------------------------------+
        void Thread_WriteSystemLog()
        {
            try
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start Thread_WriteSystemLog", 0, 0);

                // Polls once a second. The count is read under a short lock, and while running an
                // empty queue skips the pass. A pass holds the list's lock throughout, so WriteLog
                // calls adding to it wait until the flush ends. A false from WriteSystemLogEntry
                // is not checked, so an entry whose element cannot be built is dropped when the
                // list is cleared.
                while (true)
                {
                    Thread.Sleep(1000); //　スレッド待ち(1000ms)

                    Monitor.Enter(m_SystemLogMngr.LogEntries);
                    int _nNumberOfLogEntries = m_SystemLogMngr.LogEntries.Count;
                    Monitor.Exit(m_SystemLogMngr.LogEntries);

                    // When stopping, an empty queue falls through instead of skipping, so one last
                    // pass always runs and saves the document before the loop ends.
                    if (0 >= _nNumberOfLogEntries)
                    {
                        //　ログ情報が存在しない
                        if (m_SystemLogMngr.IsRunning)
                        {
                            //  リトライ
                            continue;
                        }
                    }

                    try
                    {
                        Monitor.Enter(m_SystemLogMngr.LogEntries);

                        foreach (CLogInfo _CLogInfo in m_SystemLogMngr.LogEntries)
                        {
                            WriteSystemLogEntry(_CLogInfo);     //  ログの書き込み
                        }

                        m_SystemLogMngr.LogEntries.Clear();     //  書込み終了したログ情報を削除
                        m_SystemLogMngr.Save();                   //  ログファイルの保存
                        m_SystemLogMngr.OpenStream();             //  ログファイルのストリーム再オープン
                    }
                    catch (Exception e)
                    {
                        // An error in a pass is logged and the loop goes on; finally releases the
                        // list's monitor so producers are not left blocked.
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteSystemLog", e), 0, 0);
                    }
                    finally
                    {
                        Monitor.Exit(m_SystemLogMngr.LogEntries);
                    }

                    // Close sets IsRunning false and joins, so the join returns after this final
                    // flush. Example: Close with three entries queued waits up to about a second
                    // while the thread writes the three, saves and breaks.
                    if (m_SystemLogMngr.IsRunning == false)
                    {
                        //  残っていたら出力して抜ける
                        break;
                    }
                }

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Thread_WriteSystemLog が終了しました。", 0, 0);
            }
            catch (Exception e)
            {
                // An exception outside the per-pass try ends the thread; queued entries then wait
                // for the next Open to start a writer.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteSystemLog", e), 0, 0);
            }
            finally
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End Thread_WriteSystemLog", 0, 0);
            }
        }

        //--------------------------------------------------------------------+
        // 機能     : システムログエントリー作成
        //
        // 引数     : LogInfo    : 一つのログ情報
        //
        // 戻り値   : 成功、失敗
        //--------------------------------------------------------------------+
        public bool WriteSystemLogEntry(CLogInfo LogInfo)
        {
            try
            {
                // Builds one SystemLog element and appends it under DneLogViewer in the loaded
                // document; nothing is saved here. Returns false when anything throws, for example
                // when XmlDoc is null after a failed Open.
                XmlNode xnBase = m_SystemLogMngr.XmlDoc.SelectSingleNode(XPATH_FORMAT_DNELOGVIEWER);

                XmlElement xeSystemLog = m_SystemLogMngr.XmlDoc.CreateElement("SystemLog");
                xeSystemLog.SetAttribute("dateTime", LogInfo.SystemLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));

                XmlElement xeSystem = m_SystemLogMngr.XmlDoc.CreateElement("System");

                XmlElement xeLevel = m_SystemLogMngr.XmlDoc.CreateElement("Level");
                xeLevel.InnerText = LogInfo.SystemLogInfo.Level.ToString();

                XmlElement xeModule = m_SystemLogMngr.XmlDoc.CreateElement("Module");
                xeModule.InnerText = LogInfo.SystemLogInfo.Module;

                XmlElement xeFunction = m_SystemLogMngr.XmlDoc.CreateElement("Function");
                xeFunction.InnerText = LogInfo.SystemLogInfo.Function;

                XmlElement xeStatus = m_SystemLogMngr.XmlDoc.CreateElement("Status");
                xeStatus.InnerText = LogInfo.SystemLogInfo.Status;

                XmlElement xeSummary = m_SystemLogMngr.XmlDoc.CreateElement("Summary");
                xeSummary.InnerText = LogInfo.SystemLogInfo.Summary;

                xeSystem.AppendChild(xeLevel);
                xeSystem.AppendChild(xeModule);
                xeSystem.AppendChild(xeFunction);
                xeSystem.AppendChild(xeStatus);
                xeSystem.AppendChild(xeSummary);

                xeSystemLog.AppendChild(xeSystem);

                // Detail and DetailMessage are both first appended to SystemLog. AppendChild on a
                // node already in the tree moves it, so DetailMessage then goes inside Detail and
                // Detail moves to the end. Result: System, then Detail holding DetailMessage, then
                // Exception when present.
                XmlNode xnDetail = xeSystemLog.AppendChild(m_SystemLogMngr.XmlDoc.CreateElement("Detail"));
                XmlNode xnMessage = xeSystemLog.AppendChild(m_SystemLogMngr.XmlDoc.CreateElement("DetailMessage"));

                xnMessage.InnerText = LogInfo.SystemLogInfo.DetailMessage;

                xnDetail.AppendChild(xnMessage);
                xeSystemLog.AppendChild(xnDetail);

                // The Exception element with Source, Message and StackTrace is added only when
                // ExceptionString is set.
                if (LogInfo.SystemLogInfo.ExceptionString != null)
                {
                    XmlElement xeException = m_SystemLogMngr.XmlDoc.CreateElement("Exception");

                    XmlElement xeExceptionSource = m_SystemLogMngr.XmlDoc.CreateElement("Source");
                    xeExceptionSource.InnerText = LogInfo.SystemLogInfo.ExceptionString.Source;
                    xeException.AppendChild(xeExceptionSource);

                    XmlElement xeExceptionMessage = m_SystemLogMngr.XmlDoc.CreateElement("Message");
                    xeExceptionMessage.InnerText = LogInfo.SystemLogInfo.ExceptionString.Message;
                    xeException.AppendChild(xeExceptionMessage);

                    XmlElement xeExceptionStackTrace = m_SystemLogMngr.XmlDoc.CreateElement("StackTrace");
                    xeExceptionStackTrace.InnerText = LogInfo.SystemLogInfo.ExceptionString.StackTrace;
                    xeException.AppendChild(xeExceptionStackTrace);

                    xeSystemLog.AppendChild(xeException);
                }

                xnBase.AppendChild(xeSystemLog);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteSystemLogEntry", e), 0, 0);
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：システムログの閉じる
        //
        // 引数　　：fDelete    ：　true    ：　システムログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool CloseSystemLog(bool fDelete)
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start CloseSystemLog()", 0, 0);

            bool fReturn = true;

            // Stops the writer thread, which flushes its queue on the way out, then saves and,
            // when fDelete is set, deletes the file. XmlDoc and PathLog are kept, so a later Open
            // reuses them; InitSystemLog is what clears XmlDoc.
            lock (m_SystemLogMngr)
            {
                try
                {
                    // Only a live thread is stopped; a thread that has already ended is left in
                    // the field.
                    if (m_SystemLogMngr.LogThread != null)
                    {
                        if (m_SystemLogMngr.LogThread.IsAlive)
                        {
                            m_SystemLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_SystemLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_SystemLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_SystemLogMngr.Save();

                    if (fDelete)
                    {
                        // Deletion follows the save, so it also removes what the final flush just
                        // wrote.
                        File.Delete(m_SystemLogMngr.PathLog);

                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, String.Format("{0} を削除しました。", m_SystemLogMngr.PathLog), 0, 0);
                    }
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("CloseSystemLog", e), 0, 0);
                    fReturn = false;
                }
            }
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End CloseSystemLog()", 0, 0);

            return fReturn;
        }

        //------------------------------------------------------------------------
        // 機能　　：システムログの初期化
        //
        // 引数　　：fInit     ：　true    ： CLogWriteMngr クリア
        //          fDelete   ：　true    ： システムログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool InitSystemLog(bool fInit, bool fDelete)
        {
            // Close first; only after a successful close does fInit clear XmlDoc, which makes the
            // next OpenSystemLog recompute PathLog from m_strFolderLog and either load the
            // existing file or write a new template. A failed close keeps the document.
            bool bRet = CloseSystemLog(fDelete);

            if (bRet == true)
            {
                if (fInit == true)
                {
                    m_SystemLogMngr.XmlDoc = null;      //  クリアして初期化する。
                }
            }

            return bRet;
        }


        //------------------------------------------------------------------------
        // 機能　　：ジョブログの読み込み
        //
        // 引数　　：なし
        //
        // 戻り値　：true
        //------------------------------------------------------------------------
        public bool OpenJobLog()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start OpenJobLog()", 0, 0);

            // Same sequence as OpenSystemLog for Job.dnlog in m_strFolderLog, with
            // Thread_WriteJobLog as the writer.
            lock (m_JobLogMngr)
            {
                try
                {
                    if (m_JobLogMngr.XmlDoc == null)
                    {
                        m_JobLogMngr.PathLog = Path.Combine(m_strFolderLog, "Job") + ".dnlog";

                        if (!File.Exists(m_JobLogMngr.PathLog))
                        {
                            StreamWriter streamWriter = new StreamWriter(m_JobLogMngr.PathLog, true, Encoding.GetEncoding("UTF-8"));
                            XmlTextWriter xmlTextWriter = new XmlTextWriter(streamWriter);
                            xmlTextWriter.Formatting = Formatting.Indented;
                            xmlTextWriter.WriteStartDocument(true);
                            xmlTextWriter.WriteStartElement("DNApp");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("DneLogViewer");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.Close();
                            streamWriter.Close();
                        }
                    }

                    m_JobLogMngr.Load();
                    m_JobLogMngr.OpenStream();

                    if (m_JobLogMngr.LogThread != null)
                    {
                        if (m_JobLogMngr.LogThread.IsAlive)
                        {
                            m_JobLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_JobLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_JobLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_JobLogMngr.LogThread = new Thread(Thread_WriteJobLog); //　スレッド生成
                    m_JobLogMngr.LogThread.IsBackground = true;  // バックグラウンドスレッド
                    m_JobLogMngr.LogThread.Start(); //　スレッド稼働登録
                    m_JobLogMngr.IsRunning = true; //　スレッド稼働を有効
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("OpenJobLog", e), 0, 0);
                }
            }

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End OpenJobLog()", 0, 0);

            return true;
        }
        //--------------------------------------------------------------+
        // 機能　　  ： ジョブログファイル出力スレッド
        //
        // 引数　　　： なし
        //
        // 戻り値　　： なし
        //
        //
        //--------------------------------------------------------------+
        void Thread_WriteJobLog()
        {
            try
            {
                // Differs from the system writer in two ways: it waits while a backup holds
                // IsLocking, and it retries a failed pass instead of dropping entries.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start Thread_WriteJobLog", 0, 0);

                while (true)
                {
                    Thread.Sleep(1000); //　スレッド待ち(1000ms)

                    Monitor.Enter(m_JobLogMngr.LogEntries);
                    int _nNumberOfLogEntries = m_JobLogMngr.LogEntries.Count;
                    Monitor.Exit(m_JobLogMngr.LogEntries);

                    if (0 >= _nNumberOfLogEntries)
                    {
                        //　ログ情報が存在しない
                        if (m_JobLogMngr.IsRunning)
                        {
                            //  リトライ
                            continue;
                        }
                    }

                    /********************
                     * バックアップ中なら、リトライして格納収まるのを待つ。（メモリ上にログを溜めしてファイルアクセスするのは許容出来ないのと、ログやトレースは写さないとまずい。）
                     * */

                    if (m_JobLogMngr.IsLocking)
                    {
                        //
                        // ログファイルのロック
                        //
                        if (m_JobLogMngr.IsRunning)
                        {
                            // While BackupLog holds IsLocking and the thread is meant to keep
                            // running, the pass is skipped and tried again a second later; once
                            // stopping, the pass goes ahead even while locked.
                            continue; //　リトライ
                        }
                    }

                    bool fRetry = false;

                    try
                    {
                        Monitor.Enter(m_JobLogMngr.LogEntries);

                        foreach (CLogInfo _CLogInfo in m_JobLogMngr.LogEntries)
                        {
                            // On the first entry that fails, the loop stops, the list is neither
                            // cleared nor saved, and the whole list is written again on a later
                            // pass.
                            if (WriteJobLogEntry(_CLogInfo) == false)
                            {
                                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Warning, "ジョブログのエントリー作成に失敗しました。リトライします。", 0, 0);
                                fRetry = true;
                                break;
                            }
                        }

                        if (fRetry == false)
                        {
                            m_JobLogMngr.LogEntries.Clear();    //  書込み終了したログ情報を削除

                            m_JobLogMngr.Save();           //  ログファイルの保存

                            m_JobLogMngr.OpenStream();     //  ログファイルのストリーム再オープン
                        }
                    }
                    catch (Exception e)
                    {
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteJobLog", e), 0, 0);
                    }
                    finally
                    {
                        Monitor.Exit(m_JobLogMngr.LogEntries);
                    }

                    // A failed pass is retried only while running; once stopping, the loop exits
                    // and the entries stay in the list for the next writer thread an Open starts.
                    if (fRetry && m_JobLogMngr.IsRunning)
                    {
                        continue; //　リトライ
                    }

                    if (m_JobLogMngr.IsRunning == false)
                    {
                        //  残っていたら出力して抜ける
                        break;
                    }
                }

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Thread_WriteJobLog が終了しました。", 0, 0);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteJobLog", e), 0, 0);
            }
            finally
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End Thread_WriteJobLog", 0, 0);
            }
        }

        //--------------------------------------------------------------------+
        // 機能     : ジョブログエントリー作成
        //
        // 引数     : LogInfo    : 一つのログ情報
        //
        // 戻り値   : 成功、失敗
        //--------------------------------------------------------------------+
        public bool WriteJobLogEntry(CLogInfo LogInfo)
        {
            try
            {
                // Builds one Job element with funcKind, jobName, start and end times and status as
                // attributes, and IdJobExecut, IdJob, the two account names, Parent, Summary and a
                // link as children, appended under DneLogViewer. A false return makes
                // Thread_WriteJobLog retry the pass.
                XmlNode xnBase = m_JobLogMngr.XmlDoc.SelectSingleNode(XPATH_FORMAT_DNELOGVIEWER);

                XmlElement xeJob = m_JobLogMngr.XmlDoc.CreateElement("Job");
                xeJob.SetAttribute("funcKind", LogInfo.JobLogInfo.FuncKind);
                xeJob.SetAttribute("jobName", LogInfo.JobLogInfo.JobName);
                xeJob.SetAttribute("dateTime", LogInfo.JobLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                xeJob.SetAttribute("dateTimeEnd", LogInfo.JobLogInfo.DateTimeEnd.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                xeJob.SetAttribute("status", LogInfo.JobLogInfo.Status);

                XmlElement xeIdJobExecut = m_JobLogMngr.XmlDoc.CreateElement("IdJobExecut");
                xeIdJobExecut.InnerText = LogInfo.JobLogInfo.JobExecuteID;
                xeJob.AppendChild(xeIdJobExecut);

                XmlElement xeIdJob = m_JobLogMngr.XmlDoc.CreateElement("IdJob");
                xeIdJob.InnerText = LogInfo.JobLogInfo.JobID;
                xeJob.AppendChild(xeIdJob);

                XmlElement xeAccountWindows = m_JobLogMngr.XmlDoc.CreateElement("AccountWindows");
                xeAccountWindows.InnerText = LogInfo.JobLogInfo.AccountWindows;
                xeJob.AppendChild(xeAccountWindows);

                XmlElement xeAccountDataNature = m_JobLogMngr.XmlDoc.CreateElement("AccountDataNature");
                xeAccountDataNature.InnerText = LogInfo.JobLogInfo.AccountDataNature;
                xeJob.AppendChild(xeAccountDataNature);

                XmlElement xeParent = m_JobLogMngr.XmlDoc.CreateElement("Parent");
                xeParent.InnerText = LogInfo.JobLogInfo.Parent;
                xeJob.AppendChild(xeParent);

                XmlElement xeSummary = m_JobLogMngr.XmlDoc.CreateElement("Summary");
                xeSummary.InnerText = LogInfo.JobLogInfo.Summary;
                xeJob.AppendChild(xeSummary);

                XmlElement xeLinkJobDetailedInfo = m_JobLogMngr.XmlDoc.CreateElement("LinkJobDetailedInfo");
                // The link is a relative path: the JobDetailed folder name, a backslash and the
                // detail file name built from JobExecuteID. It names the right file only when
                // JobExecuteID equals the JobLogDetailedInfo.ID the detail log was opened with.
                xeLinkJobDetailedInfo.InnerText = String.Format("{0}\\{1}"
                    , FOLDER_JOBDETAILED_LOG
                    , CLogInfo.MakeJobDetailedLogFileName(LogInfo.JobLogInfo.JobExecuteID));
                xeJob.AppendChild(xeLinkJobDetailedInfo);

                xnBase.AppendChild(xeJob);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteJobLogEntry",e), 0, 0);
                return false;
            }

            return true;
        }
        //------------------------------------------------------------------------
        // 機能　　：ジョブログの閉じる
        //
        // 引数　　：fDelete    ：　true    ：　ジョブログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool CloseJobLog(bool fDelete)
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start CloseJobLog()", 0, 0);

            bool fReturn = true;

            // Same steps as CloseSystemLog for the job log. The joined thread's final pass is not
            // retried, so entries whose element fails then stay queued.
            lock (m_JobLogMngr)
            {
                try
                {
                    if (m_JobLogMngr.LogThread != null)
                    {
                        if (m_JobLogMngr.LogThread.IsAlive)
                        {
                            m_JobLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_JobLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_JobLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_JobLogMngr.Save();

                    if (fDelete)
                    {
                        File.Delete(m_JobLogMngr.PathLog);
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, String.Format("{0} を削除しました。", m_JobLogMngr.PathLog), 0, 0);
                    }
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("CloseJobLog", e), 0, 0);
                    fReturn = false;
                }
            }
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End CloseJobLog()", 0, 0);

            return fReturn;
        }

        //------------------------------------------------------------------------
        // 機能　　：ジョブログの初期化
        //
        // 引数　　：fInit     ：　true    ： CLogWriteMngr クリア
        //          fDelete   ：　true    ： ジョブログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool InitJobLog(bool fInit, bool fDelete)
        {
            // Same as InitSystemLog for the job log.
            bool bRet = CloseJobLog(fDelete);

            if (bRet == true)
            {
                if (fInit == true)
                {
                    m_JobLogMngr.XmlDoc = null;      //  クリアして初期化する。
                }
            }

            return bRet;
        }


        //------------------------------------------------------------------------
        // 機能　　：操作ログの読み込み
        //
        // 引数　　：なし
        //
        // 戻り値　：true
        //------------------------------------------------------------------------
        public bool OpenOperationLog()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start OpenOperationLog()", 0, 0);
            // Same sequence as OpenSystemLog for Operation.dnlog, with Thread_WriteOperationLog as
            // the writer.
            lock (m_OperationLogMngr)
            {
                try
                {
                    if (m_OperationLogMngr.XmlDoc == null)
                    {
                        m_OperationLogMngr.PathLog = Path.Combine(m_strFolderLog, "Operation") + ".dnlog";

                        if (!File.Exists(m_OperationLogMngr.PathLog))
                        {
                            StreamWriter streamWriter = new StreamWriter(m_OperationLogMngr.PathLog, true, Encoding.GetEncoding("UTF-8"));
                            XmlTextWriter xmlTextWriter = new XmlTextWriter(streamWriter);
                            xmlTextWriter.Formatting = Formatting.Indented;
                            xmlTextWriter.WriteStartDocument(true);
                            xmlTextWriter.WriteStartElement("DNApp");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("DneLogViewer");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.Close();
                            streamWriter.Close();
                        }
                    }

                    m_OperationLogMngr.Load();
                    m_OperationLogMngr.OpenStream();

                    if (m_OperationLogMngr.LogThread != null)
                    {
                        if (m_OperationLogMngr.LogThread.IsAlive)
                        {
                            m_OperationLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_OperationLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_OperationLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_OperationLogMngr.LogThread = new Thread(Thread_WriteOperationLog); //　スレッド生成
                    m_OperationLogMngr.LogThread.IsBackground = true;  // バックグラウンドスレッド
                    m_OperationLogMngr.LogThread.Start(); //　スレッド稼働登録
                    m_OperationLogMngr.IsRunning = true; //　スレッド稼働を有効
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("OpenOperationLog", e), 0, 0);
                }
            }

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End OpenOperationLog()", 0, 0);

            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：操作ログの書き込み
        //
        // 引数　　：eLogValue    ：　ログ情報
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool WriteOperationLog(CLogRemoteTrance.CLogRemoteTranceEventArg eLogValue)
        {
            try
            {
                // Appends the same Operation element as WriteOperationLogEntry, but from the
                // request argument, and calls Save and OpenStream at once instead of leaving both
                // to the writer thread.
                XmlNode xnBase = m_OperationLogMngr.XmlDoc.SelectSingleNode(XPATH_FORMAT_DNELOGVIEWER);

                XmlElement xeOperation = m_OperationLogMngr.XmlDoc.CreateElement("Operation");
                xeOperation.SetAttribute("dateTime", eLogValue.LogInfo.OperationLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                xeOperation.SetAttribute("category", eLogValue.LogInfo.OperationLogInfo.OpeLogCategoryString);
                xeOperation.SetAttribute("operationKind", eLogValue.LogInfo.OperationLogInfo.OperationKind);
                xeOperation.SetAttribute("status", eLogValue.LogInfo.OperationLogInfo.Status);

                XmlElement xeLogClientID = m_OperationLogMngr.XmlDoc.CreateElement("LogClientID");
                xeLogClientID.InnerText = eLogValue.LogInfo.OperationLogInfo.LogClientID;
                xeOperation.AppendChild(xeLogClientID);

                XmlElement xeAccountWindows = m_OperationLogMngr.XmlDoc.CreateElement("AccountWindows");
                xeAccountWindows.InnerText = eLogValue.LogInfo.OperationLogInfo.AccountWindows;
                xeOperation.AppendChild(xeAccountWindows);

                XmlElement xeAccountDataNature = m_OperationLogMngr.XmlDoc.CreateElement("AccountDataNature");
                xeAccountDataNature.InnerText = eLogValue.LogInfo.OperationLogInfo.AccountDataNature;
                xeOperation.AppendChild(xeAccountDataNature);

                XmlElement xeSummary = m_OperationLogMngr.XmlDoc.CreateElement("Summary");
                xeSummary.InnerText = eLogValue.LogInfo.OperationLogInfo.Summary;
                xeOperation.AppendChild(xeSummary);

                XmlElement xeDetail = m_OperationLogMngr.XmlDoc.CreateElement("Detail");
                xeDetail.InnerText = eLogValue.LogInfo.OperationLogInfo.Detail;
                xeOperation.AppendChild(xeDetail);

                XmlElement xeLink = m_OperationLogMngr.XmlDoc.CreateElement("Link");
                xeLink.InnerText = eLogValue.LogInfo.OperationLogInfo.Link;
                xeOperation.AppendChild(xeLink);

                xnBase.AppendChild(xeOperation);

                m_OperationLogMngr.Save();
                m_OperationLogMngr.OpenStream();
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteOperationLog", e), 0, 0);
                return false;
            }

            return true;
        }


        //--------------------------------------------------------------+
        // 機能　　  ： 操作ログファイル出力スレッド
        //
        // 引数　　　： なし
        //
        // 戻り値　　： なし
        //
        //
        //--------------------------------------------------------------+
        void Thread_WriteOperationLog()
        {
            try
            {
                // Same loop as Thread_WriteJobLog, with the IsLocking wait and the retry of a
                // failed pass, for operation entries.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start Thread_WriteOperationLog", 0, 0);

                while (true)
                {
                    Thread.Sleep(1000); //　スレッド待ち(1000ms)

                    Monitor.Enter(m_OperationLogMngr.LogEntries);
                    int _nNumberOfLogEntries = m_OperationLogMngr.LogEntries.Count;
                    Monitor.Exit(m_OperationLogMngr.LogEntries);

                    if (0 >= _nNumberOfLogEntries)
                    {
                        //　ログ情報が存在しない
                        if (m_OperationLogMngr.IsRunning)
                        {
                            //  リトライ
                            continue;
                        }
                    }

                    /********************
                     * バックアップ中なら、リトライして格納収まるのを待つ。（メモリ上にログを溜めしてファイルアクセスするのは許容出来ないのと、ログやトレースは写さないとまずい。）
                     * */

                    if (m_OperationLogMngr.IsLocking)
                    {
                        //
                        // ログファイルのロック
                        //
                        if (m_OperationLogMngr.IsRunning)
                        {
                            continue; //　リトライ
                        }
                    }

                    bool fRetry = false;

                    try
                    {
                        Monitor.Enter(m_OperationLogMngr.LogEntries);

                        foreach (CLogInfo _CLogInfo in m_OperationLogMngr.LogEntries)
                        {
                            // A failed entry stops the pass and keeps the whole list for the next
                            // pass.
                            if (WriteOperationLogEntry(_CLogInfo) == false)
                            {
                                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Warning, "オペレーションログのエントリー作成に失敗しました。リトライします。", 0, 0);
                                fRetry = true;
                                break;
                            }
                        }

                        if (fRetry == false)
                        {
                            m_OperationLogMngr.LogEntries.Clear();  //  書込み終了したログ情報を削除

                            m_OperationLogMngr.Save();         //  ログファイルの保存

                            m_OperationLogMngr.OpenStream();   //  ログファイルのストリーム再オープン
                        }
                    }
                    catch (Exception e)
                    {
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteOperationLog", e), 0, 0);
                    }
                    finally
                    {
                        Monitor.Exit(m_OperationLogMngr.LogEntries);
                    }

                    if (fRetry && m_OperationLogMngr.IsRunning)
                    {
                        continue; //　リトライ
                    }

                    if (m_OperationLogMngr.IsRunning == false)
                    {
                        //  残っていたら出力して抜ける
                        break;
                    }
                }

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Thread_WriteOperationLog が終了しました。", 0, 0);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteOperationLog", e), 0, 0);
            }
            finally
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End Thread_WriteOperationLog", 0, 0);
            }
        }

        //--------------------------------------------------------------------+
        // 機能     : オペレーションログエントリー作成
        //
        // 引数     : LogInfo    : 一つのログ情報
        //
        // 戻り値   : 成功、失敗
        //--------------------------------------------------------------------+
        public bool WriteOperationLogEntry(CLogInfo LogInfo)
        {
            try
            {
                // Builds an Operation element with dateTime, category, operationKind and status
                // attributes and LogClientID, the two account names, Summary, Detail and Link
                // children; a false return makes the operation writer retry its pass.
                XmlNode xnBase = m_OperationLogMngr.XmlDoc.SelectSingleNode(XPATH_FORMAT_DNELOGVIEWER);

                XmlElement xeOperation = m_OperationLogMngr.XmlDoc.CreateElement("Operation");
                xeOperation.SetAttribute("dateTime", LogInfo.OperationLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                xeOperation.SetAttribute("category", LogInfo.OperationLogInfo.OpeLogCategoryString);
                xeOperation.SetAttribute("operationKind", LogInfo.OperationLogInfo.OperationKind);
                xeOperation.SetAttribute("status", LogInfo.OperationLogInfo.Status);

                XmlElement xeLogClientID = m_OperationLogMngr.XmlDoc.CreateElement("LogClientID");
                xeLogClientID.InnerText = LogInfo.OperationLogInfo.LogClientID;
                xeOperation.AppendChild(xeLogClientID);

                XmlElement xeAccountWindows = m_OperationLogMngr.XmlDoc.CreateElement("AccountWindows");
                xeAccountWindows.InnerText = LogInfo.OperationLogInfo.AccountWindows;
                xeOperation.AppendChild(xeAccountWindows);

                XmlElement xeAccountDataNature = m_OperationLogMngr.XmlDoc.CreateElement("AccountDataNature");
                xeAccountDataNature.InnerText = LogInfo.OperationLogInfo.AccountDataNature;
                xeOperation.AppendChild(xeAccountDataNature);

                XmlElement xeSummary = m_OperationLogMngr.XmlDoc.CreateElement("Summary");
                xeSummary.InnerText = LogInfo.OperationLogInfo.Summary;
                xeOperation.AppendChild(xeSummary);

                XmlElement xeDetail = m_OperationLogMngr.XmlDoc.CreateElement("Detail");
                xeDetail.InnerText = LogInfo.OperationLogInfo.Detail;
                xeOperation.AppendChild(xeDetail);

                XmlElement xeLink = m_OperationLogMngr.XmlDoc.CreateElement("Link");
                xeLink.InnerText = LogInfo.OperationLogInfo.Link;
                xeOperation.AppendChild(xeLink);

                xnBase.AppendChild(xeOperation);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteOperationLogEntry", e), 0, 0);
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：操作ログの閉じる
        //
        // 引数　　：fDelete    ：　true    ：　操作ログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool CloseOperationLog(bool fDelete)
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start InitOperationLog()", 0, 0);

            bool fReturn = true;

            // Same steps as CloseSystemLog for the operation log; its event-log messages carry the
            // name InitOperationLog.
            lock (m_OperationLogMngr)
            {
                try
                {
                    if (m_OperationLogMngr.LogThread != null)
                    {
                        if (m_OperationLogMngr.LogThread.IsAlive)
                        {
                            m_OperationLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_OperationLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_OperationLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_OperationLogMngr.Save();

                    if (fDelete)
                    {
                        File.Delete(m_OperationLogMngr.PathLog);
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, String.Format("{0} を削除しました。", m_OperationLogMngr.PathLog), 0, 0);
                    }
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("InitOperationLog", e), 0, 0);
                    fReturn = false;
                }
            }
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End InitOperationLog()", 0, 0);

            return fReturn;
        }

        //------------------------------------------------------------------------
        // 機能　　：操作ログの初期化
        //
        // 引数　　：fInit     ：　true    ： CLogWriteMngr クリア
        //          fDelete   ：　true    ： 操作ログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool InitOperationLog(bool fInit, bool fDelete)
        {
            // Same as InitSystemLog for the operation log.
            bool bRet = CloseOperationLog(fDelete);

            if (bRet == true)
            {
                if (fInit == true)
                {
                    m_OperationLogMngr.XmlDoc = null;      //  クリアして初期化する。
                }
            }

            return bRet;
        }


        //------------------------------------------------------------------------
        // 機能　　：ユーザーアクセスログの読み込み
        //
        // 引数　　：なし
        //
        // 戻り値　：true
        //------------------------------------------------------------------------
        public bool OpenUserAccessLog()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start OpenUserAccessLog()", 0, 0);
            // Same sequence as OpenSystemLog for UserAccess.dnlog, with Thread_WriteUserAccessLog
            // as the writer.
            lock (m_UserAccessLogMngr)
            {
                try
                {
                    if (m_UserAccessLogMngr.XmlDoc == null)
                    {
                        m_UserAccessLogMngr.PathLog = Path.Combine(m_strFolderLog, "UserAccess") + ".dnlog";

                        if (!File.Exists(m_UserAccessLogMngr.PathLog))
                        {
                            StreamWriter streamWriter = new StreamWriter(m_UserAccessLogMngr.PathLog, true, Encoding.GetEncoding("UTF-8"));
                            XmlTextWriter xmlTextWriter = new XmlTextWriter(streamWriter);
                            xmlTextWriter.Formatting = Formatting.Indented;
                            xmlTextWriter.WriteStartDocument(true);
                            xmlTextWriter.WriteStartElement("DNApp");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("DneLogViewer");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.Close();
                            streamWriter.Close();
                        }
                    }

                    m_UserAccessLogMngr.Load();
                    m_UserAccessLogMngr.OpenStream();

                    if (m_UserAccessLogMngr.LogThread != null)
                    {
                        if (m_UserAccessLogMngr.LogThread.IsAlive)
                        {
                            m_UserAccessLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_UserAccessLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_UserAccessLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_UserAccessLogMngr.LogThread = new Thread(Thread_WriteUserAccessLog); //　スレッド生成
                    m_UserAccessLogMngr.LogThread.IsBackground = true;  // バックグラウンドスレッド
                    m_UserAccessLogMngr.LogThread.Start(); //　スレッド稼働登録
                    m_UserAccessLogMngr.IsRunning = true; //　スレッド稼働を有効
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("OpenUserAccessLog", e), 0, 0);
                }
            }

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End OpenUserAccessLog()", 0, 0);

            return true;
        }

        //--------------------------------------------------------------+
        // 機能　　  ： ユーザーアクセスログファイル出力スレッド
        //
        // 引数　　　： なし
        //
        // 戻り値　　： なし
        //
        //
        //--------------------------------------------------------------+
        void Thread_WriteUserAccessLog()
        {
            try
            {
                // Same loop as Thread_WriteSystemLog: no IsLocking wait and no retry, so an entry
                // whose element cannot be built is dropped when the list is cleared.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start Thread_WriteUserAccessLog", 0, 0);

                while (true)
                {
                    Thread.Sleep(1000); //　スレッド待ち(1000ms)

                    Monitor.Enter(m_UserAccessLogMngr.LogEntries);
                    int _nNumberOfLogEntries = m_UserAccessLogMngr.LogEntries.Count;
                    Monitor.Exit(m_UserAccessLogMngr.LogEntries);

                    if (0 >= _nNumberOfLogEntries)
                    {
                        //　ログ情報が存在しない
                        if (m_UserAccessLogMngr.IsRunning)
                        {
                            //  リトライ
                            continue;
                        }
                    }

                    try
                    {
                        Monitor.Enter(m_UserAccessLogMngr.LogEntries);

                        foreach (CLogInfo _CLogInfo in m_UserAccessLogMngr.LogEntries)
                        {
                            WriteUserAccessLogEntry(_CLogInfo);     //  ログの書き込み
                        }

                        m_UserAccessLogMngr.LogEntries.Clear();     //  書込み終了したログ情報を削除
                        m_UserAccessLogMngr.Save();                   //  ログファイルの保存
                        m_UserAccessLogMngr.OpenStream();             //  ログファイルのストリーム再オープン
                    }
                    catch (Exception e)
                    {
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteUserAccessLog", e), 0, 0);
                    }
                    finally
                    {
                        Monitor.Exit(m_UserAccessLogMngr.LogEntries);
                    }

                    if (m_UserAccessLogMngr.IsRunning == false)
                    {
                        //  残っていたら出力して抜ける
                        break;
                    }
                }

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Thread_WriteUserAccessLog が終了しました。", 0, 0);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteUserAccessLog", e), 0, 0);
            }
            finally
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End Thread_WriteUserAccessLog", 0, 0);
            }
        }
        //--------------------------------------------------------------------+
        // 機能     : ユーザーアクセスログエントリー作成
        //
        // 引数     : LogInfo    : 一つのログ情報
        //
        // 戻り値   : 成功、失敗
        //--------------------------------------------------------------------+
        public bool WriteUserAccessLogEntry(CLogInfo LogInfo)
        {
            try
            {
                // Builds a UserAccess element with dateTime, status and a category text from
                // CCommon.GetEnumMessage, and the two account names, IpAddress, HostName, LogonID,
                // SessionID and Summary as children.
                XmlNode xnBase = m_UserAccessLogMngr.XmlDoc.SelectSingleNode(XPATH_FORMAT_DNELOGVIEWER);

                XmlElement xeUserAccess = m_UserAccessLogMngr.XmlDoc.CreateElement("UserAccess");
                xeUserAccess.SetAttribute("dateTime", LogInfo.UserAccessLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                xeUserAccess.SetAttribute("category", CCommon.GetEnumMessage(LogInfo.UserAccessLogInfo.UserAccessLogCategory, typeof(CLogInfo.EUserAccessLogCategory)));
                xeUserAccess.SetAttribute("status", LogInfo.UserAccessLogInfo.Status);

                XmlElement xeAccountWindows = m_UserAccessLogMngr.XmlDoc.CreateElement("AccountWindows");
                xeAccountWindows.InnerText = LogInfo.UserAccessLogInfo.AccountWindows;
                xeUserAccess.AppendChild(xeAccountWindows);

                XmlElement xeAccountDataNature = m_UserAccessLogMngr.XmlDoc.CreateElement("AccountDataNature");
                xeAccountDataNature.InnerText = LogInfo.UserAccessLogInfo.AccountDataNature;
                xeUserAccess.AppendChild(xeAccountDataNature);

                XmlElement xeIpAddress = m_UserAccessLogMngr.XmlDoc.CreateElement("IpAddress");
                xeIpAddress.InnerText = LogInfo.UserAccessLogInfo.IpAddress;
                xeUserAccess.AppendChild(xeIpAddress);

                XmlElement xeHostName = m_UserAccessLogMngr.XmlDoc.CreateElement("HostName");
                xeHostName.InnerText = LogInfo.UserAccessLogInfo.HostName;
                xeUserAccess.AppendChild(xeHostName);

                XmlElement xeLogonID = m_UserAccessLogMngr.XmlDoc.CreateElement("LogonID");
                xeLogonID.InnerText = LogInfo.UserAccessLogInfo.LogonID;
                xeUserAccess.AppendChild(xeLogonID);

                XmlElement xeSessionID = m_UserAccessLogMngr.XmlDoc.CreateElement("SessionID");
                xeSessionID.InnerText = LogInfo.UserAccessLogInfo.SessionID.ToString();
                xeUserAccess.AppendChild(xeSessionID);

                XmlElement xeSummary = m_UserAccessLogMngr.XmlDoc.CreateElement("Summary");
                xeSummary.InnerText = LogInfo.UserAccessLogInfo.Summary;
                xeUserAccess.AppendChild(xeSummary);

                xnBase.AppendChild(xeUserAccess);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteUserAccessLogEntry", e), 0, 0);
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：ユーザーアクセスログの閉じる
        //
        // 引数　　：fDelete    ：　true    ：　ユーザーアクセスログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool CloseUserAccessLog(bool fDelete)
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start CloseUserAccessLog()", 0, 0);

            bool fReturn = true;

            // Same steps as CloseSystemLog for the user access log.
            lock (m_UserAccessLogMngr)
            {
                try
                {
                    if (m_UserAccessLogMngr.LogThread != null)
                    {
                        if (m_UserAccessLogMngr.LogThread.IsAlive)
                        {
                            m_UserAccessLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_UserAccessLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_UserAccessLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_UserAccessLogMngr.Save();

                    if (fDelete)
                    {
                        File.Delete(m_UserAccessLogMngr.PathLog);

                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, String.Format("{0} を削除しました。", m_UserAccessLogMngr.PathLog), 0, 0);
                    }
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("CloseUserAccessLog", e), 0, 0);
                    fReturn = false;
                }
            }
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End CloseUserAccessLog()", 0, 0);

            return fReturn;
        }

        //------------------------------------------------------------------------
        // 機能　　：ユーザーアクセスログの初期化
        //
        // 引数　　：fInit     ：　true    ： CLogWriteMngr クリア
        //          fDelete   ：　true    ： ユーザーアクセスログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool InitUserAccessLog(bool fInit, bool fDelete)
        {
            // Same as InitSystemLog for the user access log.
            bool bRet = CloseUserAccessLog(fDelete);

            if (bRet == true)
            {
                if (fInit == true)
                {
                    m_UserAccessLogMngr.XmlDoc = null;      //  クリアして初期化する。
                }
            }

            return bRet;
        }


        //------------------------------------------------------------------------
        // 機能　　：ファイルアクセスログの読み込み
        //
        // 引数　　：なし
        //
        // 戻り値　：true
        //------------------------------------------------------------------------
        public bool OpenFileAccessLog()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start OpenFileAccessLog()", 0, 0);
            // Same sequence as OpenSystemLog for FileAccess.dnlog, with Thread_WriteFileAccessLog
            // as the writer.
            lock (m_FileAccessLogMngr)
            {
                try
                {
                    if (m_FileAccessLogMngr.XmlDoc == null)
                    {
                        m_FileAccessLogMngr.PathLog = Path.Combine(m_strFolderLog, "FileAccess") + ".dnlog";

                        if (!File.Exists(m_FileAccessLogMngr.PathLog))
                        {
                            StreamWriter streamWriter = new StreamWriter(m_FileAccessLogMngr.PathLog, true, Encoding.GetEncoding("UTF-8"));
                            XmlTextWriter xmlTextWriter = new XmlTextWriter(streamWriter);
                            xmlTextWriter.Formatting = Formatting.Indented;
                            xmlTextWriter.WriteStartDocument(true);
                            xmlTextWriter.WriteStartElement("DNApp");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("DneLogViewer");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.Close();
                            streamWriter.Close();
                        }
                    }

                    m_FileAccessLogMngr.Load();
                    m_FileAccessLogMngr.OpenStream();

                    if (m_FileAccessLogMngr.LogThread != null)
                    {
                        if (m_FileAccessLogMngr.LogThread.IsAlive)
                        {
                            m_FileAccessLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_FileAccessLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_FileAccessLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_FileAccessLogMngr.LogThread = new Thread(Thread_WriteFileAccessLog); //　スレッド生成
                    m_FileAccessLogMngr.LogThread.IsBackground = true;  // バックグラウンドスレッド
                    m_FileAccessLogMngr.LogThread.Start(); //　スレッド稼働登録
                    m_FileAccessLogMngr.IsRunning = true; //　スレッド稼働を有効
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("OpenFileAccessLog", e), 0, 0);
                }
            }

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End OpenFileAccessLog()", 0, 0);

            return true;
        }


        //--------------------------------------------------------------+
        // 機能　　  ： ファイルアクセスログファイル出力スレッド
        //
        // 引数　　　： なし
        //
        // 戻り値　　： なし
        //
        //
        //--------------------------------------------------------------+
        void Thread_WriteFileAccessLog()
        {
            try
            {
                // Same loop as Thread_WriteSystemLog for file access entries, with no IsLocking
                // wait and no retry.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start Thread_WriteFileAccessLog", 0, 0);

                while (true)
                {
                    Thread.Sleep(1000); //　スレッド待ち(1000ms)

                    Monitor.Enter(m_FileAccessLogMngr.LogEntries);
                    int _nNumberOfLogEntries = m_FileAccessLogMngr.LogEntries.Count;
                    Monitor.Exit(m_FileAccessLogMngr.LogEntries);

                    if (0 >= _nNumberOfLogEntries)
                    {
                        //　ログ情報が存在しない
                        if (m_FileAccessLogMngr.IsRunning)
                        {
                            //  リトライ
                            continue;
                        }
                    }

                    try
                    {
                        Monitor.Enter(m_FileAccessLogMngr.LogEntries);

                        foreach (CLogInfo _CLogInfo in m_FileAccessLogMngr.LogEntries)
                        {
                            WriteFileAccessLogEntry(_CLogInfo);     //  ログの書き込み
                        }
                        m_FileAccessLogMngr.LogEntries.Clear();     //  書込み終了したログ情報を削除
                        m_FileAccessLogMngr.Save();                   //  ログファイルの保存
                        m_FileAccessLogMngr.OpenStream();             //  ログファイルのストリーム再オープン
                    }
                    catch (Exception e)
                    {
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteFileAccessLog", e), 0, 0);
                    }
                    finally
                    {
                        Monitor.Exit(m_FileAccessLogMngr.LogEntries);
                    }

                    if (m_FileAccessLogMngr.IsRunning == false)
                    {
                        //  残っていたら出力して抜ける
                        break;
                    }
                }

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Thread_WriteFileAccessLog が終了しました。", 0, 0);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteFileAccessLog", e), 0, 0);
            }
            finally
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End Thread_WriteFileAccessLog", 0, 0);
            }
        }
        //--------------------------------------------------------------------+
        // 機能     : ファイルアクセスログエントリー作成
        //
        // 引数     : LogInfo    : 一つのログ情報
        //
        // 戻り値   : 成功、失敗
        //--------------------------------------------------------------------+
        public bool WriteFileAccessLogEntry(CLogInfo LogInfo)
        {
            try
            {
                // Builds a FileAccess element with dateTime, category, operation and status
                // attributes and the two account names, IpAddress, HostName, Summary and Detail as
                // children.
                XmlNode xnBase = m_FileAccessLogMngr.XmlDoc.SelectSingleNode(XPATH_FORMAT_DNELOGVIEWER);

                XmlElement xeFileAccess = m_FileAccessLogMngr.XmlDoc.CreateElement("FileAccess");
                xeFileAccess.SetAttribute("dateTime", LogInfo.FileAccessLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                xeFileAccess.SetAttribute("category", CCommon.GetEnumMessage(LogInfo.FileAccessLogInfo.FileAccessLogCategory, typeof(CLogInfo.EFileAccessLogCategory)));
                xeFileAccess.SetAttribute("operation", LogInfo.FileAccessLogInfo.Operation);
                xeFileAccess.SetAttribute("status", LogInfo.FileAccessLogInfo.Status);

                XmlElement xeAccountWindows = m_FileAccessLogMngr.XmlDoc.CreateElement("AccountWindows");
                xeAccountWindows.InnerText = LogInfo.FileAccessLogInfo.AccountWindows;
                xeFileAccess.AppendChild(xeAccountWindows);

                XmlElement xeAccountDataNature = m_FileAccessLogMngr.XmlDoc.CreateElement("AccountDataNature");
                xeAccountDataNature.InnerText = LogInfo.FileAccessLogInfo.AccountDataNature;
                xeFileAccess.AppendChild(xeAccountDataNature);

                XmlElement xeIpAddress = m_FileAccessLogMngr.XmlDoc.CreateElement("IpAddress");
                xeIpAddress.InnerText = LogInfo.FileAccessLogInfo.IpAddress;
                xeFileAccess.AppendChild(xeIpAddress);

                XmlElement xeHostName = m_FileAccessLogMngr.XmlDoc.CreateElement("HostName");
                xeHostName.InnerText = LogInfo.FileAccessLogInfo.HostName;
                xeFileAccess.AppendChild(xeHostName);

                XmlElement xeSummary = m_FileAccessLogMngr.XmlDoc.CreateElement("Summary");
                xeSummary.InnerText = LogInfo.FileAccessLogInfo.Summary;
                xeFileAccess.AppendChild(xeSummary);

                XmlElement xeDetail = m_FileAccessLogMngr.XmlDoc.CreateElement("Detail");
                xeDetail.InnerText = LogInfo.FileAccessLogInfo.Detail;
                xeFileAccess.AppendChild(xeDetail);

                xnBase.AppendChild(xeFileAccess);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteFileAccessLogEntry", e), 0, 0);
                return false;
            }

            return true;
        }


        //------------------------------------------------------------------------
        // 機能　　：ファイルアクセスログの閉じる
        //
        // 引数　　：fDelete    ：　true    ：　ファイルアクセスログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool CloseFileAccessLog(bool fDelete)
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start CloseFileAccessLog()", 0, 0);

            bool fReturn = true;

            // Same steps as CloseSystemLog for the file access log.
            lock (m_FileAccessLogMngr)
            {
                try
                {
                    if (m_FileAccessLogMngr.LogThread != null)
                    {
                        if (m_FileAccessLogMngr.LogThread.IsAlive)
                        {
                            m_FileAccessLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_FileAccessLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_FileAccessLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_FileAccessLogMngr.Save();

                    if (fDelete)
                    {
                        File.Delete(m_FileAccessLogMngr.PathLog);

                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, String.Format("{0} を削除しました。", m_FileAccessLogMngr.PathLog), 0, 0);
                    }
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("CloseFileAccessLog", e), 0, 0);
                    fReturn = false;
                }
            }
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End CloseFileAccessLog()", 0, 0);

            return fReturn;
        }

        //------------------------------------------------------------------------
        // 機能　　：ファイルアクセスログの初期化
        //
        // 引数　　：fInit     ：　true    ： CLogWriteMngr クリア
        //          fDelete   ：　true    ： ファイルアクセスログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool InitFileAccessLog(bool fInit, bool fDelete)
        {
            // Same as InitSystemLog for the file access log.
            bool bRet = CloseFileAccessLog(fDelete);

            if (bRet == true)
            {
                if (fInit == true)
                {
                    m_FileAccessLogMngr.XmlDoc = null;      //  クリアして初期化する。
                }
            }

            return bRet;
        }


        //------------------------------------------------------------------------
        // 機能　　：webアクセスログの読み込み
        //
        // 引数　　：なし
        //
        // 戻り値　：true
        //------------------------------------------------------------------------
        public bool OpenWebAccessLog()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start OpenWebAccessLog()", 0, 0);

            // Same sequence as OpenSystemLog for WebAccess.dnlog, with Thread_WriteWebAccessLog as
            // the writer.
            lock (m_WebAccessLogMngr)
            {
                try
                {
                    if (m_WebAccessLogMngr.XmlDoc == null)
                    {
                        m_WebAccessLogMngr.PathLog = Path.Combine(m_strFolderLog, "WebAccess") + ".dnlog";

                        if (!File.Exists(m_WebAccessLogMngr.PathLog))
                        {
                            StreamWriter streamWriter = new StreamWriter(m_WebAccessLogMngr.PathLog, true, Encoding.GetEncoding("UTF-8"));
                            XmlTextWriter xmlTextWriter = new XmlTextWriter(streamWriter);
                            xmlTextWriter.Formatting = Formatting.Indented;
                            xmlTextWriter.WriteStartDocument(true);
                            xmlTextWriter.WriteStartElement("DNApp");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteStartElement("DneLogViewer");
                            xmlTextWriter.WriteAttributeString("version", "1.0");
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.WriteEndElement();
                            xmlTextWriter.Close();
                            streamWriter.Close();
                        }
                    }

                    m_WebAccessLogMngr.Load();
                    m_WebAccessLogMngr.OpenStream();

                    if (m_WebAccessLogMngr.LogThread != null)
                    {
                        if (m_WebAccessLogMngr.LogThread.IsAlive)
                        {
                            m_WebAccessLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_WebAccessLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_WebAccessLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_WebAccessLogMngr.LogThread = new Thread(Thread_WriteWebAccessLog); //　スレッド生成
                    m_WebAccessLogMngr.LogThread.IsBackground = true;  // バックグラウンドスレッド
                    m_WebAccessLogMngr.LogThread.Start(); //　スレッド稼働登録
                    m_WebAccessLogMngr.IsRunning = true; //　スレッド稼働を有効
                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("OpenWebAccessLog", e), 0, 0);
                }
            }

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End OpenWebAccessLog()", 0, 0);

            return true;
        }

        //--------------------------------------------------------------+
        // 機能　　  ： webアクセスログファイル出力スレッド
        //
        // 引数　　　： なし
        //
        // 戻り値　　： なし
        //
        //
        //--------------------------------------------------------------+
        void Thread_WriteWebAccessLog()
        {
            try
            {
                // Same loop as Thread_WriteSystemLog for web access entries, with no IsLocking
                // wait and no retry.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start Thread_WriteWebAccessLog", 0, 0);

                while (true)
                {
                    Thread.Sleep(1000); //　スレッド待ち(1000ms)

                    Monitor.Enter(m_WebAccessLogMngr.LogEntries);
                    int _nNumberOfLogEntries = m_WebAccessLogMngr.LogEntries.Count;
                    Monitor.Exit(m_WebAccessLogMngr.LogEntries);

                    if (0 >= _nNumberOfLogEntries)
                    {
                        //　ログ情報が存在しない
                        if (m_WebAccessLogMngr.IsRunning)
                        {
                            //  リトライ
                            continue;
                        }
                    }

                    try
                    {
                        Monitor.Enter(m_WebAccessLogMngr.LogEntries);

                        foreach (CLogInfo _CLogInfo in m_WebAccessLogMngr.LogEntries)
                        {
                            WriteWebAccessLogEntry(_CLogInfo);     //  ログの書き込み
                        }
                        m_WebAccessLogMngr.LogEntries.Clear();     //  書込み終了したログ情報を削除
                        m_WebAccessLogMngr.Save();                   //  ログファイルの保存
                        m_WebAccessLogMngr.OpenStream();             //  ログファイルのストリーム再オープン
                    }
                    catch (Exception e)
                    {
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteWebAccessLog", e), 0, 0);
                    }
                    finally
                    {
                        Monitor.Exit(m_WebAccessLogMngr.LogEntries);
                    }

                    if (m_WebAccessLogMngr.IsRunning == false)
                    {
                        //  残っていたら出力して抜ける
                        break;
                    }
                }

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Thread_WriteWebAccessLog が終了しました。", 0, 0);
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("Thread_WriteWebAccessLog", e), 0, 0);
            }
            finally
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End Thread_WriteWebAccessLog", 0, 0);
            }
        }
        //--------------------------------------------------------------------+
        // 機能     : webアクセスログエントリー作成
        //
        // 引数     : LogInfo    : 一つのログ情報
        //
        // 戻り値   : 成功、失敗
        //--------------------------------------------------------------------+

        public bool WriteWebAccessLogEntry(CLogInfo LogInfo)
        {
            try
            {
                // Builds a WebAccess element with only a dateTime attribute; every other field
                // becomes a child element.
                XmlNode xnBase = m_WebAccessLogMngr.XmlDoc.SelectSingleNode(XPATH_FORMAT_DNELOGVIEWER);

                XmlElement xeWebAccess = m_WebAccessLogMngr.XmlDoc.CreateElement("WebAccess");
                xeWebAccess.SetAttribute("dateTime", LogInfo.WebAccessLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff"));

                XmlElement xeAccountWindows = m_WebAccessLogMngr.XmlDoc.CreateElement("AccountWindows");
                xeAccountWindows.InnerText = LogInfo.WebAccessLogInfo.AccountWindows;
                xeWebAccess.AppendChild(xeAccountWindows);

                XmlElement xeAccountDataNature = m_WebAccessLogMngr.XmlDoc.CreateElement("AccountDataNature");
                xeAccountDataNature.InnerText = LogInfo.WebAccessLogInfo.AccountDataNature;
                xeWebAccess.AppendChild(xeAccountDataNature);

                XmlElement xeIpAddress = m_WebAccessLogMngr.XmlDoc.CreateElement("IpAddress");
                xeIpAddress.InnerText = LogInfo.WebAccessLogInfo.IpAddress;
                xeWebAccess.AppendChild(xeIpAddress);

                XmlElement xeHostName = m_WebAccessLogMngr.XmlDoc.CreateElement("HostName");
                xeHostName.InnerText = LogInfo.WebAccessLogInfo.HostName;
                xeWebAccess.AppendChild(xeHostName);
				
				XmlElement xeFullName = m_WebAccessLogMngr.XmlDoc.CreateElement("FullName");
                xeFullName.InnerText = LogInfo.WebAccessLogInfo.FullName;
                xeWebAccess.AppendChild(xeFullName);

                XmlElement xeFullPath = m_WebAccessLogMngr.XmlDoc.CreateElement("FullPath");
                // Turns forward slashes into backslashes, so a/b/c is stored as a\b\c. A null
                // FullPath throws here, the method returns false, and the web writer drops that
                // entry.
                string strPath = LogInfo.WebAccessLogInfo.FullPath.Replace("/", "\\");
                xeFullPath.InnerText = strPath;
                xeWebAccess.AppendChild(xeFullPath);

                // The element is already in the document at this point; GroupName and Comment
                // appended afterwards still land in it, after FullPath.
                xnBase.AppendChild(xeWebAccess);

                XmlElement xeGroupName = m_WebAccessLogMngr.XmlDoc.CreateElement("GroupName");
                xeGroupName.InnerText = LogInfo.WebAccessLogInfo.GroupName;
                xeWebAccess.AppendChild(xeGroupName);

                XmlElement xeComment = m_WebAccessLogMngr.XmlDoc.CreateElement("Comment");
                xeComment.InnerText = LogInfo.WebAccessLogInfo.Comment;
                xeWebAccess.AppendChild(xeComment);

            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteWebAccessLogEntry", e), 0, 0);
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：webアクセスログの閉じる
        //
        // 引数　　：fDelete    ：　true    ：　webアクセスログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool CloseWebAccessLog(bool fDelete)
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start CloseWebAccessLog()", 0, 0);

            bool fReturn = true;

            // Same steps as CloseSystemLog for the web access log.
            lock (m_WebAccessLogMngr)
            {
                try
                {
                    if (m_WebAccessLogMngr.LogThread != null)
                    {
                        if (m_WebAccessLogMngr.LogThread.IsAlive)
                        {
                            m_WebAccessLogMngr.IsRunning = false; //　スレッド稼働を無効にする
                            m_WebAccessLogMngr.LogThread.Join(); //　スレッド稼働停止
                            m_WebAccessLogMngr.LogThread = null; //　インスタンス削除
                        }
                    }

                    m_WebAccessLogMngr.Save();

                    if (fDelete)
                    {
                        File.Delete(m_WebAccessLogMngr.PathLog);

                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, String.Format("{0} を削除しました。", m_WebAccessLogMngr.PathLog), 0, 0);
                    }

                }
                catch (Exception e)
                {
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("CloseWebAccessLog", e), 0, 0);
                    fReturn = false;
                }
            }

            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End CloseWebAccessLog()", 0, 0);

            return fReturn;
        }

        //------------------------------------------------------------------------
        // 機能　　：webアクセスログの初期化
        //
        // 引数　　：fInit     ：　true    ： CLogWriteMngr クリア
        //          fDelete   ：　true    ： webアクセスログ削除
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool InitWebAccessLog(bool fInit, bool fDelete)
        {
            // Same as InitSystemLog for the web access log.
            bool bRet = CloseWebAccessLog(fDelete);

            if (bRet == true)
            {
                if (fInit == true)
                {
                    m_WebAccessLogMngr.XmlDoc = null;      //  クリアして初期化する。
                }
            }
            return bRet;
        }

        //------------------------------------------------------------------------
        // 機能　　：デバッグログの書き込み
        //
        // 引数　　：eLogValue          ：　ログ情報
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool WriteDebugLog(CLogRemoteTrance.CLogRemoteTranceEventArg eLogValue)
        {
            // Without a debug path the method does nothing and reports success.
            if (String.IsNullOrEmpty(m_strPathSystemLog))
            {
                return true;
            }

            try
            {
                // Opened in append mode on the first call after Start or after CloseDebugLog; the
                // writer then stays open between calls.
                if (m_StramWriter == null)
                {
					/********************
					 * 文字エンコーディングを変更。
					 * */
					Encoding encSJIS = Encoding.GetEncoding("Shift_JIS");
					m_StramWriter = new StreamWriter(m_strPathSystemLog, true, encSJIS);
                }

                // Only JOB and JOB_DETAIL requests produce text; any other kind writes an empty
                // string, which WriteLine turns into a blank line. Example: a JOB request gives a
                // time line, a summary line, then a blank line, from the format's two breaks plus
                // WriteLine's own.
                String strDebugLog = "";
                if (eLogValue.LogInfo.LogKind == CLogInfo.ELogKind.JOB)
                {
                    strDebugLog = String.Format("{0}\r\n{1}\r\n"
                        , eLogValue.LogInfo.JobLogInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff")
                        , eLogValue.LogInfo.JobLogInfo.Summary);
                }
                else if (eLogValue.LogInfo.LogKind == CLogInfo.ELogKind.JOB_DETAIL)
                {
                    strDebugLog = String.Format("{0}\r\n{1}\r\n"
                        , eLogValue.LogInfo.JobLogDetailedInfo.DateTime.ToString("yyyy/MM/dd HH:mm:ss.fff")
                        , eLogValue.LogInfo.JobLogDetailedInfo.Summary);
                }

                m_StramWriter.WriteLine(strDebugLog);
                // Flushed after every record so the text reaches disk without waiting for
                // CloseDebugLog.
                m_StramWriter.Flush();
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("WriteDebugLog",e), 0, 0);
                return false;
            }

            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：デバッグログの閉じる
        //
        // 引数　　：なし
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool CloseDebugLog()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "Start CloseDebugLog()", 0, 0);
            try
            {
                // Clearing the field makes the next WriteDebugLog reopen the file in append mode
                // at the current m_strPathSystemLog.
                if (m_StramWriter != null)
                {
                    m_StramWriter.Close();
                    m_StramWriter.Dispose();
                    m_StramWriter = null;
                }
            }
            catch (Exception e)
            {
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage("CloseDebugLog", e), 0, 0);

                return false;
            }
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, "End CloseDebugLog()", 0, 0);

            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：ログフォルダーを変更する
        //
        // 引数　　：strLogFolder     ：　指定のログフォルダー
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool ChangeLogFolder(String strLogFolder)
        {
            // A null or empty folder changes nothing and returns false.
            if (String.IsNullOrEmpty(strLogFolder))
            {
                return false;
            }

            // Both paths pass through CCommonFile.CheckYenMark before String.CompareTo, which is
            // culture-sensitive and case-sensitive, so a path differing only in letter case counts
            // as a different folder.
            String strTempLogFolder = CCommonFile.CheckYenMark(m_strFolderLog);
            String strChangeLogFolder = CCommonFile.CheckYenMark(strLogFolder);
            if (strTempLogFolder.CompareTo(strChangeLogFolder) == 0)
            {
                return false;
            }

            // The target folder must already exist; only its JobDetailed subfolder is created
            // here.
            if (!Directory.Exists(strChangeLogFolder))
            {
                return false;
            }

            // Each Init flushes its writer queue, saves to the old file, keeps that file and
            // clears XmlDoc; PathLog still names the old file, which the copies below rely on.
            InitJobLog(true, false);
            InitOperationLog(true, false);
            InitFileAccessLog(true, false);
            InitUserAccessLog(true, false);
            InitSystemLog(true, false);
            InitWebAccessLog(true, false);

            CloseDebugLog();
            // The job detail folder follows the new log folder, but job detail logs already open
            // keep the paths they were opened with and save there.
            m_strFolderLog = strLogFolder;
            m_strFolderJobDetailedLog = Path.Combine(m_strFolderLog, FOLDER_JOBDETAILED_LOG);
            if (!Directory.Exists(m_strFolderJobDetailedLog))
            {
                Directory.CreateDirectory(m_strFolderJobDetailedLog);
            }

            // Copies each old log into the new folder, overwriting same-named files there; the old
            // files stay. A failing copy is not caught here, so the exception leaves the method
            // with the six logs closed.
            File.Copy(m_SystemLogMngr.PathLog, Path.Combine(m_strFolderLog, "System") + ".dnlog", true);
            File.Copy(m_UserAccessLogMngr.PathLog, Path.Combine(m_strFolderLog, "UserAccess") + ".dnlog", true);
            File.Copy(m_FileAccessLogMngr.PathLog, Path.Combine(m_strFolderLog, "FileAccess") + ".dnlog", true);
            File.Copy(m_OperationLogMngr.PathLog, Path.Combine(m_strFolderLog, "Operation") + ".dnlog", true);
            File.Copy(m_JobLogMngr.PathLog, Path.Combine(m_strFolderLog, "Job") + ".dnlog", true);
            File.Copy(m_WebAccessLogMngr.PathLog, Path.Combine(m_strFolderLog, "WebAccess") + ".dnlog", true);

            // With XmlDoc cleared, each Open builds PathLog in the new folder, finds the copied
            // file and loads it instead of writing a template. Example: folder A to B copies A's
            // System.dnlog to B, and OpenSystemLog then loads B's copy.
            OpenSystemLog();
            OpenUserAccessLog();
            OpenFileAccessLog();
            OpenOperationLog();
            OpenJobLog();
            OpenWebAccessLog();

            // Returns true once the logs are reopened, whatever each Open met, since every Open
            // returns true.
            return true;
        }

        //------------------------------------------------------------------------
        // 機能　　：ログファイルが指定のサイズを超えていたらバックアップし、
        //          超えていなければそのまま処理する。
        //
        // 引数　　：eLogKind       ：　指定のログ種類
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool BackupLog(CLogInfo.ELogKind eLogKind)
        {
            bool fRet = true;
            String strBackupTo = "";
            bool fCopied = false;
            try
            {
                // Called from WriteLog before each main-kind entry is queued. Per kind: compare
                // the file size in megabytes with MaxSize, set IsLocking, pick a backup name,
                // close so the queue is flushed into the file, copy, then Init with fDelete equal
                // to the copy result and reopen. JOB_DETAIL has no case, so detail files are never
                // backed up.
                switch (eLogKind)
                {
                    case CLogInfo.ELogKind.USER_ACCESS:
                        /********************
                         * ログ サイズをチェック  結果「IsLocking」をランタイムで保持し管理する。
                         * ・ IsLocking 無し
                         *      ・ ログサイズ チェック（ログプロパティServerMaxLogSize以上）
                         *      ・ ログファイルコピー（ログタイプ名.bak へコピー、上書き同一は番号付け（３桁）、Backup フォルダへ格納）
                         *      ・ ストリームリオープン（初期化ルーチンでは逆に）
                        * */
                        if (!m_UserAccessLogMngr.IsLocking)
                        {
                            // Example: with MaxSize 10, a 10.0 MB file is backed up because the
                            // test is greater than or equal, while a 9.9 MB file is not; the size
                            // reflects only what the writer thread has flushed so far.
                            if (CCommonFile.GetFileSize_MB(m_UserAccessLogMngr.PathLog) >= m_UserAccessLogMngr.MaxSize)
                            {
                                // IsLocking stays set through close, copy and reopen; while set,
                                // another WriteLog of this kind skips the size check, and the job
                                // and operation writer threads skip their passes.
                                m_UserAccessLogMngr.IsLocking = true;

                                // The name is the kind, an underscore, today's date as yyyy_MM_dd
                                // and .bak, in the Backup subfolder when present;
                                // CCommonFile.GetNumberingFileName then adjusts it.
                                strBackupTo = Path.Combine(GetBackupLogFolder(), String.Format("UserAccess_{0}.bak", DateTime.Now.ToString("yyyy_MM_dd")));
                                strBackupTo = CCommonFile.GetNumberingFileName(strBackupTo);
                                CloseUserAccessLog(false);      //  待機中のログを書き込んでからコピーする
                                fCopied = ExcecuteBackupLog(eLogKind, m_UserAccessLogMngr, strBackupTo);

                                // ログを再作成してデータを初期化（コピー失敗時は元のログを削除しない）
                                InitUserAccessLog(true, fCopied);
                                // InitUserAccessLog closes again, deletes the file only when
                                // fCopied is true and clears XmlDoc, so this Open either writes a
                                // fresh template or, after a failed copy, reloads the untouched
                                // file, and the same size check fires again on the next write.
                                OpenUserAccessLog();

                                m_UserAccessLogMngr.IsLocking = false;
                            }
                        }
                        break;
                    case CLogInfo.ELogKind.SYSTEM:
                        // Same steps as the USER_ACCESS case for the system log.
                        if (!m_SystemLogMngr.IsLocking)
                        {
                            if (CCommonFile.GetFileSize_MB(m_SystemLogMngr.PathLog) >= m_SystemLogMngr.MaxSize)
                            {
                                m_SystemLogMngr.IsLocking = true;

                                strBackupTo = Path.Combine(GetBackupLogFolder(), String.Format("System_{0}.bak", DateTime.Now.ToString("yyyy_MM_dd")));
                                strBackupTo = CCommonFile.GetNumberingFileName(strBackupTo);
                                CloseSystemLog(false);      //  待機中のログを書き込んでからコピーする
                                fCopied = ExcecuteBackupLog(eLogKind, m_SystemLogMngr, strBackupTo);

                                // ログを再作成してデータを初期化（コピー失敗時は元のログを削除しない）
                                InitSystemLog(true, fCopied);
                                OpenSystemLog();

                                m_SystemLogMngr.IsLocking = false;
                            }
                        }
                        break;
                    case CLogInfo.ELogKind.JOB:
                        // Same steps as the USER_ACCESS case for the job log.
                        if (!m_JobLogMngr.IsLocking)
                        {
                            if (CCommonFile.GetFileSize_MB(m_JobLogMngr.PathLog) >= m_JobLogMngr.MaxSize)
                            {
                                m_JobLogMngr.IsLocking = true;

                                strBackupTo = Path.Combine(GetBackupLogFolder(), String.Format("Job_{0}.bak", DateTime.Now.ToString("yyyy_MM_dd")));
                                strBackupTo = CCommonFile.GetNumberingFileName(strBackupTo);
                                CloseJobLog(false);      //  待機中のログを書き込んでからコピーする
                                fCopied = ExcecuteBackupLog(eLogKind, m_JobLogMngr, strBackupTo);

                                // ログを再作成してデータを初期化（コピー失敗時は元のログを削除しない）
                                InitJobLog(true, fCopied);
                                OpenJobLog();

                                m_JobLogMngr.IsLocking = false;
                            }
                        }
                        break;
                    case CLogInfo.ELogKind.OPERATION:
                        // Same steps as the USER_ACCESS case for the operation log.
                        if (!m_OperationLogMngr.IsLocking)
                        {
                            if (CCommonFile.GetFileSize_MB(m_OperationLogMngr.PathLog) >= m_OperationLogMngr.MaxSize)
                            {
                                m_OperationLogMngr.IsLocking = true;

                                strBackupTo = Path.Combine(GetBackupLogFolder(), String.Format("Operation_{0}.bak", DateTime.Now.ToString("yyyy_MM_dd")));
                                strBackupTo = CCommonFile.GetNumberingFileName(strBackupTo);
                                CloseOperationLog(false);      //  待機中のログを書き込んでからコピーする
                                fCopied = ExcecuteBackupLog(eLogKind, m_OperationLogMngr, strBackupTo);

                                // ログを再作成してデータを初期化（コピー失敗時は元のログを削除しない）
                                InitOperationLog(true, fCopied);
                                OpenOperationLog();

                                m_OperationLogMngr.IsLocking = false;
                            }
                        }
                        break;
                    case CLogInfo.ELogKind.FILE_ACCESS:
                        // Same steps as the USER_ACCESS case for the file access log.
                        if (!m_FileAccessLogMngr.IsLocking)
                        {
                            if (CCommonFile.GetFileSize_MB(m_FileAccessLogMngr.PathLog) >= m_FileAccessLogMngr.MaxSize)
                            {
                                m_FileAccessLogMngr.IsLocking = true;

                                strBackupTo = Path.Combine(GetBackupLogFolder(), String.Format("FileAccess_{0}.bak", DateTime.Now.ToString("yyyy_MM_dd")));
                                strBackupTo = CCommonFile.GetNumberingFileName(strBackupTo);
                                CloseFileAccessLog(false);      //  待機中のログを書き込んでからコピーする
                                fCopied = ExcecuteBackupLog(eLogKind, m_FileAccessLogMngr, strBackupTo);

                                // ログを再作成してデータを初期化（コピー失敗時は元のログを削除しない）
                                InitFileAccessLog(true, fCopied);
                                OpenFileAccessLog();

                                m_FileAccessLogMngr.IsLocking = false;
                            }
                        }
                        break;
                    case CLogInfo.ELogKind.WEB_ACCESS:
                        // Same steps as the USER_ACCESS case for the web access log.
                        if (!m_WebAccessLogMngr.IsLocking)
                        {
                            if (CCommonFile.GetFileSize_MB(m_WebAccessLogMngr.PathLog) >= m_WebAccessLogMngr.MaxSize)
                            {
                                m_WebAccessLogMngr.IsLocking = true;

                                strBackupTo = Path.Combine(GetBackupLogFolder(), String.Format("WebAccess_{0}.bak", DateTime.Now.ToString("yyyy_MM_dd")));
                                strBackupTo = CCommonFile.GetNumberingFileName(strBackupTo);
                                CloseWebAccessLog(false);      //  待機中のログを書き込んでからコピーする
                                fCopied = ExcecuteBackupLog(eLogKind, m_WebAccessLogMngr, strBackupTo);

                                // ログを再作成してデータを初期化（コピー失敗時は元のログを削除しない）
                                InitWebAccessLog(true, fCopied);
                                OpenWebAccessLog();

                                m_WebAccessLogMngr.IsLocking = false;
                            }
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                // The error names the kind and the backup target chosen so far, and the method
                // returns false; WriteLog ignores that result and still queues its entry.
                String strExceptionMessage = String.Format("BackupLog で例外が発生しました。\r\n{0}\r\n{1}", eLogKind.ToString(), strBackupTo);

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage(strExceptionMessage,e), 0, 0);

                fRet = false;
            }

            return fRet;
        }

        //------------------------------------------------------------------------
        // 機能　　：ログのバックアップ格納先フォルダーを取得する
        //
        // 引数　　：なし
        //
        // 戻り値　：フォルダー
        //------------------------------------------------------------------------
        public String GetBackupLogFolder()
        {
            // Example: with log folder F, backups go to F\Backup when that folder exists and to F
            // itself otherwise; the Backup folder is never created here.
            String strFolder = Path.Combine(m_strFolderLog, "Backup");

            //  Backupフォルダーが無ければ ログフォルダ直下に格納する。
            if (!Directory.Exists(strFolder))
            {
                strFolder = m_strFolderLog;
            }

            return strFolder;
        }

        //------------------------------------------------------------------------
        // 機能　　：ログのバックアップを実行する
        //
        // 引数　　：eLogKind        ：　ログの種類
        //          cLogWriteMngr   ：　バックアップするログ
        //          strTo           ：　コピー先
        //
        // 戻り値　：成功、失敗
        //------------------------------------------------------------------------
        public bool ExcecuteBackupLog(CLogInfo.ELogKind eLogKind, CLogWriteMngr cLogWriteMngr, String strTo)
        {
            String strMessage = "";
            // Locks the manager so the copy cannot overlap an Open or Close of the same log;
            // File.Copy with true overwrites an existing target.
            lock (cLogWriteMngr)
            {
                try
                {
                    File.Copy(cLogWriteMngr.PathLog, strTo, true);

                    //  コピー成功時のメッセージは最後に記録する。
                }
                catch (Exception e)
                {
                    strMessage = String.Format("BackupLog で例外が発生しました。\r\nログの種類：{0}\r\nコピー元　：{1}\r\nコピー先　：{2}", eLogKind.ToString(), cLogWriteMngr.PathLog, strTo);
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CEventLog.MakeExceptionMessage(strMessage, e), 0, 0);

                    // Pauses 100 ms before returning false; the caller then passes false as
                    // fDelete, so the source log is kept.
                    System.Threading.Thread.Sleep(100);
                    return false;   //  コピー失敗時は元のログを削除しない
                }
            }

            // The success message is logged only after the lock has been released.
            strMessage = String.Format("ログのバックアップが正常に終了しました。\r\nログの種類：{0}\r\nコピー元　：{1}\r\nコピー先　：{2}", eLogKind.ToString(), cLogWriteMngr.PathLog, strTo);
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Information, strMessage, 0, 0);
            return true;
        }

        /// <summary>
        /// State of one open job detail log: the file path fixed at OPEN, the document loaded on
        /// the first WRITE, and the cached Trace node inside it. A null XmlDocument means nothing
        /// was written since OPEN, and End, CloseLog and DeleteLog then leave the file as it is.
        /// </summary>
        public class CDicJobDetailedLog
        {
            public String PathLogDetailed;
            public XmlDocument XmlDocument;
            public XmlNode XmlNodeTrace;
        }
    }   //  class CLogServer
}   //  namespace DRAVAVEX.DorriNia
