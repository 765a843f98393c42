/*
 * Defines the object that one process publishes through .NET Remoting and others call through a
 * proxy. A client's DataTrance call runs on the published instance and is raised there as an
 * OnTrance event carrying the mode and the text. The receiving process therefore handles log
 * messages by subscribing to an ordinary event. The constants collect the channel settings used to
 * build the connection.
 */
using System;


using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// TCPログリモートトレースクラス
    /// </summary>
    public class CTcpRemoteTrance : MarshalByRefObject
    {
        /// <summary>
        /// The published object stays connected for the lifetime of the process.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // A null lease means the remoting infrastructure never collects the published instance
            // while the process runs.
            return null;
        }

        /// <summary>処理モード</summary>	
        public enum EProcessMode
        {
            RUN,
            STOP,
        }

        public const string TCP_NAME = "tcp";
        public const string TCP_PRIORITY = "1";
        public const string TCP_PORT_NAME = "127.0.0.1:9090";
        public const string TCP_URI = "TcpLog";
        public const string TCP_AUTHORIZED_GROUP = "Users";
        public const string TCP_URL_DEBUG_LOG = @"tcp://127.0.0.1:9090/TcpLog";

        /// <summary>
        /// 処理メソッド
        /// </summary>
        /// <param name="eMode">モード</param>
        /// <returns></returns>
        public void DataTrance(EProcessMode eMode, string strValue)
        {
            // With no subscriber attached, the message is dropped without error.
            if (OnTrance != null)
            {
                OnTrance(new CTcpRemoteTranceEventArg(eMode, strValue));
            }
        }

        /// <summary>
        /// イベントハンドラの宣言。 
        /// EventArgs を継承したデータの受け渡しに便利なクラスです。 
        /// </summary>
        public delegate void CallEventHandler(CTcpRemoteTranceEventArg e);
        public event CallEventHandler OnTrance;

        /// <summary>
        /// イベント引数クラス
        /// </summary>
        [Serializable()]
        public class CTcpRemoteTranceEventArg : EventArgs
        {
            private EProcessMode m_eMode;
            public EProcessMode Mode
            {
                get { return m_eMode; }
                set { m_eMode = value; }
            }

            /// <summary>
            /// The initial "" is overwritten by the constructor, so a null passed in is stored as
            /// null.
            /// </summary>
            private string m_strLogString = "";
            public string LogString
            {
                get { return m_strLogString; }
                set { m_strLogString = value; }
            }

            /// <summary>
            /// CTcpClient.SetMode(STOP) arrives here as Mode STOP with LogString "".
            /// </summary>
            public CTcpRemoteTranceEventArg(EProcessMode eValue, string strValue)
            {
                m_eMode = eValue;
                m_strLogString = strValue;
            }
        }
    }

}
