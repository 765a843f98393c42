/*
 * Static writers that each build a CLogInfo of one kind (system, job detail, operation, user
 * access, file access, web access) with the WRITE command, stamp it with local time, copy the
 * arguments in and hand it to CLogClient.PutLog. Every writer returns silently for a null client,
 * so a null from ConnectJobDetailedLog can be passed straight in. The class also has small
 * Japanese formatters for operation type and result, a service status query and a file-info text
 * builder.
 */
using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ログ出力 (static log facade over CLogClient)
    /// </summary>
    public static class SCLog
    {
        /// <summary>
        /// システムログを書き込みます。(ログ番号・処理・結果・概要・メッセージ・詳細)
        /// A null client writes nothing.
        /// </summary>
        public static void WriteSystemLog(CLogClient LogClient, int nLevel, string strModule, string strFunction,
                                          string strStatus, string strSummary, string strDetailMessage, Exception exException)
        {
            // The early return makes logging optional: callers need not check whether a client
            // exists.
            if (LogClient == null)
            {
                return;
            }
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.SYSTEM, CLogInfo.ELogCommand.WRITE);
            // DateTime.Now is this process's local time at the call, not the time the log server
            // receives the entry.
            LogInfo.SystemLogInfo.DateTime = DateTime.Now;
            LogInfo.SystemLogInfo.Level = nLevel;
            LogInfo.SystemLogInfo.Module = strModule;
            LogInfo.SystemLogInfo.Function = strFunction;
            LogInfo.SystemLogInfo.Status = strStatus;
            LogInfo.SystemLogInfo.Summary = strSummary;
            LogInfo.SystemLogInfo.DetailMessage = strDetailMessage;
            if (exException != null)
            {
                // A new CExceptionString is made only when an exception is given. Only Source,
                // Message and StackTrace are copied, so the exception type and inner exceptions
                // are not logged.
                LogInfo.SystemLogInfo.ExceptionString = new CExceptionString();
                LogInfo.SystemLogInfo.ExceptionString.Source = exException.Source;
                LogInfo.SystemLogInfo.ExceptionString.Message = exException.Message;
                LogInfo.SystemLogInfo.ExceptionString.StackTrace = exException.StackTrace;
            }
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// ジョブ詳細ログへ接続します。(ジョブ実行ID・ログサーバーのURI)
        /// The client writes its entries under the job execute ID; null when it cannot be made.
        /// </summary>
        public static CLogClient ConnectJobDetailedLog(string strJobExecuteID, string strURI)
        {
            try
            {
                // Creating the client can throw, for example on an unusable URI; that is caught
                // below.
                CLogClient LogClient = new CLogClient(strURI);
                // WriteJobDetailedLog reads this ID back, so every entry written through this
                // client belongs to this job run.
                LogClient.JobExecutID = strJobExecuteID;
                return LogClient;
            }
            catch (Exception ex)
            {
                // A failure is recorded in the Windows application event log, because no log
                // client exists to record it.
                CEventLog.WriteDataNatureApplicationLog(CEventLog.EVENT_SOURCE_SCLog, null, System.Diagnostics.EventLogEntryType.Error,
                                                        CEventLog.MakeExceptionMessage(ex), 0, 0);
                // Callers get null rather than an exception, and every writer treats null as "log
                // nothing".
                return null;
            }
        }

        /// <summary>
        /// ジョブ詳細ログを書き込みます。(ステータス・モジュール・概要・レベル・例外)
        /// The entry goes to the job detailed log of the client's job execute ID. A null client writes nothing.
        /// </summary>
        public static void WriteJobDetailedLog(CLogClient LogClient, string strStatus, string strModule, string strSummary,
                                               int nLevel, Exception exException = null)
        {
            if (LogClient == null)
            {
                return;
            }
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.JOB_DETAIL, CLogInfo.ELogCommand.WRITE);
            // The entry ID comes from the client rather than a parameter; a client not made by
            // ConnectJobDetailedLog supplies whatever JobExecutID it holds.
            LogInfo.JobLogDetailedInfo.ID = LogClient.JobExecutID;
            LogInfo.JobLogDetailedInfo.Level = nLevel;
            LogInfo.JobLogDetailedInfo.DateTime = DateTime.Now;
            LogInfo.JobLogDetailedInfo.Status = strStatus;
            LogInfo.JobLogDetailedInfo.Module = strModule;
            LogInfo.JobLogDetailedInfo.Summary = strSummary;
            if (exException != null)
            {
                LogInfo.JobLogDetailedInfo.ExceptionString.Source = exException.Source;
                LogInfo.JobLogDetailedInfo.ExceptionString.Message = exException.Message;
                LogInfo.JobLogDetailedInfo.ExceptionString.StackTrace = exException.StackTrace;
            }
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// 操作ログを書き込みます。(カテゴリ・操作種別・ステータス・概要・詳細・操作ファイルパス)
        /// A null client writes nothing.
        /// </summary>
        public static void WriteOperationLog(CLogClient LogClient, CLogInfo.EOpeLogCategory eCategory, string strOperationKind,
                                             string strStatus, string strSummary, string strDetail, string strLink)
        {
            if (LogClient == null)
            {
                return;
            }
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.OPERATION, CLogInfo.ELogCommand.WRITE);
            // Client ID and both account names come from the client object, whereas the user
            // access and file access writers take the accounts as parameters.
            LogInfo.OperationLogInfo.LogClientID = LogClient.LogClientID;
            LogInfo.OperationLogInfo.DateTime = DateTime.Now;
            LogInfo.OperationLogInfo.AccountWindows = LogClient.AccountWindows;
            LogInfo.OperationLogInfo.AccountDataNature = LogClient.AccountDataNature;
            LogInfo.OperationLogInfo.OpeLogCategory = eCategory;
            // Both the enum and its text from CCommon.GetEnumMessage are stored, so the entry
            // carries the category text as it was at write time.
            LogInfo.OperationLogInfo.OpeLogCategoryString = CCommon.GetEnumMessage(eCategory, typeof(CLogInfo.EOpeLogCategory));
            LogInfo.OperationLogInfo.OperationKind = strOperationKind;
            LogInfo.OperationLogInfo.Status = strStatus;
            LogInfo.OperationLogInfo.Summary = strSummary;
            LogInfo.OperationLogInfo.Detail = strDetail;
            LogInfo.OperationLogInfo.Link = strLink;
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// ユーザーアクセスログを書き込みます。(カテゴリ・アカウント・ステータス・接続元・ログオンID・セッションID・概要)
        /// A null client writes nothing.
        /// </summary>
        public static void WriteUserAccessLog(CLogClient LogClient, CLogInfo.EUserAccessLogCategory eCategory, string strAccountDataNature,
                                              string strAccountWindows, string strStatus, string strIpAddress, string strHostName,
                                              string strLogonID, int nSessionID, string strSummary)
        {
            if (LogClient == null)
            {
                return;
            }
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.USER_ACCESS, CLogInfo.ELogCommand.WRITE);
            LogInfo.UserAccessLogInfo.DateTime = DateTime.Now;
            LogInfo.UserAccessLogInfo.UserAccessLogCategory = eCategory;
            LogInfo.UserAccessLogInfo.UserAccessLogCategoryString = CCommon.GetEnumMessage(eCategory, typeof(CLogInfo.EUserAccessLogCategory));
            LogInfo.UserAccessLogInfo.Status = strStatus;
            // The signature takes the product account before the Windows account; the fields are
            // assigned by name, so callers must keep that order.
            LogInfo.UserAccessLogInfo.AccountWindows = strAccountWindows;
            LogInfo.UserAccessLogInfo.AccountDataNature = strAccountDataNature;
            LogInfo.UserAccessLogInfo.IpAddress = strIpAddress;
            LogInfo.UserAccessLogInfo.HostName = strHostName;
            LogInfo.UserAccessLogInfo.LogonID = strLogonID;
            LogInfo.UserAccessLogInfo.SessionID = nSessionID;
            LogInfo.UserAccessLogInfo.Summary = strSummary;
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// ファイルアクセスログを書き込みます。(カテゴリ・操作・結果・アカウント・接続元・概要)
        /// The process ID, group ID, paths, process name and mode go to the detail, one "name:value" a line.
        /// A null client writes nothing.
        /// </summary>
        public static void WriteFileAccessLog(CLogClient LogClient, CLogInfo.EFileAccessLogCategory eCategory, string strOperation,
                                              string strStatus, string strAccountDataNature, string strAccountWindows,
                                              string strIpAddress, string strHostName, string strSummary, string strProcessID,
                                              string strGroupID, string strVPath, string strPath, string strProcessName, string strMode)
        {
            if (LogClient == null)
            {
                return;
            }
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.FILE_ACCESS, CLogInfo.ELogCommand.WRITE);
            LogInfo.FileAccessLogInfo.DateTime = DateTime.Now;
            LogInfo.FileAccessLogInfo.FileAccessLogCategory = eCategory;
            LogInfo.FileAccessLogInfo.FileAccessLogCategoryString = CCommon.GetEnumMessage(eCategory, typeof(CLogInfo.EFileAccessLogCategory));
            LogInfo.FileAccessLogInfo.Operation = strOperation;
            LogInfo.FileAccessLogInfo.Status = strStatus;
            LogInfo.FileAccessLogInfo.AccountWindows = strAccountWindows;
            LogInfo.FileAccessLogInfo.AccountDataNature = strAccountDataNature;
            LogInfo.FileAccessLogInfo.IpAddress = strIpAddress;
            LogInfo.FileAccessLogInfo.HostName = strHostName;
            LogInfo.FileAccessLogInfo.Summary = strSummary;
            // The six extra values become fixed-label lines joined by CRLF, e.g. process "123" and
            // group "5" start "プロセスID:123\r\nグループID:5\r\n…". strVPath is shown under the ファイル
            // label and strPath under パス.
            LogInfo.FileAccessLogInfo.Detail = string.Format("プロセスID:{0}\r\nグループID:{1}\r\nファイル:{2}\r\nパス:{3}\r\nプロセス名:{4}\r\nモード:{5}",
                                                             strProcessID, strGroupID, strVPath, strPath, strProcessName, strMode);
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// Webアクセスログを書き込みます。(アカウント・氏名・フォルダ・グループ・コメント・接続元)
        /// A null client writes nothing.
        /// </summary>
        public static void WriteWebAccessLog(CLogClient LogClient, string strAccountDataNature, string strAccountWindows, string strFullName,
                                             string strFullPath, string strGroupName, string strComment, string strIpAddress, string strHostName)
        {
            if (LogClient == null)
            {
                return;
            }
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.WEB_ACCESS, CLogInfo.ELogCommand.WRITE);
            LogInfo.WebAccessLogInfo.DateTime = DateTime.Now;
            LogInfo.WebAccessLogInfo.AccountDataNature = strAccountDataNature;
            LogInfo.WebAccessLogInfo.AccountWindows = strAccountWindows;
            LogInfo.WebAccessLogInfo.FullName = strFullName;
            // A null FullPath is stored as an empty string; the other fields are stored as given,
            // null included.
            LogInfo.WebAccessLogInfo.FullPath = strFullPath ?? string.Empty;
            LogInfo.WebAccessLogInfo.GroupName = strGroupName;
            LogInfo.WebAccessLogInfo.Comment = strComment;
            LogInfo.WebAccessLogInfo.IpAddress = strIpAddress;
            LogInfo.WebAccessLogInfo.HostName = strHostName;
            LogClient.PutLog(LogInfo);
        }

        /// <summary>操作種別の表記 (読込/書込)</summary>
        public static string ConvertToString(EOperationType eValue)
        {
            // Only OPETYPE_WRITE maps to 書込; any other value, including an undefined cast such as
            // (EOperationType)5, reads as 読込.
            return EOperationType.OPETYPE_WRITE == eValue ? "書込" : "読込";
        }

        /// <summary>操作結果の表記 (成功/失敗)</summary>
        public static string ConvertToString(EOperationResult eValue)
        {
            // Only OPERESULT_SUCCESS maps to 成功; every other value reads as 失敗.
            return EOperationResult.OPERESULT_SUCCESS == eValue ? "成功" : "失敗";
        }

        /// <summary>
        /// サービスの状態。サービスが見つからないときは例外（呼び出し側で停止として扱う）。
        /// </summary>
        public static System.ServiceProcess.ServiceControllerStatus GetServiceStatus(string strServiceName)
        {
            // Status is queried when read; the using block releases the controller handle whether
            // or not the query throws.
            using (System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(strServiceName))
            {
                return sc.Status;
            }
        }

        /// <summary>
        /// ログに添えるファイルの情報 (更新日時とサイズ)。ファイルがなければ空文字列
        /// </summary>
        public static string GetFileInfoString(string strPath)
        {
            // A null, empty or missing path gives an empty string, so the text can be appended to
            // a log unconditionally.
            if (string.IsNullOrEmpty(strPath) || !System.IO.File.Exists(strPath)) return string.Empty;
            System.IO.FileInfo fi = new System.IO.FileInfo(strPath);
            // The timestamp is local LastWriteTime in 24-hour yyyy/MM/dd HH:mm:ss form, and the
            // size text comes from CCommonFile.GetFormatFileSizeString.
            return string.Format("■更新日時\r\n{0:yyyy/MM/dd HH:mm:ss}\r\n■ファイルサイズ\r\n{1}", fi.LastWriteTime, CCommonFile.GetFormatFileSizeString(fi.Length));
        }

        /// <summary>操作種別</summary>
        public enum EOperationType
        {
            OPETYPE_READ = 0,       // 読込
            OPETYPE_WRITE = 1,      // 書込
        }

        /// <summary>操作結果</summary>
        public enum EOperationResult
        {
            OPERESULT_SUCCESS = 0,  // 成功
            OPERESULT_FAILED = 1,   // 失敗
        }
    }
}
