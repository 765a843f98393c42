/*
 * Sends log text, tagged with a run/stop mode, to a remote CTcpRemoteTrance object over a .NET
 * Remoting TCP channel. The constructor registers a client channel and gets a proxy for the object
 * at the given URL. SetMode stores the mode that every later SendMessage call carries. Switching
 * to STOP sends an empty message at once, so the receiver learns the new mode.
 */
using System;
using System.Diagnostics;


using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;


namespace DRAVAVEX.DorriNia 
{
    /// <summary>
    /// TCPクライアントクラス
    /// </summary>
    public class CTcpClient
    {
        /// <summary>ジャンル定義</summary>	
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CTcpClient;

        /// <summary>処理モード</summary>	
        private CTcpRemoteTrance.EProcessMode m_eMode;

        /// <summary>プロトコル情報</summary>	
        private CTcpRemoteTrance m_TcpRemoteTranceMessage;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strURL">URL</param>
        public CTcpClient(string strURL)
        {
            // The proxy from Activator.GetObject needs a registered client channel to carry its
            // calls; true asks RegisterChannel to ensure security on it.
            TcpClientChannel TcpClientChannelAction = new TcpClientChannel();
            ChannelServices.RegisterChannel(TcpClientChannelAction, true);
            m_TcpRemoteTranceMessage =
                (CTcpRemoteTrance)Activator.GetObject(typeof(CTcpRemoteTrance),
                                        strURL);
        }

        /// <summary>
        /// モード設定
        /// </summary>
        /// <param name="eMode">モード</param>
        /// <returns></returns>
        public void SetMode(CTcpRemoteTrance.EProcessMode eMode)
        {
            m_eMode = eMode;

            // モードがSTOPの場合、ダミーメッセージを送信
            if (m_eMode == CTcpRemoteTrance.EProcessMode.STOP)
            {
                // The empty string only carries the mode: CTcpServer.WriteLog skips empty text, so
                // no log line is written.
                SendMessage("");
            }
        }

        /// <summary>
        /// メッセージ送信
        /// </summary>
        /// <param name="strString">文字列</param>
        /// <returns></returns>
        public void SendMessage(string strString)
        {
            try
            {
                m_TcpRemoteTranceMessage.DataTrance(m_eMode, strString);
            }
            catch (Exception e)
            {
                // Failures such as an unreachable server are logged with the mode, the text and
                // the exception, separated by blank lines; the caller gets no error and no return
                // value.
                string strMsg = string.Format("{0}\r\n\r\n{1}\r\n\r\n{2}", m_eMode.ToString(), strString, CEventLog.MakeExceptionMessage(e));
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, strMsg, 0, 0);

            }
        }
    }
}
