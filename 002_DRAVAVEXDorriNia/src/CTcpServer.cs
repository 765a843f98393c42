/*
 * Hosts the receiving side of the remote log. It opens a TCP channel, publishes one
 * CTcpRemoteTrance instance under a URI, and appends each non-empty message it receives to a text
 * file. Port and AuthenticationMode are read by Start, and PathDebugLog is read when the file is
 * first opened, so each must be set before that point. Incoming calls reach OnTrance through the
 * published object's event, which records the mode in ProcessMode, echoes the text to the console
 * and passes it to WriteLog. End unpublishes the object, unregisters the channel and closes the
 * file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Diagnostics;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// TCPサーバ
    /// </summary>
    public class CTcpServer
    {
        /// <summary>ジャンル定義</summary>	
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CTcpServer;

        /// <summary>処理モード</summary>	
        private CTcpRemoteTrance.EProcessMode m_eProcessMode;
        /// <summary>
        /// Holds the mode of the last received message, for example STOP after a client calls
        /// SetMode(STOP); before any message it is RUN, the enum's zero value.
        /// </summary>
        public CTcpRemoteTrance.EProcessMode ProcessMode
        {
            get { return m_eProcessMode; }
        }

        /// <summary>TCPリモトレ</summary>	
        private CTcpRemoteTrance m_TcpRemoteTrance;

        /// <summary>ログ用ストリーム</summary>	
        private System.IO.StreamWriter m_StramWriter = null;

        /// <summary>ログファイルパス</summary>	
        private string m_strPathDebugLog;
        public string PathDebugLog
        {
            set { m_strPathDebugLog = value; }
        }

        /// <summary>ポート番号</summary>	
        private int m_nPort;
        public int Port
        {
            set { m_nPort = value; }
        }

        /// <summary>認証モード</summary>	
        private string m_strAuthenticationMode;
        public string AuthenticationMode
        {
            set { m_strAuthenticationMode = value; }
        }

        /// <summary>
        /// Properties handed to the TcpChannel constructor; Start fills the keys "port" and
        /// "authenticationMode".
        /// </summary>
        private IDictionary m_dicProperties = new Hashtable();
        private string m_strURI;
        private TcpChannel m_TcpServerChannel;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nPort">ポート番号</param>
        /// <param name="strURI">URI</param>
        /// <param name="strAuthorizedGroup">グループ</param>
        public CTcpServer(int nPort, string strURI, string strAuthorizedGroup)
        {
            m_nPort = nPort;
            m_strURI = strURI;
            // The group argument is stored as the authenticationMode channel property.
            m_strAuthenticationMode = strAuthorizedGroup;
        }

        /// <summary>
        /// TCP開始
        /// </summary>
        /// <returns></returns>
        public bool Start()
        {
            CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "開始：Start()", 0, 0);
            try
            {
                // チャネルを定義します。
                m_dicProperties["port"] = m_nPort;
                m_dicProperties["authenticationMode"] = m_strAuthenticationMode;

                // Null sink providers make the channel use its default formatter sinks.
                m_TcpServerChannel = new TcpChannel(m_dicProperties, null, null);
                ChannelServices.RegisterChannel(m_TcpServerChannel, true);

                foreach (string strURI in ((ChannelDataStore)m_TcpServerChannel.ChannelData).ChannelUris)
                {
                    // チャネル データ ストアの URI を出力
                    CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, string.Format("The channel URI is {0}.", strURI), 0, 0);
                }

                m_TcpRemoteTrance = new CTcpRemoteTrance();

                // The handler is attached before Marshal publishes the object, so no message can
                // arrive while OnTrance is still null and be dropped.
                m_TcpRemoteTrance.OnTrance += new CTcpRemoteTrance.CallEventHandler(this.OnTrance);

                RemotingServices.Marshal(
                    m_TcpRemoteTrance,
                    m_strURI,
                    typeof(CTcpRemoteTrance));

                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Information, "終了：Start()", 0, 0);
            }
            catch (Exception e)
            {
                // Start failures are logged and reported to the caller through the return value.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, CEventLog.MakeExceptionMessage(e), 0, 0);
                return false;
            }

            // Reached only when start succeeded.
            return true;
        }

        /// <summary>
        /// TCP終了
        /// <returns></returns>
        /// </summary>
        public void End()
        {
            RemotingServices.Disconnect(m_TcpRemoteTrance);
            ChannelServices.UnregisterChannel(m_TcpServerChannel);

            // ストリーム解放
            if (m_StramWriter != null)
            {
                m_StramWriter.Close();
                m_StramWriter.Dispose();
                // Clearing the field lets a later WriteLog reopen the file in append mode.
                m_StramWriter = null;
            }
        }

        /// <summary>
        /// メッセージ受信イベント
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private void OnTrance(CTcpRemoteTrance.CTcpRemoteTranceEventArg e)
        {
            m_eProcessMode = e.Mode;

            Console.WriteLine(DateTime.Now.ToString() + " " + e.LogString);
            // ログ書き込み
            this.WriteLog(e.LogString);
        }

        /// <summary>
        /// ログ書き込み
        /// </summary>
        /// <param name="strValue">文字列</param>
        /// <returns></returns>
        public bool WriteLog(string strValue)
        {
            try
            {
                // 長さが 0 の文字列 ("") であるか、null を含む文字列を含むかどうかを示す
                if (string.IsNullOrEmpty(strValue))
                {
                    // ダミーの文字列の場合は書き込みを行わない
                    return true;
                }

                // The file is opened on the first non-empty message and kept open; a later
                // PathDebugLog change only takes effect after End clears the writer.
                if (m_StramWriter == null)
                {
                    Encoding SystemEncoding = Encoding.GetEncoding("Shift_JIS");
                    // true appends to an existing file rather than overwriting it; text is encoded
                    // as Shift_JIS.
                    m_StramWriter = new System.IO.StreamWriter(m_strPathDebugLog, true, SystemEncoding);
                }

                // 記録
                m_StramWriter.WriteLine(DateTime.Now.ToString() + "\t" + strValue);

                // Flushing after each line keeps the file current on disk while the writer stays
                // open.
                m_StramWriter.Flush();
            }
            catch (Exception e)
            {
                // If opening the file failed, the writer is still null, so the next message tries
                // to open it again.
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error, CEventLog.MakeExceptionMessage(e), 0, 0);
                return false;
            }

            return true;
        }
    }
}
