/*
 * Hosts a .NET Remoting IPC endpoint that takes trace messages from other processes on the same
 * machine, prints them to the console and appends them to a Shift_JIS log file. The constructor
 * stores the channel settings and fixes priority at "1". Start copies the settings into a channel
 * property dictionary, registers an IpcServerChannel and publishes one CIpcRemoteTrance instance
 * at the given URI, with its OnTrance event wired back to this class. Each event records the
 * caller's process mode and passes the text to WriteLog, which opens the file on first use. End
 * relies on Start having run: it disconnects the published object, unregisters the channel and
 * closes the file.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Text;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// IPCサーバの用提供クラスを表現する
    /// </summary>
    public class CIpcServer
    {
        /// <summary>
        /// 実行モード
        /// </summary>
        public CIpcRemoteTrance.EProcessMode ProcessMode
        {
            // Holds the mode from the latest trace event; until one arrives it is the enum's
            // default value.
            get { return m_eProcessMode; }
        }

        /// <summary>
        /// デバッグログの保存先
        /// </summary>
        public string PathDebugLog
        {
            // Read only when WriteLog first opens the file; a new path takes effect only after End
            // has released the open writer.
            set { m_strPathDebugLog = value; }
        }

        /// <summary>
        /// 通信チャネルの名称
        /// </summary>
        public string Name
        {
            // This setter and the channel setters below only matter before Start, which copies the
            // fields into the channel properties at that moment.
            set { m_strName = value; }
        }

        /// <summary>
        /// 通信チャネルの優先度
        /// </summary>
        public string Priority
        {
            set { m_strPriority = value; }
        }

        /// <summary>
        /// 通信で使用するポートの名称
        /// </summary>
        public string PortName
        {
            set { m_strPortName = value; }
        }

        /// <summary>
        /// 接続を許可するグループ
        /// </summary>
        public string AuthorizedGroup
        {
            set { m_strAuthorizedGroup = value; }
        }

        /// <summary>
        /// URI
        /// </summary>
        public string URI
        {
            // Start passes this to RemotingServices.Marshal, so clients reach the object at this
            // URI under the channel's port name.
            set { m_strURI = value; }
        }

        /// <summary>
        /// プロパティ辞書（名前/値の組み合わせ）
        /// </summary>
        private IDictionary m_dicProperties =
            new Hashtable();             //[out]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CIpcServer(string strName, string strPortName, string strURI, string strAuthorizedGroup)
        {
            // パラメータの保存
            m_strName = strName;
            // Priority is not a constructor parameter; it stays "1" unless the Priority setter is
            // used before Start.
            m_strPriority = "1";
            m_strPortName = strPortName;
            m_strURI = strURI;
            m_strAuthorizedGroup = strAuthorizedGroup;
        }

        /// <summary>
        /// 開始
        /// </summary>
        /// <returns>bool 実行結果（true:成功/false:失敗）</returns>
        public bool Start()
        {
            // プロパティを辞書に保存
            m_dicProperties["name"] = m_strName;
            // The keys are the property names IpcServerChannel reads; the dictionary is a field,
            // so a second Start overwrites the same entries.
            m_dicProperties["priority"] = m_strPriority;
            m_dicProperties["portName"] = m_strPortName;
            m_dicProperties["authorizedGroup"] = m_strAuthorizedGroup;

            // 通信チャネルを生成
            m_IpcServerChannel = new IpcServerChannel(m_dicProperties, null);

            // 通信チャネルの登録 (Mono's channels are not securable: security on .NET only)
            ChannelServices.RegisterChannel(m_IpcServerChannel, Type.GetType("Mono.Runtime") == null);

            // プロセス間通信チャネルのURIを確認
            Console.WriteLine(m_IpcServerChannel.GetChannelUri());


            // IPC遠隔トレースオブジェクトを生成
            m_IpcRemoteTrance = new CIpcRemoteTrance();
            // The handler is attached before Marshal publishes the object, so the first remote
            // call already reaches OnTrance.
            m_IpcRemoteTrance.OnTrance += OnTrance;

            // Marshal publishes this single existing instance, so every client call raises the
            // same event, and End can disconnect it by reference.
            RemotingServices.Marshal(
                    m_IpcRemoteTrance,                  // 遠隔オブジェクトのインスタンス
                    m_strURI,                           //ＵＲＩ
                    typeof(CIpcRemoteTrance));          // 遠隔オブジェクトのタイプ

            // Registration or marshalling failures escape as exceptions; once it gets here the
            // result is always true.
            return true;
        }

        /// <summary>
        /// 終了
        /// </summary>
        public void End()
        {
            // 遠隔オブジェクトの登録解除
            RemotingServices.Disconnect(m_IpcRemoteTrance);

            // 通信チャネルの登録解除
            ChannelServices.UnregisterChannel(m_IpcServerChannel);

            // ストリームを開放
            if (m_StramWriter != null)
            {
                // Clearing the field lets a later WriteLog reopen the file, possibly at a new
                // PathDebugLog.
                m_StramWriter.Close();
                m_StramWriter.Dispose();
                m_StramWriter = null;
            }
        }

        /// <summary>
        /// トレース
        /// </summary>
        /// <param name="e">CIpcRemoteTranceEventArg</param>
        private void OnTrance(CIpcRemoteTrance.CIpcRemoteTranceEventArg e)
        {
            // 実行モードを保存
            m_eProcessMode = e.Mode;

            // WriteLog stamps its own time separately, so console and file timestamps can differ
            // slightly.
            Console.WriteLine(DateTime.Now.ToString() + " " + e.LogString);

            // ログ書出し
            WriteLog(e.LogString);
        }


        /// <summary>
        /// デバッグログ書き込み
        /// </summary>
        /// <param name="strValue">string 内容</param>
        /// <returns>bool 実行結果(true:成功/false:失敗)</returns>
        public bool WriteLog(string strValue)
        {
            // Every exception, such as an unset path or an unopenable file, becomes false; a
            // failed open leaves the writer null, so the next call tries again.
            try
            {
                // 入力文字列が空の場合は無効とする
                if (string.IsNullOrEmpty(strValue) == true)
                {
                    // Null or empty text counts as success without touching the file, so the file
                    // is not created until the first real message.
                    return true;
                }

                // ストリーム出力
                if (m_StramWriter == null)
                {
                    // The file is opened in append mode, so a restart adds to the existing log
                    // instead of replacing it.
                    Encoding Sjis = Encoding.GetEncoding("Shift_JIS");
                    m_StramWriter = new StreamWriter(m_strPathDebugLog, true, Sjis);
                }

                // ストリーム出力
                m_StramWriter.WriteLine(DateTime.Now.ToString() + "\t" + strValue);
                // Flushing each line keeps the file current even if the process stops without End.
                m_StramWriter.Flush();
            }
            catch
            {
                return false;
            }

            return true;
        }


        //////////////////////////////////////////////////
        // Member variables
        //////////////////////////////////////////////////
        private CIpcRemoteTrance.EProcessMode m_eProcessMode;			//[out]
        /// <summary>
        /// Kept so End can disconnect exactly the instance Start marshalled.
        /// </summary>
        private CIpcRemoteTrance m_IpcRemoteTrance;                     //[in] 
        /// <summary>
        /// Null until the first non-empty WriteLog, and again after End.
        /// </summary>
        private StreamWriter m_StramWriter;                             //[in] ストリーム出力クラス
        private string m_strPathDebugLog;                               //[in] デバッグログの保存先
        private string m_strName;                                       //[in] チャネルの名称
        private string m_strPriority;                                   //[in] チャネルの優先度
        private string m_strPortName;                                   //[in] 通信で使用するポートの名称
        private string m_strAuthorizedGroup;                            //[in] 
        private string m_strURI;                                        //[in] デリゲートを発行する上で使用されるＵＲＩ
        /// <summary>
        /// Created in Start; End unregisters it.
        /// </summary>
        private IpcServerChannel m_IpcServerChannel;                    //[in] プロセス間通信チャネル
    }
}
