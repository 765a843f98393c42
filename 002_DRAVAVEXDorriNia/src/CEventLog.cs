/*
 * Manages a custom Windows event log named STR_EVENTLOG_NAME. It installs the log by registering a
 * fixed set of sources, each given the suffix from MakeSourceName, plus sources built from two
 * CLogInfo enums. It also deletes the log and writes timestamped entries to it. Writes go through
 * the eight-argument WriteEventLog, which can register a missing source when the log already
 * exists. The private helpers record their own failures through WriteApplicationLog, which writes
 * under a fixed source in the Application log and swallows its errors. Install and uninstall show
 * an error dialog instead. CheckMachineName turns an empty computer name into the local machine
 * everywhere.
 */
using System;
using System.Diagnostics;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// イベントログの操作メソッドを提供するクラスです。
    /// </summary>
    public class CEventLog
    {
        /// <summary>
        /// Log Name文字列 
        /// </summary>
        public const string	STR_EVENTLOG_NAME		= "DnSmart4";

        /// <summary>
        /// 日時の表示書式
        /// </summary>
        private const string FORMAT_DATETIME_STRING_DISPLAY = "yyyy/MM/dd HH:mm:ss.fff";

        /// <summary>
        /// ソース作成時に書き込むメッセージ
        /// </summary>
        public const string STR_CREATE_EVENT_SOURCE = "ソースの作成";

        #region Source

        /// <summary>
        /// CCommonFile
        /// </summary>
        public static readonly string EVENT_SOURCE_CCommonFile = MakeSourceName("CCommonFile");
        /// <summary>
        /// CIpcClient
        /// </summary>
        public static readonly string EVENT_SOURCE_CIpcClient = MakeSourceName("CIpcClient");
        /// <summary>
        /// CLogFiileLoad
        /// </summary>
        public static readonly string EVENT_SOURCE_CLogFiileLoad = MakeSourceName("CLogFiileLoad");
        /// <summary>
        /// CLogServer
        /// </summary>
        public static readonly string EVENT_SOURCE_CLogServer = MakeSourceName("CLogServer");
        /// <summary>
        /// CLogSystemSpec
        /// </summary>
        public static readonly string EVENT_SOURCE_CLogSystemSpec = MakeSourceName("CLogSystemSpec");
        /// <summary>
        /// CLogTemplateSpec
        /// </summary>
        public static readonly string EVENT_SOURCE_CLogTemplateSpec = MakeSourceName("CLogTemplateSpec");
        /// <summary>
        /// CLogWriteMngr
        /// </summary>
        public static readonly string EVENT_SOURCE_CLogWriteMngr = MakeSourceName("CLogWriteMngr");
        /// <summary>
        /// CRegistry
        /// </summary>
        public static readonly string EVENT_SOURCE_CRegistry = MakeSourceName("CRegistry");
        /// <summary>
        /// CTcpClient
        /// </summary>
        public static readonly string EVENT_SOURCE_CTcpClient = MakeSourceName("CTcpClient");
        /// <summary>
        /// CTcpServer
        /// </summary>
        public static readonly string EVENT_SOURCE_CTcpServer = MakeSourceName("CTcpServer");
        /// <summary>
        /// SCLog
        /// </summary>
        public static readonly string EVENT_SOURCE_SCLog = MakeSourceName("SCLog");
        /// <summary>
        /// CDnaDBA
        /// </summary>
        public static readonly string EVENT_SOURCE_CDnaDBA = MakeSourceName("CDnaDBA");
        /// <summary>
        /// CActionFrm
        /// </summary>
        public static readonly string EVENT_SOURCE_CActionFrm = MakeSourceName("CActionFrm");
        /// <summary>
        /// CCommunicationService
        /// </summary>
        public static readonly string EVENT_SOURCE_CCommunicationService = MakeSourceName("CCommunicationService");
        /// <summary>
        /// CDneSvrDataMngr
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneSvrDataMngr = MakeSourceName("CDneSvrDataMngr");
        /// <summary>
        /// CDneLogd
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneLogd = MakeSourceName("CDneLogd");
        /// <summary>
        /// CDneCleasing
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneCleasing = MakeSourceName("CDneCleasing");
        /// <summary>
        /// CDneDBAccess
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneDBAccess = MakeSourceName("CDneDBAccess");
        /// <summary>
        /// CDneJobMngr
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneJobMngr = MakeSourceName("CDneJobMngr");
        /// <summary>
        /// CDneOutput
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneOutput = MakeSourceName("CDneOutput");
        /// <summary>
        /// CBaseThread
        /// </summary>
        public static readonly string EVENT_SOURCE_CBaseThread = MakeSourceName("CBaseThread");
        /// <summary>
        /// CDneSvc
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneSvc = MakeSourceName("CDneSvc");
        /// <summary>
        /// CDneSvrMngrFrm
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneSvrMngrFrm = MakeSourceName("CDneSvrMngrFrm");
        /// <summary>
        /// CSvrDataMngr
        /// </summary>
        public static readonly string EVENT_SOURCE_CSvrDataMngr = MakeSourceName("CSvrDataMngr");
        /// <summary>
        /// CConnectForWeb
        /// </summary>
        public static readonly string EVENT_SOURCE_CConnectForWeb = MakeSourceName("CConnectForWeb");
        /// <summary>
        /// CDneSvcW
        /// </summary>
        public static readonly string EVENT_SOURCE_CDneSvcW = MakeSourceName("CDneSvcW");
		/// <summary>
		/// WebReport
		/// </summary>
		public static readonly string EVENT_SOURCE_WebReport = MakeSourceName("WebReport");
        /// <summary>
        /// クライアント
        /// </summary>
        public static readonly string EVENT_SOURCE_CLogClient = MakeSourceName("CLogClient");
        /// <summary>
        /// WebBtn
        /// </summary>
        public static readonly string EVENT_SOURCE_WebBtn = MakeSourceName("WebBtn");

        #endregion  // Source

        #region EventID

        /// <summary>
        /// EventID = 1 : dnaConnect - SendMessage
        /// </summary>
        public const int EVENT_ID_dnaConnect_SendMessage = 0x01;

        #endregion  // EventID

        #region internalメソッド

        /// <summary>
        /// コンピュータの名前を決定する
        /// </summary>
        /// <remarks>
        /// <para>.(ドット)はローカルコンピュータを表します。</para>
        /// </remarks>
        /// <param name="strComputerName">指定したコンピュータ名</param>
        /// <returns></returns>
        private static string CheckMachineName(string strComputerName)
        {
            // Returns "." for a null or empty name, which the EventLog API treats as the local
            // computer. Any other value, such as a remote machine name, is passed through
            // unchanged, so every entry point can take an empty string for local operation.
            string strMachineName = "";
            if (string.IsNullOrEmpty(strComputerName))
            {
                strMachineName = ".";		//	ローカルコンピュータ
            }
            else
            {
                strMachineName = strComputerName;
            }
            return strMachineName;
        }

        #endregion	//	internalメソッド

        #region 操作メソッド

        /// <summary>
        /// Data Nature Smart Logのエントリーの作成
        /// </summary>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        public static bool CreateDataNatureApplicationLog(string strComputerName)
        {
            // Returns true both when the log was installed and when it already existed. Only an
            // exception escaping this block yields false. CreateSource catches its own errors, so
            // one source failing neither stops the rest nor changes the result.
            try
            {
                // Normalised once and reused for the existence check and for every CreateSource
                // call below.
                string strMachineName = CheckMachineName(strComputerName);

                // Sources are registered only when the log is missing. If the log already exists
                // nothing is re-registered, and any absent source is left to the fCheck path of
                // WriteEventLog.
                if (false == EventLog.Exists(STR_EVENTLOG_NAME, strMachineName))
                {
                    //  Source
                    CreateSource(EVENT_SOURCE_CCommonFile, strMachineName);
                    CreateSource(EVENT_SOURCE_CIpcClient, strMachineName);
                    CreateSource(EVENT_SOURCE_CLogFiileLoad, strMachineName);
                    CreateSource(EVENT_SOURCE_CLogServer, strMachineName);
                    CreateSource(EVENT_SOURCE_CLogSystemSpec, strMachineName);
                    CreateSource(EVENT_SOURCE_CLogTemplateSpec, strMachineName);
                    CreateSource(EVENT_SOURCE_CLogWriteMngr, strMachineName);
                    CreateSource(EVENT_SOURCE_CRegistry, strMachineName);
                    CreateSource(EVENT_SOURCE_CTcpClient, strMachineName);
                    CreateSource(EVENT_SOURCE_CTcpServer, strMachineName);
                    CreateSource(EVENT_SOURCE_SCLog, strMachineName);
                    CreateSource(EVENT_SOURCE_CDnaDBA, strMachineName);
                    CreateSource(EVENT_SOURCE_CActionFrm, strMachineName);
                    CreateSource(EVENT_SOURCE_CCommunicationService, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneSvrDataMngr, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneLogd, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneCleasing, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneDBAccess, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneJobMngr, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneOutput, strMachineName);
                    CreateSource(EVENT_SOURCE_CBaseThread, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneSvc, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneSvrMngrFrm, strMachineName);
                    CreateSource(EVENT_SOURCE_CSvrDataMngr, strMachineName);
                    CreateSource(EVENT_SOURCE_CConnectForWeb, strMachineName);
                    CreateSource(EVENT_SOURCE_CDneSvcW, strMachineName);
                    CreateSource(EVENT_SOURCE_WebReport, strMachineName);
                    CreateSource(EVENT_SOURCE_CLogClient, strMachineName);
                    CreateSource(EVENT_SOURCE_WebBtn, strMachineName);
                    // Besides the fixed fields, one source is registered per EClientModuleName
                    // value. Its name is the text CCommon.GetEnumMessage returns for that value
                    // plus the "_V4" suffix, so writers must build their source names the same way
                    // to use these registrations.
                    foreach (CLogInfo.EClientModuleName enValue in Enum.GetValues(typeof(CLogInfo.EClientModuleName)))
                    {
                        CreateSource(MakeSourceName(CCommon.GetEnumMessage(enValue, typeof(CLogInfo.EClientModuleName))), strMachineName);
                    }

                    // The same registration is done for every EServerModuleName value.
                    foreach (CLogInfo.EServerModuleName enValue in Enum.GetValues(typeof(CLogInfo.EServerModuleName)))
                    {
                        CreateSource(MakeSourceName(CCommon.GetEnumMessage(enValue, typeof(CLogInfo.EServerModuleName))), strMachineName);
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Install failures go to the user as a dialog holding only ex.Message; nothing is
                // written to the Application log here.
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("イベントログのエントリーの作成に失敗しました。\r\n\r\n{0}", ex.Message), "CreateDataNatureApplicationLog");
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// イベントソースを削除する。
        /// </summary>
        /// <remarks>
        /// <para>
        /// ソースが登録されているログがDnSmart4以外の場合は、そのログも削除します。
        /// </para>
        /// </remarks>
        /// <param name="strSource">イベントソース</param>
        private static bool DeleteSource(string strSource)
        {
            // Returns false only when an exception occurs. A source that does not exist counts as
            // success and nothing is written.
            try
            {
                if (EventLog.SourceExists(strSource))
                {
                    // The owning log name is read before the source is removed, because the
                    // source-to-log mapping disappears with the source. This lookup and the later
                    // log deletion both always use the local machine.
                    string strLogName = EventLog.LogNameFromSourceName(strSource, ".");

                    EventLog.DeleteEventSource(strSource);
                    // Each removal is recorded in the Application log through WriteApplicationLog.
                    WriteApplicationLog(string.Format("{0} ソースを削除しました。",
                        strSource), EventLogEntryType.Information, 0, 0);

                    // If the source was registered under another log, that whole log is deleted,
                    // along with every other source and entry it held. A source already in this
                    // product's log leaves the log in place so the source can be registered there
                    // again.
                    if (strLogName != STR_EVENTLOG_NAME)
                    {
                        EventLog.Delete(strLogName, ".");
                    }
                }
            }
            catch (Exception ex)
            {
                // The message and inner message go to the Application log. CreateSource ignores
                // the returned false and still attempts the registration.
                WriteApplicationLog(string.Format("DeleteSourceに失敗しました。\r\n{0}",
                    MakeExceptionMessage(ex)), EventLogEntryType.Error, 0, 0);
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// イベントログにソース名を登録します。
        /// </summary>
        /// <remarks>
        /// <para>既に登録されているソースは削除してから登録し直します。</para>
        /// </remarks>
        /// <param name="strSource">登録対象のソース名</param>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        private static bool CreateSource(string strSource, string strComputerName)
        {
            try
            {
                // Normalised here as well, because CreateSource can be called with a raw computer
                // name.
                string strMachineName = CheckMachineName(strComputerName);
                // Removing first moves a source that was mapped to a different log over to
                // STR_EVENTLOG_NAME. The result is ignored, so the registration below is attempted
                // even when removal failed.
                DeleteSource(strSource);

                // Writing the first entry through an EventLog bound to this log name and source is
                // what registers the source. WriteEntry registers an unregistered source under the
                // given log, creating the log if needed, and leaves the STR_CREATE_EVENT_SOURCE
                // message as the first entry.
                EventLog objEventLog = new EventLog(STR_EVENTLOG_NAME, strMachineName, strSource);
                objEventLog.WriteEntry(STR_CREATE_EVENT_SOURCE, EventLogEntryType.Information, 0);
            }
            catch (Exception ex)
            {
                // Failures are logged to the Application log and reported as false, which
                // CreateDataNatureApplicationLog does not check.
                WriteApplicationLog(string.Format("CreateSourceに失敗しました。\r\n{0}",
                    MakeExceptionMessage(ex)), EventLogEntryType.Error, 0, 0);
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// SourceNameの末尾にSourceVersionを付加する
        /// </summary>
        /// <param name="strSource">登録対象のソース名</param>
        /// <returns>変換されたSorceName</returns>
        public static string MakeSourceName(string strSource)
        {
            // Appends the fixed suffix used for every source in this class: "CLogServer" becomes
            // "CLogServer_V4". A null argument yields just "_V4", since string.Concat treats null
            // as empty. The static readonly source fields call this during type initialisation.
            return (string.Concat(strSource, "_V4"));
        }

        /// <summary>
        /// Data Nature Smart Logの削除
        /// </summary>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        public static bool DeleteDataNatureApplicationLog(string strComputerName)
        {
            // Deleting the log removes its entries and source registrations in one step, so no
            // per-source cleanup is done here. A log that does not exist counts as success.
            try
            {
                string strMachineName = CheckMachineName(strComputerName);

                if (EventLog.Exists(STR_EVENTLOG_NAME, strMachineName))
                {
                    EventLog.Delete(STR_EVENTLOG_NAME, strMachineName);
                }
            }
            catch (Exception ex)
            {
                // As with installation, a failure shows a dialog with ex.Message and returns
                // false.
                SCMessageBoxWrapper.ShowMsgBoxError(string.Format("イベントログのエントリーの削除に失敗しました。\r\n\r\n{0}", ex.Message), "DeleteDataNatureApplicationLog");
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// DataNatureログの書き込み
        /// </summary>
        /// <param name="strSource">登録対象のソース名</param>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        /// <param name="eValue">イベントログタイプの列挙型</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="nEventID">イベントID</param>
        /// <param name="shCtegory">カテゴリ名</param>
        public static bool WriteDataNatureApplicationLog(string strSource, string strComputerName, EventLogEntryType eValue, string strMessage, int nEventID = 0, short shCtegory = 0)
        {
            // Prefixes the message with the current local time in FORMAT_DATETIME_STRING_DISPLAY
            // and a blank line, so "started" becomes the timestamp, two CRLFs, then "started".
            // fCheck is true, so a source missing from an existing log is registered before the
            // write.
            string strMachineName = CheckMachineName(strComputerName);
            return (WriteEventLog(STR_EVENTLOG_NAME, strSource, strMachineName, eValue,
                                           string.Format("{0}\r\n\r\n{1}", DateTime.Now.ToString(FORMAT_DATETIME_STRING_DISPLAY), strMessage), nEventID, shCtegory, true));
        }

        /// <summary>
        /// クライアントログの書き込み
        /// </summary>
        /// <param name="strSource">登録対象のソース名</param>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        /// <param name="eValue">イベントログタイプの列挙型</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="nEventID">イベントID</param>
        /// <param name="shCtegory">カテゴリ名</param>
        public static bool WriteClientDataNatureApplicationLog(string strSource, string strComputerName, EventLogEntryType eValue, string strMessage, int nEventID, short shCtegory)
        {
            // Same timestamped layout as WriteDataNatureApplicationLog, but with fCheck false, so
            // no existence check or source registration is attempted first. Every argument must be
            // supplied because there are no defaults.
            return (WriteEventLog(STR_EVENTLOG_NAME, strSource, CheckMachineName(strComputerName), eValue,
                                           string.Format("{0}\r\n\r\n{1}", DateTime.Now.ToString(FORMAT_DATETIME_STRING_DISPLAY), strMessage), nEventID, shCtegory, false));
        }

        /// <summary>
        /// Webレポートログの書き込み
        /// </summary>
        /// <param name="strSource">登録対象のソース名</param>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        /// <param name="eValue">イベントログタイプの列挙型</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="nEventID">イベントID</param>
        /// <param name="shCtegory">カテゴリ名</param>
        public static bool WriteWebReportApplicationLog(string strSource, string strComputerName, EventLogEntryType eValue, string strMessage, int nEventID, short shCtegory)
        {
            // Same effect as WriteClientDataNatureApplicationLog: timestamp prefix and fCheck
            // false. Normalising the machine name here and again inside WriteEventLog gives the
            // same result.
            string strMachineName = CheckMachineName(strComputerName);
            return (WriteEventLog(STR_EVENTLOG_NAME, strSource, strMachineName, eValue,
                                           string.Format("{0}\r\n\r\n{1}", DateTime.Now.ToString(FORMAT_DATETIME_STRING_DISPLAY), strMessage), nEventID, shCtegory, false));
        }

        /// <summary>
        /// 指定したイベントログへの書き込み
        /// </summary>
        public static bool WriteApplicationLog(string strLogName, string strSource, string strComputerName, EventLogEntryType eValue, string strMessage, int nEventID, short shCtegory, bool fCheck)
        {
            // General form of the writers above, taking any log name and the caller's fCheck. With
            // eight arguments the call binds to the private overload whose last parameter is
            // fCheck, the one that handles source registration.
            return WriteEventLog(strLogName, strSource, strComputerName, eValue,
                                                string.Format("{0}\r\n\r\n{1}", DateTime.Now.ToString(FORMAT_DATETIME_STRING_DISPLAY), strMessage), nEventID, shCtegory, fCheck);
        }

        /// <summary>
        /// イベントログの出力
        /// </summary>
        /// <param name="strLogName">ログ名</param>
        /// <param name="strSource">ソース名</param>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        /// <param name="eValue">イベントログタイプの列挙型</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="nEventID">イベントID</param>
        /// <param name="shCtegory">カテゴリ名</param>
        /// <param name="fCheckExists">エントリの存在チェックのフラグ</param>
        /// <param name="fShowErrorMessage">エラーメッセージ表示有無のフラグ</param>
        private static bool WriteEventLog(string strLogName, string strSource, string strComputerName, EventLogEntryType eValue, string strMessage, int nEventID, short shCtegory, bool fCheckExists, bool fShowErrorMessage)
        {
            string strMachineName = CheckMachineName(strComputerName);
            if (fCheckExists)
            {
                return WriteEventLog(strLogName, strSource, strMachineName, eValue, strMessage, nEventID, shCtegory, fCheckExists);
            }

            bool fLog = false;
            string strErrorMessage = string.Empty;
            try
            {
                EventLog eventLog = new EventLog(strLogName, strMachineName, strSource);
                eventLog.WriteEntry(strMessage, eValue, nEventID, shCtegory);
                fLog = true;
            }
            catch (ArgumentException exArgument)
            {
                strErrorMessage = string.Format("ArgumentException\r\n{0}\r\n{1}\r\n{2}\r\n{3}",
                                                strLogName, strSource, strMachineName, MakeExceptionMessage(exArgument));
            }
            catch (SystemException exSystem)
            {
                strErrorMessage = string.Format("SystemException\r\n{0}\r\n{1}\r\n{2}\r\n{3}",
                                                strLogName, strSource, strMachineName, MakeExceptionMessage(exSystem));
            }
            catch (Exception exAll)
            {
                strErrorMessage = string.Format("Exception\r\n{0}\r\n{1}\r\n{2}\r\n{3}",
                                                strLogName, strSource, strMachineName, MakeExceptionMessage(exAll));
            }
            finally
            {
                if (!fLog)
                {
                    if (fShowErrorMessage)
                    {
                        SCMessageBoxWrapper.ShowMsgBoxError(strErrorMessage);
                    }
                }
            }

            return fLog;
        }

        /// <summary>
        /// イベントログの出力
        /// </summary>
        /// <param name="strLogName">ログ名</param>
        /// <param name="strSource">ソース名</param>
        /// <param name="strComputerName">イベントログの操作に使用するコンピュータ名</param>
        /// <param name="eValue">イベントログタイプの列挙型</param>
        /// <param name="strMessage">メッセージ</param>
        /// <param name="nEventID">イベントID</param>
        /// <param name="shCtegory">カテゴリ名</param>
        /// <param name="fCheck">ソースの存在チェックのフラグ</param>
        private static bool WriteEventLog(string strLogName, string strSource, string strComputerName, EventLogEntryType eValue, string strMessage, int nEventID, short shCtegory, bool fCheck)
        {
            // Returns true once the entry is written and false on any exception. The failure is
            // logged to the Application log with the stack trace and the text that could not be
            // written, so that text is kept.
            try
            {
                string strMachineName = CheckMachineName(strComputerName);

                // ログが存在してソースが存在しない場合は、ソースを作成します
                if (fCheck)
                {
                    // Registration happens only when the log exists and the source is absent. If
                    // the log itself is missing, this step does nothing.
                    if (EventLog.Exists(strLogName, strMachineName) && !EventLog.SourceExists(strSource, strMachineName))
                    {
                        EventLog.CreateEventSource(new EventSourceCreationData(strSource, strLogName));
                    }
                }

                // A fresh EventLog is built for each write, binding log, machine and source, so no
                // instance state is shared between calls.
                EventLog eventLog = new EventLog(strLogName, strMachineName, strSource);
                eventLog.WriteEntry(strMessage, eValue, nEventID, shCtegory);
            }
            catch (Exception ex)
            {
                WriteApplicationLog(string.Format("イベントログの出力に失敗しました。\r\n{0}\r\n\r\n{1}", 
                                                MakeExceptionMessage(ex, true), strMessage), EventLogEntryType.Error, 0, 0);
                return (false);
            }

            return true;
        }

        /// <summary>
        /// アプリケーションログにログを出力する
        /// </summary>
        /// <param name="strMessage">追加するイベントログメッセージ</param>
        /// <param name="eEventLogEntryType">イベントログの種類</param>
        /// <param name="nEventID">アプリケーション固有のイベントID</param>
        /// <param name="shCtegory">アプリケーション固有のカテゴリ</param>
        /// <returns>アプリケーションログにログが出力した場合はtrue、それ以外はfalse</returns>
        public static bool WriteApplicationLog(string strMessage, EventLogEntryType eEventLogEntryType, int nEventID, short shCtegory)
        {
            // Last-resort sink used by the other methods' error handlers. It writes under a fixed
            // source in the standard Application log and catches everything itself, so a failure
            // here only yields false and never calls back into the methods that invoked it.
            try
            {
                //	使用するソース名
                const string	STR_EVENTLOG_SOURCE	= "DataNature Smart ver.4";

                //	アプリケーション ログにイベントソースを登録する
                if (!EventLog.SourceExists(STR_EVENTLOG_SOURCE))
                {
                    // The fixed source is registered against the Application log the first time it
                    // is found missing. Any exception from this registration or from the write is
                    // swallowed below.
                    EventLog.CreateEventSource(new EventSourceCreationData(STR_EVENTLOG_SOURCE, "Application"));
                }

                //	アプリケーション ログのイベントソース DataNature Smartにログを出力する
                EventLog.WriteEntry(STR_EVENTLOG_SOURCE, strMessage, eEventLogEntryType, 0, 0);
            }
            catch (Exception)
            {
                return (false);
            }

            return (true);
        }

        /// <summary>
        /// エラーメッセージの作成
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns></returns>
        public static string MakeExceptionMessage(Exception ex)
        {
            // Returns "" for null. Otherwise it returns the message and, if present, the inner
            // exception's message, each followed by a blank line; deeper inner exceptions are left
            // out. For an outer "A" with inner "B" the result is "A", CRLF CRLF, "B", CRLF CRLF.
            if (ex == null)
            {
                return "";
            }

            string stringMessage = string.Format("{0}\r\n\r\n", ex.Message);

            if (ex.InnerException != null)
            {
                stringMessage += string.Format("{0}\r\n\r\n", ex.InnerException.Message);
            }

            return stringMessage;
        }

        /// <summary>
        /// エラーメッセージの作成
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <returns></returns>
        public static string MakeExceptionMessage(Exception ex, bool IsShowStackTrace)
        {
            // Same as the one-argument overload, plus the outer exception's StackTrace appended
            // last when IsShowStackTrace is true. The inner exception's stack trace is never
            // added.
            if (ex == null)
            {
                return "";
            }

            string stringMessage = string.Format("{0}\r\n\r\n", ex.Message);

            if (ex.InnerException != null)
            {
                stringMessage += string.Format("{0}\r\n\r\n", ex.InnerException.Message);
            }

            if (IsShowStackTrace)
            {
                stringMessage += string.Format("{0}\r\n\r\n", ex.StackTrace);
            }

            return stringMessage;
        }

        /// <summary>
        /// エラーメッセージの作成
        /// </summary>
        /// <param name="strMessage">ユーザーメッセージ</param>
        /// <param name="ex">Exception</param>
        /// <returns></returns>
        public static string MakeExceptionMessage(string strMessage, Exception ex)
        {
            // Starts from the caller's text and appends a blank line and the one-argument
            // MakeExceptionMessage output only when ex is non-null. With a null ex, strMessage is
            // returned unchanged, even if it is null.
            string stringMessage = strMessage;

            if (ex != null)
            {
                stringMessage += string.Format("\r\n\r\n{0}", MakeExceptionMessage(ex));
            }

            return stringMessage;
        }

        /// <summary>
        /// Exception情報をフルで出力する
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static string MakeExceptionFullMessage(Exception ex)
        {
            // Builds a labelled multi-line dump of the exception and its first inner exception:
            // Message, HResult, Source and StackTrace. Null gives an empty string, and any
            // exception while building is replaced by a fixed fallback text, so the caller never
            // sees a throw.
            string strFullInfo = string.Empty;
            try
            {
                if (ex != null)
                {
                    // Convert.ToString(int, 16) writes the HResult as lowercase hex without
                    // padding after the "0x" label. A negative value appears as its 32-bit two's
                    // complement, so -1 becomes "ffffffff".
                    strFullInfo = "ExceptionMessage: " + ex.Message + "\r\n" +
                           "ExceptionHResult: 0x" + Convert.ToString(ex.HResult, 16) + "\r\n" +
                           "ExceptionSource: " + ex.Source + "\r\n" +
                           "ExceptionStackTrace: " + ex.StackTrace;

                    if (ex.InnerException != null)
                    {
                        strFullInfo += "\r\n\r\nInnerExceptionMessage: " + ex.InnerException.Message + "\r\n" +
                                    "InnerExceptionHResult: 0x" + Convert.ToString(ex.InnerException.HResult, 16) + "\r\n" +
                                    "InnerExceptionSource: " + ex.InnerException.Source + "\r\n" +
                                    "InnerExceptionStackTrace: " + ex.InnerException.StackTrace;
                    }
                }
            }
            catch
            {
                strFullInfo = "例外メッセージの構築に失敗しました。";
            }
            return strFullInfo;
        }

        #endregion  //	操作メソッド
	}
}
