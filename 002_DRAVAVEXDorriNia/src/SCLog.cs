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
            if (LogClient == null)
            {
                return;
            }
            CLogInfo LogInfo = new CLogInfo(CLogInfo.ELogKind.SYSTEM, CLogInfo.ELogCommand.WRITE);
            LogInfo.SystemLogInfo.DateTime = DateTime.Now;
            LogInfo.SystemLogInfo.Level = nLevel;
            LogInfo.SystemLogInfo.Module = strModule;
            LogInfo.SystemLogInfo.Function = strFunction;
            LogInfo.SystemLogInfo.Status = strStatus;
            LogInfo.SystemLogInfo.Summary = strSummary;
            LogInfo.SystemLogInfo.DetailMessage = strDetailMessage;
            if (exException != null)
            {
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
                CLogClient LogClient = new CLogClient(strURI);
                LogClient.JobExecutID = strJobExecuteID;
                return LogClient;
            }
            catch (Exception ex)
            {
                CEventLog.WriteDataNatureApplicationLog(CEventLog.EVENT_SOURCE_SCLog, null, System.Diagnostics.EventLogEntryType.Error,
                                                        CEventLog.MakeExceptionMessage(ex), 0, 0);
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
            LogInfo.OperationLogInfo.LogClientID = LogClient.LogClientID;
            LogInfo.OperationLogInfo.DateTime = DateTime.Now;
            LogInfo.OperationLogInfo.AccountWindows = LogClient.AccountWindows;
            LogInfo.OperationLogInfo.AccountDataNature = LogClient.AccountDataNature;
            LogInfo.OperationLogInfo.OpeLogCategory = eCategory;
            LogInfo.OperationLogInfo.OpeLogCategoryString = CCommon.GetEnumMessage(eCategory, typeof(CLogInfo.EOpeLogCategory));
            LogInfo.OperationLogInfo.OperationKind = strOperationKind;
            LogInfo.OperationLogInfo.Status = strStatus;
            LogInfo.OperationLogInfo.Summary = strSummary;
            LogInfo.OperationLogInfo.Detail = strDetail;
            LogInfo.OperationLogInfo.Link = strLink;
            LogClient.PutLog(LogInfo);
        }

        /// <summary>
        /// サービスの状態。サービスが見つからないときは例外（呼び出し側で停止として扱う）。
        /// </summary>
        public static System.ServiceProcess.ServiceControllerStatus GetServiceStatus(string strServiceName)
        {
            using (System.ServiceProcess.ServiceController sc = new System.ServiceProcess.ServiceController(strServiceName))
            {
                return sc.Status;
            }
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
