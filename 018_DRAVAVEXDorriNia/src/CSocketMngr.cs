using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceProcess;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;

namespace DRAVAVEX.DorriNia
{    
    //**************************************************************************
    //  Defines                                     
    //**************************************************************************


    #region CSocketMngr

    public class CSocketMngr
    {
        //**************************************************************************
        //  Constant                                    
        //**************************************************************************

        private static readonly string EVENT_SOURCE_NAME = typeof(CSocketMngr).Name;

        #region const

        // テンポラリファイル名フォーマット
        private const string TEMP_FILE_NAME_FORMAT = "{0}-{1}-{2}.tmp";
        /// <summary>
        /// Filled with the connection ID and the message ID only, so unlike TEMP_FILE_NAME_FORMAT,
        /// which also takes DateTime.Now.Ticks, one connection and message always give the same
        /// name: connection 7, message 3 yields Filter-7-3.csv in the temp folder.
        /// </summary>
        private const string FILTER_FILE_NAME_FORMAT = "Filter-{0}-{1}.csv";
        // ファイル管理ID
        private const string FILE_ID_FORMAT = "{0}-{1}";
        // 暗号化ファイルマーシャルID   
        private const string TRANSFER_MARSHAL_ID_FORMAT = "Transfer-{0}-{1}";
        /// <summary>
        /// The Transfer and Receiver prefixes keep a send and a receive for the same connection and
        /// message under different remoting URIs: connection 7, message 3 is marshaled as
        /// Transfer-7-3 in FileTransfer and as Receiver-7-3 in FileReceive.
        /// </summary>
        private const string RECEIVER_MARSHAL_ID_FORMAT = "Receiver-{0}-{1}";
        // パブリックフォルダXMLファイル名ユニークフォーマット
        private const string PUB_XML_UNIQUE_FORMAT = "{0}-{1}.tmp";

        // パブリックフォルダXMLファイル生成用EXE名
        private const string EXE_NAME_SERVICE = "dneSvcV4.exe";
        /// <summary>
        /// FileTransfer and FileReceive both start this executable from the server system folder;
        /// only the -MODE value in the argument string selects the direction. EXE_NAME_SERVICE is
        /// not started here but is passed to every system log entry as the program name.
        /// </summary>
        private const string EXE_NAME_TRANSFER = "dneTransfer.exe";
        /// <summary>
        /// Started by PubFile and FilterCount with one of the six filter formats below; its exit
        /// code is read as the record count when zero or more, and -1 (ERROR_XDSF_PASSWORD) as a
        /// rejected password.
        /// </summary>
        private const string EXE_NAME_FILTER = "dnepFilter.exe";

        // 転送用プロセス引数フォーマット
        private const string STR_TRANSFER_PARAMATER_FORMAT = "\"{0}\" -MODE 0 -URL {1}";
        /// <summary>
        /// FileTransfer uses MODE 0 to send the file at {0} to the client, and FileReceive uses
        /// MODE 1 to store what the client sends at {0}; {1} is the ipc URL of the marshaled
        /// CRemoteObjectForTransfer through which the process reports its port.
        /// </summary>
        private const string STR_RECEIVER_PARAMATER_FORMAT = "\"{0}\" -MODE 1 -URL {1}";
        /// <summary>
        /// {0} is the public data file, followed by the filter setting file, the condition file
        /// received from the client, the output path, the temp folder and the password. Callers
        /// pass the password through EscapeArgument because it sits inside quotes. The MODE 0 forms
        /// write filtered rows to the output path for PubFile, and the MODE 1 forms serve
        /// FilterCount, which needs only the count from the exit code.
        /// </summary>
        private const string STR_DATA_FILTER_PARAMATER_FORMAT = "\"{0}\" -FLTTMPFILE \"{1}\" -FLTDATAFILE \"{2}\" -MODE 0 -OUTPUT \"{3}\" -TMPDIR \"{4}\" -PASSWORD \"{5}\"";
        private const string STR_DATA_FILTER_COUNT_PARAMATER_FORMAT = "\"{0}\" -FLTTMPFILE \"{1}\" -FLTDATAFILE \"{2}\" -MODE 1 -OUTPUT \"{3}\" -TMPDIR \"{4}\" -PASSWORD \"{5}\"";
        /// <summary>
        /// The auto-filter forms take the comma-joined group list built from GetValidGroupID, such
        /// as 3,5,9. This pair inserts it without quotes and the combined pair below inserts it
        /// within quotes; the list holds only digits and commas, so it contains no spaces.
        /// </summary>
        private const string STR_AUTO_FILTER_PARAMATER_FORMAT = "\"{0}\" -AUTOFLTFILE \"{1}\" -GRPIDLIST {2} -MODE 0 -OUTPUT \"{3}\" -TMPDIR \"{4}\" -PASSWORD \"{5}\"";
        private const string STR_AUTO_FILTER_COUNT_PARAMATER_FORMAT = "\"{0}\" -AUTOFLTFILE \"{1}\" -GRPIDLIST {2} -MODE 1 -OUTPUT \"{3}\" -TMPDIR \"{4}\" -PASSWORD \"{5}\"";
        /// <summary>
        /// Used when both a data filter and an auto filter match the requested file, so one run
        /// gets the received condition file together with the auto-filter setting and group list.
        /// </summary>
        private const string STR_ALL_FILTER_PARAMATER_FORMAT = "\"{0}\" -FLTTMPFILE \"{1}\" -FLTDATAFILE \"{2}\" -AUTOFLTFILE \"{3}\" -GRPIDLIST \"{4}\" -MODE 0 -OUTPUT \"{5}\" -TMPDIR \"{6}\" -PASSWORD \"{7}\"";
        private const string STR_ALL_FILTER_COUNT_PARAMATER_FORMAT = "\"{0}\" -FLTTMPFILE \"{1}\" -FLTDATAFILE \"{2}\" -AUTOFLTFILE \"{3}\" -GRPIDLIST \"{4}\" -MODE 1 -OUTPUT \"{5}\" -TMPDIR \"{6}\" -PASSWORD \"{7}\"";

        // ローカルログ用ステータス文字
        private const string STR_ERROR = "エラー";
        private const string STR_SUCCESS = "成功";
        private const string STR_WORNING = "警告";

        // 接続状態スリープ時間
        private const int LISTNER_CLOSE_SLEEP_TIME = 2000;

        // 接続受付キュー数
        private const int CONNECT_QUEUE_COUNT = 1000;

        // 転送動作からプロセス接続待機タイムアウト時間
        private const int TRANSFER_WAIT_TIMEOUT = 30000;

        // クローズ時スリープ時間
        private const int CLOSE_SLEEP_TIME = 2000;

        // 機能ボタン無しボタンID
        private const int NUM_NONE_FUNCTION_BUTTON_ID = 0;

        // 無効なJobID
        private const int NUM_INVALID_JOB_ID          = 0;

        // 通信異常ID
        private const int ERROR_XDSF_PASSWORD         = -1;

        #endregion

        //**************************************************************************
        //  Delegate                                     
        //**************************************************************************
        private delegate bool DecodeReceiveDataEventHandler(CClientSocket cClientSocket, Byte[] byteReceiveData);

        //**************************************************************************
        //  Private Members                                
        //**************************************************************************
        // クライアントの管理接続ID
        private int m_ConnectID;
        
        // ポート番号 
        private int m_nPort;

        //接続可能数
        private int m_nMaxConnect = 1;

        // 製品エディション
        private uint m_unEditionType;

        // クライアント接続可能数
        private uint m_unClientRecLimitCount;
        
        // WebReportパスワード変更許可フラグ
        private bool m_fCanChangePasswordOfWebReport;

        // Web認証の試用期限切れフラグ
        private bool m_IsOverTrialLimit = true;

        // オンメモリ・モード使用許可フラグ
        private bool m_fLicensing_OnMem;

        // ドキュメント連系モジュール使用許可フラグ
        private bool m_fLicensing_NativeDriver;

        // リスナーソケット
        private Socket m_ListenerSocket;
        
        // クライアントソケットリスト
        List<CClientSocket> m_ClientSocketList = new List<CClientSocket>();

        // 非同期受信コールバック
        public AsyncCallback ReceiveCallBack;

        // 認証管理
        private CAuthentication m_cAuthentication;

        // 暗号化管理
        private CCrypt m_cCCrypt;

        // データネイチャ一時フォルダ
        private string m_DataNatureTempFolderPath = String.Empty;

        // デネフォルダ
        private string m_SystemFolderPath;

        // アクセスログクライアント
        public CLogClient LogClient;

        // アクセス許可フラグ
        private bool m_fCanAccept;

        // グループ管理情報（キーはusergrp_main.IDとグループフォルダ管理.ID が一致してる必要がある）
        private Dictionary<ulong, CGroupInfo> m_GroupInfo = new Dictionary<ulong, CGroupInfo>();

        // 機能ボタン管理情報（キーはfuncbutton_main.ID）
        private Dictionary<ulong, CFuncButtonInfo> m_FuncButtonInfo = new Dictionary<ulong, CFuncButtonInfo>();

        // フイルター管理情報（キーはfilter_main.ID）
        private Dictionary<ulong, CFilterInfo> m_FilterInfo = new Dictionary<ulong, CFilterInfo>();
        
        // 自動フィルター管理情報（キーはautofilter_main.ID）
        private Dictionary<ulong, CAutoFilterInfo> m_AutoFilterInfo = new Dictionary<ulong, CAutoFilterInfo>();

        //**************************************************************************
        //  Constructor                                
        //**************************************************************************

        #region CSocketMngr()
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CSocketMngr(CAuthentication cAuthentication)
        {
            // 認証設定
            m_cAuthentication = cAuthentication;

            // 暗号オブジェクト生成
            CCrypt.ECryptError enCryptError = SCProtocol.GetCryptObject(out m_cCCrypt);
            // The CCrypt obtained here is the single instance that DecodeReceiveData and
            // ReplyMessage use for every connection; if it cannot be created the constructor logs
            // the failure and throws, so no manager exists without one.
            if (enCryptError != CCrypt.ECryptError.CRYPT_ERR_NONE)
            {
                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "コンストラクタ", STR_ERROR, "", "CCrypt生成失敗", null);

                throw new CBaseException();
            }

