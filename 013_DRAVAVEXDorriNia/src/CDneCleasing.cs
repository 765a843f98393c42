using System;

namespace DRAVAVEX.DorriNia {
    /// <summary>
    /// Runs one cleansing job step. The first argument names the parameter file, and Execute
    /// returns a CJobInfo.EErrCode_Execute value as the process exit code.
    /// </summary>
    public class CDneCleasing : IDisposable {
        // ****************************************************************************
        // 定数定義  
        // ****************************************************************************
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CDneCleasing;

        #region IDisposable メンバ
        /// <summary>
        /// 実行環境/データベースから取得したDNEシステム情報
        /// </summary>
        private CSystemInfo m_SystemInfo;
        /// <summary>
        /// 開放済みかどうか
        /// </summary>
        private bool m_fDisposed = false;
        /// <summary>
        /// 切り替えファイル(一時ファイル)のパス
        /// </summary>
        private string m_strPathParam = string.Empty;
        /// <summary>
        /// 切替実行ログ出力用のインスタンス。
        /// </summary>
        private CLogClient m_LogClient = null;

        /// <summary>
        /// コンストラクタ 
        /// </summary>
        /// <param name="strParams"></param>
        public CDneCleasing(string[] strParams) {
            // Only the first argument is used. With no arguments the path stays empty.
            this.CheckParams(strParams);
        }
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CDneCleasing() {
            this.Dispose(false);
        }

        /// <summary>
        /// 開放処理
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
        }
        /// <summary>
        /// 開放処理
        /// </summary>
        /// <param name="fDisposing"></param>
        private void Dispose(bool fDisposing) {
            if (!this.m_fDisposed) {
                if (fDisposing) {
                }
            }
            this.m_fDisposed = true;
        }
        #endregion

        /// <summary>
        /// 起動引数を取得
        /// </summary>
        private void CheckParams(string[] strParams) {
            //作成ファイルのパスをクリア
            m_strPathParam = string.Empty;

            //パスだけが渡されてくることを想定
            if (strParams.Length != 0) {
                // Surrounding double quotes are stripped so that a quoted path can still be
                // opened.
                m_strPathParam = CCommonFile.RemoveDoubleQuotation(strParams[0]);
            }
        }

        /// <summary>
        /// ログを書き込む
        /// </summary>
        /// <param name="strStatus">ログ　の　ステータス。</param>
        /// <param name="strSummary">ログ　の　概要。</param>
        /// <param name="nLevelExport">ログ　の　出力レベル。</param>
        /// <returns></returns>
        private bool PugLog(string strStatus, string strSummary, int nLevelExport) {
            //LogClientがあれば、
            if (m_LogClient != null) {
                //ジョブ詳細ログを出力する。
                try {
                    // Writes only once the job log client is connected. Messages from before that
                    // point are not recorded anywhere.
                    SCLog.WriteJobDetailedLog(m_LogClient,
                                            strStatus,
                                            CCommon.GetEnumMessage(CLogInfo.EServerModuleName.dnepDataProc, typeof(CLogInfo.EServerModuleName)),
                                            strSummary,
                                            nLevelExport);
                } catch (Exception e1) {
                    // A failure of the job log must not stop the job, so the summary goes to the
                    // Windows event log instead.
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, string.Format("ジョブ詳細ログの出力に失敗しました。\r\n\r\n{0}\r\n\r\n{1}", strSummary, CEventLog.MakeExceptionMessage(e1)), 0, 0);
                }
            }

