/*
 * Sends log records and logger settings from this process to a log service reached through .NET
 * Remoting over TCP. Both constructors store the URL and run Prepare, which registers a client TCP
 * channel under a GUID-based name and gets a proxy to CLogRemoteTrance at that URL. Every send
 * goes through the proxy's DataTrance, with a kind value telling the server what the payload is.
 * Errors while preparing, closing or sending a log are written to the application event log rather
 * than thrown, while the folder, size and reload methods let exceptions reach the caller. End or
 * Dispose unregisters the channel, and End may run more than once.
 */
using System;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Diagnostics;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ログのクライアント提供クラスを表現する
    /// </summary>
    public class CLogClient : IDisposable
    {
        // イベントソース名称
        private static readonly string EVENT_SOURCE_NAME =
            CEventLog.EVENT_SOURCE_CLogClient;               //[in]

        // フォーマット
        const string FORMAT_DATETIME_STRING_ID = "yyyyMMdd_HHmmss";


        /// <summary>
        /// ジョブ実行ID
        /// </summary>
        public string JobExecutID
        {
            get { return m_strJobExecutID; }
            set { m_strJobExecutID = value; }
        }

        /// <summary>
        /// アカウント（Windows）
        /// </summary>
        public string AccountWindows
        {
            get { return m_strAccountWindows; }
            set { m_strAccountWindows = value; }
        }

        /// <summary>
        /// アカウント（データ活用）
        /// </summary>
        public string AccountDataNature
        {
            get { return m_strAccountDataNature; }
            set { m_strAccountDataNature = value; }
        }

        /// <summary>
        /// ログクライアントID
        /// </summary>
        public string LogClientID
        {
            // Fixed at construction: generated from the current time and process ID, or taken as
            // given by the second constructor.
            get { return m_strLogClientID; }
        }


        /// <summary>
        /// 生成
        /// </summary>
        /// <param name="strURL">URL</param>
        public CLogClient(string strURL)
        {
            // パラメータの保存
            m_strURL = strURL;
            // ログクライアントIDの生成
            // アプリケーションに１つだけ生成
            m_strLogClientID = GetLogClientID(Process.GetCurrentProcess().Id);

            // 初期化
            Prepare();
        }

        /// <summary>
        /// ログのクライアント提供クラスを表現する
        /// このコンストラクタを使用する場合にはポップアップメッセージは使用しないこと
        /// </summary>
        /// <param name="strURL">URL</param>
        /// <param name="strLogClientID">ログクライアントID</param>
        public CLogClient(string strURL, string strLogClientID)
        {
            // パラメータの保存
            m_strURL = strURL;
            // ログクライアントID設定
            m_strLogClientID = strLogClientID;

            // 初期化
            Prepare();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CLogClient()
        {
            // リソースの強制開放
            End();

            // The finalizer has already run End, so Dispose(false) only marks the object as
            // disposed.
            Dispose(false);
        }

        /// <summary>
        /// リソース開放
        /// </summary>
        public void Dispose()
        {
            // Only the first call runs End; later calls see the disposed flag and do nothing.
            Dispose(true);
        }

        /// <summary>
        /// リソース開放（オーバーロード）
        /// </summary>
        /// <param name="fDisposing">true:管理リソース開放</param>
        private void Dispose(bool fDisposing)
        {
            // End runs only on the first explicit Dispose; the finalizer path reaches here with
            // false and skips it.
            if (m_fDisposed == false)
            {
                if (fDisposing == true)
                {
                    // リソース開放
                    End();
                }
            }

            // Set on every path, so any Dispose after the finalizer or a first Dispose is a no-op.
            m_fDisposed = true;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns>実行結果(成功:true/失敗:false)</returns>
        private bool Prepare()
        {
            // The constructors ignore this method's result, so after a failure the proxy can still
            // be null; later sends then throw, and only PutLog catches that.
            try
            {
                // 通信チャネルを生成
                m_ClientChannel = new TcpClientChannel("tcp_" + Guid.NewGuid().ToString("N"), null);

                // 通信チャネルの登録 (Mono's channels are not securable: security on .NET only)
                ChannelServices.RegisterChannel(m_ClientChannel, Type.GetType("Mono.Runtime") == null);

                // ＵＲＬを指定して遠隔オブジェクトに接続
                m_LogRemoteTrance = (CLogRemoteTrance)Activator.GetObject(
                    typeof(CLogRemoteTrance),          // 遠隔オブジェクトのクラス型
                    m_strURL);                         // 遠隔オブジェクトのＵＲＬ
            }
            catch (Exception e)
            {
                // イベントログ書込み
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null,
                    EventLogEntryType.Error, CEventLog.MakeExceptionMessage(e), 0, 0);

                return false;
            }

            return true;
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void End()
        {
            // Unregistering throws if the channel is no longer registered; that is logged here so
            // End, also run from the finalizer, does not throw.
            try
            {
                // 通信チャネルが有る場合
                if (m_ClientChannel != null)
                {
                    // 通信チャネルの登録解除
                    ChannelServices.UnregisterChannel(m_ClientChannel);
                    // 初期状態に戻す
                    m_ClientChannel = null;
                }
            }
            catch (Exception e)
            {
                // イベントログ書込み
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null,
                    EventLogEntryType.Error, CEventLog.MakeExceptionMessage(e), 0, 0);
            }
        }

        /// <summary>
        /// ログクライアントIDを取得
        /// </summary>
        /// <param name="nProcessID">プロセスID</param>
        /// <returns>ログクライアントID</returns>
        public static string GetLogClientID(int nProcessID)
        {
            // The time is formatted to whole seconds followed by an underscore and the process ID,
            // so two calls in the same process within one second return the same ID.
            return string.Format("{0}_{1}", DateTime.Now.ToString(FORMAT_DATETIME_STRING_ID), nProcessID);
        }

        /// <summary>
        /// モードを設定する
        /// </summary>
        /// <param name="eMode">EProcessMode</param>
        public void SetMode(CTcpRemoteTrance.EProcessMode eMode)
        {
            // 実行モードを保存
            m_eMode = eMode;
        }

        /// <summary>
        /// ログ情報を遠隔オブジェクトに送信する
        /// </summary>
        /// <param name="Value">CLogInfo</param>
        public void PutLog(CLogInfo Value)
        {
            // Activator.GetObject only builds a proxy without contacting the server, so an
            // unreachable server first shows up as an exception on this call.
            try
            {
                // 遠隔オブジェクトのデータトランスファーメソッドを呼び出す
                // 先方のデータ種別には、ログ情報を指定
                m_LogRemoteTrance.DataTrance(CLogRemoteTrance.EDataKind.WRITE_LOG, Value);
            }
            catch (Exception e)
            {
                // ログ種別
                string strLogKindName = "";
                // The switch only turns the kind into its enum name for the message; a kind not
                // listed leaves the name empty, so the message is the fixed suffix alone.
                switch (Value.LogKind)
                {
                    case CLogInfo.ELogKind.USER_ACCESS:
                        strLogKindName = CLogInfo.ELogKind.USER_ACCESS.ToString();
                        break;

                    case CLogInfo.ELogKind.SYSTEM:
                        strLogKindName = CLogInfo.ELogKind.SYSTEM.ToString();
                        break;

                    case CLogInfo.ELogKind.JOB:
                        strLogKindName = CLogInfo.ELogKind.JOB.ToString();
                        break;

                    case CLogInfo.ELogKind.JOB_DETAIL:
                        strLogKindName = CLogInfo.ELogKind.JOB_DETAIL.ToString();
                        break;

                    case CLogInfo.ELogKind.OPERATION:
                        strLogKindName = CLogInfo.ELogKind.OPERATION.ToString();
                        break;

                    case CLogInfo.ELogKind.FILE_ACCESS:
                        strLogKindName = CLogInfo.ELogKind.FILE_ACCESS.ToString();
                        break;

                    case CLogInfo.ELogKind.WEB_ACCESS:
                        strLogKindName = CLogInfo.ELogKind.WEB_ACCESS.ToString();
                        break;
                }

                // メッセージ生成して
                strLogKindName = strLogKindName + "ログを書き込みする際に例外が発生しました。";
                // The exception is reported to the event log and not rethrown, so a failed send
                // does not interrupt the caller.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null,
                    EventLogEntryType.Error, CEventLog.MakeExceptionMessage(strLogKindName, e), 0, 0);
            }
        }

        /// <summary>
        /// ジョブ詳細ログのログファイル配置フォルダの設定
        /// </summary>
        /// <param name="strFolder">ジョブ詳細ログのログファイル配置フォルダ</param>
        public void SetLogFolder(string strFolder)
        {
            // 遠隔オブジェクトのデータトランスファーメソッドを呼び出す
            // 先方のデータ種別には、ジョブ詳細ログのログファイル配置フォルダを渡す
            m_LogRemoteTrance.DataTrance(CLogRemoteTrance.EDataKind.SET_LOG_FOLDER, strFolder);
        }

        /// <summary>
        /// 各ログの最大サイズの設定
        /// </summary>
        /// <param name="eValue">ログ種別</param>
        /// <param name="unMaxSize">最大サイズ</param>
        public void SetLogSize(CLogInfo.ELogKind eValue, uint unMaxSize)
        {
            // 遠隔オブジェクトのデータトランスファーメソッドを呼び出す
            m_LogRemoteTrance.DataTrance(eValue, unMaxSize);
        }

        /// <summary>
        /// CDneIniファイルを再読み込みさせる
        /// </summary>
        public void RenewCDneLoged()
        {
            // Only the kind is sent, with no payload; unlike PutLog, any exception from the remote
            // call reaches the caller.
            m_LogRemoteTrance.DataTrance(CLogRemoteTrance.EDataKind.RENEW_CDNELOGD);
        }


        //////////////////////////////////////////////////
        // Member variables
        //////////////////////////////////////////////////
        private string m_strURL;                               //[in] リモートオブジェクトのＵＲＬ
        /// <summary>
        /// Guards Dispose so End runs at most once through it.
        /// </summary>
        private bool m_fDisposed;                              //[in] リソース開放済みフラグ
        private CTcpRemoteTrance.EProcessMode m_eMode;         //[in] 実行モード（本番モード/開発モード）
        /// <summary>
        /// Null until Prepare gets a proxy; every send method calls through it without a null
        /// check.
        /// </summary>
        private CLogRemoteTrance m_LogRemoteTrance = null;     //[in] 遠隔オブジェクト
        /// <summary>
        /// Null before Prepare and after End; End checks it so a second End skips unregistering.
        /// </summary>
        private TcpClientChannel m_ClientChannel = null;       //[in] クライアント側通信チャネル
        private string m_strAccountWindows = "";               //[in] アカウント（Windows）
        private string m_strAccountDataNature = "";            //[in] アカウント（データ活用）
        /// <summary>
        /// Set only by the constructors; LogClientID has no setter.
        /// </summary>
        private string m_strLogClientID = "";                  //[out] ログクライアントID
        private string m_strJobExecutID = "";                  //[out] ジョブ実行ID
    }
}
