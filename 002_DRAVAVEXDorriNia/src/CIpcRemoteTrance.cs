using System;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// IPC通信用のメッセージを定義したクラス
    /// </summary>
    /// <remarks>
    /// MarshalByRefObject を継承することにより、
    /// IPC通信を可能にしています。(リモート分散コンピューティング用)
    /// </remarks>
    public class CIpcRemoteTrance : System.MarshalByRefObject
    {
        #region 定数

        /// <summary>
        /// 通信オブジェクト名
        /// </summary>
        public const string IPC_NAME = "ipc";

        /// <summary>
        /// 通信優先順位
        /// </summary>
        public const string IPC_PRIORITY = "1";

        /// <summary>
        /// ポート名
        /// </summary>
        public const string IPC_PORT_NAME = "DnIpcLogging";

        /// <summary>
        /// サービスクライアントにより実際に使用されるアクセス先のUri(Channel固有)
        /// </summary>
        /// <remarks>サービス側とクライアント側で共通の文字列</remarks>
        public const string IPC_URI = "Connect";

        /// <summary>
        /// 認可グループ
        /// </summary>
        public const string IPC_AUTHORIZED_GROUP = "Users";

        /// <summary>
        /// dnelog.exe のトレースオブジェクト名
        /// </summary>
        public const string IPC_URL_DEBUG_LOG = IPC_NAME + "://" + IPC_PORT_NAME + "/" + IPC_URI;


        #endregion 定数

        #region イベントソース

        /// <summary>
        /// 自身のイベントハンドラのdelegate定義
        /// </summary>
        /// <param name="e">イベント引数</param>
        public delegate void CallEventHandler(CIpcRemoteTranceEventArg e);

        /// <summary>
        /// ＤＮ即時ロガーとのＩＰＣ通信を行う際のイベントハンドラを定義
        /// </summary>
        public event CallEventHandler OnTrance;

        // Never expires: dneLogdV4 sets LifetimeServices.LeaseTime to zero, which .NET reads as an
        // infinite lease but Mono as one already over, dropping the object at once. A null lease
        // is infinite on both.
        public override object InitializeLifetimeService()
        {
            return null;
        }

        #endregion イベントソース

        #region イベント引数の構造体

        /// <summary>
        /// ＤＮ即時ロガーとのＩＰＣ通信のイベント引数を定義した構造体
        /// </summary>
        [Serializable]
        public class CIpcRemoteTranceEventArg : System.EventArgs
        {
            /// <summary>
            /// モード
            /// </summary>
            private EProcessMode m_eMode;

            /// <summary>
            /// モードのアクセサ
            /// </summary>
            public EProcessMode Mode
            {
                // Mode is not checked. Any integer cast to EProcessMode passes through, including
                // values other than RUN and STOP.
                get { return m_eMode; }
                set { m_eMode = value; }
            }


            /// <summary>
            /// This starts as "", but the constructor always overwrites it. LogString is therefore
            /// null whenever null is passed in.
            /// </summary>
            private string m_strLogString = "";

            /// <summary>
            /// ログ文字列のアクセサ
            /// </summary>
            public string LogString
            {
                get { return m_strLogString; }
                set { m_strLogString = value; }
            }

            /// <summary>
            /// 構造体の初期化処理
            /// </summary>
            /// <param name="eValue">実行モード</param>
            /// <param name="strValue">リモートトレースされた文字列</param>
            public CIpcRemoteTranceEventArg(EProcessMode eValue, string strValue)
            {
                // The values are taken exactly as received from DataTrance. The class is
                // Serializable, so it can be copied by value wherever remoting needs to pass it.
                m_eMode = eValue;
                m_strLogString = strValue;
            }
        }

        #endregion イベント引数の構造体

        /// <summary>
        /// ロギングの実行モード
        /// </summary>
        public enum EProcessMode
        {
            /// <summary>
            /// 実行
            /// </summary>
            RUN = 0,

            /// <summary>
            /// ロギングプロセスの停止
            /// </summary>
            STOP
        }

        /// <summary>
        /// リモートで Trance メソッドが実行された時に発生するイベント
        /// </summary>
        /// <param name="eMode">実行モード</param>
        /// <param name="strValue">リモートトレースする文字列</param>
        public void DataTrance(EProcessMode eMode, string strValue)
        {
            // 処理すべき文字
            if (this.OnTrance != null)
            {
                // リモートトレースで受け取ったイベントを再通知する
                // ★ここのイベントでは、dnelog.exe のdneloggerを処理する
                this.OnTrance(new CIpcRemoteTranceEventArg(eMode, strValue));
            }
        }
    }
}
