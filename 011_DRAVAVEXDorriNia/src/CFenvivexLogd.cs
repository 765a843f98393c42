/*
 * Runs a logging daemon: CheckParams takes the first argument as the log folder and makes sure it
 * and a JobDetailed subfolder exist, StartLogging then starts an IPC server and a TCP log server
 * that writes into those folders, and EndLogging stops both. The log server's renew event is wired
 * to Reboot, which stops both servers, waits, and starts new ones. The folder paths are shared
 * state, so CheckParams must run before StartLogging for the servers to get the right folders.
 * ProcessMode exposes the IPC server's mode so a caller can poll for when to stop. Progress and
 * errors are reported to the Windows event log under one source.
 */
namespace DRAVAVEX.DorriNia {
  using System;
  using System.Diagnostics;
  using System.IO;

  public class CFenvivexLogd : IDisposable {
    private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CDneLogd;

    private bool m_fDisposed = false;
    private string[] m_strParams = null;

    /// <summary>
    /// Set by CheckParams from the first argument. CheckFolder may replace it with the
    /// AppDataDataNature special folder when creation fails, and the job-detail folder is then
    /// derived from the replaced value.
    /// </summary>
    private string m_strFolderLog = "";
    private string m_strFolderJobDetailedLog = "";

    private CIpcServer m_IpcServer = null;

    private CLogServer m_LogServer = null;

    /// <summary>
    /// Returns STOP when the IPC server was never created, so the wait loop in Main ends instead
    /// of polling forever.
    /// </summary>
    public CIpcRemoteTrance.EProcessMode ProcessMode {
      get {
        if (m_IpcServer == null) {
          return CIpcRemoteTrance.EProcessMode.STOP;
        }
        return m_IpcServer.ProcessMode;
      }
    }

    public CFenvivexLogd(string[] strParams) {
      m_strParams = strParams;
    }
    ~CFenvivexLogd() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
    }

    private void Dispose(bool fDisposing) {
      if (!this.m_fDisposed)
      {
      }
      m_fDisposed = true;
    }