            // デネフォルダの取得
            CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerSystem, out m_SystemFolderPath);
        }
        #endregion

        //**************************************************************************
        //  Methods                                     
        //**************************************************************************

        #region Start()
        /// <summary>
        /// 接続受付開始
        /// </summary>
        public void Start()
        {
            // Calling ListenEnd and ConnectEnd first makes Start a restart: an earlier listener is
            // closed, and every connected client is sent a forced-cut message and closed before
            // the new listener binds. On a first call both find nothing to do and ConnectEnd skips
            // its wait.
            ListenEnd();
            ConnectEnd();
            ListenStart();
            WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "接続要求受け入れ開始", CSocketMngr.STR_SUCCESS, "", "", null);
        }

        /// <summary>
        /// Binds to every local IPv4 address on m_nPort, so SetPortNumber must run first; with the
        /// default port 0 the operating system picks a free port. m_fCanAccept is set only after
        /// BeginAccept succeeds, so if Bind or Listen throws, the error is logged and accepting
        /// stays disabled.
        /// </summary>
        private void ListenStart()
        {
            IPEndPoint ipEndpoint = new IPEndPoint(IPAddress.Any, this.m_nPort);
            m_ListenerSocket = new Socket(ipEndpoint.Address.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                m_ListenerSocket.Bind(ipEndpoint);

                // キューは1000通信
                m_ListenerSocket.Listen(CONNECT_QUEUE_COUNT);

                // 接続要求開始
                m_ListenerSocket.BeginAccept(new AsyncCallback(this.OnConnectAccept), m_ListenerSocket);

                // アクセス許可
                m_fCanAccept = true;
            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "接続要求受け入れ開始", CSocketMngr.STR_ERROR, string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Completion callback for BeginAccept, run on a thread-pool thread. It registers the
        /// accepted socket and then starts the next BeginAccept outside the try, so one failed
        /// connection does not stop the listener; one accept is outstanding at a time.
        /// </summary>
        private void OnConnectAccept(IAsyncResult ar)
        {
            try
            {
                // サーバソケットが存在しない場合、引数が不正、サーバ接続不可時処理しない
                if (m_ListenerSocket == null || ar == null || !m_fCanAccept)
                {
                    // After ListenEnd the flag is false and the listener field is null, so a
                    // completion raised by closing the listener ends here without re-arming.
                    return;
                }
                // EndAccept throws ObjectDisposedException when the listener was closed between
                // the flag check and this call; the catch logs it, and the re-arm check below then
                // finds accepting disabled.
                Socket cSocket = m_ListenerSocket.EndAccept(ar);
                SetClientSocket(cSocket);

            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "接続要求受け入れ処理", CSocketMngr.STR_ERROR, string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
            // 次のクライアントの接続要求を受け入れる。(受け入れ終了(ListenEnd)後は再開しない)
            Socket cListenerSocket = m_ListenerSocket;
            // The field was read once into a local, so a ListenEnd on another thread that sets it
            // to null cannot turn the call below into a null reference; a listener closed in that
            // window raises ObjectDisposedException, which is ignored.
            if (m_fCanAccept && cListenerSocket != null)
            {
                try
                {
                    cListenerSocket.BeginAccept(new AsyncCallback(this.OnConnectAccept), cListenerSocket);
                }
                catch (ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>
        /// Wraps the accepted socket, marks it ACCEPT, hooks TimeoutCallback and starts receiving,
        /// and only then assigns an ID and adds the connection to m_ClientSocketList under the list
        /// lock. Any exception along the way is logged.
        /// </summary>
        private void SetClientSocket(Socket cSocket)
        {
            string functionName = "接続";
            try
            {
                CClientSocket cClientSocket = new CClientSocket(cSocket);
                lock (cClientSocket)
                {
                    cClientSocket.SetConnectState(CClientSocket.EConnectState.ACCEPT);
                    cClientSocket.SetTimeoutCallback(new CClientSocket.TimeoutCallback(TimeoutCallback));
                }
                StartBeginReceive(cClientSocket);
                lock (m_ClientSocketList)
                {

                    // IDの採番
                    bool fExistConnectID;
                    // Picks the next free connection ID: m_ConnectID is incremented and tested
                    // against every listed connection until no entry matches. For example, with
                    // m_ConnectID at 4 and IDs 5 and 6 in use, it tries 5, then 6, then takes 7.
                    // Reaching int.MaxValue resets the counter to 0, which is then tested like any
                    // other value, so int.MaxValue itself is never handed out.
                    do
                    {
                        fExistConnectID = false;
                        m_ConnectID++;
                        if (int.MaxValue == m_ConnectID)
                        {
                            m_ConnectID = 0;
                        }
                        for (int i = 0; i < m_ClientSocketList.Count; i++)
                        {
                            if (m_ConnectID == m_ClientSocketList[i].ID)
                            {
                                fExistConnectID = true;
                                break;
                            }
                        }
                    } while (fExistConnectID);
                    cClientSocket.ID = m_ConnectID;

                    //新規クライアント情報登録
                    m_ClientSocketList.Add(cClientSocket);
                }
                WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), string.Empty, null);
            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Starts one asynchronous read of up to 256 bytes into the connection's ReceiveBuffer, so
        /// that buffer must hold at least 256 bytes. OnReceiveCallBack calls this again after each
        /// chunk, which keeps one read outstanding per connection; a socket that is no longer
        /// connected gets no new read.
        /// </summary>
        private void StartBeginReceive(CClientSocket cClientSocket)
        {
            try
            {
                // The callback delegate is created on first use and shared by all connections; the
                // connection object itself travels as the async state.
                if (ReceiveCallBack == null)
                { 
                    ReceiveCallBack = new AsyncCallback(this.OnReceiveCallBack); 
                }

                lock (cClientSocket)
                {
                    if (cClientSocket != null && cClientSocket.Socket != null && cClientSocket.Socket.Connected)
                    {
                        cClientSocket.Socket.BeginReceive(cClientSocket.ReceiveBuffer, 0, 256, SocketFlags.None, this.ReceiveCallBack, cClientSocket);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "非同期受信待ち受け開始", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Reassembles frames from 256-byte reads. A frame starts with a 4-byte length, read with
        /// BitConverter, that counts the bytes after it, so a frame spans length + 4 bytes. Chunks
        /// are collected until that many bytes are present; each complete frame goes to
        /// DecodeReceiveData on another thread, and any surplus stays for the next pass. A
        /// zero-byte read or a socket that is no longer connected removes the connection from the
        /// list and closes it.
        /// </summary>
        private void OnReceiveCallBack(IAsyncResult ar)
        {
            try
            {
                if (ar == null || ar.AsyncState == null)
                {
                    return;
                }

                CClientSocket cClientSocket = (CClientSocket)ar.AsyncState;
                if (cClientSocket != null && cClientSocket.Socket != null)
                {
                    if (cClientSocket.Socket.Connected)
                    {
                        int iRecvDataSize = cClientSocket.Socket.EndReceive(ar);
                        if (0 < iRecvDataSize)
                        {
                            // 極稀に分割受信することがあるため合わせておいて歯抜けにならないように対応しておく
                            cClientSocket.ReceiveData.Add((Byte[])cClientSocket.ReceiveBuffer.Clone());
                            cClientSocket.ReceiveDataSize.Add(iRecvDataSize);

                            while (0 < cClientSocket.ReceiveData.Count)
                            {
                                // Joins every stored chunk into one array of their combined real
                                // length; for example, reads of 256 and 40 bytes give a 296-byte
                                // array.
                                int iRetainingDataSize = 0;
                                foreach (Int32 iDataSize in cClientSocket.ReceiveDataSize)
                                {
                                    iRetainingDataSize += iDataSize;
                                }

                                Byte[] byteRetainingData = new Byte[iRetainingDataSize];
                                int iRetainingIndex = 0;
                                for (int i = 0; i < cClientSocket.ReceiveDataSize.Count; i++)
                                {
                                    Array.Copy(cClientSocket.ReceiveData[i], 0, byteRetainingData, iRetainingIndex, cClientSocket.ReceiveDataSize[i]);
                                    iRetainingIndex += cClientSocket.ReceiveDataSize[i];
                                }


                                // Length prefix plus the 4 prefix bytes. For example, a prefix of
                                // 250 means a 254-byte frame: with 296 bytes held the frame is
                                // complete and 42 bytes are left over, while with only 200 held
                                // the loop breaks and waits for more data.
                                uint iCurrentDataSize = BitConverter.ToUInt32(byteRetainingData, 0) + 4;
                                if ((uint)iRetainingDataSize < iCurrentDataSize)
                                {
                                    // 不足分の受信
                                    break;
                                }

                                Byte[] byteReceiveData = new Byte[(int)iCurrentDataSize];
                                Array.Copy(byteRetainingData, 0, byteReceiveData, 0, iCurrentDataSize);

                                // 受信データ処理
                                DecodeReceiveDataEventHandler cDecodeReceiveDataHandler = new DecodeReceiveDataEventHandler(this.DecodeReceiveData);
                                // The frame is decoded and handled through the delegate's
                                // BeginInvoke on a thread-pool thread, so a handler that waits on
                                // a transfer or filter process does not stall this receive loop.
                                // As a result, two frames from one connection can be handled at
                                // the same time and answered in either order.
                                cDecodeReceiveDataHandler.BeginInvoke(cClientSocket, byteReceiveData, null, null);

                                // The stored chunks are cleared now that the frame has been handed
                                // off; only the bytes past the frame are put back below, as a
                                // single chunk, for the next pass of the loop.
                                cClientSocket.InitializeReceiveData();

                                // Surplus handling: in the example of 296 bytes held and a
                                // 254-byte frame, bytes 254 to 295 become one 42-byte chunk, and
                                // the while loop tries to read another frame from them.
                                if (iCurrentDataSize < iRetainingDataSize)
                                {
                                    Byte[] byteNextReceiveData = new Byte[iRetainingDataSize - iCurrentDataSize];

                                    Array.Copy(byteRetainingData, iCurrentDataSize, byteNextReceiveData, 0, iRetainingDataSize - iCurrentDataSize);

                                    cClientSocket.ReceiveData.Add(byteNextReceiveData);
                                    cClientSocket.ReceiveDataSize.Add(iRetainingDataSize - (int)iCurrentDataSize);
                                }
                            }

                            // 非同期受信待ち受け開始
                            StartBeginReceive(cClientSocket);
                        }
                        else
                        {
                            // A zero-byte read means the peer closed the connection. Only
                            // desktop-client connections log this; in every case the connection is
                            // then removed from the list under its lock and closed.
                            if (CClientSocket.EConnectType.CLIENT == cClientSocket.ConnectType)
                            {
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "クライアント切断", CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, null);
                            }

                            lock (m_ClientSocketList)
                            {
                                m_ClientSocketList.Remove(cClientSocket);
                            }
                            cClientSocket.Close();
                        }
                    }
                    else
                    {
                        // The socket reports that it is not connected, so the connection is
                        // dropped the same way, without a log entry.
                        lock (m_ClientSocketList)
                        {
                            m_ClientSocketList.Remove(cClientSocket);
                        }
                        cClientSocket.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "受信処理", CSocketMngr.STR_ERROR, string.Empty, System.Reflection.MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// Decrypts one complete frame with the shared CCrypt and dispatches on the message
        /// division: client messages go to the per-key handlers, and web-report messages go to the
        /// two web handlers. Each handler sends its own reply. The handlers' results are collected
        /// in ret, but the method returns false only when decoding fails and true otherwise, and
        /// the BeginInvoke caller does not read the result.
        /// </summary>
        private bool DecodeReceiveData(CClientSocket cClientSocket, Byte[] byteReceiveData)
        {
            // 戻り値
            bool ret = false;

            SCProtocol.SMessage sMessage;
            CCrypt.ECryptError eCryptError = SCProtocol.DecodeCommunicationMessage(byteReceiveData, 0, byteReceiveData.Length, m_cCCrypt, out sMessage);
            if (eCryptError != CCrypt.ECryptError.CRYPT_ERR_NONE)
            {
                // Nothing of the request could be read, so the reply is built from a default
                // SMessage, leaving its division and message ID at their default values; the log
                // records the raw frame in hex together with its length.
                SCProtocol.SMessage nullMessage = new SCProtocol.SMessage();
                ReplyMessage(cClientSocket, nullMessage, new List<byte[]>(), SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID);
                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, "受信データの復元", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "受信データの復元に失敗しました。\r\n" + eCryptError.ToString() + "\r\n\r\n受信メッセージ：" + BitConverter.ToString(byteReceiveData) + " : " + byteReceiveData.Length.ToString() + "バイト", null);
                return ret;
            }

            try
            {
                // ラップアップクライアントIDフィールドはクライアント\Webレポート
                if (SCProtocol.EMsgIDDiv.MSGIDDIV_CLIENT == sMessage.enMsgIDDiv)
                {
                    // ConnectType is set on every message, so it follows the division of the most
                    // recent one; disconnect logging, TimeoutCallback and ReplyMessage all branch
                    // on it.
                    cClientSocket.ConnectType = CClientSocket.EConnectType.CLIENT;
                    switch (sMessage.enMsgKey)
                    {
                        case SCProtocol.EMsgKey.MSGKEY_CLNT_LOGIN:		    // 認証要求
                            ret = this.Logon(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_LOGOFF:		    // 解除要求
                            ret = this.LogOff(cClientSocket, sMessage);
                            break;

                        // The keep-alive: Connect resets the connection's lived time and answers
                        // with no data.
                        case SCProtocol.EMsgKey.MSGKEY_CLNT_CONNECT:		// 接続状態
                            ret = this.Connect(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_CHANGE_PASSWORD:	// パスワード変更要求
                            ret = this.ChangePassword(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_USER_INFO:		// ユーザー情報要求
                            ret = this.UserInfo(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_PUBFILE:		// パブリックフォルダ情報要求
                            ret = this.PubFile(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_PUBFILE_UPDATE:	// パブリックフォルダファイル更新日時取得要求
                            ret = this.PubFileUpDate(cClientSocket, sMessage);
                            break;

                        // A finished transfer is only logged and cleaned up; TransferEnd sends no
                        // reply.
                        case SCProtocol.EMsgKey.MSGKEY_CLNT_TRANSFER_END:	// ファイル転送終了
                            ret = this.TransferEnd(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_SEND_PUBFILE:   // アップロード要求
                            // 認証済みであることが必要な要求
                            // Only the upload: a connection that has not logged on (job ID 0, the users group) still
                            // gets public files, filter counts and extractions, as clients ask them before logon;
                            // USER_INFO tells it that it may not upload.
                            if (!cClientSocket.IsAuthentication)
                            {
                                ReplyMessage(cClientSocket, sMessage, new List<byte[]>(), SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID);
                                WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, "受信データの解析", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "未認証の要求\r\n" + sMessage.enMsgKey.ToString(), null);
                                break;
                            }
                            ret = this.UpLoadToPublicFolder(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_FILTER_TMPFILE:	// フィルターひな形読込
                            ret = this.FilterTmpFile(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_FILTER_SPPFILE:	// 補足情報取込
                            ret = this.FilterSppfile(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_FILTER_COUNT:	// フィルター結果件数取得
                            ret = this.FilterCount(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_SEND_EXTRACT:   // データ抽出実行要求
                            ret = this.ExcuteServerDataExtract(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_GET_EXTRACT_FILE: // データ抽出ファイル要求
                            ret = this.SendDataExtractFile(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_LICENSE_OPTION:	// ライセンスオプション情報要求
                            ret = this.SendLicenseOption(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_CLNT_CLIENT_LOG:		//アクセスログ出力
                            ret = this.ClientLog(cClientSocket, sMessage);
                            break;

                        default:
                            {
                                // Unknown client keys get a NOT_VALID reply that keeps the
                                // request's division and message ID, so the client can match it to
                                // its request.
                                ReplyMessage(cClientSocket, sMessage, new List<byte[]>(), SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID);
                                WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, "受信データの解析", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "不明なメッセージキー\r\n" + sMessage.enMsgKey.ToString(), null);
                                break;
                            }
                    }
                }
                else if (SCProtocol.EMsgIDDiv.MSGIDDIV_WEBREPORT == sMessage.enMsgIDDiv)
                {
                    cClientSocket.ConnectType = CClientSocket.EConnectType.WEBREPORT;

                    switch (sMessage.enMsgKey)
                    {
                        case SCProtocol.EMsgKey.MSGKEY_WEB_AUTHENTICATE:		// 認証要求
                            ret = this.LogonAndChangePasswordOfWebReport(cClientSocket, sMessage);
                            break;

                        case SCProtocol.EMsgKey.MSGKEY_WEB_ACCESSLOG:		    // アクセスログ出力
                            ret = this.OutputWebAccessLog(cClientSocket, sMessage);
                            break;

                        // Web-report keys other than the two above get no reply at all.
                        default:
                            break;
                    }
                }
            }
            catch(Exception ex)
            {
                // Logs any exception a handler lets escape; no reply is sent from here.
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "受信データの解析", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), ex.Message, ex);
            }

            // 戻り値
            return true;

        }

        /// <summary>
        /// ログオン処理
        /// </summary>
        /// <param name="cClientSocket">対象となるクライアント情報</param>
        /// <param name="sMessage">受信したメッセージ</param>
        bool Logon(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "ログオン";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            // Handles a desktop logon. The request must carry exactly 5 fields; otherwise a
            // CBaseException leads to a NOT_VALID reply without data. A well-formed request gets
            // MSGKEY_SRV_LOGIN with three 4-byte values (the login error code, m_unEditionType and
            // m_unClientRecLimitCount) and returns true even when the logon itself is refused. The
            // reply is sent from the finally block.
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if (5 == sMessage.lstbyDataArr.Count)
                {
                    // クライアントから受信した情報
                    cClientSocket.LogonUserName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_LOGON.LOGIN_USER_NAME]);
                    string       strPassword    = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_LOGON.PASSWORD             ]);
                    cClientSocket.MachineName   = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_LOGON.MACHINE_NAME          ]);
                    cClientSocket.WindowsAccountName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_LOGON.WINDOWS_ACCOUNT_NAME]);
                    // OUT_TIME is read as an unsigned 4-byte value and cast to int before it
                    // reaches InitializeLivedTime, so values above int.MaxValue become negative.
                    int          nOutTime       = (Int32)BitConverter.ToUInt32(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_LOGON.OUT_TIME            ], 0);
                    cClientSocket.InitializeLivedTime(nOutTime);

                    // The checks run in a fixed order and the first match decides the error: trial
                    // expired, differing major version, connection already authenticated,
                    // connection limit, then the credentials. The starting value is the
                    // user-name-or-password error, which remains when CanAuthentication fails.
                    SCProtocol.ELoginError eLoginErr = SCProtocol.ELoginError.LOGIN_ERR_USERNAME_OR_PASSWORD;
                    Int32 nAuthenticationError = 0;   //認証失敗理由
                    Int32 iNowConnectNumber = 0;      // 現在の接続数
                    string ipAddress = string.Empty;

                    if (m_IsOverTrialLimit)
                    {
                        // 試用期限切れはログインできない（フルバージョンでログイン試行したときの動作と同じ）
                        eLoginErr = SCProtocol.ELoginError.LOGIN_ERR_TRIAL_EXPIRED;
                        // The text put in ipAddress is not an address; it is appended to
                        // ConnectUserInfo in the system log entry written below.
                        ipAddress = "試用期限が切れています。";
                    }
                    else if (Assembly.GetExecutingAssembly().GetName().Version.Major != sMessage.version.Major)
                    {
                        // 173570 Ver4.2.9（以下パッチバージョン）と4.2.8（以下現行バージョン）を混在して運用した場合に一部機能でクライアントがクラッシュすることがある（原因は配信DBの変更に伴うパッチ当て時にLoginMainDBAStructのstructureが異なること）
                        // 174043 認証DLL分離によりメジャーバージョンまで確認する様に変更
                        eLoginErr = SCProtocol.ELoginError.LOGIN_ERR_DIFFER_VERSION;
                        ipAddress = string.Format("\r\nバージョンが異なるため接続できません。\r\nクライアントバージョン:{0}\r\nサーバーバージョン:{1}", sMessage.version.ToString(), Assembly.GetExecutingAssembly().GetName().Version.ToString());
                    }
                    else if (cClientSocket.IsAuthentication)
                    {
                        // 既に認証済の場合、認証拒否する。
                        eLoginErr = SCProtocol.ELoginError.LOGIN_ERR_ALREADY_LOGGEDIN;
                    }
                    else
                    {
                        // Counting and authentication run under the list lock, so two logons
                        // arriving together cannot both pass the limit. Only connections whose
                        // IsCountConnected is true are counted.
                        lock (m_ClientSocketList)
                        {
                            // クライアント接続数計算
                            foreach (CClientSocket checkSocket in m_ClientSocketList)
                            {
                                if (checkSocket.IsCountConnected)
                                { 
                                    iNowConnectNumber++;
                                }
                            }
                            // The limit is reached when the count equals m_nMaxConnect. With the
                            // default of 1, a single counted connection makes every further logon
                            // fail with MAX_CONNECT until SetMaxConnect raises the limit.
                            if (this.m_nMaxConnect <= iNowConnectNumber)
                            {
                                eLoginErr = SCProtocol.ELoginError.LOGIN_ERR_MAX_CONNECT;
                                ipAddress = string.Format("\r\nライセンス数:{0}\r\n接続数:{1}", m_nMaxConnect, iNowConnectNumber);
                            }
                            else
                            {
                                // IsAuthentication is overwritten with the outcome, and
                                // nAuthenticationError receives the reason code that is formatted
                                // into the log on failure.
                                cClientSocket.IsAuthentication = m_cAuthentication.CanAuthentication(cClientSocket.LogonUserName, strPassword, out nAuthenticationError);

                                if (cClientSocket.IsAuthentication)
                                {
                                    //  認証モード
                                    cClientSocket.AuthenticMode = m_cAuthentication.MODE;
                                    // 接続開始時間
                                    cClientSocket.ConnectStartTime = DateTime.Now;
                                    // 状態を接続中にする。
                                    cClientSocket.SetConnectState(CClientSocket.EConnectState.CONNECT);

                                    // JobID becomes 0 when no user record is found.
                                    // GetValidGroupID maps 0 to the group named users, and the
                                    // public-folder, filter and extract handlers derive access
                                    // from JobID.
                                    CUserInfo cUserInfo = new CUserInfo();
                                    if (m_cAuthentication.GetUserInfo(cClientSocket.LogonUserName, out cUserInfo))
                                    {
                                        cClientSocket.JobID = cUserInfo.JobID;
                                    }
                                    else
                                    {
                                        cClientSocket.JobID = 0;
                                    }

                                    // ログオン成功
                                    eLoginErr = SCProtocol.ELoginError.LOGIN_ERR_NONE;
                                }
                                else
                                {
                                    ipAddress = string.Format("\r\nエラーコード:{0}\r\nエラーメッセージ:{1}", nAuthenticationError, CCommon.FormatMessage(nAuthenticationError));
                                }
                            }
                        }
                    }

                    // 処理結果をセット
                    SendDataList.Add(BitConverter.GetBytes((uint)eLoginErr));
                    // The reply payload is these three 4-byte fields in this order. The edition
                    // and record limit come from SetEditionType and SetClientRecLimitCount and are
                    // sent whether or not the logon succeeded.
                    SendDataList.Add(BitConverter.GetBytes(this.m_unEditionType));
                    SendDataList.Add(BitConverter.GetBytes(this.m_unClientRecLimitCount));
                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_LOGIN;
                    fRet = true;

                    string strStatus = STR_ERROR;
                    string summary = string.Empty;
                    // On success the user access summary carries the connection ID; on failure it
                    // carries the error name with the authentication reason code, for example
                    // LOGIN_ERR_MAX_CONNECT(0) when the limit stopped the logon before
                    // CanAuthentication ran.
                    if (SCProtocol.ELoginError.LOGIN_ERR_NONE == eLoginErr)
                    {
                        strStatus = STR_SUCCESS;
                        summary = string.Format("接続ID:{0}", cClientSocket.ID);
                    }
                    else
                    {
                        summary = string.Format("{0}({1})", eLoginErr.ToString(), nAuthenticationError);
                    }
                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, strStatus, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo + ipAddress, null);

                    CLogInfo.EUserAccessLogCategory category = CLogInfo.EUserAccessLogCategory.LOGON;
                    // The logon category depends on the mode recorded on the connection, which is
                    // set only when authentication succeeds.
                    if (CAuthentication.EMode.ACTIVE_DIRECTORY == cClientSocket.AuthenticMode)
                    {
                        category = CLogInfo.EUserAccessLogCategory.LOGON_AD;
                    }
                    this.WriteUserAccessLog(category, cClientSocket.LogonUserName, cClientSocket.WindowsAccountName, strStatus, cClientSocket.IPAddress, cClientSocket.MachineName, cClientSocket.ID.ToString(), 0, summary);
                }
                else
                {
                    // A field count other than 5 is treated as a broken message by the first
                    // catch.
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.ELoginError.LOGIN_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                // Runs on every path, so even a malformed or failed logon gets a reply; eMsgKey is
                // still NOT_VALID and SendDataList is empty unless the payload above was built.
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// ログオン処理(WEBレポート)
        /// </summary>
        /// <param name="cClientSocket">対象となるクライアント情報</param>
        /// <param name="sMessage">受信したメッセージ</param>
        bool LogonAndChangePasswordOfWebReport(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "Web認証";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            // Handles web-report authentication, optionally combined with a password change.
            // Exactly 8 fields are required. Unlike Logon, this path does not check the version, a
            // repeated logon or the connection limit. The reply is MSGKEY_SRV_AUTHENTICATE with
            // the error code and the user's valid group IDs as one comma-separated string, and the
            // user access log uses LOGON_WEB with the session ID.
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            string addSummary = string.Empty;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if (8 == sMessage.lstbyDataArr.Count)
                {
                    // クライアントから受信した情報
                    cClientSocket.LogonUserName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.LOGIN_USER_NAME]);
                    string strPassword          = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.PASSWORD      ]);
                    // CHANGE_KICK is read as a one-byte boolean; when it is true, the password in
                    // CHANGE_PASSWORD is stored after authentication with PASSWORD succeeds.
                    bool fWebChangeKick         = BitConverter.ToBoolean(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.CHANGE_KICK  ],0);
                    string strWebChangePassword = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.CHANGE_PASSWORD]);
                    cClientSocket.WindowsAccountName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.WINDOWS_ACCOUNT_NAME]);
                    cClientSocket.MachineName   = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.MACHINE_NAME       ]);
                    cClientSocket.IPAddress     = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.IP_ADDRESS       ]);
                    cClientSocket.SessionID     = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_LOGIN.SESSION_ID       ]);
                    // Web connections call InvalidLivedTime here and in OutputWebAccessLog, where
                    // a desktop logon calls InitializeLivedTime with the client's value instead.
                    cClientSocket.InvalidLivedTime();

                    SCProtocol.EAuthenticateError eAuthenticErr = SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_USERNAME_OR_PASSWORD;

                    Int32 iAutHenticationError = 0;   //認証失敗理由
                    List<ulong> validGroupIdList = new List<ulong>();

                    //ログオン処理
                    //ログオンDLL内で認証モードによる認証を行う

                    addSummary += string.Format("\r\nセッションID:{0}", cClientSocket.SessionID);

                    if (m_IsOverTrialLimit)
                    {
                        // 試用期限切れはログインできない（フルバージョンでログイン試行したときの動作と同じ）
                        eAuthenticErr = SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_TRIAL_EXPIRED;
                        addSummary += "\r\n試用期限が切れています。";
                    }
                    else
                    {
                        // Authentication runs under the client list lock as in Logon, although no
                        // connection count is taken here.
                        lock (m_ClientSocketList)
                        {
                            cClientSocket.IsAuthentication = m_cAuthentication.CanAuthentication(cClientSocket.LogonUserName, strPassword, out iAutHenticationError);
                            
                            //  認証OK
                            if (cClientSocket.IsAuthentication)
                            {
                                cClientSocket.AuthenticMode = m_cAuthentication.MODE;       //  認証モード
                                cClientSocket.ConnectStartTime = DateTime.Now;              //  接続開始時間
                                cClientSocket.SetConnectState(CClientSocket.EConnectState.CONNECT);  // 状態を接続中にする。

                                // JobIDの取得
                                {
                                    CUserInfo cUserInfo = new CUserInfo();
                                    if (m_cAuthentication.GetUserInfo(cClientSocket.LogonUserName, out cUserInfo))
                                    {
                                        cClientSocket.JobID = cUserInfo.JobID;
                                    }
                                    else
                                    {
                                        cClientSocket.JobID = 0;
                                    }
                                }

                                // The group IDs are collected before any password change, so the
                                // reply lists them even when the change is then refused with a
                                // CHANGEPASS error.
                                validGroupIdList = GetValidGroupID(cClientSocket.JobID);
                                eAuthenticErr = SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_NONE;

                                // パスワード変更
                                if (fWebChangeKick)
                                {
                                    // データネイチャ認証の場合のみパスワード変更できる
                                    if (CAuthentication.EMode.ACTIVE_DIRECTORY == m_cAuthentication.MODE)
                                    {
                                        // A change is refused in Active Directory mode, and
                                        // otherwise allowed only when SetChangePasswordOfWebReport
                                        // enabled it; in both refusals the authentication itself
                                        // has already succeeded.
                                        eAuthenticErr = SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_CHANGEPASS_ACTIVE_DIRECTORY;
                                    }
                                    else if (m_fCanChangePasswordOfWebReport)
                                    {
                                        // The new password is written to the record looked up by
                                        // the logged-on name, and eAuthenticErr stays
                                        // AUTHENTICATE_ERR_NONE after the change.
                                        CUserInfo cUserInfo = new CUserInfo();
                                        if (m_cAuthentication.GetUserInfo(cClientSocket.LogonUserName, out cUserInfo))
                                        {
                                            cUserInfo.Password = strWebChangePassword;
                                            CUserInfo.SavePassword(cUserInfo);
                                        }
                                    }
                                    else
                                    {
                                        eAuthenticErr = SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_CHANGEPASS_PROHIBITION;
                                    }
                                }
                            }
                            //  認証NG
                            else
                            {
                                // A failure keeps the user-name-or-password error and adds the
                                // reason code and its formatted text to the log summary.
                                eAuthenticErr = SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_USERNAME_OR_PASSWORD;
                                addSummary += string.Format("\r\nエラーコード:{0}\r\nエラーメッセージ:{1}", iAutHenticationError, CCommon.FormatMessage(iAutHenticationError));
                            }
                        }
                    }

                    // 処理結果をセット
                    SendDataList.Add(BitConverter.GetBytes((uint)eAuthenticErr));

                    // Joins the IDs with commas: [3, 5, 9] becomes "3,5,9", and an empty list, as
                    // after a failed authentication, becomes an empty string.
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < validGroupIdList.Count; i++)
                    {
                        if (i != 0)
                        {
                            sb.Append(",");
                        }
                        sb.Append(validGroupIdList[i]);
                    }

                    SendDataList.Add(SCProtocol.GetBytes(sb.ToString()));

                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_AUTHENTICATE;
                    fRet = true;

                    // The same status drives both log entries. The system log gets the connection
                    // details plus addSummary, and the user access log gets the session ID and, on
                    // failure, the error name and reason code.
                    string strStatus = STR_ERROR;
                    if (SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_NONE == eAuthenticErr)
                    {
                        strStatus = STR_SUCCESS;
                    }
                    // ログ出力
                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, strStatus, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo + addSummary, null);

                    string summary = string.Empty;
                    if (SCProtocol.EAuthenticateError.AUTHENTICATE_ERR_NONE == eAuthenticErr)
                    {
                        strStatus = STR_SUCCESS;
                        summary = string.Format("セッションID:{0}", cClientSocket.SessionID);
                    }
                    else
                    {
                        summary = string.Format("セッションID:{0}\r\n{1}({2})", cClientSocket.SessionID, eAuthenticErr.ToString(), iAutHenticationError);
                    }
                    this.WriteUserAccessLog(CLogInfo.EUserAccessLogCategory.LOGON_WEB, cClientSocket.LogonUserName, cClientSocket.WindowsAccountName, strStatus, cClientSocket.IPAddress, cClientSocket.MachineName, cClientSocket.ID.ToString(), 0, summary);
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.ELoginError.LOGIN_ERR_BROKEN_MESSAGE.ToString() + "\r\n" + addSummary, null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message + "\r\n" + addSummary, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Writes a web access log entry for a folder opened through the web report. It needs
        /// exactly 5 fields, stores the names and the address on the connection, and looks up the
        /// user to add the full name, the comment and the first group name. No reply is sent on any
        /// path, and the method returns false.
        /// </summary>
        bool OutputWebAccessLog(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "Webアクセスログ";

            string additionalMessage = string.Empty;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if (5 == sMessage.lstbyDataArr.Count)
                {
                    // クライアントから受信した情報
                    cClientSocket.LogonUserName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_ACCESSLOG.LOGIN_USER_NAME]);
                    cClientSocket.WindowsAccountName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_ACCESSLOG.WINDOWS_ACCOUNT_NAME]);
                    cClientSocket.MachineName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_ACCESSLOG.MACHINE_NAME]);
                    cClientSocket.IPAddress = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_ACCESSLOG.IP_ADDRESS]);
                    string folderName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_WEB_ACCESSLOG.FOLDER_NAME]);

                    cClientSocket.InvalidLivedTime();

                    CUserInfo cUserInfo = new CUserInfo();
                    // An unknown user keeps an empty CUserInfo, so the group lookup below runs for
                    // job ID 0 and yields users when a group of that name exists.
                    if (!m_cAuthentication.GetUserInfo(cClientSocket.LogonUserName, out cUserInfo))
                    {
                        cUserInfo = new CUserInfo();    // ジョブID 0
                    }
                    List<string> groupName = GetValidGroupName(cUserInfo.JobID);

                    string group = string.Empty;
                    // Only the first group name found is logged; a user in no valid group is
                    // logged with an empty group.
                    if (0 < groupName.Count)
                    {
                        group = groupName[0];
                    }

                    SCLog.WriteWebAccessLog(this.LogClient, cClientSocket.LogonUserName, cClientSocket.WindowsAccountName, cUserInfo.FullName, folderName, group, cUserInfo.Comment, cClientSocket.IPAddress, cClientSocket.MachineName);
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.ELoginError.LOGIN_ERR_BROKEN_MESSAGE.ToString() + "\r\n" + additionalMessage, null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message + "\r\n" + additionalMessage, Ex);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Answers a logoff with MSGKEY_SRV_LOGOFF and LOGOFF_ERR_NONE after invalidating the lived
        /// time and writing the system and user access logs. The connection stays in
        /// m_ClientSocketList and keeps its IsAuthentication and JobID values.
        /// </summary>
        bool LogOff(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "ログオフ";

            //IDをもたないため個別で送信
            List<Byte[]>SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                //stateを中で変更するためオブジェクト修正
                cClientSocket.InvalidLivedTime();

                // 処理結果をセット
                SendDataList.Add(BitConverter.GetBytes((uint)SCProtocol.ELogoffError.LOGOFF_ERR_NONE));
                eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_LOGOFF;
                fRet = true;

                CLogInfo.EUserAccessLogCategory category = CLogInfo.EUserAccessLogCategory.LOGOUT;
                // The logout category follows the authentication mode recorded at logon.
                if (CAuthentication.EMode.ACTIVE_DIRECTORY == cClientSocket.AuthenticMode)
                {
                    category = CLogInfo.EUserAccessLogCategory.LOGOUT_AD;
                }
                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, null);
                this.WriteUserAccessLog(category, cClientSocket.LogonUserName, cClientSocket.WindowsAccountName, STR_SUCCESS, cClientSocket.IPAddress, cClientSocket.MachineName, cClientSocket.ID.ToString(), 0, GetConnectIDString(cClientSocket));
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Keep-alive handler: resets the connection's lived time and answers
        /// MSGKEY_SRV_CONNECT_ANS with no data. An exception leaves the key at NOT_VALID, which is
        /// still sent from the finally block.
        /// </summary>
        bool Connect(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "接続確認";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                lock (m_ClientSocketList)
                {
                    cClientSocket.InitializeLivedTime();

                    // 処理結果(正常)をセット
                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_CONNECT_ANS;
                    fRet = true;
                }
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Sends either the public folder list or the function button settings as a file through
        /// the transfer process. The request has one 4-byte field naming the kind; any other kind
        /// falls through the switch and is answered NOT_VALID without data. Both kinds write a temp
        /// file named from the connection ID and the message ID, for example 7-3.tmp, register it
        /// for deletion and reply TRANSFER_LISTEN with the transfer port.
        /// </summary>
        bool UserInfo(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            string functionName = string.Empty;

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if (1 == sMessage.lstbyDataArr.Count)
                {
                    UInt32 iInfoKind = BitConverter.ToUInt32(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_USERINFO.INFORMATION_KIND], 0);

                    // xmlを用意する
                    string strFileName = string.Format(PUB_XML_UNIQUE_FORMAT, cClientSocket.ID, sMessage.unMsgID);
                    string strFilePath = Path.Combine(m_DataNatureTempFolderPath, strFileName);

                    switch (iInfoKind)
                    {
                        case SCProtocol.USERINFO_KIND_PUBLIC_FOLDER:    // パブリックフォルダ情報
                            functionName = "パブリックフォルダ情報の送信";
                            {
                                List<CPublicFolderXml.SFolderInfo> lstFolderInfo = new List<CPublicFolderXml.SFolderInfo>();

                                // Only groups that the connection's JobID belongs to are
                                // considered, and of those only groups whose public folder control
                                // is DO go into the list.
                                List<ulong> VslidGroupIdList = GetValidGroupID(cClientSocket.JobID);

                                bool fCreateParameterFile = false;
                                lock (m_GroupInfo)
                                {
                                    bool fUploadToPublicFolder = false;
                                    CUserInfo cUserInfo = new CUserInfo();
                                    // Upload and parameter-file rights come from the user record
                                    // found by JobID; if none is found, both stay false and every
                                    // listed folder is marked CanUpload false.
                                    if (m_cAuthentication.GetUserInfo(cClientSocket.JobID, out cUserInfo))
                                    {
                                        fUploadToPublicFolder = (cUserInfo.UploadToPublicFolder == CUserInfo.EUploadToPublicFolder.DO);
                                        fCreateParameterFile  = (cUserInfo.CreateParameterFile  == CUserInfo.ECreateParameterFile.DO);
                                    }

                                    foreach (UInt64 id in VslidGroupIdList)
                                    {
                                        if (m_GroupInfo.ContainsKey(id))
                                        {
                                            if (CGroupInfo.EPublicColderControl.DO == m_GroupInfo[id].PublicColderControl)
                                            {
                                                CPublicFolderXml.SFolderInfo folderInfo = new CPublicFolderXml.SFolderInfo();
                                                folderInfo.JobID        = m_GroupInfo[id].JobID;
                                                folderInfo.GroupName    = m_GroupInfo[id].Name;
                                                folderInfo.PublicFolder = m_GroupInfo[id].FolderPublic;
                                                folderInfo.CanUpload    = fUploadToPublicFolder;
                                                lstFolderInfo.Add(folderInfo);
                                            }
                                        }
                                    }
                                }

                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "Publicフォルダ情報をXMLに生成開始", null);

                                CPublicFolderXml cPublicFolderXml = new CPublicFolderXml();
                                cPublicFolderXml.CreateParameterFile = fCreateParameterFile;

                                string summary = string.Format("メッセージID:{0}", sMessage.unMsgID);
                                // CreateXml writes the collected folders to the temp path,
                                // carrying the CreateParameterFile value set above.
                                if (cPublicFolderXml.CreateXml(strFilePath, lstFolderInfo))
                                {
                                    // 作成する前に転送情報の削除要求している場合があるため事前に削除情報追加しておく。
                                    SetDeleteFileList(cClientSocket, sMessage, strFilePath);

                                    // 転送準備
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "ファイルを転送準備開始\r\n" + summary, null);
                                    // On success SendDataList holds the transfer process port. The
                                    // client connects there and reports TRANSFER_END with this
                                    // message ID, which deletes the temp file.
                                    if (FileTransfer(cClientSocket, sMessage, strFilePath, SendDataList))
                                    {
                                        // 転送動作起動
                                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN;
                                        fRet = true;
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "転送完了\r\n" + summary, null);
                                    }
                                    else
                                    {
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "パブリックフォルダ情報の送信準備に失敗しました。\r\n" + summary, null);
                                    }
                                }
                                else
                                {
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "パブリックフォルダ情報の生成に失敗しました。\r\n" + summary, null);
                                }
                            }
                            break;

                        case SCProtocol.USERINFO_KIND_FUNC_BUTTON:      // 登録ボタン情報 
                            {
                                functionName    = "機能ボタン情報の送信";

                                CUserInfo.EFuncButtonControl eFuncButtonControl = CUserInfo.EFuncButtonControl.NONE;
                                ulong unFuncButtonID = 0;
                                string summary;

                                // GetFuncButtonID fails only for a non-zero JobID whose user is
                                // missing or has Invalid authority; the break then leaves the
                                // reply at NOT_VALID.
                                if (!GetFuncButtonID(cClientSocket.JobID, out eFuncButtonControl, out unFuncButtonID))
                                {
                                    summary = string.Format("{0}\r\nメッセージID:{1}\r\nユーザー管理ID:{2}", "無効なユーザーが指定されました。", sMessage.unMsgID, cClientSocket.JobID);
                                    WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                    break;    
                                }

                                summary = string.Format("メッセージID:{0}\r\n機能ボタンID:{1}", sMessage.unMsgID, unFuncButtonID);

                                // When the control is NONE and the button ID is unknown, such as
                                // the 0 returned for user 0, the last key enumerated from
                                // m_FuncButtonInfo is used instead: keys 2 and 5 give 5. An empty
                                // dictionary leaves the ID unchanged, and the lookup below then
                                // logs that no button information exists.
                                if (eFuncButtonControl == CUserInfo.EFuncButtonControl.NONE && !m_FuncButtonInfo.ContainsKey(unFuncButtonID))
                                {
                                    foreach (ulong key in this.m_FuncButtonInfo.Keys)
                                    {
                                        unFuncButtonID = key;
                                    }
                                }

                                if (m_FuncButtonInfo.ContainsKey(unFuncButtonID))
                                {
                                    // Save receives true only when the user's control is DO.
                                    if (m_FuncButtonInfo[unFuncButtonID].Save(strFilePath, CUserInfo.EFuncButtonControl.DO == eFuncButtonControl ? true : false))
                                    {
                                        // 作成する前に削除情報追加しておく。
                                        SetDeleteFileList(cClientSocket, sMessage, strFilePath);

                                        // 転送準備
                                        if (FileTransfer(cClientSocket, sMessage, strFilePath, SendDataList))
                                        {
                                            // 転送動作起動
                                            eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN;
                                            fRet = true;
                                            this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                                        }
                                        else
                                        {
                                            this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "機能ボタン情報の送信準備に失敗しました。\r\n" + summary, null);
                                        }
                                    }
                                    else
                                    {
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "機能ボタン情報の生成に失敗しました。\r\n" + summary, null);
                                    }
                                }
                                else
                                {
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "機能ボタン情報が存在しません。\r\n" + summary, null);
                                }
                            }
                            break;

                        default:
                            break;
                    }
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetUserInfoError.GETUSERINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Changes the password of the login name carried in the message once the old password
        /// checks out through DataNatureAuthentication. In Active Directory mode it is refused with
        /// CHANGEPASS_ERR_ACTIVE_DIRECTORY, and an unknown user or a wrong old password gives
        /// CHANGEPASS_ERR_USERNAME_OR_PASSWORD. A request with exactly 3 fields is answered
        /// MSGKEY_SRV_CHANGE_PASSWORD; other field counts get NOT_VALID.
        /// </summary>
        bool ChangePassword(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "パスワード変更";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;
            
            try
            {
                // 受信メッセージに不足がないかチェックする
                if (3 == sMessage.lstbyDataArr.Count)
                {
                    string strLoginName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CHANGE_PASSWORD.LOGON_NAME]);
                    string strOldPassWord = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CHANGE_PASSWORD.OLD_PASSWORD]);
                    string strNewPassWord = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CHANGE_PASSWORD.NEW_PASSWORD]);

                    SCProtocol.EChangePassError eChangePassError = SCProtocol.EChangePassError.CHANGEPASS_ERR_OTHERS;

                    if (CAuthentication.EMode.ACTIVE_DIRECTORY == m_cAuthentication.MODE)
                    {
                        eChangePassError = SCProtocol.EChangePassError.CHANGEPASS_ERR_ACTIVE_DIRECTORY;
                    }
                    else
                    {
                        // パスワードチェック
                        int iMessageErr = 0;
                        if (!m_cAuthentication.DataNatureAuthentication(strLoginName, strOldPassWord, out iMessageErr))  // パスワードの確認
                        {
                            eChangePassError = SCProtocol.EChangePassError.CHANGEPASS_ERR_USERNAME_OR_PASSWORD;
                        }
                        else
                        {
                            CUserInfo cUserInfo = new CUserInfo();
                            if (m_cAuthentication.GetUserInfo(strLoginName, out cUserInfo))
                            {
                                // The new password is stored through CUserInfo.SavePassword on the
                                // record looked up by the login name from the message.
                                cUserInfo.Password = strNewPassWord;
                                CUserInfo.SavePassword(cUserInfo);

                                // VB.Net版はシステム管理DBのパスワードも更新する処理が存在していたが
                                // システム管理DBは使用しなくなった為、UsersDBAStructのLoginPasswordのみを更新している。

                                // 処理結果をセット
                                SendDataList.Add(BitConverter.GetBytes((uint)SCProtocol.EChangePassError.CHANGEPASS_ERR_NONE));

                                eChangePassError = SCProtocol.EChangePassError.CHANGEPASS_ERR_NONE;
                                fRet = true;

                                string summary = string.Format("メッセージID:{0}\r\nログオンユーザー名:{1}", sMessage.unMsgID, strLoginName);
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                            }
                            else
                            {
                                eChangePassError = SCProtocol.EChangePassError.CHANGEPASS_ERR_USERNAME_OR_PASSWORD;
                            }
                        }
                    }

                    // 処理結果をセット
                    SendDataList.Add(BitConverter.GetBytes((uint)eChangePassError));
                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_CHANGE_PASSWORD;
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch(CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EChangePassError.CHANGEPASS_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch(Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Reports the last write time of a public file. The two fields are the relative path and
        /// the group ID, which GetPublicFileAuthority turns into a full path under the group's
        /// public folder. The reply carries LastWriteTime.Ticks (local time) as 8 bytes, or
        /// FILE_NOT_EXIST when the group is not allowed, the path leaves the folder or the file is
        /// missing.
        /// </summary>
        bool PubFileUpDate(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "パブリックフォルダファイル更新日送信";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if (2 == sMessage.lstbyDataArr.Count)
                {
                    string strPublicFilePath = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_PUBINFI_UPDATE.GET_FILE_PATH]);
                    // The group ID is an 8-byte unsigned value, matching the keys of m_GroupInfo.
                    ulong  nGroupId          = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_PUBINFI_UPDATE.GROUP_ID     ], 0);

                    string strPublicPath = string.Empty;
                    if (this.GetPublicFileAuthority(cClientSocket, nGroupId, strPublicFilePath, out strPublicPath) &&
                        !string.IsNullOrEmpty(strPublicPath) && File.Exists(strPublicPath))
                    {
                        FileInfo cFileInfo = new FileInfo(strPublicPath);

                        // 処理結果をセット
                        SendDataList.Add(BitConverter.GetBytes(cFileInfo.LastWriteTime.Ticks));
                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_PUBFILE_UPDATE;
                        fRet = true;
                        string summary = string.Format("メッセージID:{0}\r\nパブリックファイルパス:{1}\r\n更新日:{2}", sMessage.unMsgID, strPublicPath, cFileInfo.LastWriteTime.ToString("yyyy/MM/dd HH:mm:ss"));
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                    }
                    else
                    {
                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILE_NOT_EXIST;
                        string summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}", "ファイルが存在しません。", sMessage.unMsgID, strPublicPath);
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                    }
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Sends a public file, optionally filtered. The fields are the relative path, the group ID
        /// and a one-byte filter flag, with an optional fourth field holding the data file
        /// password. With the flag set, a data filter must match the file: the client's condition
        /// file is received first, the filter executable runs, and the filtered output is sent with
        /// its record count. Without the flag, a matching auto filter produces its output the same
        /// way; otherwise the file itself is sent, and an .ecox file is sent as a refreshed copy.
        /// </summary>
        bool PubFile(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;
            
            // 機能種別
            string functionName = "パブリックフォルダファイル送信";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;
            
            try
            {
                // 受信メッセージに不足がないかチェックする
                if ((3 == sMessage.lstbyDataArr.Count)||
                    (4 == sMessage.lstbyDataArr.Count))
                {
                    string strPublicPath = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_PUBINFI.GET_FILE_PATH]);
                    ulong nGroupId       = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_PUBINFI.GROUP_ID], 0);
                    bool fFilter         = BitConverter.ToBoolean(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_PUBINFI.FILTER_USE  ], 0);
                    // Without a fourth field the password is empty; EscapeArgument returns it
                    // unchanged, and the format writes an empty quoted value.
                    string strPassword   = String.Empty;
                    if (4 == sMessage.lstbyDataArr.Count)
                    {
                        strPassword = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_PUBINFI.PASSWORD]);
                    }

                    string summary = string.Empty;

                    string strPublicFilePath = string.Empty;
                    // Access is decided before anything else: the group must belong to the
                    // connection's JobID, the group's public folder must be enabled, and the
                    // resolved path must stay inside that folder and exist.
                    if (this.GetPublicFileAuthority(cClientSocket, nGroupId, strPublicPath, out strPublicFilePath) &&
                        !string.IsNullOrEmpty(strPublicFilePath) && File.Exists(strPublicFilePath))
                    {
                        bool fExistAutoFilter = false;
                        string pathAutoFilterSettingFile = string.Empty;

                        #region パブリックフォルダ内のデータファイルが　自動フィルター先フォルダ下であるかの確認
                        // All of the user's groups are passed to the filter executable as one
                        // comma-joined list, for example "3,5", regardless of which group nGroupId
                        // names.
                        List<string> lstGroupId = new List<string>();
                        foreach (ulong key in GetValidGroupID(cClientSocket.JobID))
                        {
                            lstGroupId.Add(key.ToString());
                        }

                        string strlstGroupId = string.Join(",", lstGroupId);

                        // The first effective auto filter whose HasTargetDataFile accepts the
                        // group ID and the relative path as sent by the client is taken, and its
                        // setting file is used below.
                        lock (this.m_AutoFilterInfo)
                        {
                            foreach (CAutoFilterInfo cAutoFilterInfo in this.m_AutoFilterInfo.Values)
                            {
                                if (cAutoFilterInfo.AutoFilterEffective && cAutoFilterInfo.HasTargetDataFile(nGroupId, strPublicPath))
                                {
                                    pathAutoFilterSettingFile = cAutoFilterInfo.PathAutoFilterSetting;
                                    fExistAutoFilter = true;

                                    break;
                                }
                            }
                        }
                        #endregion

                        if (fFilter)
                        {
                            string pathSpecFile = string.Empty;
                            bool fExistFilter = false;

                            // Likewise, the first effective data filter matching the group and the
                            // relative path supplies the filter setting file.
                            lock (this.m_FilterInfo)
                            {
                                foreach (CFilterInfo cFilterInfo in this.m_FilterInfo.Values)
                                {
                                    if (cFilterInfo.FilterEffective && cFilterInfo.HasTargetDataFile(nGroupId, strPublicPath))
                                    {
                                        pathSpecFile = cFilterInfo.PathFilterSetting;
                                        fExistFilter = true;

                                        break;
                                    }
                                }
                            }

                            // データフィルター処理(専用EXE処理)
                            // フィルター対象外の時はエラー
                            if (fExistFilter)
                            {
                                // フィルター条件ファイル取得要求
                                string strHandoverFilePath = Path.Combine(m_DataNatureTempFolderPath, string.Format(TEMP_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID, DateTime.Now.Ticks));

                                // ファイル受信要求
                                if (!FileReceive(cClientSocket, sMessage, strHandoverFilePath, SendDataList))
                                {
                                    // When the receive process cannot be started or reports no
                                    // port within the timeout, the reply stays NOT_VALID with no
                                    // data.
                                    summary = string.Format("{0}\r\nメッセージID:{1}\r\nフィルターの条件ファイルパス:{2}", "フィルターの条件ファイル取得要求に失敗しました。", sMessage.unMsgID, strHandoverFilePath);
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                }
                                else
                                {
                                    // 受信開始の返事を返す
                                    ReplyMessage(cClientSocket, sMessage, SendDataList, SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN);

                                    // メッセージを返したのでリストをクリア
                                    SendDataList.Clear();

                                    // フィルター条件受信プロセス・ハンドルの確認
                                    if (cClientSocket.TransferProcessList.ContainsKey(sMessage.unMsgID))
                                    {
                                        // フィルター条件受信動作が終了したか確認する
                                        cClientSocket.TransferProcessList[sMessage.unMsgID].WaitForExit();

                                        // The condition file is registered under this message ID,
                                        // so the DeleteTransferInfo call after the filter run
                                        // deletes it together with the receive process entry.
                                        this.SetDeleteFileList(cClientSocket, sMessage, strHandoverFilePath);

                                        int nExitCode;
                                        // Exit code 0 from the receive process means the condition
                                        // file arrived; any other code is logged and no filter
                                        // runs.
                                        if (cClientSocket.TransferProcessList[sMessage.unMsgID].GetExitCode(out nExitCode) &&
                                            0 == nExitCode)
                                        {
                                            // The output path has no ticks, so it is the same for
                                            // a given connection and message, for example
                                            // Filter-7-3.csv.
                                            string strTempFilePath = Path.Combine(m_DataNatureTempFolderPath, string.Format(FILTER_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID));
                                            string strParamater = string.Empty;

                                            // When an auto filter also matches, the combined
                                            // format passes both settings and the user's group
                                            // list in one run; otherwise only the data filter
                                            // arguments are used.
                                            if (fExistAutoFilter)
                                            {
                                                strParamater = string.Format(STR_ALL_FILTER_PARAMATER_FORMAT,
                                                                             strPublicFilePath,
                                                                             pathSpecFile,
                                                                             strHandoverFilePath,
                                                                             pathAutoFilterSettingFile,
                                                                             strlstGroupId,
                                                                             strTempFilePath,
                                                                             this.m_DataNatureTempFolderPath,
                                                                             EscapeArgument(strPassword));

                                            }
                                            else
                                            {
                                                strParamater = string.Format(STR_DATA_FILTER_PARAMATER_FORMAT,
                                                                             strPublicFilePath,
                                                                             pathSpecFile,
                                                                             strHandoverFilePath,
                                                                             strTempFilePath,
                                                                             this.m_DataNatureTempFolderPath,
                                                                             EscapeArgument(strPassword)); 
                                            }

                                            CProcessMngr cProcessMngr = new CProcessMngr(Path.Combine(m_SystemFolderPath, EXE_NAME_FILTER), strParamater);
                                            // The filter executable runs synchronously on this
                                            // handler's thread, while the client, already told
                                            // TRANSFER_LISTEN, waits for the final reply.
                                            cProcessMngr.WaitForExit();

                                            // 終了したプロセスに関する情報を削除する
                                            DeleteTransferInfo(cClientSocket, sMessage);

                                            // DeleteTransferInfo just above removed the receive
                                            // process entry and deleted the condition file.
                                            // Removing the entry is required because FileTransfer
                                            // refuses a message ID already in TransferProcessList.
                                            // The output file is then registered under the same
                                            // message ID for the send that follows.
                                            this.SetDeleteFileList(cClientSocket, sMessage, strTempFilePath);

                                            // A non-negative exit code is the number of matching
                                            // records. It is appended after the port that
                                            // FileTransfer adds, so the reply data is the transfer
                                            // port followed by the count.
                                            if (cProcessMngr.GetExitCode(out nExitCode) && 0 <= nExitCode)
                                            {
                                                summary = string.Format("メッセージID:{0}\r\nパブリックファイルパス:{1}\r\n取得件数:{2}",
                                                    sMessage.unMsgID, strTempFilePath, nExitCode);

                                                // 転送準備
                                                if (FileTransfer(cClientSocket, sMessage, strTempFilePath, SendDataList))
                                                {
                                                    // 転送動作起動
                                                    fRet = true;
                                                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN;
                                                    SendDataList.Add(BitConverter.GetBytes(nExitCode)); // フィルター結果件数
                                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                                                }
                                                else
                                                {
                                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "フィルター結果の送信準備に失敗しました。\r\n" + summary, null);
                                                }
                                            }
                                            else
                                            {
                                                // Exit code -1 answers PASSWORD_NOT_VALID without a
                                                // log entry; other failures keep NOT_VALID and are
                                                // logged with the code.
                                                if (ERROR_XDSF_PASSWORD == nExitCode)
                                                {
                                                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_PASSWORD_NOT_VALID;
                                                }
                                                else
                                                {
                                                    summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}\r\nエラーコード:{3}",
                                                    "データフィルター処理に失敗しました。", sMessage.unMsgID, strPublicFilePath, nExitCode);
                                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            summary = string.Format("{0}\r\nメッセージID:{1}\r\nフィルターの条件ファイルパス:{2}\r\nエラーコード:{3}",
                                                "フィルターの条件ファイル取得に失敗しました。", sMessage.unMsgID, strHandoverFilePath, nExitCode);
                                            this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                        }
                                    }
                                    else
                                    {
                                        // Without a process entry for this message ID there is
                                        // nothing to wait on, so the error is logged. The client
                                        // then gets a second reply for the same message ID,
                                        // NOT_VALID without data, after the earlier
                                        // TRANSFER_LISTEN.
                                        summary = string.Format("{0}\r\nメッセージID:{1}", "フィルターの条件受信のプロセスが存在しません。", sMessage.unMsgID);
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                    }
                                }
                            }
                            else
                            {
                                // Filtering was requested but no effective data filter matches
                                // this file, so the answer is FILTER_NOT_CAN.
                                eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILTER_NOT_CAN;
                                summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}", "フィルターと関連づいていません。", sMessage.unMsgID, strPublicFilePath);
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                            }
                        }
                        else
                        {
                            // Without the filter flag an auto filter still applies. The executable
                            // runs with only the auto-filter setting and the group list, and its
                            // output and count are sent as in the filtered case; no file is
                            // received from the client on this path.
                            if (fExistAutoFilter)
                            {
                                int nExitCode = -1;
                                string strTempFilePath = Path.Combine(m_DataNatureTempFolderPath, string.Format(FILTER_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID));
                                string strParamater = string.Format(STR_AUTO_FILTER_PARAMATER_FORMAT,
                                                strPublicFilePath,
                                                pathAutoFilterSettingFile,
                                                strlstGroupId,                                                
                                                strTempFilePath,
                                                this.m_DataNatureTempFolderPath,
                                                EscapeArgument(strPassword));

                                CProcessMngr cProcessMngr = new CProcessMngr(Path.Combine(m_SystemFolderPath, EXE_NAME_FILTER), strParamater);
                                cProcessMngr.WaitForExit();

                                // 終了したプロセスに関する情報を削除する
                                DeleteTransferInfo(cClientSocket, sMessage);

                                // As in the filtered branch, the output file is registered after
                                // DeleteTransferInfo, so it is deleted only when the client later
                                // reports TRANSFER_END for this message.
                                this.SetDeleteFileList(cClientSocket, sMessage, strTempFilePath);

                                if (cProcessMngr.GetExitCode(out nExitCode) && 0 <= nExitCode)
                                {
                                    summary = string.Format("メッセージID:{0}\r\nパブリックファイルパス:{1}\r\n取得件数:{2}",
                                        sMessage.unMsgID, strTempFilePath, nExitCode);
                                    // 転送準備
                                    if (FileTransfer(cClientSocket, sMessage, strTempFilePath, SendDataList))
                                    {
                                        // 転送動作起動
                                        fRet = true;
                                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN;
                                        SendDataList.Add(BitConverter.GetBytes(nExitCode)); // フィルター結果件数
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                                    }
                                    else
                                    {
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "テーブルフィルター結果の送信準備に失敗しました。\r\n" + summary, null);
                                    }
                                }
                                else
                                {
                                    if (ERROR_XDSF_PASSWORD == nExitCode)
                                    {
                                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_PASSWORD_NOT_VALID;
                                    }
                                    else
                                    {
                                        summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}\r\nエラーコード:{3}",
                                        "テーブルフィルター処理に失敗しました。", sMessage.unMsgID, strPublicFilePath, nExitCode);
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                    }
                                }
                            }
                            else
                            {
                                // ファイルフィルター処理

                                // EXCEL ECO形式(*.ecox)ファイルを送信する時は以下を通す （以下仕様、要件として24日に通達が来ていないが対応しておくべき） 【ecactiveと同じ処理】
                                if (Path.GetExtension(strPublicFilePath).ToLower() == ".ecox")
                                {
                                    // An .ecox file is not sent directly. CreateRenewalEcoxFile
                                    // returns a copy in the temp folder, refreshed when the file
                                    // uses variables, and that copy is registered for deletion and
                                    // sent instead.
                                    strPublicFilePath = CreateRenewalEcoxFile(strPublicFilePath);
                                    SetDeleteFileList(cClientSocket, sMessage, strPublicFilePath);
                                }

                                summary = string.Format("メッセージID:{0}\r\nパブリックファイルパス:{1}",sMessage.unMsgID,strPublicFilePath);
                                // 転送準備
                                if (FileTransfer(cClientSocket, sMessage, strPublicFilePath, SendDataList))
                                {
                                    // 転送動作起動
                                    fRet = true;
                                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN;
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                                }
                                else
                                {
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "パブリックファイルの送信準備に失敗しました。\r\n" + summary, null);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The same FILE_NOT_EXIST answer covers a group without access, a path
                        // outside the public folder and a missing file.
                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILE_NOT_EXIST;
                        summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}", "パブリックファイルが見つかりません。", sMessage.unMsgID, strPublicFilePath);
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                    }
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Copies an .ecox file to a random name in the temp folder and, when the file uses
        /// variables, rewrites the copy with current variable values through
        /// CVariableItemMngr.UpdateOfVariable. It returns the copy's path on every path, including
        /// when an exception stops the refresh, so the caller sends whatever the copy holds at that
        /// point.
        /// </summary>
        private string CreateRenewalEcoxFile(string EcoxFilePath)
        {
            // 最新版に更新されたファイルのパスを保持して返すためにローカル変数初期化
            string strLstNotVariableVersionPath = string.Empty;

            string strDeveloperDataPath;
            CVariableMngr cVariableMngr;
            SCDBAccessCommon.SODBCConnectInfo stODBCInfo = new SCDBAccessCommon.SODBCConnectInfo();
            SCDBAccessCommon.SDataBaseInfo stDBInfo = new SCDBAccessCommon.SDataBaseInfo();

            try
            {

                // GetRandomFileName yields a name such as ab12cd34.xyz, and ChangeExtension swaps
                // its random extension for .ecox.
                strLstNotVariableVersionPath = Path.Combine(m_DataNatureTempFolderPath, Path.GetRandomFileName());
                strLstNotVariableVersionPath = Path.ChangeExtension(strLstNotVariableVersionPath, ".ecox");

                // The copy overwrites any existing file with that name.
                File.Copy(EcoxFilePath, strLstNotVariableVersionPath, true);

                // If the server info folder cannot be resolved, the unmodified copy is returned.
                if (!CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerInfo, out strDeveloperDataPath))
                {
                    return strLstNotVariableVersionPath;
                }

                //変数管理クラスのファイルパス取得
                cVariableMngr = new CVariableMngr(Path.Combine(strDeveloperDataPath, "DneVariable.xml"));

                CExtractConditionFile cExtractConditionFile = new CExtractConditionFile();

                // エコXファイルを読み込む
                {
                    // The first read uses empty ODBC connection information only to obtain the
                    // connection and database information stored in the file.
                    CSQLInformationMngr cSqlInformationMngr = new CSQLInformationMngr(new CSchemaMngr(new SCDBAccessCommon.SODBCConnectInfo()), cVariableMngr);
                    cExtractConditionFile.ReadExtractConditionFile(EcoxFilePath, cSqlInformationMngr, out stODBCInfo, out stDBInfo);
                }

                // エコXファイル内に変数が存在するの確認する
                {
                    // The second read, with a schema built from that connection information,
                    // collects the indexes of the variables the file uses; if there are none, the
                    // plain copy is returned as is.
                    CSQLInformationMngr cSqlInformationMngr = new CSQLInformationMngr(new CSchemaMngr(stODBCInfo), cVariableMngr);
                    cExtractConditionFile.ReadExtractConditionFile(EcoxFilePath, cSqlInformationMngr, out stODBCInfo, out stDBInfo);
                    List<int> lstVariableItemMngrIndex;
                    cSqlInformationMngr.GetUseVariableIndexList(out lstVariableItemMngrIndex);
                    if (lstVariableItemMngrIndex.Count == 0)
                    {
                        return strLstNotVariableVersionPath;
                    }
                }

                // 変数情報を更新する
                cVariableMngr.ReadVariableFile(cVariableMngr.VariableFilePath);

                // 変数設定ファイルの更新処理
                {
                    // Writes the updated version of the original file into the copy, after the
                    // variable definitions were reloaded from their file.
                    new CVariableItemMngr().UpdateOfVariable(EcoxFilePath, strLstNotVariableVersionPath);
                }
            }
            catch
            {
                //最新版に更新されなかったファイルのパスを返す
            }

            return strLstNotVariableVersionPath;
        }

        /// <summary>
        /// Handles the client's report that a transfer for this message ID finished. The 4-byte
        /// result is logged, a nonzero value as an error at SIMPLE level, and DeleteTransferInfo
        /// drops the process entry and deletes the files registered for the message. No reply is
        /// sent.
        /// </summary>
        bool TransferEnd(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "ファイル転送終了";

            try
            {
                // 受信メッセージに不足がないかチェックする
                if (1 == sMessage.lstbyDataArr.Count)
                {
                    int iTransferResult = BitConverter.ToInt32(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_TRANSFERRESULT.RESULT], 0);

                    string strStatus = STR_SUCCESS;
                    CLogInfo.ELogLevelDisplay level = CLogInfo.ELogLevelDisplay.STANDARD;
                    if (0 != iTransferResult)
                    {
                        strStatus = STR_ERROR;
                        level = CLogInfo.ELogLevelDisplay.SIMPLE;
                    }

                    fRet = true;
                    string summary = string.Format("メッセージID:{0}\r\n結果:{1}", sMessage.unMsgID, iTransferResult);
                    this.WriteSystemLog(level, functionName, strStatus, GetConnectIDString(cClientSocket), summary, null);
                    
                    // 終了したプロセスに関する情報を削除する
                    DeleteTransferInfo(cClientSocket, sMessage);
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            
            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Clears a message's transfer state on the connection: first the process entry keyed by
        /// message ID, then every file registered under the connection-and-message key, for example
        /// 7-3, each of which is deleted from disk. Both steps lock the connection object, and an
        /// exception is logged and ends the cleanup.
        /// </summary>
        private void DeleteTransferInfo(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            string functionName = "ファイル転送情報の削除";

            try
            {
                // 終了したプロセスに関する情報を削除する
                lock (cClientSocket)
                {
                    if (cClientSocket.TransferProcessList.ContainsKey(sMessage.unMsgID))
                    {
                        cClientSocket.TransferProcessList[sMessage.unMsgID] = null;
                        cClientSocket.TransferProcessList.Remove(sMessage.unMsgID);
                    }
                }

                // 終了したプロセスに関する情報を削除する
                lock (cClientSocket)
                {
                    string strFileId = string.Format(FILE_ID_FORMAT, cClientSocket.ID, sMessage.unMsgID);
                    if (cClientSocket.DeleteFileList.ContainsKey(strFileId))
                    {
                        foreach (string DeleteFilePath in cClientSocket.DeleteFileList[strFileId])
                        {
                            File.Delete(DeleteFilePath);
                        }
                        cClientSocket.DeleteFileList.Remove(strFileId);
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), ex.Message, ex);
            }
        }

        /// <summary>
        /// Receives a file from the client and copies it into a group's public folder. The target
        /// path and authority are resolved first, the file is received into a temp path,
        /// TRANSFER_LISTEN with the receive port is sent at once, and the handler waits for the
        /// receive process to exit. The final reply, MSGKEY_SRV_SEND_PUBFILE, carries one status
        /// code (success, no authority, missing destination folder or save failure), and
        /// DeleteTransferInfo runs last and deletes the temp file.
        /// </summary>
        bool UpLoadToPublicFolder(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "パブリックフォルダへのアップロード";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            // Starts as SEND_PUBFILE rather than NOT_VALID, so even an early failure such as a
            // failed receive reports its status code under this key; only a broken message
            // switches it to NOT_VALID.
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_SEND_PUBFILE;

            try
            {
                // 受信メッセージに不足がないかチェック
                if (2 != sMessage.lstbyDataArr.Count)
                {
                    throw new CBaseException();
                }

                string strPublicRelatePath = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_SEND_PUBFILE.RELATIVE_FILE_PATH]);
                ulong nGroupId = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_SEND_PUBFILE.GROUP_ID], 0);
                string strPublicFilePath = string.Empty;
                // Authority is resolved before the transfer but checked only after the file has
                // been received, so a connection without authority still sends the whole file
                // before it gets UPLOAD_TO_PUBLIC_ERROR_NO_AUTHORITY.
                bool fExistAuthority = GetPublicFileAuthority(cClientSocket, nGroupId, strPublicRelatePath, out strPublicFilePath);
                string strTempFilePath = Path.Combine(m_DataNatureTempFolderPath, string.Format(TEMP_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID, DateTime.Now.Ticks));
                string summary = string.Format("メッセージID:{0}\r\nアップロードファイルパス:{1}", sMessage.unMsgID, strPublicFilePath);

                //ファイル取得開始
                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "開始\r\n" + summary, null);

                // Holds only the port for the early TRANSFER_LISTEN reply, which keeps
                // SendDataList free for the final status code.
                List<Byte[]> iMsgIDByteList = new List<Byte[]>(); // 仮で使用する返事用入れ物

                // ファイル受信要求
                if (!FileReceive(cClientSocket, sMessage, strTempFilePath, iMsgIDByteList))
                {
                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "アップロードファイル要求取得に失敗しました。\r\n" + summary, null);
                    SendDataList.Add(BitConverter.GetBytes(SCProtocol.UPLOAD_TO_PUBLIC_ERROR_REPLY_FILE));
                }
                else
                {
                    // 受信開始の返事を返す
                    ReplyMessage(cClientSocket, sMessage, iMsgIDByteList, SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN);

                    // If no process entry exists or the receive process ends with a nonzero code,
                    // nothing is added to SendDataList and the final reply carries no status code.
                    if (cClientSocket.TransferProcessList.ContainsKey(sMessage.unMsgID))
                    {
                        SetDeleteFileList(cClientSocket, sMessage, strTempFilePath);

                        cClientSocket.TransferProcessList[sMessage.unMsgID].WaitForExit();

                        int exitCode = -1;
                        if ((cClientSocket.TransferProcessList[sMessage.unMsgID].GetExitCode(out exitCode)) &&
                            (0 == exitCode))
                        {
                            // 受信成功
                            // アップロード権限の確認
                            if (!fExistAuthority)
                            {
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "アップロードする権限がありません。\r\n" + strPublicRelatePath + "\r\n" + summary, null);
                                SendDataList.Add(BitConverter.GetBytes(SCProtocol.UPLOAD_TO_PUBLIC_ERROR_NO_AUTHORITY));
                            }
                            // ディレクトリチェック
                            else if (!Directory.Exists(Path.GetDirectoryName(strPublicFilePath)))
                            {
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "アップロード先のフォルダが存在しません。\r\n" + summary, null);
                                SendDataList.Add(BitConverter.GetBytes(SCProtocol.UPLOAD_TO_PUBLIC_ERROR_NOT_EXIST_DESTINATION));
                            }
                            // ファイル保存
                            else
                            {
                                try
                                {
                                    // An existing file at the target path is overwritten.
                                    File.Copy(strTempFilePath, strPublicFilePath, true);

                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "完了\r\n" + summary, null);
                                    SendDataList.Add(BitConverter.GetBytes(SCProtocol.UPLOAD_TO_PUBLIC_SUCCESS));
                                    fRet = true;
                                }
                                catch(Exception ex)
                                {
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "アップロードファイルの保存に失敗しました。\r\n" + summary, ex);
                                    SendDataList.Add(BitConverter.GetBytes(SCProtocol.UPLOAD_TO_PUBLIC_ERROR_CANNOT_SAVE));
                                }
                            }
                        }
                    }
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
                eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
                SendDataList.Add(BitConverter.GetBytes(SCProtocol.UPLOAD_TO_PUBLIC_ERROR_UNKOWN));
            }
            finally
            {
                // The final reply and the cleanup run on every path, after the early
                // TRANSFER_LISTEN reply when one was sent.
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);

                // 終了したプロセスに関する情報を削除する
                DeleteTransferInfo(cClientSocket, sMessage);
            }

            // 戻り値
            return fRet;
        }

        /// <summary>
        /// Returns only the record count a data filter would produce. The flow matches PubFile's
        /// filtered branch: the client's condition file is received, the filter executable runs
        /// with a MODE 1 format, and the exit code is sent as a 4-byte count under
        /// MSGKEY_SRV_FILTER_COUNT instead of the output file. A matching data filter is required
        /// even when an auto filter also matches; without one the answer is FILTER_NOT_CAN.
        /// </summary>
        bool FilterCount(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "データフィルター結果件数取得";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if ((2 == sMessage.lstbyDataArr.Count) ||
                    (3 == sMessage.lstbyDataArr.Count))
                {
                    string strPublicPath = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_COUNT.PUBLIC_FILE_PATH]);
                    ulong  nGroupId       = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_COUNT.GROUP_ID], 0);
                    string strPassword    = String.Empty;
                    if (3 == sMessage.lstbyDataArr.Count)
                    {
                        // The optional third field is read through the
                        // INDEX_MESSAGE_GET_FILTER_COUNT_ENC layout.
                        strPassword = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_COUNT_ENC.PASSWORD]);
                    }

                    string summary = string.Empty;

                    string strPublicFilePath = string.Empty;
                    if (this.GetPublicFileAuthority(cClientSocket, nGroupId, strPublicPath, out strPublicFilePath) &&
                        !string.IsNullOrEmpty(strPublicFilePath) && File.Exists(strPublicFilePath))
                    {
                        bool fExistAutoFilter = false;
                        string pathAutoFilterSettingFile = string.Empty;

                        #region パブリックフォルダ内のデータファイルが　自動フィルター先フォルダ下であるかの確認
                        List<string> lstGroupId = new List<string>();
                        foreach (ulong key in GetValidGroupID(cClientSocket.JobID))
                        {
                            lstGroupId.Add(key.ToString());
                        }

                        string strlstGroupId = string.Join(",", lstGroupId);

                        lock (this.m_AutoFilterInfo)
                        {
                            foreach (CAutoFilterInfo cAutoFilterInfo in this.m_AutoFilterInfo.Values)
                            {
                                if (cAutoFilterInfo.AutoFilterEffective && cAutoFilterInfo.HasTargetDataFile(nGroupId, strPublicPath))
                                {
                                    pathAutoFilterSettingFile = cAutoFilterInfo.PathAutoFilterSetting;
                                    fExistAutoFilter = true;

                                    break;
                                }
                            }
                        }
                        #endregion

                        bool fExistFilter = false;
                        string pathSpecFile = string.Empty;

                        lock (this.m_FilterInfo)
                        {
                            foreach (CFilterInfo cFilterInfo in this.m_FilterInfo.Values)
                            {
                                if (cFilterInfo.FilterEffective && cFilterInfo.HasTargetDataFile(nGroupId, strPublicPath))
                                {
                                    pathSpecFile = cFilterInfo.PathFilterSetting;
                                    fExistFilter = true;

                                    break;
                                }
                            }
                        }

                        if (fExistFilter)
                        {
                            // フィルター条件ファイル取得要求
                            string strHandoverFilePath = Path.Combine(m_DataNatureTempFolderPath, string.Format(TEMP_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID, DateTime.Now.Ticks));

                            // ファイル受信要求
                            if (!FileReceive(cClientSocket, sMessage, strHandoverFilePath, SendDataList))
                            {
                                summary = string.Format("{0}\r\nメッセージID:{1}\r\nフィルターの条件ファイルパス:{2}", "フィルターの条件ファイル取得要求に失敗しました。", sMessage.unMsgID, strHandoverFilePath);
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                            }
                            else
                            {
                                // 受信開始の返事を返す
                                ReplyMessage(cClientSocket, sMessage, SendDataList, SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN);

                                // メッセージを返したのでリストをクリア
                                SendDataList.Clear();

                                // フィルター条件受信プロセス・ハンドルの確認
                                if (cClientSocket.TransferProcessList.ContainsKey(sMessage.unMsgID))
                                {
                                    // フィルター条件受信動作が終了したか確認する
                                    cClientSocket.TransferProcessList[sMessage.unMsgID].WaitForExit();

                                    // Registered so that the DeleteTransferInfo call after the run
                                    // deletes the condition file.
                                    this.SetDeleteFileList(cClientSocket, sMessage, strHandoverFilePath);

                                    int nExitCode;
                                    if (cClientSocket.TransferProcessList[sMessage.unMsgID].GetExitCode(out nExitCode) &&
                                        0 == nExitCode)
                                    {
                                        string strTempFilePath = Path.Combine(m_DataNatureTempFolderPath, string.Format(FILTER_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID));
                                        string strParamater = string.Empty;

                                        if (fExistAutoFilter)
                                        {
                                            strParamater = string.Format(STR_ALL_FILTER_COUNT_PARAMATER_FORMAT,
                                                                         strPublicFilePath,
                                                                         pathSpecFile,
                                                                         strHandoverFilePath,
                                                                         pathAutoFilterSettingFile,
                                                                         strlstGroupId,
                                                                         strTempFilePath,
                                                                         this.m_DataNatureTempFolderPath,
                                                                         EscapeArgument(strPassword));
                                        }
                                        else
                                        {
                                            strParamater = string.Format(STR_DATA_FILTER_COUNT_PARAMATER_FORMAT,
                                                                         strPublicFilePath,
                                                                         pathSpecFile,
                                                                         strHandoverFilePath,
                                                                         strTempFilePath,
                                                                         this.m_DataNatureTempFolderPath,
                                                                         EscapeArgument(strPassword)); 
                                        }

                                        CProcessMngr cProcessMngr = new CProcessMngr(Path.Combine(m_SystemFolderPath, EXE_NAME_FILTER), strParamater);
                                        cProcessMngr.WaitForExit();

                                        // 終了したプロセスに関する情報を削除する
                                        DeleteTransferInfo(cClientSocket, sMessage);

                                        // The MODE 1 run's output path is still registered, so
                                        // whatever the executable leaves there is deleted by a
                                        // later DeleteTransferInfo for this message ID.
                                        this.SetDeleteFileList(cClientSocket, sMessage, strTempFilePath);

                                        // The count is the exit code itself: an exit code of 120
                                        // is replied as the 4 bytes of 120.
                                        if (cProcessMngr.GetExitCode(out nExitCode) && 0 <= nExitCode)
                                        {
                                            SendDataList.Add(BitConverter.GetBytes(nExitCode));
                                            eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILTER_COUNT;
                                            fRet = true;
                                            summary = string.Format("メッセージID:{0}", sMessage.unMsgID);
                                            this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                                        }
                                        else
                                        {
                                            if (ERROR_XDSF_PASSWORD == nExitCode)
                                            {
                                                eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_PASSWORD_NOT_VALID;
                                            }
                                            else
                                            {
                                                summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}\r\nエラーコード:{3}",
                                                "データフィルター処理に失敗しました。", sMessage.unMsgID, strPublicFilePath, nExitCode);
                                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        summary = string.Format("{0}\r\nメッセージID:{1}\r\nフィルターの条件ファイルパス:{2}\r\nエラーコード:{3}",
                                            "フィルターの条件ファイル取得に失敗しました。", sMessage.unMsgID, strHandoverFilePath, nExitCode);
                                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                    }
                                }
                                else
                                {
                                    summary = string.Format("{0}\r\nメッセージID:{1}", "フィルターの条件受信のプロセスが存在しません。", sMessage.unMsgID);
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                }
                            }
                        }
                        else
                        {
                            eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILTER_NOT_CAN;
                            summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}", "フィルターと関連づいていません。", sMessage.unMsgID, strPublicFilePath);
                            this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                        }
                    }
                    else
                    {
                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILE_NOT_EXIST;
                        summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}", "パブリックファイルが見つかりません。", sMessage.unMsgID, strPublicFilePath);
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                    }
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        // 補足情報の転送
        bool FilterSppfile(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "補足情報の転送";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            // Builds the supplement information file for a public file through the first effective
            // data filter that matches it, and sends that file through the transfer process. The
            // fields are the relative path and the group ID, with an optional password that stays
            // null when absent and is passed as is to CreateFilterSupplementFile. No matching
            // filter or a failed build answers FILTER_NOT_CAN, and a rejected password answers
            // PASSWORD_NOT_VALID.
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if ((2 == sMessage.lstbyDataArr.Count) ||
                    (3 == sMessage.lstbyDataArr.Count))
                {
                    string strPublicPath = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_SUPLEMENT.PUBLIC_FILE_PATH]);
                    ulong nGroupId       = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_SUPLEMENT.GROUP_ID], 0);
                    string strPassword = null;
                    if (3 == sMessage.lstbyDataArr.Count)
                    {
                        strPassword = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_SUPLEMENT_ENC.PASSWORD]);
                    }


                    string summary = string.Empty;

                    // 対象のパブリックフォルダからExcel ECO形式ファイルパスを取得する。
                    string strPublicFilePath = string.Empty;
                    if (this.GetPublicFileAuthority(cClientSocket, nGroupId, strPublicPath, out strPublicFilePath) &&
                        !string.IsNullOrEmpty(strPublicFilePath) && File.Exists(strPublicFilePath))
                    {
                        // 補足情報ファイル生成成功か
                        bool        bSuccessSupplementFile      = false;

                        // 専用フィルター一致か
                        bool        bFilter                     = false;

                        // 補足情報ファイルパス
                        string      strTempSupplementFilePath   = Path.Combine(m_DataNatureTempFolderPath, string.Format(TEMP_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID, DateTime.Now.Ticks));

                        uint        iGetDwRet                   =  0;
                        CImportHelper.EMthRetOfReadXML iGetEnRet                   = 0;
                        string      strGetPstrErrFilePath       = string.Empty;

                        // Only the first matching filter is tried; both success and failure leave
                        // the loop.
                        lock (this.m_FilterInfo)
                        {
                            foreach (CFilterInfo cFilterInfo in this.m_FilterInfo.Values)
                            {
                                if (cFilterInfo.FilterEffective && cFilterInfo.HasTargetDataFile(nGroupId, strPublicPath))
                                {
                                    // 専用フィルター一致
                                    bFilter = true;

                                    // フィルター条件設定ファイルパスが正常かチェックしながら
                                    // 補足情報ファイルを生成する
                                    if (cFilterInfo.CreateFilterSupplementFile(
                                        strPublicFilePath,                  // in     : データファイルフルパス
                                        strPassword,                        // in     : データファイル用パスワード(これと同一のパスワードとして保存する)
                                        strTempSupplementFilePath,          // in     : 補足情報ファイルフルパス
                                        ref iGetDwRet,                      // out    : dwRet
                                        ref iGetEnRet,                      // out    : enRet
                                        ref strGetPstrErrFilePath           // in/out : 失敗時：エラーファイルパス
                                        ))
                                    {
                                        bSuccessSupplementFile = true;
                                        SetDeleteFileList(cClientSocket, sMessage, strTempSupplementFilePath);
                                        break;
                                    }

                                    // A password rejected by the data file returns straight from
                                    // inside the lock; the finally block still sends
                                    // PASSWORD_NOT_VALID, and the lock is released on the way out.
                                    if (CFilterInfo.INVALID_XDSF_PASSWORD == iGetDwRet)
                                    {
                                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_PASSWORD_NOT_VALID;
                                        return fRet;
                                    }

                                    summary = string.Format("{0}\r\nメッセージID:{1}\r\ndwRet:{2}\r\nenRet:{3}\r\npstrErrFilePath\t:{4}",
                                    "補足情報ファイルの生成に失敗しました。",
                                    sMessage.unMsgID,
                                    iGetDwRet,                      // out : dwRet
                                    iGetEnRet,                      // out : enRet
                                    strGetPstrErrFilePath           // in/out : 失敗時：エラーファイルパス
                                    );

                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                                    break;
                                }
                            }
                        }

                        // 専用フィルター一致した場合は転送結果がOkだった場合
                        // それ以外はエラー番号
                        if (bFilter && bSuccessSupplementFile)
                        {
                            summary = string.Format("メッセージID:{0}\r\n補足情報ファイルパス:{1}", sMessage.unMsgID, strTempSupplementFilePath);
                            // 転送準備
                            if (FileTransfer(cClientSocket, sMessage, strTempSupplementFilePath, SendDataList))
                            {
                                // 転送動作起動
                                fRet = true;
                                eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN;
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                            }
                            else
                            {
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "補足情報ファイルの転送準備に失敗しました。\r\n" + summary, null);
                            }
                        }
                        else
                        {
                            eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILTER_NOT_CAN;
                        }
                    }
                    else
                    {
                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILE_NOT_EXIST;
                        summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}", "パブリックファイルが見つかりません。", sMessage.unMsgID, strPublicFilePath);
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                    }
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        // ひな形ファイルの転送
        bool FilterTmpFile(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "ひな形ファイルの転送";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            // Sends the filter setting file of the first effective data filter that matches the
            // public file, so the client can load the template. The setting file itself is
            // transferred and is not registered for deletion; if no filter matches, the answer is
            // FILTER_NOT_CAN.
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;
            
            try
            {
                // 受信メッセージに不足がないかチェックする
                if (2 == sMessage.lstbyDataArr.Count)
                {
                    string strPublicPath = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_RECIPE.PUBLIC_FILE_PATH]);
                    ulong  nGroupId      = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_GET_FILTER_RECIPE.GROUP_ID], 0);

                    string summary = string.Empty;

                    // 対象のパブリックフォルダからExcel ECO形式ファイルパスを取得する。
                    string strPublicFilePath = string.Empty;
                    if (this.GetPublicFileAuthority(cClientSocket, nGroupId, strPublicPath, out strPublicFilePath) &&
                        !string.IsNullOrEmpty(strPublicFilePath) && File.Exists(strPublicFilePath))
                    {
                        bool   bExistFilter = false;
                        string pathSpecFile = string.Empty;
                        lock (this.m_FilterInfo)
                        {
                            foreach (CFilterInfo cFilterInfo in this.m_FilterInfo.Values)
                            {
                                if (cFilterInfo.FilterEffective && cFilterInfo.HasTargetDataFile(nGroupId, strPublicPath))
                                {
                                    
                                    pathSpecFile = cFilterInfo.PathFilterSetting;
                                    bExistFilter = true;
                                    break;
                                }
                            }
                        }

                        if (bExistFilter)
                        {
                            summary = string.Format("メッセージID:{0}\r\nひな形ファイルパス:{1}", sMessage.unMsgID, pathSpecFile);
                            // 転送準備
                            if (FileTransfer(cClientSocket, sMessage, pathSpecFile, SendDataList))
                            {
                                // 転送動作起動
                                fRet = true;
                                eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_TRANSFER_LISTEN;
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                            }
                            else
                            {
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "ひな形ファイルの送信準備に失敗しました。\r\n" + summary, null);
                            }

                        }
                        else
                        {
                            eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILTER_NOT_CAN;
                        }
                    }
                    else
                    {
                        eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILE_NOT_EXIST;
                        summary = string.Format("{0}\r\nメッセージID:{1}\r\nパブリックファイルパス:{2}", "パブリックファイルが見つかりません。", sMessage.unMsgID, strPublicFilePath);
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                    }
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;
        }

        // データ抽出の実行
        bool ExcuteServerDataExtract(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "データ抽出の実行";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            // Runs a data extraction defined by a condition file that the client sends. The single
            // 8-byte field selects the mode: 0 writes the extracted rows to a CSV in the temp
            // folder and stores its path on the connection for SendDataExtractFile, and any other
            // value only counts the rows. Once the file has arrived, the final reply
            // MSGKEY_SRV_SEND_EXTRACT carries a 4-byte result code and a 4-byte count.
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェック
                if (1 != sMessage.lstbyDataArr.Count)
                {
                    throw new CBaseException();
                }

                ulong  nCountOnly      = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_SEND_EXTRACT.COUNT_ONLY], 0);
                string strTempFilePath = Path.Combine(m_DataNatureTempFolderPath, string.Format(TEMP_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID, DateTime.Now.Ticks));
                // The .tmp extension of the temp name is replaced with
                // SCDBAccessCommon.EXTRACT_FILE_EXT.
                strTempFilePath = Path.ChangeExtension(strTempFilePath, SCDBAccessCommon.EXTRACT_FILE_EXT);

                //ファイル受信
                string summary = string.Format("メッセージID:{0}\r\n抽出条件ファイル:{1}", sMessage.unMsgID, strTempFilePath);
                List<Byte[]> iMsgIDByteList = new List<Byte[]>(); // 仮で使用する返事用入れ物
                if (!FileReceive(cClientSocket, sMessage, strTempFilePath, iMsgIDByteList))
                {
                    WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "抽出条件ファイル取得に失敗しました。\r\n" + summary, null);
                    // A failed receive start sends LEN_MESSAGE_FILETRANSFER_ERROR as data, but
                    // under the NOT_VALID key because eMsgKey is not changed.
                    SendDataList.Add(BitConverter.GetBytes(SCProtocol.LEN_MESSAGE_FILETRANSFER_ERROR));
                }
                else
                {
                    // 受信開始の返事を返す
                    ReplyMessage(cClientSocket, sMessage, iMsgIDByteList, SCProtocol.EMsgKey.MSGKEY_SRV_SEND_EXTRACT);

                    // The early reply used MSGKEY_SRV_SEND_EXTRACT carrying the receive port, the
                    // same key as the final reply. If no process entry exists or the receive
                    // fails, SendDataList stays empty and the final reply is NOT_VALID without
                    // data.
                    if (cClientSocket.TransferProcessList.ContainsKey(sMessage.unMsgID))
                    {
                        SetDeleteFileList(cClientSocket, sMessage, strTempFilePath);

                        cClientSocket.TransferProcessList[sMessage.unMsgID].WaitForExit();

                        int exitCode = -1;
                        if ((cClientSocket.TransferProcessList[sMessage.unMsgID].GetExitCode(out exitCode)) &&
                            (0 == exitCode))
                        {
                            // 受信成功
                            int iDataCount  = 0;
                            string systemDirectory = string.Empty;
                            CCommonFile.GetDneSpecialFolder(CCommonFile.EDneSpecialFolder.ServerSystem, out systemDirectory);
                            SCProtocol.EExtractError eExtractError;

                            CDBAExcuteInfo cDBAExcuteInfo = new CDBAExcuteInfo();
                            cDBAExcuteInfo.ClientSendExtract = true;//クライアント送信抽出有効
                            cDBAExcuteInfo.nDataCount = 0;//本メソッド引数の pnCount と意図が重複してるが　過去のコードのまま代入しておく
                            // The output path is a fresh temp name with new ticks and a .csv
                            // extension, separate from the condition file.
                            cDBAExcuteInfo.OutPutFilePath = Path.ChangeExtension(Path.Combine(m_DataNatureTempFolderPath, string.Format(TEMP_FILE_NAME_FORMAT, cClientSocket.ID, sMessage.unMsgID, DateTime.Now.Ticks)),".csv");
                            cDBAExcuteInfo.SpecFilePath = strTempFilePath;//ファイルパスいずれも受信したファイルのフルパス
                            cDBAExcuteInfo.LogClient = this.LogClient;
                            cDBAExcuteInfo.SystemDirectory = systemDirectory;
                            // Variables are read from Info\DneVariable.xml below the server system
                            // folder.
                            cDBAExcuteInfo.VariableMngr = new CVariableMngr(Path.Combine(cDBAExcuteInfo.SystemDirectory, "Info\\DneVariable.xml"));

                            if (0ul == nCountOnly)
                            {
                                // The path is stored before the extraction runs, so a failed run
                                // also leaves it on the connection; SendDataExtractFile then
                                // answers FILE_NOT_EXIST when no file was written.
                                cClientSocket.DataExtractFile = cDBAExcuteInfo.OutPutFilePath;

                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "抽出開始\r\n" + summary, null);

                                // 抽出
                                SCExport.ERetValue eRetVal = SCExport.SchedeuleExecute(cDBAExcuteInfo);
                                if (SCExport.ERetValue.SUCCESS == eRetVal)
                                {
                                    iDataCount = cDBAExcuteInfo.OutputCount;
                                    eExtractError = SCProtocol.EExtractError.EXTRACT_ERR_NONE;
                                    fRet = true;
                                }
                                else
                                {
                                    eExtractError = SCProtocol.EExtractError.EXTRACT_ERR_CREATE_FILE;
                                }

                                // The CSV is registered for deletion under this request's message
                                // ID.
                                SetDeleteFileList(cClientSocket, sMessage, cClientSocket.DataExtractFile);
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "抽出終了\r\n" + summary + "\r\n" + eExtractError.ToString(), null);
                            }
                            else
                            {
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "件数取得開始", null);

                                SCExport.ERetValue eRetVal = SCExport.ERetValue.FAILED;
                                // Count mode writes no output file; iDataCount is filled directly
                                // and sent in the reply.
                                eRetVal = SCExport.GetExtractDataCount(cDBAExcuteInfo, out iDataCount);
                                if (SCExport.ERetValue.SUCCESS == eRetVal)
                                {
                                    fRet = true;
                                    eExtractError = SCProtocol.EExtractError.EXTRACT_ERR_NONE;
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), string.Format("取得件数：{0:#,0}", iDataCount), null);
                                }
                                else
                                {
                                    eExtractError = SCProtocol.EExtractError.EXTRACT_ERR_CREATE_FILE;
                                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), eRetVal.ToString(), null);
                                }
                                
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), "件数取得終了", null);
                            }

                            // 返事をセット
                            eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_SEND_EXTRACT;
                            SendDataList.Add(BitConverter.GetBytes((UInt32)eExtractError));                             // 結果コード
                            SendDataList.Add(BitConverter.GetBytes(iDataCount));                                        // 件数(Int32)

                        }
                    }
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EExtractError.EXTRACT_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;

        }

        // データ抽出結果の送信
        bool SendDataExtractFile(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // Sends the CSV from the last full extraction on this connection, for a request that
            // carries no fields. The key is set to GET_EXTRACT_FILE before the transfer starts, so
            // a failed transfer start is answered with that key and no port; a missing path or
            // file gets FILE_NOT_EXIST.
            string functionName = "データ抽出結果の送信";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェック
                if (0 != sMessage.lstbyDataArr.Count)
                {
                    throw new CBaseException();
                }

                if (File.Exists(cClientSocket.DataExtractFile))
                {
                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_GET_EXTRACT_FILE;

                    // 転送準備
                    string summary = string.Format("メッセージID:{0}\r\nデータ抽出ファイルパス:{1}", sMessage.unMsgID, cClientSocket.DataExtractFile);
                    if (FileTransfer(cClientSocket, sMessage, cClientSocket.DataExtractFile, SendDataList))
                    {
                        // 転送動作起動
                        fRet = true;
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                    }
                    else
                    {
                        this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "データ抽出ファイルの送信準備に失敗しました。\r\n" + summary, null);
                    }
                }
                else
                {
                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_FILE_NOT_EXIST;
                    string summary = string.Format("{0}\r\nメッセージID:{1}\r\nデータ抽出ファイルパス:{2}", "データ抽出ファイルが見つかりません。", sMessage.unMsgID, cClientSocket.DataExtractFile);
                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), summary, null);
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetPubInfoError.GETPUBINFO_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex); 
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }

            // 戻り値
            return fRet;

        }

        // ライセンスオプション情報の送信
        bool SendLicenseOption(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            // 戻り値
            bool fRet = false;

            // 機能種別
            string functionName = "ライセンスオプション情報の送信";

            //IDをもたないため個別で送信
            List<Byte[]> SendDataList = new List<Byte[]>();
            // Reports the two licence options set through SetLicensingFlgOfOnMemMode and
            // SetLicensingFlgOfNativeDriver, each as a one-byte boolean, for a request with no
            // fields.
            SCProtocol.EMsgKey eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_MSG_NOT_VALID;

            try
            {
                // 受信メッセージに不足がないかチェックする
                if (0 == sMessage.lstbyDataArr.Count)
                {
                    // 返事をセット.
                    SendDataList.Add(BitConverter.GetBytes(m_fLicensing_OnMem));
                    SendDataList.Add(BitConverter.GetBytes(m_fLicensing_NativeDriver));
                    eMsgKey = SCProtocol.EMsgKey.MSGKEY_SRV_LICENSE_OPTION;
                    fRet = true;

                    string summary = string.Format("メッセージID:{0}\r\nオンメモリ・モード使用許可:{1}\r\nネイティブドライバー使用許可:{2}", sMessage.unMsgID, m_fLicensing_OnMem.ToString(), m_fLicensing_NativeDriver.ToString());
                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), summary, null);
                }
                else
                {
                    throw new CBaseException();
                }
            }
            catch (CBaseException)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), SCProtocol.EGetLicenseOptionError.GETLICENSEOPT_ERR_BROKEN_MESSAGE.ToString(), null);
            }
            catch (Exception Ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }
            finally
            {
                ReplyMessage(cClientSocket, sMessage, SendDataList, eMsgKey);
            }
            // 戻り値
            return fRet;
        }
        
        /// <summary>
        /// Writes a file access log entry reported by the client. Exactly 9 fields are needed, and
        /// other counts are ignored without a log entry. LOG_MESSAGE is treated as a path relative
        /// to the group's public folder: with authority, strPath receives the full path, and
        /// without it strPath stays empty, but the entry is written in both cases. No reply is
        /// sent.
        /// </summary>
        bool ClientLog(CClientSocket cClientSocket, SCProtocol.SMessage sMessage)
        {
            bool fRet = false;

            try
            {
                if (9 == sMessage.lstbyDataArr.Count)
                {
                    UInt32 unCategory = BitConverter.ToUInt32(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.CATEGORY], 0);
                    UInt32 unOperation = BitConverter.ToUInt32(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.OPERATION], 0);
                    UInt32 unStatus = BitConverter.ToUInt32(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.STATUS], 0);
                    string strLogMsg = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.LOG_MESSAGE]);
                    UInt64 unGroupId = BitConverter.ToUInt64(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.GROUP_ID], 0);
                    Int32 nProcessId = BitConverter.ToInt32(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.PROCESS_ID], 0);
                    string strProcName = SCProtocol.GetString(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.PROCESS_NAME]);
                    bool fSrcOnMemMode = BitConverter.ToBoolean(sMessage.lstbyDataArr[(int)SCProtocol.INDEX_MESSAGE_CLIENTLOG.FILE_SRC_ONMEM_MODE], 0);

                    string strPath = String.Empty;
                    if (GetPublicFileAuthority(cClientSocket, unGroupId, strLogMsg, out strPath))
                    {
                        // The process name goes into the strMessage position of
                        // WriteFileAccessLog, and the client's LOG_MESSAGE goes in as the virtual
                        // path.
                        WriteFileAccessLog(cClientSocket, unCategory, unOperation, unStatus, String.Format("接続ID:{0}", cClientSocket.ID), nProcessId.ToString(), unGroupId.ToString(), strLogMsg, strPath, strProcName, fSrcOnMemMode);
                    }
                    else
                    {
                        WriteFileAccessLog(cClientSocket, unCategory, unOperation, unStatus, String.Format("接続ID:{0}", cClientSocket.ID), nProcessId.ToString(), unGroupId.ToString(), strLogMsg, strPath, strProcName, fSrcOnMemMode);
                    }
                }
            }
            catch (Exception Ex)
            {
                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "クライアントログの送信", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), Ex.Message, Ex);
            }

            return fRet;
        }

        //--------------------------------------------------------------------------
        // 機　能：パブリックフォルダファイルの取得
        // 引　数：	
        //		cClientSocket	        ：要求元のソケット
        //		ulGroupID	            ：要求元のグループフォルダー管理ID
        //		PublicRelativeFilePath  ：要求ファイル相対パス
        //		PublicFilePath          ：要求ファイルフルパス
        // 戻り値：
        //		false	        ：権限無し
        //		true	        ：権限あり
        //--------------------------------------------------------------------------
        bool GetPublicFileAuthority(CClientSocket cClientSocket, UInt64 ulGroupID, string PublicRelativeFilePath, out string PublicFilePath)
        {
            // Grants access when the group is one of the connection's valid groups by JobID, the
            // group's public folder control is DO, and the resolved path stays inside that folder.
            // PublicFilePath stays empty unless access is granted.
            bool ret = false;
            PublicFilePath = string.Empty;

            if (GetValidGroupID(cClientSocket.JobID).Contains(ulGroupID))
            {
                lock (m_GroupInfo)
                {
                    if (m_GroupInfo.ContainsKey(ulGroupID) && CGroupInfo.EPublicColderControl.DO == m_GroupInfo[ulGroupID].PublicColderControl)
                    {
                        int nCutPath = PublicRelativeFilePath.IndexOf('\\') + 1;
                        string strFolderPublic = m_GroupInfo[ulGroupID].FolderPublic;
                        string strCombinedPath = Path.Combine(strFolderPublic, PublicRelativeFilePath.Substring(nCutPath));
                        // A rooted path makes Path.Combine return it unchanged, and .. segments
                        // can climb out of the folder; IsPathInFolder rejects any result that ends
                        // up outside FolderPublic.
                        if (IsPathInFolder(strFolderPublic, strCombinedPath))
                        {
                            PublicFilePath = strCombinedPath;
                            ret = true;
                        }

                    }
                }
            }

            return ret;
        }

        // パスが指定フォルダ配下に収まっているかの確認
        private static bool IsPathInFolder(string baseFolder, string path)
        {
            // Normalises both paths with GetFullPath, which resolves .. segments, and compares
            // them case-insensitively with exactly one trailing separator added. The base folder
            // therefore matches itself and its contents but not a sibling that shares its prefix:
            // C:\Pub\ is not a prefix of C:\Public\x\. Empty input stands for the current
            // directory, and any exception from an invalid path returns false.
            try
            {
                string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(string.IsNullOrEmpty(path) ? "." : path)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        //--------------------------------------------------------------------------
        // 機　能：機能ボタンIDを同時に取得
        // 引　数：	
        //		ulUserID	        ：ユーザーID
        //		eFuncButtonControl  ：機能ボタン管理基準
        //		unFuncButtonID	    ：機能ボタン管理ID
        //
        // 注意点：無効なユーザーはfalseを返却
        //--------------------------------------------------------------------------
        private bool GetFuncButtonID(ulong ulUserID, out CUserInfo.EFuncButtonControl eFuncButtonControl, out ulong unFuncButtonID)
        {
            // Returns true with control NONE and button ID 0 for user 0, true with the user's own
            // button ID and control for a valid user, and false for a non-zero user that is
            // missing or has Invalid authority. The loop over the keys changes neither output.
            bool ret = true;
            eFuncButtonControl = CUserInfo.EFuncButtonControl.NONE;
            unFuncButtonID = 0;

            // 旧なぞ仕様
            // 無効なユーザーは正常に機能を使用できることになります。
            if (ulUserID == 0)
            {
                lock (m_FuncButtonInfo)
                {
                    foreach (ulong id in this.m_FuncButtonInfo.Keys)
                    {
                        eFuncButtonControl = CUserInfo.EFuncButtonControl.NONE;
                        break;
                    }
                }
            }
            else
            {
                CUserInfo cUserInfo = new CUserInfo();
                if (this.IsUserValid(ulUserID, out cUserInfo))
                {
                    unFuncButtonID = cUserInfo.FuncButtonID;
                    eFuncButtonControl = cUserInfo.FuncButtonControl;
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns every group whose MemberID contains a valid user's ID. When the ID is 0 and not
        /// a valid user, it returns at most one group, the first whose name is users in any letter
        /// case; any other invalid ID gets an empty list. GetPublicFileAuthority, UserInfo and the
        /// filter handlers derive access from this list.
        /// </summary>
        private List<ulong> GetValidGroupID(ulong ulUserID)
        {
            List<ulong> ids = new List<ulong>();

            lock (m_GroupInfo)
            {
                if (IsUserValid(ulUserID))
                {
                    foreach (ulong id in this.m_GroupInfo.Keys)
                    {
                        if (m_GroupInfo[id].MemberID.Contains(ulUserID))
                        {
                            ids.Add(id);
                        }
                    }
                }
                else if (0 == ulUserID)
                {
                    foreach (ulong id in this.m_GroupInfo.Keys)
                    {
                        if ("users" == this.m_GroupInfo[id].Name.ToLower())
                        {
                            ids.Add(id);
                            break;
                        }
                    }
                }
            }

            return ids;
        }

        /// <summary>
        /// Mirrors GetValidGroupID but returns names; for user 0 it adds the literal users rather
        /// than the group's stored spelling.
        /// </summary>
        private List<string> GetValidGroupName(ulong ulUserID)
        {
            List<string> groupName = new List<string>();

            lock (m_GroupInfo)
            {
                if (IsUserValid(ulUserID))
                {
                    foreach (ulong id in this.m_GroupInfo.Keys)
                    {
                        if (m_GroupInfo[id].MemberID.Contains(ulUserID))
                        {
                            groupName.Add(m_GroupInfo[id].Name);
                        }
                    }
                }
                else if (0 == ulUserID)
                {
                    foreach (ulong id in this.m_GroupInfo.Keys)
                    {
                        if ("users" == this.m_GroupInfo[id].Name.ToLower())
                        {
                            groupName.Add("users");
                            break;
                        }
                    }
                }
            }

            return groupName;
        }

        /// <summary>
        /// A user is valid when a record is found for the ID and its Authority is not Invalid.
        /// </summary>
        bool IsUserValid(ulong ulUserID)
        {
            bool ret = false;

            CUserInfo cUserInfo = new CUserInfo();
            if (this.m_cAuthentication.GetUserInfo(ulUserID, out cUserInfo))
            {
                if (cUserInfo.Authority != CUserInfo.EAuthority.Invalid)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same test as the overload above, also returning the looked-up record to the caller.
        /// </summary>
        bool IsUserValid(ulong ulUserID, out CUserInfo cUserInfo)
        {
            bool ret = false;
            cUserInfo = new CUserInfo();
            if (this.m_cAuthentication.GetUserInfo(ulUserID, out cUserInfo))
            {
                if (cUserInfo.Authority != CUserInfo.EAuthority.Invalid)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Starts a transfer process that sends FilePath to the client and adds its port to
        /// SendDataList. A new CRemoteObjectForTransfer is marshaled under
        /// Transfer-connection-message, and the process is started with that object's ipc URL. The
        /// call then blocks up to TRANSFER_WAIT_TIMEOUT (30 seconds) until the process reports a
        /// port. On success the process is stored under the message ID in TransferProcessList; on
        /// timeout it is ended, and a message ID already in that list makes the call return false
        /// without starting anything.
        /// </summary>
        bool FileTransfer(CClientSocket cClientSocket, SCProtocol.SMessage sMessage, string FilePath, List<Byte[]>SendDataList)
        {
            bool ret = false;

            // 送信側
            // 転送プロセス接続のために マーシャリングの送信側週の設定
            CRemoteObjectForTransfer RemoteObjTransfer = new CRemoteObjectForTransfer();
            string strMarshalKey = string.Format(TRANSFER_MARSHAL_ID_FORMAT, cClientSocket.ID, sMessage.unMsgID);
            RemotingServices.Marshal(RemoteObjTransfer, strMarshalKey, typeof(CRemoteObjectForTransfer));



            // 転送プロセスを起動する
            // 転送プロセスはポート番号を受け取り、接続する必要がある4

            // マーシャリング処理に必要な情報は IPC名 オブジェクト名 IPC名はサーバプロセス名　チャンネルの名称　オブジェクト名はドメイン内で一意で識別できるURLフォーマットに従った名称
            string strConnection = string.Format("ipc://DneSvcV4/{0}", strMarshalKey);

            // 転送プロセス引数セット
            string strParamater = string.Format(STR_TRANSFER_PARAMATER_FORMAT, FilePath, strConnection);
            // 転送プロセス起動
            string strExePath = Path.Combine(m_SystemFolderPath, EXE_NAME_TRANSFER);

            bool fExistSameMsgID = false;
            lock (cClientSocket.TransferProcessList)
            {
                fExistSameMsgID = cClientSocket.TransferProcessList.ContainsKey(sMessage.unMsgID);
            }

            if (false == fExistSameMsgID)
            {
                CProcessMngr cProcessMngr = new CProcessMngr(strExePath, strParamater);

                if (RemoteObjTransfer.WaitForPortSetup(TRANSFER_WAIT_TIMEOUT)) // 最大30秒待つ
                {
                    SendDataList.Add(BitConverter.GetBytes(RemoteObjTransfer.Port));

                    lock (cClientSocket.TransferProcessList)
                    {
                        // Stored so that DeleteTransferInfo, run on TRANSFER_END for this message
                        // ID, can drop it.
                        cClientSocket.TransferProcessList.Add(sMessage.unMsgID, cProcessMngr);
                    }

                    ret = true;
                }
                else
                {
                    //無法ったら終了させておく
                    cProcessMngr.Exit();
                }
            }

            return ret;
        }

        /// <summary>
        /// Receiving counterpart of FileTransfer: the same steps with the Receiver prefix and MODE
        /// 1, with the process writing what the client sends to FilePath. Callers send the port
        /// themselves in a TRANSFER_LISTEN or SEND_EXTRACT reply and then wait on the stored
        /// process until it exits.
        /// </summary>
        bool FileReceive(CClientSocket cClientSocket, SCProtocol.SMessage sMessage, string FilePath, List<Byte[]> SendDataList)
        {
            bool ret = false;

            // 送信側
            // 転送プロセス接続のために マーシャリングの送信側週の設定
            CRemoteObjectForTransfer RemoteObjTransfer = new CRemoteObjectForTransfer();
            string strMarshalKey = string.Format(RECEIVER_MARSHAL_ID_FORMAT, cClientSocket.ID, sMessage.unMsgID);
            RemotingServices.Marshal(RemoteObjTransfer, strMarshalKey, typeof(CRemoteObjectForTransfer));



            // 転送プロセスを起動する
            // 転送プロセスはポート番号を受け取り、接続する必要がある4

            // マーシャリング処理に必要な情報は IPC名 オブジェクト名 IPC名はサーバプロセス名　チャンネルの名称　オブジェクト名はドメイン内で一意で識別できるURLフォーマットに従った名称
            string strConnection = string.Format("ipc://DneSvcV4/{0}", strMarshalKey);

            // 転送プロセス引数セット
            string strParamater = string.Format(STR_RECEIVER_PARAMATER_FORMAT, FilePath, strConnection);
            // 転送プロセス起動
            string strExePath = Path.Combine(m_SystemFolderPath, EXE_NAME_TRANSFER);

            bool fExistSameMsgID = false;
            lock (cClientSocket.TransferProcessList)
            {
                fExistSameMsgID = cClientSocket.TransferProcessList.ContainsKey(sMessage.unMsgID);
            }

            if (false == fExistSameMsgID)
            {
                CProcessMngr cProcessMngr = new CProcessMngr(strExePath, strParamater);

                if (RemoteObjTransfer.WaitForPortSetup(TRANSFER_WAIT_TIMEOUT)) // 最大30秒待つ
                {
                    SendDataList.Add(BitConverter.GetBytes(RemoteObjTransfer.Port));

                    lock (cClientSocket.TransferProcessList)
                    {
                        cClientSocket.TransferProcessList.Add(sMessage.unMsgID, cProcessMngr);
                    }

                    ret = true;
                }
                else
                {
                    //無法ったら終了させておく
                    cProcessMngr.Exit();
                }
            }

            return ret;
        }

        /// <summary>
        /// Appends a path to the connection's delete list under the connection-and-message key, for
        /// example 7-3, creating the list on first use; the same path can be added twice.
        /// DeleteTransferInfo deletes every entry under the key.
        /// </summary>
        void SetDeleteFileList(CClientSocket cClientSocket, SCProtocol.SMessage sMessage, string DeleteFilePath)
        {
            string strFileId = string.Format(FILE_ID_FORMAT, cClientSocket.ID, sMessage.unMsgID);
            if (false == cClientSocket.DeleteFileList.ContainsKey(strFileId))
            { 
                cClientSocket.DeleteFileList.Add(strFileId, new List<string>()); 
            }
            cClientSocket.DeleteFileList[strFileId].Add(DeleteFilePath);
        }

        // プロセス引数として引用符内に埋め込む値のエスケープ
        private static string EscapeArgument(string value)
        {
            // Escapes a value for use inside double quotes on a Windows command line. Backslashes
            // are kept as they are unless they come before a quote or the end: before a quote they
            // are doubled and one more is added, and at the end they are doubled so they cannot
            // escape the closing quote that the format adds. Trace for p\"q: p is copied, one
            // backslash is counted, and the quote then writes three backslashes and itself before
            // q, giving p\\\"q. Null or empty input is returned unchanged.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            StringBuilder sb = new StringBuilder();
            int nBackslash = 0;
            foreach (char c in value)
            {
                if (c == '\\')
                {
                    nBackslash++;
                    continue;
                }
                if (c == '"')
                {
                    sb.Append('\\', nBackslash * 2 + 1);
                }
                else
                {
                    sb.Append('\\', nBackslash);
                }
                sb.Append(c);
                nBackslash = 0;
            }
            sb.Append('\\', nBackslash * 2);
            return sb.ToString();
        }


        /// <summary>
        /// Encrypts and sends one reply using the request's division and message ID, so the client
        /// can pair it with its request, followed by eMsgKey and the data fields in order. An
        /// encoding failure is logged and encoding is repeated once, and the second result is sent
        /// without another check. The return value is true only when the first encoding succeeded,
        /// and send failures are logged rather than thrown, with the session ID added for
        /// web-report connections.
        /// </summary>
        bool ReplyMessage(CClientSocket cClientSocket,SCProtocol.SMessage sMessage,List<Byte[]> SendDataList ,SCProtocol.EMsgKey eMsgKey)
        {
            bool ret = false;

            Byte[] byteSendMsgData;
            CCrypt.ECryptError eCryptError = SCProtocol.EncodeCommunicationMessage(m_cCCrypt, sMessage.enMsgIDDiv, sMessage.unMsgID, eMsgKey, SendDataList, out byteSendMsgData);

            try
            {
                if (eCryptError != CCrypt.ECryptError.CRYPT_ERR_NONE)
                {
                    string strDumpMsg = string.Format("MsgIDDiv:{0} MsgID:{1} MsgKey:{2} CryptError:{3}",
                        (int)sMessage.enMsgIDDiv, (int)sMessage.unMsgID, (int)eMsgKey, eCryptError.ToString());

                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.STANDARD, "送信データの暗号", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), "暗号化に失敗しました。\r\n" + strDumpMsg, null);
                    eCryptError = SCProtocol.EncodeCommunicationMessage(m_cCCrypt, sMessage.enMsgIDDiv, sMessage.unMsgID, eMsgKey, SendDataList, out byteSendMsgData);
                }
                else
                {
                    ret = true;
                }

                cClientSocket.Socket.Send(byteSendMsgData);
                
            }
            catch (Exception ex)
            {
                string strDumpMsg = string.Format("MsgIDDiv:{0}\r\nMsgID:{1}\r\nMsgKey:{2}\r\n例外メッセージ:{3}",
                        (int)sMessage.enMsgIDDiv, (int)sMessage.unMsgID, (int)eMsgKey, ex.Message);

                if (CClientSocket.EConnectType.WEBREPORT == cClientSocket.ConnectType)
                {
                    strDumpMsg += string.Format("\r\nセッションID:{0}", cClientSocket.SessionID);
                }
                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "メッセージ送信", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), strDumpMsg, ex);
            }

            return ret;
        }

        /// <summary>
        /// Called by the connection object through the callback set in SetClientSocket. A
        /// desktop-client connection is logged as timed out, written to the user access log as
        /// TIMEOUT and closed through DisConnect without a forced-cut message. Any other
        /// connection, including a web report, is only removed from the list and closed.
        /// </summary>
        private void TimeoutCallback(CClientSocket cClientSocket)
        {
            if (CClientSocket.EConnectType.CLIENT == cClientSocket.ConnectType)
            {
                List<Int32> lstDisconnectID = new List<int>();
                lstDisconnectID.Add(cClientSocket.ID);

                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "クライアント切断", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, null);
                this.WriteUserAccessLog(CLogInfo.EUserAccessLogCategory.TIMEOUT, cClientSocket.LogonUserName, cClientSocket.WindowsAccountName, STR_SUCCESS, cClientSocket.IPAddress, cClientSocket.MachineName, cClientSocket.ID.ToString(), 0, GetConnectIDString(cClientSocket));

                this.DisConnect(lstDisconnectID, false);

            }
            else
            {
                try
                {
                    lock (m_ClientSocketList)
                    {
                        m_ClientSocketList.Remove(cClientSocket);
                    }
                    cClientSocket.Close();

                }
                catch (Exception ex)
                {
                    this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "Web認証の切断処理", CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, ex);
                }
            }
        }

        #endregion

        #region End()
        /// <summary>
        /// 接続受付停止
        /// </summary>
        public void End()
        {
            // Stops accepting first, so no new connection is added while the existing ones are
            // told to disconnect and are closed.
            ListenEnd();
            ConnectEnd();
            WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "接続要求受け入れ終了", CSocketMngr.STR_SUCCESS, "", "", null);
        }

        /// <summary>
        /// The flag is cleared before the listener is closed, so the accept callback completed by
        /// the close sees accepting turned off and does not start a new accept.
        /// </summary>
        private void ListenEnd()
        {
            try
            {
                // アクセス禁止
                m_fCanAccept = false;
                if (m_ListenerSocket != null)
                {
                    m_ListenerSocket.Close();
                    m_ListenerSocket = null;
                }
            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, "接続要求受け入れ終了", CSocketMngr.STR_ERROR, string.Empty, "ListenEnd()", ex);
            }
        }

        /// <summary>
        /// Sends MSGKEY_SRV_COMPULSIVE_CUT with a default SMessage to every connection, waits
        /// CLOSE_SLEEP_TIME (two seconds) once if any message was sent, then closes all connections
        /// and empties the list. The list lock is held for the whole sequence, so logons,
        /// keep-alives and disconnects on other threads wait until it ends.
        /// </summary>
        private void ConnectEnd()
        {
            string functionName = "クライアント接続終了";
            bool someClientWaiting = false;
            lock (m_ClientSocketList)
            {
                #region 切断要求
                foreach (CClientSocket cClientSocket in m_ClientSocketList)
                {
                    //サーバとの接続を終了するクライアントに切断要求のメッセージを送る。
                    if (cClientSocket != null && cClientSocket.Socket != null)
                    {
                        try
                        {
                            // ReplyMessage logs its own send failures, so someClientWaiting is set
                            // even when the message did not go out.
                            ReplyMessage(cClientSocket, new SCProtocol.SMessage(), new List<byte[]>(), SCProtocol.EMsgKey.MSGKEY_SRV_COMPULSIVE_CUT);
                            someClientWaiting = true;
                        }
                        catch (Exception ex)
                        {
                            WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, ex);
                        }
                    }
                }
                #endregion

                #region 切断待ち
                if (someClientWaiting)
                {
                    Thread.Sleep(CLOSE_SLEEP_TIME);
                }
                #endregion

                #region クローズソケット
                foreach (CClientSocket cClientSocket in m_ClientSocketList)
                {
                    if (cClientSocket != null && cClientSocket.Socket != null)
                    {
                        try
                        {
                            cClientSocket.Close();
                        }
                        catch (Exception ex)
                        {
                            WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, ex);
                        }
                    }
                }
                m_ClientSocketList.Clear();
                #endregion
            }
        }

        #endregion

        #region DisConnect()
        /// <summary>
        /// 強制切断
        /// </summary>
        /// <param name="DisConnectID">切断したいクライアントのConnectID</param>
        public bool DisConnect(List<Int32> DisConnectID, bool fDoReplyMessage)
        {
            // Disconnects the connections with the given IDs. Each match is taken out of the list,
            // optionally sent a forced-cut message, given CLOSE_SLEEP_TIME to react, and then
            // closed and logged as DISCONNECT. The list lock is held throughout, including during
            // the waits. Returns true when at least one ID matched.
            bool fFound = false;

            string functionName = "強制切断";

            try
            {
                lock (m_ClientSocketList)
                {
                    foreach (Int32 id in DisConnectID)
                    {
                        List<CClientSocket> cClientSocketList = new List<CClientSocket>();
                        for (int i = 0; i < m_ClientSocketList.Count; i++)
                        {
                            // The Remove is followed by break, so removing while indexing skips no
                            // entry; only the first connection with this ID is taken.
                            if (id == m_ClientSocketList[i].ID)
                            {
                                try
                                {
                                    if (fDoReplyMessage)
                                    {
                                        ReplyMessage(m_ClientSocketList[i], new SCProtocol.SMessage(), new List<byte[]>(), SCProtocol.EMsgKey.MSGKEY_SRV_COMPULSIVE_CUT);
                                    }
                                }
                                catch
                                {

                                }

                                cClientSocketList.Add(m_ClientSocketList[i]);
                                m_ClientSocketList.Remove(m_ClientSocketList[i]);

                                fFound = true;
                                break;
                            }
                        }

                        if (fFound)
                        {
                            Thread.Sleep(CLOSE_SLEEP_TIME);
                        }

                        foreach (CClientSocket cClientSocket in cClientSocketList)
                        {
                            try
                            {
                                cClientSocket.Close();
                                this.WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_SUCCESS, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, null);
                                this.WriteUserAccessLog(CLogInfo.EUserAccessLogCategory.DISCONNECT, cClientSocket.LogonUserName, cClientSocket.WindowsAccountName, STR_SUCCESS, cClientSocket.IPAddress, cClientSocket.MachineName, cClientSocket.ID.ToString(), 0, GetConnectIDString(cClientSocket));
                            }
                            catch (Exception ex)
                            {
                                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, GetConnectIDString(cClientSocket), cClientSocket.ConnectUserInfo, ex);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                WriteSystemLog(CLogInfo.ELogLevelDisplay.SIMPLE, functionName, CSocketMngr.STR_ERROR, string.Empty, ex.Message, ex);
            }
            return fFound;
        }        
        #endregion

        #region SetGroupInfo()
        /// <summary>
        /// グループ情報設定
        /// </summary>
        /// <param name="GroupInfo">グループ情報</param>
        public bool SetGroupInfo(Dictionary<ulong, CGroupInfo> GroupInfo)
        {
            // Replaces the group table with a copy of the given dictionary under its lock. The
            // CGroupInfo objects inside are shared with the caller, and a null argument makes the
            // copy throw, so the method returns false.
            bool ret = true;

            try
            {
                lock (m_GroupInfo)
                {
                    this.m_GroupInfo = new Dictionary<ulong, CGroupInfo>(GroupInfo);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region SetFuncButtonInfo()
        /// <summary>
        /// 機能ボタン情報設定
        /// </summary>
        /// <param name="FuncButtonInfo">機能ボタン情報</param>
        public bool SetFuncButtonInfo(Dictionary<ulong, CFuncButtonInfo> FuncButtonInfo)
        {
            // Same replacement for the function button table that UserInfo and GetFuncButtonID
            // read.
            bool ret = true;

            try
            {
                lock (m_FuncButtonInfo)
                {
                    this.m_FuncButtonInfo = new Dictionary<ulong, CFuncButtonInfo>(FuncButtonInfo);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region SetFilterInfo()
        /// <summary>
        /// フィルター情報設定
        /// </summary>
        /// <param name="FilterInfo">フィルター情報</param>
        public bool SetFilterInfo(Dictionary<ulong, CFilterInfo> FilterInfo)
        {
            // Same replacement for the data filter table searched by PubFile, FilterCount,
            // FilterSppfile and FilterTmpFile.
            bool ret = true;

            try
            {
                lock (m_FilterInfo)
                {
                    this.m_FilterInfo = new Dictionary<ulong, CFilterInfo>(FilterInfo);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region SetAutoFilterInfo()
        /// <summary>
        /// 自動選別情報設定
        /// </summary>
        /// <param name="dicAutoFilterInfo">自動選別情報</param>
        public bool SetAutoFilterInfo(Dictionary<ulong, CAutoFilterInfo> dicAutoFilterInfo)
        {
            // Same replacement for the auto-filter table searched by PubFile and FilterCount.
            bool ret = true;

            try
            {
                lock (m_AutoFilterInfo)
                {
                    this.m_AutoFilterInfo = new Dictionary<ulong, CAutoFilterInfo>(dicAutoFilterInfo);
                }
            }
            catch
            {
                ret = false;
            }

            return ret;
        }
        #endregion

        #region SetPortNumber()
        /// <summary>
        /// ポート番号の設定
        /// </summary>
        /// <param name="nPort">issuedb.portdata</param>
        public bool SetPortNumber(int nPort)
        {
            // Stores a new port and, when a listener exists, closes it and listens again on the
            // new port without touching open connections. Setting the same port does nothing, and
            // before Start the port is only stored for ListenStart.
            bool ret = true;

            try
            {
                // 異なるポートを設定したときのみ、ポートを開けなおす。
                if (this.m_nPort != nPort)
                {
                    this.m_nPort = nPort;

                    // 稼働中であれば、現行のリスナーソケットを終了し、新ポートで開始する。
                    if (this.m_ListenerSocket != null)
                    {
                        this.ListenEnd();
                        this.ListenStart();
                    }
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
        #endregion

        #region SetMaxConnect()
        /// <summary>
        /// MAX接続数の設定
        /// </summary>
        /// <param name="nMaxConnect">MAX接続数</param>
        public void SetMaxConnect(int nMaxConnect)
        {
            // Read by Logon as the limit for counted connections; it takes effect on the next
            // logon and disconnects no one.
            m_nMaxConnect = nMaxConnect;
        }
        #endregion

        #region SetEditionType()
        /// <summary>
        /// 製品エディション種別の設定
        /// </summary>
        /// <param name="unEditionType">unEditionType</param>
        public void SetEditionType(uint unEditionType)
        {
            // Sent as the second 4-byte field of every well-formed logon reply.
            m_unEditionType = unEditionType;
        }
        #endregion

        #region SetClientRecLimitCount()
        /// <summary>
        /// クライアント接続可能数の設定
        /// </summary>
        /// <param name="unClientRecLimitCount">unClientRecLimitCount</param>
        public void SetClientRecLimitCount(uint unClientRecLimitCount)
        {
            // Sent as the third 4-byte field of every well-formed logon reply.
            m_unClientRecLimitCount= unClientRecLimitCount;
        }
        #endregion

        #region SetChangePasswordOfWebReport()
        /// <summary>
        /// WebReportパスワード変更許可フラグの設定
        /// </summary>
        public void SetChangePasswordOfWebReport(bool fCanChangePasswordOfWebReport)
        {
            m_fCanChangePasswordOfWebReport = fCanChangePasswordOfWebReport;
        }
        #endregion

        #region SetTempFolder()
        /// <summary>
        /// テンポラリフォルダの設定
        /// </summary>
        /// <param name="TempFolder">テンポラリフォルダ</param>
        public bool SetTempFolder(string TempFolder)
        {
            // Stores the folder that all temp, filter and extract files go to, and passes it to
            // CImportHelper when it changes. Until it is set, Path.Combine with an empty folder
            // builds paths relative to the current directory. Always returns true.
            if (string.IsNullOrEmpty(m_DataNatureTempFolderPath) || m_DataNatureTempFolderPath != TempFolder)
            {
                m_DataNatureTempFolderPath = TempFolder;
                CImportHelper.SetServerTmpDirPath(TempFolder);
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Web認証の試用期限切れが切れるフラグ
        /// </summary>
        public void SetIsOverTrialLimit(bool fValue)
        {
            // The field starts as true, so every desktop and web logon is refused as trial expired
            // until this is called with false.
            this.m_IsOverTrialLimit = fValue;
            return;
        }

        /// <summary>
        /// ライセンスオプション（オンメモリ・モード使用許可フラグ）
        /// </summary>
        public void SetLicensingFlgOfOnMemMode(bool fValue)
        {
            // Reported to clients by SendLicenseOption as its first field.
            m_fLicensing_OnMem = fValue;
        }

        /// <summary>
        /// ライセンスオプション（ネイティブドライバー使用許可フラグ）
        /// </summary>
        public void SetLicensingFlgOfNativeDriver(bool fValue)
        {
            // Reported to clients by SendLicenseOption as its second field.
            m_fLicensing_NativeDriver = fValue;
        }

        #region GetConnectUserInfo()
        /// <summary>
        /// 接続ユーザー情報取得
        /// </summary>
        /// <param name="ConnectUserInfoList">接続ユーザー情報</param>
        public bool GetConnectUserInfo(out List<CRemoteObjectForSvc.SConnectUserInfo> ConnectUserInfoList)
        {
            // Takes a snapshot, under the list lock, of the connections whose IsCountConnected is
            // true, the same test that Logon counts against m_nMaxConnect.
            ConnectUserInfoList = new List<CRemoteObjectForSvc.SConnectUserInfo>();

            lock (m_ClientSocketList)
            {
                foreach (CClientSocket cClientSocket in m_ClientSocketList)
                {
                    if (cClientSocket.IsCountConnected)
                    {
                        CRemoteObjectForSvc.SConnectUserInfo cConnectUserInfo = new CRemoteObjectForSvc.SConnectUserInfo();
                        cConnectUserInfo.ConnectStartTime = cClientSocket.ConnectStartTime;
                        cConnectUserInfo.MachineName = cClientSocket.MachineName;
                        cConnectUserInfo.WindowsAccountName = cClientSocket.WindowsAccountName;
                        cConnectUserInfo.IpAddress = cClientSocket.IPAddress;
                        cConnectUserInfo.LogonUserName = cClientSocket.LogonUserName;
                        cConnectUserInfo.ConnectID = cClientSocket.ID;

                        ConnectUserInfoList.Add(cConnectUserInfo);
                    }
                }
            }
            return true;
        }
        #endregion



        #region GetConnectIDString()
        private string GetConnectIDString(CClientSocket cClientSocket)
        {
            // Formats the connection ID for the summary column of the system and user access logs.
            return string.Format("接続ID:{0}", cClientSocket.ID);
        }

        #endregion

        #region ログ出力

        private void WriteSystemLog(
            CLogInfo.ELogLevelDisplay nLogLevel,
            string FuctionName,
            string Status,
            string Summary,
            string DetailMessage,
            Exception ex)
        {
            // System log entries are written through SCLog with the service executable name as the
            // program name.
            SCLog.WriteSystemLog(this.LogClient, (int)nLogLevel, EXE_NAME_SERVICE, FuctionName, Status, Summary, DetailMessage, ex);  
        }

        private void WriteFileAccessLog(
            CClientSocket cClientSocket,
            UInt32 unCategory,
            UInt32 unOperation,
            UInt32 unStatus,
            string strSummary,
            string strProcessID,
            string strGroupID,
            string strVPath,
            string strPath,
            string strMessage,
            bool fSrcOnMemMode)
        {
            // The raw values from the client are cast to the enums without a range check.
            // SCLog.ConvertToString turns the operation and status into text, and the on-memory
            // flag selects one of two labels.
            CLogInfo.EFileAccessLogCategory category = (CLogInfo.EFileAccessLogCategory)unCategory;
            SCLog.EOperationType operation = (SCLog.EOperationType)unOperation;
            SCLog.EOperationResult status = (SCLog.EOperationResult)unStatus;

            SCLog.WriteFileAccessLog(this.LogClient, category, SCLog.ConvertToString(operation),
                SCLog.ConvertToString(status),
                cClientSocket.LogonUserName, cClientSocket.WindowsAccountName, cClientSocket.IPAddress, cClientSocket.MachineName,
                strSummary, strProcessID, strGroupID, strVPath, strPath, strMessage,
                fSrcOnMemMode ? "オンメモリ" : "通常");
        }

        private void WriteUserAccessLog(
            CLogInfo.EUserAccessLogCategory eCategory,
            string strAccountDataNature,
            string strAccountWindows,
            string strStatus,
            string strIpAddress,
            string strHostName,
            string strLogonID,
            int nSessionID,
            string strSummary)
        {
            // Forwarded to SCLog as is; every caller in this class passes 0 for nSessionID.
            SCLog.WriteUserAccessLog(this.LogClient, eCategory, strAccountDataNature, strAccountWindows, strStatus, strIpAddress, strHostName, strLogonID, nSessionID, strSummary);
        }

        #endregion
    }
    #endregion
}
