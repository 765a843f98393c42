using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// クライアント側から呼び出すリモート処理
    /// </summary>
    public class CRemoteObjectForSvc : System.MarshalByRefObject
    {
        #region インストール先確認関連
        /// <summary>
        /// IPC通信のポート名
        /// </summary>
        public const string STR_IPCCHANNEL_PORTNAME = "DneSvcV4";

        /// <summary>
        /// Svrへの通信時のURLフォーマット
        /// </summary>
        public const string STR_SVC_IPCCHANNEL_URL_FORMAT = "ipc://" + STR_IPCCHANNEL_PORTNAME + "/{0}";
        #endregion

        #region 認証関連
        /// <summary>
        /// 認証エラーの状態
        /// </summary>
        [TypeConverter(typeof(EnumDisplayNameConverter))]
        public enum EDnAuthenticationError
        {
            /// <summary>
            /// 認証成功
            /// </summary>
            SUCCESS = 0,
            /// <summary>
            /// 認証データが不正
            /// </summary>
            [EnumDisplayName("未定義エラーが発生しました。")]
            INVALID = -1,
            /// <summary>
            /// ログオンに失敗
            /// </summary>
            [EnumDisplayName("正しいユーザー名、パスワードを入力してください。")]
            LOGON_FAILURE = -2,
            /// <summary>
            /// プログラム中に例外が発生した
            /// </summary>
            [EnumDisplayName("例外が発生しました。")]
            EXCEPTION = -3,
            /// <summary>
            /// すでに管理者権限でログオン中のユーザーがいる（同時ログオンは１ユーザのみ。）
            /// </summary>
            [EnumDisplayName("既に管理者権限でログオンしているユーザーがいます。")]
            ADMIN_ONLY_ONE = -4,
        }
        #endregion

        #region User-Connect-Info
        /// <summary>
        /// 接続ログ用接続状態情報構造体
        /// </summary>
        [Serializable]
        public struct SConnectUserInfo
        {
            /// <summary>
            /// 接続開始時刻
            /// </summary>
            public DateTime ConnectStartTime;
            /// <summary>
            /// マシン名
            /// </summary>
            public string MachineName;
            /// <summary>
            /// PCログオン名
            /// </summary>
            public string WindowsAccountName;
            /// <summary>
            /// ログオン名
            /// </summary>
            public string LogonUserName;
            /// <summary>
            /// IPアドレス
            /// </summary>
            public string IpAddress;
            /// <summary>
            /// 接続ID
            /// </summary>
            public int ConnectID;
        }
        #endregion

        #region サーバ処理 オーナーオブジェクトデリゲート
        /// <summary>
        /// サーバ認証オーナーデリゲーター
        /// </summary>
        /// <param name="UserName">ユーザー名</param>
        /// <param name="PassWord">パスワード</param>
        /// <param name="eAuthority">クライアントの権限</param>
        /// <param name="nLogOnID">ログオンID（サーバから発番）</param>
        /// <param name="nlJobID">ジョブID</param>
        /// <returns></returns>
        public delegate bool dLogOn(string UserName, string PassWord, EAuthority eAuthority, out int nLogOnID, out ulong nlJobID, out int nErrorCode);

        /// <summary>
        /// ユーザーの権限取得オーナーデリゲーター
        /// </summary>
        /// <param name="nLogOnID">ログオンID（サーバから発番）</param>
        /// <returns>認証権限</returns>
        public delegate EAuthority dGetAuthority(int nLogOnID);

        /// <summary>
        /// ユーザーの接続ログ格納オーナーデリゲーター
        /// </summary>
        /// <param name="nLogOnID">ログオンID（サーバから発番）</param>
        /// <returns>true:成功, false:失敗</returns>
        public delegate bool dLogOff(int nLogOnID);

        /// <summary>
        /// 切断処理管理クラスのForceDeConnectを呼び出すデリゲート
        /// </summary>
        /// <param name="nConnectID">切断を行うコネクションID</param>
        /// <returns>成功したらTrue</returns>
        public delegate bool dDisConnect(int nConnectID);
        
        /// <summary>
        /// Owner callback that fills in the current connection list. The bool result tells the
        /// caller whether the list can be used.
        /// </summary>
        public delegate bool dGetConnectInfo(out List<SConnectUserInfo> ConnectUserInfoList);
        #endregion

        #region サーバ処理 オーナーオブジェクト
        /// <summary>
        /// サーバ認証オーナーオブジェクト
        /// </summary>
        private dLogOn m_LogOnEvent;
        /// <summary>
        /// ユーザーの権限取得オーナーデリゲーター
        /// </summary>
        private dGetAuthority m_GetAuthorityEvent;
        /// <summary>
        /// ユーザーの接続ログ格納オーナーデリゲーター
        /// </summary>
        private dLogOff m_LogOffEvent;
        /// <summary>
        /// 切断処理管理クラスのForceDeConnectを呼び出すデリゲート
        /// </summary>
        private dDisConnect m_DisConnectEvent;
        /// <summary>
        /// ユーザーの接続情報取得デリゲーター
        /// </summary>
        private dGetConnectInfo m_GetConnectInfoEvent;

        /// <summary>
        /// Owner callback behind SetSystemFileInfo. If it is left null, that method returns false.
        /// </summary>
        public delegate bool dReadSystemFile();
        private dReadSystemFile m_ReadSystemFileEvent;
        #endregion

        #region サーバー側接続切断関数オブジェクト

        /// <summary>
        /// サーバー側から接続切断出来るメソッドを呼び出し出来るデリゲート
        /// </summary>
        public delegate bool dSvrMngrForceDisConnect(int nLogOnID);

        /// <summary>
        /// サーバー側からの切断オプション
        /// </summary>
        private dSvrMngrForceDisConnect m_SvrMngrForceDisConnectEvent;
        #endregion

        #region サーバ設定用メソッド
        /// <summary>
        /// 認証権限
        /// </summary>
        public enum EAuthority
        {
            /// <summary>
            /// 管理者権限
            /// </summary>
            ADMIN,
            /// <summary>
            /// ユーザー権限
            /// </summary>
            USER,
            /// <summary>
            /// その他
            /// </summary>
            OTHER,
            /// <summary>
            /// エラー
            /// </summary>
            ERROR,
        }
        #endregion

        /// <summary>
        /// クライアント側用IPCチャンネルオブジェクト生成・登録
        /// </summary>
        /// <param name="cIpcClientChannel">呼出し側IPCチャンネルインスタンス</param>
        public static void GetIpcClientObjectForService(out IpcClientChannel cIpcClientChannel)
        {
            // Mono names an IPC channel "unix" unless it is given a name, the same as the service's own
            // server channel. Each data manager gets a name of its own ("ipc client" and a suffix), so a
            // second one in the same process can register too.
            System.Collections.Hashtable properties = new System.Collections.Hashtable();
            // The "N" format gives 32 hex digits with no hyphens, so each call produces a distinct
            // name.
            properties["name"] = "ipc client " + Guid.NewGuid().ToString("N");
            cIpcClientChannel = new IpcClientChannel(properties, null);
            // Mono's channels are not securable (RegisterChannel throws with ensureSecurity): security on .NET only.
            ChannelServices.RegisterChannel(cIpcClientChannel, Type.GetType("Mono.Runtime") == null);
        }

        /// <summary>
        /// クライアント側用リモートオブジェクト生成
        /// </summary>
        /// <param name="cRemoteObjectForSvc">呼出し側CRemoteObjectForSvc接続オブジェクト</param>
        public static void GetRemoteObjectForService(out CRemoteObjectForSvc cRemoteObjectForSvc)
        {
            string strUrlSvc = string.Format(STR_SVC_IPCCHANNEL_URL_FORMAT, typeof(CRemoteObjectForSvc).Name);
            // This only builds a proxy. Nothing reaches the service until the first method call,
            // and that is where a missing service shows up.
            cRemoteObjectForSvc = (CRemoteObjectForSvc)Activator.GetObject(typeof(CRemoteObjectForSvc), strUrlSvc);
        }

        /// <summary>
        /// IPCチャンネルオブジェクトの登録解除、解放
        /// </summary>
        /// <param name="cIpcClientChannel">クライアント側IPCチャンネルインスタンス</param>
        public static void ReleaseIpcClientObjectForService(IpcClientChannel cIpcClientChannel)
        {
            if (null != cIpcClientChannel)
            {
                // Unregistering a channel that is not registered throws. Release each channel from
                // GetIpcClientObjectForService only once.
                ChannelServices.UnregisterChannel(cIpcClientChannel);
                cIpcClientChannel = null;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="LogOnEvent">サーバ認証のオーナーオブジェクト</param>
        public CRemoteObjectForSvc(dLogOn LogOnEvent, dGetAuthority GetAuthorityEvent, dLogOff LogOffEvent, dDisConnect DisConnectEvent, dGetConnectInfo GetConnectInfoEvent, dReadSystemFile ReadSystemFileEvent)
        {
            // Any callback may be null. Each matching method then returns its failure value
            // (false, ERROR or a null list) instead of throwing.
            m_LogOnEvent = LogOnEvent;
            m_GetAuthorityEvent = GetAuthorityEvent;
            m_LogOffEvent = LogOffEvent;
            m_DisConnectEvent = DisConnectEvent;
            m_GetConnectInfoEvent = GetConnectInfoEvent;
            m_ReadSystemFileEvent = ReadSystemFileEvent;
        }


        #region 内部サーバ処理前処理
        /// <summary>
        /// アカウント認証
        /// </summary>
        /// <param name="UserName">ユーザ名</param>
        /// <param name="PassWord">パスワード</param>
        /// <returns>結果。true:成功   false:失敗</returns>
        public bool LogOn(string UserName, string PassWord, EAuthority eAuthority, out int nLogOnID, out ulong ulJobID, dSvrMngrForceDisConnect SvrMngrForceDisConnectEvent, out int nErrorCode)
        {
            bool bRet = false;
            // C# requires out parameters to be set on every path. These zeros are what callers get
            // when no logon owner is set.
            nLogOnID = 0;
            ulJobID = 0;
            nErrorCode = 0;

            if (null != m_LogOnEvent)
            {
                bRet = m_LogOnEvent(UserName, PassWord, eAuthority, out nLogOnID, out ulJobID, out nErrorCode);
                // Success needs both the owner's acceptance and a callback. Without a callback the
                // result is false, even after the owner has accepted the logon.
                if(bRet && SvrMngrForceDisConnectEvent != null)
                {
                    // The callback joins one multicast delegate shared by all clients. If the same
                    // callback is added twice, it runs twice and needs two LogOff calls to remove.
                    m_SvrMngrForceDisConnectEvent +=  SvrMngrForceDisConnectEvent;
                }
                else
                {
                    bRet = false;
                }

            }
            return (bRet);
        }

        /// <summary>
        /// 権限の取得
        /// </summary>
        /// <param name="nLogOnID">ログオンID（サーバが発番したID）</param>
        /// <returns>認証権限</returns>
        public EAuthority GetAuthority(int nLogOnID)
        {
            // ERROR is returned when no owner callback is set.
            EAuthority eRet = EAuthority.ERROR;

            if (null != m_GetAuthorityEvent)
            {
                eRet = m_GetAuthorityEvent(nLogOnID);
            }
            return (eRet);
        }

        /// <summary>
        /// ログオフ
        /// </summary>
        /// <param name="nLogOnID">ログオンID</param>
        /// <returns></returns>
        public bool LogOff(int nLogOnID, dSvrMngrForceDisConnect SvrMngrForceDisConnectEvent)
        {
            bool bRet = false;

            if (null != m_LogOffEvent)
            {
                bRet = m_LogOffEvent(nLogOnID);
                // If the owner's logoff fails, the callback stays registered and
                // SvrMngrForceDisConnect still reaches this client.
                if(bRet)
                {
                    // 切断デリゲートの登録解除。
                    m_SvrMngrForceDisConnectEvent -= SvrMngrForceDisConnectEvent; 
                }

            }
            return (bRet);
        }
        /// <summary>
        /// クライアントの切断デリゲートを呼びだし
        /// </summary>
        /// <param name="nConnectID">切断するコネクションID</param>
        /// <returns></returns>
        public bool ClientDisConnect(int nConnectID)
        {
            bool bRet = false;

            // Without an owner callback this reports false, the same as a failed disconnect.
            if (null != m_DisConnectEvent)
            {
                bRet = m_DisConnectEvent(nConnectID);
            }
            return (bRet);
        }

        /// <summary>
        /// サーバのGetConnectUserInfoを呼び出す処理
        /// </summary>
        /// <param name="ConnectUserInfoList">クライアントから接続しているユーザーの接続情報</param>
        /// <returns></returns>
        public bool GetConnectUserInfo(out List<SConnectUserInfo> ConnectUserInfoList)
        {
            bool bRes = false;

            // The list stays null unless the owner callback runs, so check the result before using
            // it.
            ConnectUserInfoList = null;

            if (m_GetConnectInfoEvent != null)
            {
                bRes = m_GetConnectInfoEvent(out ConnectUserInfoList);
            }
            return bRes;
        }

        public bool SetSystemFileInfo()
        {
            bool bRes = false;
            if (m_ReadSystemFileEvent != null)
            {
                bRes = m_ReadSystemFileEvent();
            }
            return bRes;
        }

        // Never expires: dneSvcV4 sets LifetimeServices.LeaseTime to zero, which .NET reads as an
        // infinite lease but Mono as one already over, dropping the object at once. A null lease
        // is infinite on both.
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public bool SvrMngrForceDisConnect(int nLogOnID)
        {
            bool bRes = false;
            if (m_SvrMngrForceDisConnectEvent != null)
            {
                // This invokes every registered client callback with the same nLogOnID. Only the
                // last callback's result is returned, and an exception from one stops the rest.
                bRes = m_SvrMngrForceDisConnectEvent(nLogOnID);
            }
            return bRes;
        }
        #endregion
    }
}