    public bool CheckParams(string[] strParams) {
      bool fRC = false;

      // An empty argument list leaves both folder fields empty and returns false, so the caller
      // never starts logging.
      if (0 < strParams.Length) {
        m_strFolderLog = CCommonFile.CutDoubleQuotation(strParams[0]);
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, string.Format("ログファイル出力フォルダー：{0}", m_strFolderLog), 0, 0);
        CheckFolder();
        fRC = true;
      } else {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "パラメーターが指定されていません。", 0, 0);
      }

      return fRC;
    }

    public void CheckFolder() {
      if (!CCommonFile.DirectoryExists(m_strFolderLog)) {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, string.Format("{0} は存在しないので作成する", m_strFolderLog), 0, 0);
        try {
          System.IO.Directory.CreateDirectory(m_strFolderLog);
        } catch (System.Exception Exception) {
          // When the folder cannot be created, logging falls back to the AppDataDataNature special
          // folder instead of failing, and the error entry names that fallback path.
          string strFolder = "";
          CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.AppDataDataNature, out strFolder);
          m_strFolderLog = strFolder;
          CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, CEventLog.MakeExceptionMessage(string.Format("ログ出力先の設定時に例外が発生しました。\r\n{0} に出力します。", m_strFolderLog), Exception), 0, 0);
        }
      } else {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Warning, string.Format("{0} は存在するので作成しません。", m_strFolderLog), 0, 0);
      }

      // ジョブ詳細ログ出力フォルダー設定
      m_strFolderJobDetailedLog = Path.Combine(m_strFolderLog, "JobDetailed");
      // This creation is outside any try block, so a failure here propagates out of CheckFolder
      // and CheckParams.
      if (!System.IO.Directory.Exists(m_strFolderJobDetailedLog)) {
        System.IO.Directory.CreateDirectory(m_strFolderJobDetailedLog);
      }

      string strLog = "";
      strLog = string.Format("■ログ出力出力フォルダー\r\n{0}\r\n■ジョブ詳細ログ出力フォルダー\r\n{1}", m_strFolderLog, m_strFolderJobDetailedLog);
      CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, strLog, 0, 0);
    }

    public bool StartLogging() {
      CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "Start StartLogging", 0, 0);

      // IPCサーバーの起動
      try {
        string strLoggingIpcURI = "";
        CCommonFile.GetLoggingIpcURI(out strLoggingIpcURI);
        // If construction throws, m_IpcServer keeps its previous value; on a first start that is
        // null, which makes ProcessMode report STOP.
        m_IpcServer = new CIpcServer("ipc", CCommonFile.IPC_PORT_NAME, strLoggingIpcURI, "Users");
        m_IpcServer.Start();
      } catch (Exception Exception) {
        // IPC failures are only logged, and execution continues to the TCP server.
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
          string.Format("IpcServer のインスタンス生成に失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exception)), 0, 0);
      }

      // TCPサーバーの起動
      try {
        int iTcpPort = 0;
        // Only a failed port or URI lookup makes StartLogging return false; exceptions from
        // creating or starting the log server are logged and the method still returns true.
        if (!CCommonFile.GetLoggingTcpPort(out iTcpPort)) {
          CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, "ログ出力用ポート番号の取得に失敗しました。", 0, 0);
          return false;
        }
        string strTcpURI = "";
        if (!CCommonFile.GetLoggingTcpURI(out strTcpURI)) {
          CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, "ログ出力用URIの取得に失敗しました。", 0, 0);
          return false;
        }
        m_LogServer = new CLogServer(iTcpPort, strTcpURI, "IdentifyCallers", m_strFolderLog);
        m_LogServer.FolderJobDetailedLog = m_strFolderJobDetailedLog;
        // Each start subscribes Reboot on the newly created log server, so a renew request from
        // that server restarts both servers.
        m_LogServer.OnCDneLogedRenew += new CLogRemoteTrance.DCDneLogedRenew(Reboot);
        m_LogServer.Start();
      } catch (Exception Exception) {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
          string.Format("TcpServer のインスタンス生成に失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exception)), 0, 0);
      }


      CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "End StartLogging", 0, 0);
      return true;
    }
    public void EndLogging() {
      CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "Start EndLogging", 0, 0);

      // The log server stops first, then the IPC server; each sits in its own try so an exception
      // from one does not keep the other from being stopped.
      try {
        m_LogServer.End();
      } catch (Exception Exception) {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
          string.Format("CLogServer のインスタンス破棄に失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exception)), 0, 0);
      }

      try {
        m_IpcServer.End();
      } catch (Exception Exception) {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
          string.Format("IpcServer のインスタンス破棄に失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exception)), 0, 0);
      }

      CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "End EndLogging", 0, 0);
    }

    public bool Reboot() {
      CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "Start Reboot", 0, 0);

      bool fRC = false;
      try {
        EndLogging();

        // Three 500 ms sleeps give a 1.5 s pause between stopping and restarting the servers.
        System.Threading.Thread.Sleep(500);
        System.Threading.Thread.Sleep(500);
        System.Threading.Thread.Sleep(500);

        // StartLogging creates fresh server instances and overwrites the fields; its result is
        // returned, and any exception yields false.
        fRC = StartLogging();
      } catch (Exception Exception) {
        fRC = false;
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
          string.Format("再起動に失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exception)), 0, 0);
      } finally {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "End Reboot", 0, 0);
      }

      return fRC;
    }

    public bool WriteLog(string strValue) {
      // The message goes to the event log before the IPC server, so it is recorded there even when
      // the IPC write fails; the method returns true in either case.
      CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, strValue, 0, 0);

      try {
        m_IpcServer.WriteLog(strValue);
      } catch (Exception Exception) {
        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
          string.Format("IpcServer のログ出力に失敗しました。\r\n\r\n{0}", CEventLog.MakeExceptionMessage(Exception)), 0, 0);
      }

      return true;
    }
  }
}
