using System;
using System.Diagnostics;

using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// dnelog.exe へメッセージを送信する処理を定義したクラスです
    /// </summary>
    public class CIpcClient
    {
        /// <summary>
        /// イベントログへ出力する際のイベントソース名の定義
        /// </summary>
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CIpcClient;

        /// <summary>
        /// 設定モードの保存先
        /// </summary>
        private CIpcRemoteTrance.EProcessMode m_eMode;

        /// <summary>
        /// トレースオブジェクト
        /// </summary>
        private CIpcRemoteTrance m_IpcRemoteTranceMessage;

        /// <summary>
        /// リモート処理トレースを行うインスタンスを生成します
        /// </summary>
        /// <param name="strURL">ＵＲＬ</param>
        public CIpcClient(string strURL)
        {
            // IPCポートを登録する
            IpcClientChannel clientChannel = new IpcClientChannel();
            // ensureSecurity is true on .NET, so the logging process must register its server channel
            // with security enabled; Mono's channels are not securable (RegisterChannel throws), so
            // there it is false on both sides. A second instance in the same process would register
            // another channel with the default name, which RegisterChannel rejects.
            ChannelServices.RegisterChannel(clientChannel, Type.GetType("Mono.Runtime") == null);

            // クライアントインスタンスの生成
            m_IpcRemoteTranceMessage = (CIpcRemoteTrance)Activator.GetObject(typeof(CIpcRemoteTrance), strURL);
        }

        #region パブリック

        /// <summary>
        /// モードを変更します
        /// </summary>
        /// <param name="eMode">実行モード</param>
        public void SetMode(CIpcRemoteTrance.EProcessMode eMode)
        {
            // The mode is stored before anything is sent, so every later SendMessage call carries
            // it.
            this.m_eMode = eMode;

            // モードがSTOPの場合、ロギング用のプロセスに終了を通知する
            if (m_eMode == CIpcRemoteTrance.EProcessMode.STOP)
            {
                CEventLog.WriteDataNatureApplicationLog(
                    EVENT_SOURCE_NAME,
                    null, EventLogEntryType.SuccessAudit,
                    "dneLogd.exe の終了コマンドを送信します。",
                    0, 0);

                // This call is outside any try. If the logging process cannot be reached, the
                // exception propagates to the caller, unlike in SendMessage.
                m_IpcRemoteTranceMessage.DataTrance(this.m_eMode, "");
            }
        }

        /// <summary>
        /// リモートトレースへ文字列を渡す
        /// </summary>
        /// <param name="strString">出力文字列</param>
        public void SendMessage(String strString)
        {
            // リモートトレースへ文字列を渡します
            try
            {
                // Activator.GetObject only builds a proxy, so the connection is first attempted
                // here. A missing logging process therefore shows up as an exception at this call.
                m_IpcRemoteTranceMessage.DataTrance(this.m_eMode, strString);
            }
            catch (Exception ex)
            {
                // ★ここでのエラーなので、dne.exe側では拾えない

                // イベントログにエラーログを残す
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
                    string.Format("{0}\r\n\r\n{1}", strString, CEventLog.MakeExceptionMessage(ex)), 0, 0);
            }
        }

        #endregion
    }
}