            return true;
        }

        /// <summary>
        /// DNE掃除機処理を実行する。
        /// </summary>
        /// <returns></returns>
        public int Execute() {
            //戻り値として返すエラーコードの初期化
            CJobInfo.EErrCode_Execute nRetCode = CJobInfo.EErrCode_Execute.NOT_DEFINED;
            //DNE掃除機の処理開始。
            try {
                //システム情報を取得
                m_SystemInfo = new CSystemInfo(this.m_LogClient);

                //切替ファイルの読込
                CCleansingInfo cSituationInfo = new CCleansingInfo(this.m_SystemInfo);

                // If the file cannot be read, nothing runs and NOT_DEFINED is returned.
                if (cSituationInfo.ReadParamFile(this.m_strPathParam)) {                                //切替ファイルを読み込んだなら

                    // ジョブログ用インスタンスの作成
                    this.m_LogClient = SCLog.ConnectJobDetailedLog(cSituationInfo.JobExecuteID, CCommonFile.GetLoggingTcpURI());
                    // Without a job log there is nowhere to report progress, so the step stops
                    // with FAILED_OpenJobDetailedLog and records it in the event log.
                    if (this.m_LogClient == null) {
                        nRetCode = CJobInfo.EErrCode_Execute.FAILED_OpenJobDetailedLog;
                        CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, System.Diagnostics.EventLogEntryType.Error, CCommon.GetEnumMessage(nRetCode, typeof(CJobInfo.EErrCode_Execute)), 0, 0);
                        return (int)nRetCode;
                    }

                    // データベース操作アカウントの取得
                    this.m_LogClient.AccountDataNature = cSituationInfo.AccountDataNature;
                    this.m_LogClient.AccountWindows = cSituationInfo.AccountWindows;

                    // 読み込んだジョブファイルの情報を詳細ログに出力
                    this.PugLog("情報", cSituationInfo.GetJobInfoString(), 100);

                    //掃除機用パラメータの取得
                    CDataCleaningInfo cDataCleaningInfo = cSituationInfo.GetDataCleaningInfoInstance();
                    // The export writes to the same job log as this step.
                    cDataCleaningInfo.LogClient = m_LogClient;

                    // 作業用ディレクトリの取得
                    string strWorkFolder;
                    // If the work folder is not found, TmpFolderPath keeps its existing value.
                    if (CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.WorkDirectory, out strWorkFolder)) {
                        cDataCleaningInfo.TmpFolderPath = strWorkFolder;
                    }

                    //掃除機実行
                    SCCleaningExport.ERetValue ret = SCCleaningExport.ERetValue.FAILED;
                    // A start from the client shows no progress dialog. Every other parent type
                    // shows one.
                    if (cSituationInfo.ParentProcessType == CJobInfo.EParentProcessType.Other) {  // DNE Client からの起動 : プログレスバーを表示しない
                        cDataCleaningInfo.ShowProgressDialog = false;
                    } else {
                        cDataCleaningInfo.ShowProgressDialog = true;
                    }
                    ret = SCCleaningExport.Execute(cDataCleaningInfo);
                    PugLog("情報", String.Format("SCCleaningExport.Execute の戻り値: {0}", ret), 100);

                    // Any return value other than these three leaves nRetCode at NOT_DEFINED.
                    switch (ret) {
                        case SCCleaningExport.ERetValue.SUCCESS:        // 正常終了
                            nRetCode = CJobInfo.EErrCode_Execute.SUCCESS;
                            break;
                        case SCCleaningExport.ERetValue.FAILED:          // エラー
                            nRetCode = CJobInfo.EErrCode_Execute.FAILED_JOB_EXECUTE;
                            break;
                        case SCCleaningExport.ERetValue.CANCEL:
                            nRetCode = CJobInfo.EErrCode_Execute.CANCEL_DataCleansing;
                            break;
                    }
                }
            } catch (Exception e) {
                // An exception leaves nRetCode at the value it held when thrown, normally NOT_DEFINED.
                this.PugLog("エラー", CEventLog.MakeExceptionMessage("dneCleasing.exe で例外が発生しました。", e), 100);
            } finally {
                // Runs on every exit, including the FAILED_OpenJobDetailedLog return, where no client exists and
                // so nothing is written.
                this.PugLog("情報", "dneCleasing.exe が終了しました。", 100);
            }

            return (int)nRetCode;
        }
    }
}
