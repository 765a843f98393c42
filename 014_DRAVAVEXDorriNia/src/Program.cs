using System;
using System.Diagnostics;

using DRAVAVEX.DorriNia;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// dnepDBAccess が起動するクラス
    /// </summary>
    public class CDneDBAccess : IDisposable
    {
        /// <summary>
        /// プロパティなどが Dispose されたか どうか
        /// </summary>
        private bool m_fDisposed = false;
        /// <summary>
        /// システム情報へのポインタ
        /// </summary>
        private CSystemInfo m_SystemInfo;

        /// <summary>
        /// ログクライアントへのポインタ
        /// </summary>
        private CLogClient m_LogClient;

        /// <summary>
        /// イベントログのソース名
        /// </summary>
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CDneDBAccess;

        /// <summary>
        /// 抽出条件ファイルへのパス
        /// </summary>
        private string m_strPathParam = "";

        /// <summary>
        /// コマンドラインパラメータの順序
        /// </summary>
        private enum EParamOder
        {
            /// <summary>
            /// 抽出条件ファイルへのパス
            /// </summary>
            PATH_PARAM = 0,
        }
        /// <summary>
        /// CDneDBAccess クラスの生成
        /// </summary>
        /// <param name="strParams">コマンドラインパラメータ</param>
        public CDneDBAccess(string[] strParams)
        {
            // Only the path is stored here. Whether the file exists is first checked by
            // ReadParamFile in Execute.
            CheckParams(strParams);
        }
        #region Destructors

        /// <summary>
        /// デストラクタ. プロパティのDisposeを呼び出す
        /// </summary>
        ~CDneDBAccess()
        {
            Dispose(false);
        }
        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// プロパティのDisposeを呼び出す。
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// 関係する各プロパティを Disposeする
        /// </summary>
        /// <param name="fDisposing">falseならファイナライザからの呼び出し時でマネージドオブジェトリを呼ばない</param>
        private void Dispose(bool fDisposing)
        {
            if (!m_fDisposed)
            {
            }
            m_fDisposed = true;
        }
        #endregion
        /// <summary>
        /// コマンドラインの情報をパラメータに格納します
        /// </summary>
        /// <param name="strParams">コマンドラインパラメータ</param>
        private void CheckParams(string[] strParams)
        {
            m_strPathParam = "";

            // Only the first argument is used and any extra ones are ignored. With no arguments
            // the path stays empty and is still passed to ReadParamFile.
            for (int ii = 0; ii < strParams.Length; ii++)
            {
                if (ii == (int)EParamOder.PATH_PARAM)
                {
                    m_strPathParam = CCommonFile.RemoveDoubleQuotation(strParams[ii]);
                }
            }

        }
        /// <summary>
        /// CDneDBAccess のプログラムを実行
        /// </summary>
        /// <returns>エラーコード</returns>
        public int Execute()
        {
            var eRet = CJobInfo.EErrCode_Execute.NOT_DEFINED;

            try
            {
                // システムの情報を DB から取得
                m_SystemInfo = new CSystemInfo(m_LogClient);

                // 抽出条件ファイルを読み込む
                var oExtractInfo = new CExtractInfo(m_SystemInfo);
                // This return happens before the log client exists, so PugLog writes nothing here
                // or in finally. The caller only sees NOT_DEFINED.
                if (oExtractInfo.ReadParamFile(m_strPathParam) == false)
                {
                    return (int)eRet;
                }

                //ジョブ詳細ログの接続
                m_LogClient = SCLog.ConnectJobDetailedLog(oExtractInfo.JobExecuteID, CCommonFile.GetLoggingTcpURI());
                // The connection needs JobExecuteID from the extraction-condition file, so it can
                // only come after ReadParamFile. If it fails, there is no job detailed log yet, so
                // the error code goes to the system event log instead.
                if (m_LogClient == null)
                {
                    eRet = CJobInfo.EErrCode_Execute.FAILED_OpenJobDetailedLog;
                    //▼イベントログ【エラーコード】をイベントログに登録する
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null,
                    EventLogEntryType.Error,
                    CCommon.GetEnumMessage(eRet, typeof(CJobInfo.EErrCode_Execute)),
                    0, 0);
                    //▲イベントログ【エラーコード】をイベントログに登録する
                    return (int)eRet;
                }

                //アカウント情報設定
                m_LogClient.AccountDataNature = oExtractInfo.AccountDataNature;
                m_LogClient.AccountWindows = oExtractInfo.AccountWindows;

                //▼ジョブ詳細ログ(情報)にパラメータチェック
                string strDetail =
                    string.Format("■管理ID\r\n{0}\r\n■抽出条件ファイル\r\n{1}\r\n■出力ファイル\r\n{2}\r\n■データ件数\r\n{3}\r\n■親プロセス\r\n{4}",
                    oExtractInfo.JobExecuteID,
                    oExtractInfo.PathSpx,
                    oExtractInfo.PathExport,
                    oExtractInfo.DataCount,
                    oExtractInfo.ParentProcessType.ToString());
                PugLog("情報", strDetail, 100);
                //▲ジョブ詳細ログ(情報)にパラメータチェック

                //[dnepDBAccess]抽出条件に[実行方法：スケジュール]が指定された場合[実行完了通知の処理]を行う
                CDBAExcuteInfo oDBAExcuteInfo = new CDBAExcuteInfo();

                oDBAExcuteInfo.SpecFilePath = oExtractInfo.PathSpx;  //抽出条件ファイルパスを設定
                oDBAExcuteInfo.OutPutFilePath = oExtractInfo.PathExport;  //出力ファイルパスを設定
                oDBAExcuteInfo.nDataCount = oExtractInfo.DataCount; //取得したDBデータの件数を設定   

                oDBAExcuteInfo.VariableMngr = m_SystemInfo.VariableMngr;  //置換・変数情報を設定
                oDBAExcuteInfo.LogClient = m_LogClient; //ログクライアントの設定

                //[dnepDBAccess]の実行
                SCExport.ERetValue eRetdnepDBAccess = SCExport.ERetValue.FAILED;
                // Only Schedule uses SchedeuleExecute; every other parent process type goes to
                // TestExecute.
                if(oExtractInfo.ParentProcessType == CJobInfo.EParentProcessType.Task)
                {
                    //スケジュール実行の場合(スケジュールから)
                    eRetdnepDBAccess = SCExport.SchedeuleExecute(oDBAExcuteInfo);
                }
                else
                {
                    //直接実行の場合(ドキュメント定義からの実行時)
                    eRetdnepDBAccess = SCExport.TestExecute(oDBAExcuteInfo);
                }
                PugLog("情報", string.Format("SCExport.SchedeuleExecute の戻り値: {0}", eRetdnepDBAccess), 100);

                // Return values not listed here leave eRet at NOT_DEFINED. The initial FAILED
                // value is always overwritten by one of the two calls above.
                switch (eRetdnepDBAccess)
                {
                    case SCExport.ERetValue.SUCCESS:
                        eRet = CJobInfo.EErrCode_Execute.SUCCESS;
                        break;
                    case SCExport.ERetValue.FAILED:
                        eRet = CJobInfo.EErrCode_Execute.FAILED_OutPutCsvData;
                        break;
                    case SCExport.ERetValue.CANCEL:
                        eRet = CJobInfo.EErrCode_Execute.CANCEL_OutPutCsvData;
                        break;
                }
            }
            catch (Exception e)
            {
                // The exception is swallowed. The exit code stays at whatever eRet held, which is
                // NOT_DEFINED for any throw before the switch. If the throw came before the log
                // connected, nothing is recorded anywhere.
                PugLog("エラー", CEventLog.MakeExceptionMessage("dnepDBAccess.exe で例外が発生しました。", e), 100);
            }
            finally
            {
                // This runs on the early returns too. The end message is only written once the log
                // client is connected.
                PugLog("情報", "dnepDBAccess.exe が終了しました。", 100);
            }
            return (int)eRet;
        }


        /// <summary>
        /// データサーバにログを送信する(ジョブ詳細ログ)
        /// </summary>
        /// <param name="strStatus">情報、注意、エラー</param>
        /// <param name="strSummary">詳細内容</param>
        /// <returns>常に true</returns>
        private bool PugLog(string strStatus, string strSummary, int nLevelExport)
        {
            // Until the job detailed log is connected, every call is silently dropped.
            if (m_LogClient != null)
            {
                try
                {
                    //ジョブ詳細ログ
                    SCLog.WriteJobDetailedLog(
                        m_LogClient,
                        strStatus,
                        CCommon.GetEnumMessage(
                            CLogInfo.EServerModuleName.dnepDBAccess,
                            typeof(CLogInfo.EServerModuleName)),
                        strSummary,
                        nLevelExport,
                        null
                        );
                }
                catch (Exception e)
                {
                    // A failed write falls back to the event log and includes the summary, so the
                    // message itself is not lost.
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null,
                        EventLogEntryType.Error,
                        string.Format("ジョブ詳細ログの出力に失敗しました。\r\n\r\n{0}\r\n\r\n{1}", strSummary, CEventLog.MakeExceptionMessage(e)),
                        0, 0);
                }
            }
            // Callers cannot tell from this value whether the write succeeded.
            return true;
        }
    }
}
