using System;
using System.ServiceProcess;
using System.Xml;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using System.Runtime.Remoting.Channels.Ipc;


namespace DRAVAVEX.DorriNia
{
	public class CDneSvrDataMngr : IDisposable
	{
        private static readonly string EVENT_SOURCE_NAME = CEventLog.EVENT_SOURCE_CDneSvrDataMngr;        // イベントソース名（ログ用）

        private CLogInfo.EServerModuleName  m_eServerModuleName;
        private CLogClient  m_LogClient;                // ログクライアントクラスのインスタンス
        private bool        m_fInitialize;              // 初期化フラグ
        private bool        m_fDisposed;                // Dispose済みフラグ
        private CSystemInfo m_SystemInfo;               // システム情報
        private COptionInfo m_OptionInfo;               // オプション情報
        private CUserSettingInfo    m_UserSettingInfo;  // ユーザ設定情報
		private Dictionary<ulong, CJobInfo>			m_dictJobInfo;				// ジョブ情報
        private CWahaWrapper                        m_Waha;                     // 往訪関数ラッパー

        private IpcClientChannel         m_SvcIpcClient;
	    private CPublicFolderXml         m_PublicFolderXml;
	    private List<CPublicFolderXml.SFolderInfo>   m_listPublicFolderInfo;

        private CCommunicationService       m_CommunicationService;     // 通信系クラス
	    private CRemoteObjectForSvc         m_RemoteObjectForSvc;
#if true
        /// <summary>
        /// 初期化フラグを返す
        /// </summary>
        public bool Initialize
        {
            get { return m_fInitialize; }
        }
        
        /// <summary>
        /// システム情報
        /// </summary>
        public CSystemInfo System
        {
            get { return  m_SystemInfo; }
            set { m_SystemInfo = value; }
        }

        /// <summary>
        /// オプション情報
        /// </summary>
        public COptionInfo Option
        {
            get { return  m_OptionInfo; }
            set { m_OptionInfo = value; }
        }

        /// <summary>
        /// ユーザ設定情報
        /// </summary>
        public CUserSettingInfo UserSettingInfo
        {
            get { return m_UserSettingInfo; }
            set { m_UserSettingInfo = value; }
        }

        /// <summary>
        /// 往訪インターフェースラッパー
        /// </summary>
        public CWahaWrapper Waha
        {
            get { return m_Waha; }
        }
		
		/// <summary>
		/// ジョブ情報
		/// </summary>
		public Dictionary<ulong, CJobInfo> JobInfo
		{
			get { return m_dictJobInfo; }
		}

        /// <summary>
        /// ログオブジェクトの取得やsetterを設定します
        /// </summary>
        public CLogClient LogClient
        {
            get { return  m_LogClient; }
            set
            {
                m_LogClient = value;
                if (m_SystemInfo == null)
                {
                    m_SystemInfo = new CSystemInfo(m_LogClient);
                }
            }
        }

        /// <summary>
        /// 通信系クラス
        /// </summary>
        public CCommunicationService CommunicationService
        {
            get { return m_CommunicationService; }
        }

        /// <summary>
        /// パブリックフォルダ情報
        /// </summary>
        public List<CPublicFolderXml.SFolderInfo> PublicFolderInfo
        {
            get { return m_listPublicFolderInfo; }
        }

        /// <summary>
        /// Mono: ServiceController cannot see a service run by mono-service, so the running service is asked
        /// itself over its IPC endpoint (a call that changes nothing; it throws when no service listens).
        /// </summary>
        private bool IsServiceAnswering()
        {
            try
            {
                m_RemoteObjectForSvc.GetAuthority(0);
                return true;
            }
            catch (Exception ex)
            {
                // Only a failed connection means no service; an exception thrown inside it is an answer.
                return !(ex is System.Runtime.Remoting.RemotingException || ex is System.IO.IOException || ex is System.Net.Sockets.SocketException);
            }
        }

	    public ServiceControllerStatus ServiceStatus
        {
		    get
		    {
                try
                {
                    ServiceControllerStatus eStatus = SCLog.GetServiceStatus("DataNature Service v4");
                    return eStatus != ServiceControllerStatus.Running && IsServiceAnswering() ? ServiceControllerStatus.Running : eStatus;
                }
                catch (Exception)
			    {
			        return IsServiceAnswering() ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
			    }
		    }
        }
#endif

        /// <summary>
        /// コンストラクター
        /// </summary>
        public CDneSvrDataMngr(CLogInfo.EServerModuleName eServerModuleName)
        {
            try
            {
                m_fDisposed = false;
                m_eServerModuleName = eServerModuleName;

                if (eServerModuleName == CLogInfo.EServerModuleName.dnepFileTrans)
                {
                    // ログクライアントの設定
                    m_LogClient      = new CLogClient(CCommonFile.GetLoggingTcpURI());

                    // サービスプロセスと通信を確立
                    CRemoteObjectForSvc.GetIpcClientObjectForService(out m_SvcIpcClient);
                    CRemoteObjectForSvc.GetRemoteObjectForService(out m_RemoteObjectForSvc);

                    m_SystemInfo     = new CSystemInfo(m_LogClient);
                    m_OptionInfo     = new COptionInfo();
                    m_UserSettingInfo = new CUserSettingInfo();
                    m_PublicFolderXml  = new CPublicFolderXml();
                    m_CommunicationService = new CCommunicationService();
				    m_dictJobInfo = new Dictionary<ulong, CJobInfo>();
                }
                else
                {
                    // ログクライアントの設定
                    m_LogClient      = new CLogClient(CCommonFile.GetLoggingTcpURI());

                    // サービスプロセスと通信を確立
                    CRemoteObjectForSvc.GetIpcClientObjectForService(out m_SvcIpcClient);
                    CRemoteObjectForSvc.GetRemoteObjectForService(out m_RemoteObjectForSvc);

                    m_SystemInfo     = new CSystemInfo(m_LogClient);
                    m_OptionInfo     = new COptionInfo();
                    m_UserSettingInfo = new CUserSettingInfo();
                    m_Waha           = new CWahaWrapper();
                    m_PublicFolderXml  = new CPublicFolderXml();
                    m_CommunicationService = new CCommunicationService();
				    m_dictJobInfo = new Dictionary<ulong, CJobInfo>();
                }

                m_fInitialize    = true;
            }
            catch (Exception ex)
            {
                if (CLogInfo.EServerModuleName.dneSvrMngr == eServerModuleName)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(CEventLog.MakeExceptionMessage("コンストラクタで例外が発生しました。", ex), CCommon.GetEnumMessage(eServerModuleName, typeof(CLogInfo.EServerModuleName)));
                }
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
                                                        String.Format("{0}のロード時に例外が発生しました。\r\n\r\n{1}",
                                                                        CCommon.GetEnumMessage(eServerModuleName, typeof(CLogInfo.EServerModuleName)),
                                                                        CEventLog.MakeExceptionMessage(ex)));
                m_fInitialize     = false;
            }
        }

        /// <summary>
        /// コンストラクター（通常使用しないで下さい）
        /// </summary>
        public CDneSvrDataMngr(bool fCreateLogClient, CLogInfo.EServerModuleName eServerModuleName)
        {
            try
            {
                m_fDisposed = false;
                m_eServerModuleName = eServerModuleName;
                if (fCreateLogClient)
                {
                    m_LogClient = new CLogClient(CCommonFile.GetLoggingTcpURI());
                    m_SystemInfo = new CSystemInfo(m_LogClient);
                }
                CRemoteObjectForSvc.GetIpcClientObjectForService(out m_SvcIpcClient);
                CRemoteObjectForSvc.GetRemoteObjectForService(out m_RemoteObjectForSvc);
                m_OptionInfo = new COptionInfo();
                m_UserSettingInfo = new CUserSettingInfo();
                m_Waha = new CWahaWrapper();
                m_PublicFolderXml = new CPublicFolderXml();
                m_CommunicationService = new CCommunicationService();
				m_dictJobInfo = new Dictionary<ulong, CJobInfo>();

                m_fInitialize = true;
            }
            catch (Exception ex)
            {
                if (CLogInfo.EServerModuleName.dneSvrMngr == eServerModuleName)
                {
                    SCMessageBoxWrapper.ShowMsgBoxError(CEventLog.MakeExceptionMessage("コンストラクタで例外が発生しました。", ex), CCommon.GetEnumMessage(eServerModuleName, typeof(CLogInfo.EServerModuleName)));
                }
                CEventLog.WriteDataNatureApplicationLog(EVENT_SOURCE_NAME, null, EventLogEntryType.Error,
                                                        CEventLog.MakeExceptionMessage("コンストラクタで例外が発生しました。", ex));
                m_fInitialize = false;
            }
        }

        /// <summary>
        /// デストラクター
        /// </summary>
        ~CDneSvrDataMngr()
        {
		    Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        private void Dispose(bool fDisposing)
        {
            if (!m_fDisposed)
            {
                if (fDisposing)
                {
                    CRemoteObjectForSvc.ReleaseIpcClientObjectForService(m_SvcIpcClient);
                }
            }
            m_fDisposed = true;
        }

        /// <summary>
        /// ログオン
        /// </summary>
        /// <param name="strUserName">ユーザ名（Datanatureユーザー名、Windowsユーザ名）</param>
        /// <param name="strPassWord">パスワード</param>
        /// <param name="nErrorCode">エラーコード(out)</param>
        /// <returns>true:OK / false:NG, nErrorCode</returns>
        public bool LogOn(string strUserName, string strPassWord, out int nErrorCode)
        {
            bool fRet = false;
            nErrorCode = 0;

            if (ServiceStatus == ServiceControllerStatus.Running)
            {
                int nLogOnID = 0;
                ulong ulLogOnUserJobID = 0;
                CRemoteObjectForSvc.EAuthority eAuthority = m_SystemInfo.IsAdmin ? CRemoteObjectForSvc.EAuthority.ADMIN : CRemoteObjectForSvc.EAuthority.USER;

                fRet = m_RemoteObjectForSvc.LogOn(strUserName, strPassWord, eAuthority, out nLogOnID, out ulLogOnUserJobID, m_CommunicationService.OnSvrMngrForceDisConnect, out nErrorCode);
                if (fRet)
                {
                    System.LogOnID = nLogOnID;
                    System.LogOnUserID = ulLogOnUserJobID;
                }
            }
            return fRet;
        }

        /// <summary>
        /// 強制接続解除
        /// </summary>
        /// <param name="nLogOnID">Datanatureで管理するログオンID</param>
        /// <returns>true:OK / false:NG</returns>
        private bool ForceDisConnect(int nLogOnID)
        {
			return false;
		}

        /// <summary>
        /// アクセス権の取得
        /// </summary>
	    public CRemoteObjectForSvc.EAuthority GetAuthority(int nLogOnID)
        {
            if (ServiceStatus == ServiceControllerStatus.Running)
            {
                return m_RemoteObjectForSvc.GetAuthority(nLogOnID);
            }
            return CRemoteObjectForSvc.EAuthority.ERROR;
        }

        public CRemoteObjectForSvc.EAuthority GetAuthority(ulong ulJobID)
	    {
            CRemoteObjectForSvc.EAuthority ret = CRemoteObjectForSvc.EAuthority.USER;
		    try
		    {
                // 所属グループを取得
			    Dictionary<ulong, CJobInfo>	All = new Dictionary<ulong, CJobInfo>();
			    All = SCDneDataMngrCommon.GetBelongingGroupList(ulJobID, JobInfo);

                foreach (CJobInfo ji in All.Values)
                {
                    if (ji is CGroupInfo && ji.Name.CompareTo("Administrators") == 0)        // グループの場合はユーザー共有グループをデフォルト管理者グループで比較
                    {
                        ret = CRemoteObjectForSvc.EAuthority.ADMIN;
                        break;
                    }
                }
		    }
		    catch (Exception ex)
		    {
                ret = CRemoteObjectForSvc.EAuthority.ERROR;

                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetAuthority", "エラー", "例外が発生しました。", "", ex);
		    }
			return ret;
	    }

        /// <summary>
        /// ログオフ
        /// </summary>
        /// <returns>true:OK / false:NG</returns>
        public bool LogOff()
        {
            if (ServiceStatus != ServiceControllerStatus.Running) return true;
            return m_RemoteObjectForSvc.LogOff(System.LogOnID, m_CommunicationService.OnSvrMngrForceDisConnect);
        }

        /// <summary>
        /// Client強制切断
        /// </summary>
        /// <param name="nConnectID"></param>
        public bool ClientDisConnect(int nConnectID)
        {
            if (ServiceStatus != ServiceControllerStatus.Running) return false;
            return m_RemoteObjectForSvc.ClientDisConnect(nConnectID);
        }

        /// <summary>
        /// 接続中ユーザリスト取得
        /// </summary>
        public bool GetConnectUserInfo(out List<CRemoteObjectForSvc.SConnectUserInfo> ConnectUserInfoList)
        {
            ConnectUserInfoList = null;
            if (ServiceStatus != ServiceControllerStatus.Running) return false;
            return m_RemoteObjectForSvc.GetConnectUserInfo(out ConnectUserInfoList);
        }

        /// <summary>
        /// 起動中サーバに設定情報の更新通知
        /// </summary>
        public bool SetSystemFileInfo()
        {
            if (ServiceStatus != ServiceControllerStatus.Running) return false;
            return m_RemoteObjectForSvc.SetSystemFileInfo();
        }

		/// <summary>
		/// パブリックフォルダー情報ファイル生成
		/// </summary>
		public bool CreatePublicFolderInfo()
		{
            return m_PublicFolderXml.CreateXml(System.PathPublicFolderInfo, GetPublicFolderInfoList());
		}
        
        /// <summary>
        /// ログ設定情報を各コントロール情報へ更新(SvrMngr内処理用)
        /// </summary>
        public void UpdateLogSettingInfo()
        {
            LogClient.SetLogFolder(System.FolderLog);
			LogClient.SetLogSize(CLogInfo.ELogKind.USER_ACCESS,		System.MaxLogSizeUserAccess);
            LogClient.SetLogSize(CLogInfo.ELogKind.SYSTEM,          System.MaxLogSizeSystem);
            LogClient.SetLogSize(CLogInfo.ELogKind.JOB,             System.MaxLogSizeJob);
			LogClient.SetLogSize(CLogInfo.ELogKind.OPERATION,		System.MaxLogSizeOperation);
			LogClient.SetLogSize(CLogInfo.ELogKind.FILE_ACCESS,		System.MaxLogSizeFileAccess);
			LogClient.SetLogSize(CLogInfo.ELogKind.WEB_ACCESS,		System.MaxLogSizeWebAccess);
        }

        /// <summary>
        /// ログクライアントの再構築
        /// </summary>
        public void RenewCDneLoged()
        {
            // 現在のクライアントIDを保持
            string strID = LogClient.LogClientID;
            LogClient.RenewCDneLoged();
            m_LogClient.End();
            m_LogClient = new CLogClient(CCommonFile.GetLoggingTcpURI(), strID);
            m_LogClient.AccountDataNature = System.LogonUserNameDataNature;
            m_LogClient.AccountWindows = System.LogonUserName;
        }

        /// <summary>
        /// ジョブ情報の追加
        /// </summary>
        /// <param name="ulJobID">管理ID</param>
        /// <param name="JobInfo">追加情報</param>
        public void AddJobInfo(ulong ulJobID, CJobInfo JobInfo)
        {
			try
			{
                ulong ulNewID = ulJobID;
				if (m_dictJobInfo.ContainsKey(ulJobID))
				{
                    // 重複した場合は新たにIDを発行する。
                    ulNewID = System.GetID();
                    m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "AddJobInfo", "エラー", "管理IDを再発行します。",
                                               string.Format("重複管理ID:{0}\r\n発行管理ID：{1}", ulJobID, ulNewID));
                    JobInfo.JobID = ulNewID;
				}
				m_dictJobInfo.Add(ulNewID, JobInfo);

                // ユーザの場合の特別な処理
                if (JobInfo.FuncKind == CJobInfo.EFuncKind.USER && JobInfo.ElementType == CJobInfo.EElementType.ITEM)
                {
                    // 管理者権限変更時は、パスワードストレージを更新する（一般権限だと暗号化パスワードを取り扱うレジストリのACLが与えられていない）
                    if (JobInfo is CUserInfo && m_SystemInfo.IsAdministrator())
                    {
                        CUserInfo.SavePassword((CUserInfo)JobInfo);
                    }

                    // ユーザ共有グループに追加
                    // 	(パブリックフォルダの参照用関係もあり、表モード（ユーザごとの表示用）を設定していない限りは、ユーザ共有グループに強制的に入る）
                    // ※ユーザ共有グループ以外が該当する。
                    // 　①ユーザ追加の場合      ⇒ 追加
                    // 　②ユーザ変更の場合     ⇒ 
                    // 　　・表モード有り      ⇒ そのまま（Ｂ：メンバー変更不可）
                    // 　　・表モードなし      ⇒ 上記理由により追加（Ａ：メンバー変更可）
                    // 　③ユーザ取込更新の場合 	⇒ 
                    // 　　・JobIDが重複する場合　⇒ →②と同じ
                    // 　　・JobIDが被らない場合 ⇒ 上記理由により、上記のケースは起こり得ないので
                    //                                以下の処理は無視しても問題がない。
                    //                                よって、取込機能内にメッセージ表示しているので、
                    //                                現仕様のまま対応する。

                    // ユーザ共有グループ情報取得
                    CJobInfo Users;
                    ulong ulUsers = SCDneDataMngrCommon.GetSpecialID(SCDneDataMngrCommon.ESpecialID.GROUP_Users);
                    if (ulUsers > 0 && m_dictJobInfo.TryGetValue(ulUsers, out Users) && Users is CGroupInfo)
                    {
                        CGroupInfo GrpUsers = (CGroupInfo)Users;
                        if (!GrpUsers.MemberID.Contains(ulNewID))
                        {
							GrpUsers.MemberID.Add(ulNewID);
                        }
                    }
                }
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "AddJobInfo", "エラー", String.Format("例外が発生しました。(管理ID:{0})", ulJobID), "", ex);
			}
        }
        
        /// <summary>
        /// ジョブ情報の削除
        /// </summary>
        /// <param name="ulJobID">管理ID</param>
        public void RemoveJobInfo(ulong ulJobID)
        {
            try
            {
                if (m_dictJobInfo.ContainsKey(ulJobID))
                {
                    // ユーザの場合の特別処理
                    if (m_dictJobInfo[ulJobID].FuncKind == CJobInfo.EFuncKind.USER && m_dictJobInfo[ulJobID].ElementType == CJobInfo.EElementType.ITEM)
                    {
                        // プロファイルに記載されているパスワード情報を削除
                        CUserInfo.DeletePassword((CUserInfo)m_dictJobInfo[ulJobID]);

                        // 所属グループにてメンバーの管理をするメンバー情報部からユーザ情報を削除
                        Dictionary<ulong, CJobInfo> ji = SCDneDataMngrCommon.GetFuncItemList(CJobInfo.EFuncKind.GROUP, m_dictJobInfo);
                        foreach (KeyValuePair<ulong, CJobInfo> i in ji)
                        {
                            if ( ((CGroupInfo)i.Value).MemberID.Contains(ulJobID) )
                            {
                                ((CGroupInfo)JobInfo[i.Value.JobID]).MemberID.Remove(ulJobID);
                            }
                        }
                    }
                    m_dictJobInfo.Remove(ulJobID);
                }
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "RemoveJobInfo", "エラー", "例外が発生しました。", "", ex);
			}
        }
        
        /// <summary>
        /// ジョブ情報の更新
        /// </summary>
        /// <param name="ulJobID">管理ID</param>
        /// <param name="JobInfo">更新情報</param>
        public void UpdateJobInfo(ulong ulJobID, CJobInfo JobInfo)
        {
            try
            {
                if (m_dictJobInfo.ContainsKey(ulJobID))
                {
                    m_dictJobInfo[ulJobID] = JobInfo;
                }
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "UpdateJobInfo", "エラー", "例外が発生しました。", "", ex);
			}
        }

        /// <summary>
        /// インポート時の情報更新(キー情報更新しか対応しない）
        /// </summary>
        /// <param name="ulID_Old">変更前管理ID</param>
        /// <param name="ulID_New">変更後管理ID</param>
        /// <param name="JobInfo">更新情報</param>
        public void UpdateForImport(ulong ulID_Old, ulong ulID_New, CJobInfo JobInfo)
        {
            try
            {
                if (m_dictJobInfo.ContainsKey(ulID_Old))
                {
                    m_dictJobInfo.Remove(ulID_Old);
                }

                m_dictJobInfo.Add(ulID_New, JobInfo);
            }
            catch (Exception ex)
            {
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "UpdateForImport", "エラー", "例外が発生しました。", "", ex);
            }
        }
        
        /// <summary>
        /// ジョブ情報の全体クリア
        /// </summary>
        public void ClearJobInfo()
        {
            try
            {
                m_dictJobInfo.Clear();
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "ClearJobInfo", "エラー", "例外が発生しました。", "", ex);
			}
        }
        
        /// <summary>
        /// ジョブ情報の取得
        /// </summary>
        /// <param name="ulJobID">管理ID</param>
        /// <returns>ジョブ情報</returns>
        public CJobInfo GetJobInfo(ulong ulJobID)
        {
            try
            {
                if (m_dictJobInfo.ContainsKey(ulJobID))
                {
                    return m_dictJobInfo[ulJobID];
                }
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetJobInfo", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// ユーザー名リストの取得
        /// </summary>
        /// <returns>ユーザー名のリスト(管理ID、ユーザー名)</returns>
        public Dictionary<ulong, string> GetUserNameList()
        {
            try
            {
                Dictionary<ulong, string> dictUserName = new Dictionary<ulong,string>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.USER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CUserInfo)
                    {
                        CUserInfo ui = (CUserInfo)ji;
                        dictUserName.Add(ui.JobID, ui.Name);
                    }
                }
                return dictUserName;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetUserNameList", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// グループ名リストの取得
        /// </summary>
        /// <returns>グループ名のリスト(管理ID、グループ名)</returns>
		public Dictionary<ulong, string> GetGroupNameList()
        {
            try
            {
                Dictionary<ulong, string> dictGroupName = new Dictionary<ulong,string>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.GROUP && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CGroupInfo)
                    {
                        CGroupInfo gi = (CGroupInfo)ji;
                        dictGroupName.Add(gi.JobID, gi.Name);
                    }
                }
                return dictGroupName;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetGroupNameList", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// ユーザが所属しているグループIDのリストを取得(管理ID、・・・所属グループリスト)
        /// </summary>
        public Dictionary<ulong, List<ulong>> GetGroupIDListPerUser()
        {
            try
            {
                List<ulong> ListGroup = null;
                Dictionary<ulong, List<ulong>> dictPerUser = new Dictionary<ulong, List<ulong>>();
                // まずはユーザの数分のリストを生成
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.USER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CUserInfo)
                    {
                        CUserInfo ui = (CUserInfo)ji;
                        dictPerUser.Add(ui.JobID, new List<ulong>());
                    }
                }
                // すべてのグループの情報を問い合わせ り 所属ユーザ情報に該当グループIDを記入
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.GROUP && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CGroupInfo)
                    {
                        // グループ情報の取得
                        CGroupInfo gi = (CGroupInfo)ji;

                        // 所属ユーザを総嘗め
                        foreach (ulong ul in gi.MemberID)
                        {
                            if (!dictPerUser.TryGetValue(ul, out ListGroup))
                            {
                                // 存在しない場合は今回がはじめてなので新規作成 & 格納
                                ListGroup = new List<ulong>();
                                dictPerUser.Add(ul, ListGroup);
                            }
                            ListGroup.Add(gi.JobID);
                        }
                    }
                }
                return dictPerUser;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetGroupIDListPerUser", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

		/// <summary>
        /// スケジューリング設定名のリスト取得(管理ID、名称)
        /// </summary>
        public List<string> GetTaskNameList()
        {
            try
            {
                List<string> strTaskNameList = new List<string>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.SCHEDULING && ji.ElementType == CJobInfo.EElementType.ITEM)
                    {
                        strTaskNameList.Add(ji.Name);
                    }
                }
                return strTaskNameList;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetTaskNameList", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// パブリックフォルダー情報取得
        /// </summary>
        public List<CPublicFolderXml.SFolderInfo> GetPublicFolderInfoList()
        {
            try
            {
                List<CPublicFolderXml.SFolderInfo> PublicFolderInfo = new List<CPublicFolderXml.SFolderInfo>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.GROUP && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CGroupInfo && ((CGroupInfo)ji).PublicColderControl != CGroupInfo.EPublicColderControl.NONE )
                    {
                        CPublicFolderXml.SFolderInfo sFolderInfo = default(CPublicFolderXml.SFolderInfo);
                        sFolderInfo.JobID = ji.JobID;
                        sFolderInfo.GroupName = ji.Name;
                        sFolderInfo.PublicFolder = ((CGroupInfo)ji).FolderPublic;
                        if (Directory.Exists(sFolderInfo.PublicFolder))
                        {
                            PublicFolderInfo.Add(sFolderInfo);
                        }
                        else
                        {
                            m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetPublicFolderInfoList", "エラー", "パブリックフォルダーが存在しません。",
                                                        string.Format("管理ID：{0}\r\nグループ名：{1}\r\nパブリックフォルダーパス：{2}", sFolderInfo.JobID, sFolderInfo.GroupName, sFolderInfo.PublicFolder));

                        }
                    }
                }
                return PublicFolderInfo;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetPublicFolderInfoList", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// 絞込み用の使用データファイルリストを取得(管理ID、データファイルリスト)
        /// ※自分自身を除く
        /// </summary>
        /// <param name="ulID">管理ID</param>
        public Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>> GetUsedDataFileLists(ulong ulID)
        {
            try
            {
                Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>> DataFileLists = new Dictionary<string,List<CNarrowCndTmpDefDlg.STargetDataFile>>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.FILTER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CFilterInfo)
                    {
                        if (ulID <= 0 || ulID != ji.JobID)
                        {
                            DataFileLists.Add(((CFilterInfo)ji).Name, ((CFilterInfo)ji).TargetDataFile);
                        }
                    }
                }
                return DataFileLists;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetUsedDataFileLists", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// パブリックフォルダが更新された際に絞込み条件の仮想パスを更新する。
        /// </summary>
        /// <param name="ulGroupID"></param>
        /// <param name="strGroupName"></param>
        public static void UpdateTargetDataFilePath(ulong ulGroupID, string strGroupName, Dictionary<ulong, CJobInfo> dictJobInfo)
        {
            string strVirFilePath = null;
            if (ulGroupID > 0)
            {
                foreach (CJobInfo ji in dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.FILTER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CFilterInfo)
                    {	// 絞込み条件の場合
                        foreach (CNarrowCndTmpDefDlg.STargetDataFile tdf in ((CFilterInfo)ji).TargetDataFile)
                        {
                            if (ulGroupID == tdf.ullGroupID)
                            {	// 同一グループIDの物を対象にパスチェック
                                if (CCommonFile.GetPublicFileVirPath(tdf.strFilePath, strGroupName, out strVirFilePath))
                                {
                                    tdf.strFilePath = strVirFilePath;
                                }
                            }
                        }
                    }
                }
            }
        }

        public void UpdateTargetDataFilePath(ulong ulGroupID, string strGroupName)
        {
            try
            {
                UpdateTargetDataFilePath(ulGroupID, strGroupName, m_dictJobInfo);
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "UpdateTargetDataFilePath", "エラー", "例外が発生しました。", "", ex);
			}
        }

        /// <summary>
        /// パブリックフォルダの物理・仮想パスが不定な場合に絞込み条件の仮想パスを更新する。
        /// </summary>
		public void UpdateTargetDataFilePath()
        {
            try
            {
                string strVirFilePath = null;
                string strGroupName = null;
                CJobInfo JobInfo = null;

                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.FILTER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CFilterInfo)
                    {	// 絞込み条件の場合
                        foreach (CNarrowCndTmpDefDlg.STargetDataFile tdf in ((CFilterInfo)ji).TargetDataFile)
                        {
                            strGroupName = string.Empty;
                            if (m_dictJobInfo.TryGetValue(tdf.ullGroupID, out JobInfo) && JobInfo is CGroupInfo)
                            {
                                strGroupName = JobInfo.Name;
                            }
                            if (CCommonFile.GetPublicFileVirPath(tdf.strFilePath, strGroupName, out strVirFilePath))
                            {
                                tdf.strFilePath = strVirFilePath;
                            }
                        }
                    }
                }
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "UpdateTargetDataFilePath", "エラー", "例外が発生しました。", "", ex);
			}
        }

        /// <summary>
        /// 絞込み条件リストを取得（key:物理パス、value:条件名）
        /// </summary>
		public Dictionary<string, string> GetAutoFilterNameListForFilter()
        {
            try
            {
                Dictionary<string, string> FilePathFilterInfos = new Dictionary<string, string>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.AUTOFILTER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CAutoFilterInfo)
                    {
                        CAutoFilterInfo afi = (CAutoFilterInfo)ji;
						foreach (CNarrowCndTmpDefDlg.STargetDataFile stdf in afi.TargetDataFile)
						{
							FilePathFilterInfos.Add(stdf.strFilePath, afi.Name);
						}
                    }
                }
                return FilePathFilterInfos;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetAutoFilterNameListForFilter", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// 自動絞込み条件用の絞込み条件リストを取得（key:物理パス、value:条件名）
        /// </summary>
        public Dictionary<string, string> GetFilterNameListForAutoFilter()
        {
            try
            {
                Dictionary<string, string> FilePathFilterInfos = new Dictionary<string, string>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.FILTER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CFilterInfo)
                    {
                        CFilterInfo fi = (CFilterInfo)ji;
						foreach (CNarrowCndTmpDefDlg.STargetDataFile stdf in fi.TargetDataFile)
						{
							FilePathFilterInfos.Add(stdf.strFilePath, fi.Name);
						}
                    }
                }
                return FilePathFilterInfos;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetFilterNameListForAutoFilter", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// 絞込み用の使用データファイルリストを取得(管理ID、データファイルリスト)
        /// ※自分自身を除く
        /// </summary>
        /// <param name="ulID">管理ID</param>
        public Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>> GetUsedDataFileListsForAutoFilter(ulong ulID)
        {
            try
            {
                Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>> DataFileLists = new Dictionary<string, List<CNarrowCndTmpDefDlg.STargetDataFile>>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.AUTOFILTER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CAutoFilterInfo)
                    {
                        if (ulID <= 0 || ulID != ji.JobID)
                        {
                            DataFileLists.Add(((CAutoFilterInfo)ji).Name, ((CAutoFilterInfo)ji).TargetDataFile);
                        }
                    }
                }
                return DataFileLists;
            }
        	catch (Exception ex)
        	{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetUsedDataFileListsForAutoFilter", "エラー", "例外が発生しました。", "", ex);
        	}
            return null;
        }

        /// <summary>
        /// 絞込み用の使用管理IDリスト取得(管理ID、管理IDリスト)
        /// ※自分自身を除く
        /// </summary>
        /// <param name="ulID">管理ID</param>
        public Dictionary<string, List<ulong>> GetUsedJobIDListsForAutoFilter(ulong ulID)
        {
            try
            {
                Dictionary<string, List<ulong>> JobIDLists = new Dictionary<string, List<ulong>>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.AUTOFILTER && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CAutoFilterInfo)
                    {
                        if (ulID <= 0 || ulID != ji.JobID)
                        {
                            JobIDLists.Add(((CAutoFilterInfo)ji).Name, ((CAutoFilterInfo)ji).TargetJobID);
                        }
                    }
                }
                return JobIDLists;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetUsedJobIDListsForAutoFilter", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// ジョブ情報リスト取得（key:管理ID、value:名称、物理出力パス）
        /// </summary>
		public Dictionary<ulong, CAutoFilterDefDlg.SJobInfo> GetJobInfoListForAutoFilter()
        {
            try
            {
                Dictionary<ulong, CAutoFilterDefDlg.SJobInfo> dictJobIDOutputPath = new Dictionary<ulong, CAutoFilterDefDlg.SJobInfo>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.WEBREPORT && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CExportWebReportInfo)
                    {
                        CExportWebReportInfo ewi = (CExportWebReportInfo)ji;
                        if (ewi.UtilizationForm == CWebBtnInfo.EUtilizationForm.WEBBTN_HIGH
                         || ewi.UtilizationForm == CWebBtnInfo.EUtilizationForm.WEBBTN_LOW)
                        {
							CAutoFilterDefDlg.SJobInfo stJobInfo = new CAutoFilterDefDlg.SJobInfo();
							stJobInfo.strName = ewi.Name;
							stJobInfo.strDataFile = ewi.PathSource_Absolute;
							dictJobIDOutputPath.Add(ji.JobID, stJobInfo);
                        }
                    }
                }
                return dictJobIDOutputPath;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "GetJobInfoListForAutoFilter", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }
		
        /// <summary>
        /// 仮想パスが正しいかチェックを行う
        /// </summary>
        /// <param name="listTargetDataFile"></param>
public List<CNarrowCndTmpDefDlg.STargetDataFile> CheckVirtualPath(List<CNarrowCndTmpDefDlg.STargetDataFile> listTargetDataFile)
        {
            try
            {
                Dictionary<ulong, CGroupInfo> ListPublicFolder = new Dictionary<ulong, CGroupInfo>();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji.FuncKind == CJobInfo.EFuncKind.GROUP && ji.ElementType == CJobInfo.EElementType.ITEM && ji is CGroupInfo)
                    {
                        ListPublicFolder.Add(ji.JobID, (CGroupInfo)ji);
                    }
                }

				List<CNarrowCndTmpDefDlg.STargetDataFile> newList = new List<CNarrowCndTmpDefDlg.STargetDataFile>();

				foreach(CNarrowCndTmpDefDlg.STargetDataFile old in listTargetDataFile)
				{
					CNarrowCndTmpDefDlg.STargetDataFile tmp = new CNarrowCndTmpDefDlg.STargetDataFile(old);
					string strPhysicalPath = "";
					tmp.fFileExist = false;

					if (ListPublicFolder.ContainsKey(old.ullGroupID))
					{
						try
						{
							tmp.fFileExist = SCDneDataMngrCommon.ConvertVirtual2PhysicalPath(old.strFilePath, ListPublicFolder[old.ullGroupID].FolderPublic, ref strPhysicalPath, true);
						}
				        catch (Exception ex)
				        {
                            m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "CheckVirtualPath", "エラー", "物理パス構築時に例外が発生しました。", "", ex);
				        }
					}
					newList.Add(tmp);
				}
				return newList;
            }
			catch (Exception ex)
			{
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "CheckVirtualPath", "エラー", "例外が発生しました。", "", ex);
			}
            return null;
        }

        /// <summary>
        /// ツリー構造のロード
        /// </summary>
        /// <param name="xmlDoc"></param>
		public bool LoadSecurity(XmlDocument xmlDoc)
        {
            try
            {
                XmlNode Node = xmlDoc.SelectSingleNode("DNApp/DneSvrMngr/Root_UI/Security");
				if (Node != null)
				{
                    TreeView tree = new TreeView();
                    tree.Nodes.Add("Security");
					RecursiveSecurity(Node, tree.Nodes[0]);
				}
            }
            catch (Exception ex)
            {
                m_SystemInfo.WriteSystemLog(60, m_eServerModuleName, "LoadSecurity", "エラー", "例外が発生しました。", "", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// XMLファイルの再帰呼び出しを実施して保持データを構築する。
        /// </summary>
        /// <param name="Parentnode">親ノード</param>
        /// <param name="ParenttreeNode">親ツリーノード</param>
        private void RecursiveSecurity(XmlNode Parentnode, TreeNode ParenttreeNode)
        {
            // ノードから値を読みこみ
            foreach (XmlNode Node in Parentnode.ChildNodes)
            {
				if (Node.Name == "#text") continue;	// システムノードを外す。
                TreeNode treeNode = new TreeNode();
                switch (Node.Name)
				{
                case "Root_User":
                case "Root_Group":
                case "Root_FuncButton":
                case "Root_Filter":
                case "Root_AutoFilter":
					{
						CJobInfo jiRoot = new CJobInfo();
						treeNode.Name = Node.Name;
						jiRoot.LoadElement_Root(Node, treeNode);
                        jiRoot.SystemInfo = System;
                        AddJobInfo(jiRoot.JobID, jiRoot);
                        treeNode.Tag = jiRoot.JobID;
					}
					break;
				case "Folder_User":
				case "Folder_Group":
				case "Folder_FuncButton":
				case "Folder_Filter":
                case "Folder_AutoFilter":
					{
						CJobInfo jiFolder = new CJobInfo();
						jiFolder.LoadElement_Folder(Node, treeNode);
                        jiFolder.SystemInfo = System;
                        AddJobInfo(jiFolder.JobID, jiFolder);
                        treeNode.Tag = jiFolder.JobID;
					}
					break;
                case "Item_User":
					{
						CUserInfo ji = new CUserInfo();
						ji.LoadElement_Item(Node, treeNode);
                        ji.SystemInfo = System;
                        AddJobInfo(ji.JobID, ji);
                        treeNode.Tag = ji.JobID;
					}
					break;
				case "Item_Group":
					{
						CGroupInfo gi = new CGroupInfo();
						gi.LoadElement_Item(Node, treeNode);
                        gi.SystemInfo = System;
						AddJobInfo(gi.JobID, gi);
                        treeNode.Tag = gi.JobID;
					}
					break;
				case "Item_FuncButton":
					{
						CFuncButtonInfo fbi = new CFuncButtonInfo();
						fbi.LoadElement_Item(Node, treeNode);
                        fbi.SystemInfo = System;
                        AddJobInfo(fbi.JobID, fbi);
                        treeNode.Tag = fbi.JobID;
					}
					break;
				case "Item_Filter":
					{
						CFilterInfo fi = new CFilterInfo();
						fi.LoadElement_Item(Node, treeNode);
                        fi.SystemInfo = System;
                        AddJobInfo(fi.JobID, fi);
                        treeNode.Tag = fi.JobID;
					}
					break;
				case "Item_AutoFilter":
					{
                        CAutoFilterInfo afi = new CAutoFilterInfo();
						afi.LoadElement_Item(Node, treeNode);
                        afi.SystemInfo = System;
                        AddJobInfo(afi.JobID, afi);
                        treeNode.Tag = afi.JobID;
					}
					break;
				default:
					// 上記以外は無視する。
					continue;
				}
                ParenttreeNode.Nodes.Add(treeNode);

                // 再帰処理
                RecursiveSecurity(Node, treeNode);
            }
        }

        /// <summary>
        /// 全ユーザーグループの構成員を再構築する（メンテナンス機能）
        /// </summary>
        public bool RebuildAllUsersGroupMember()
        {
            bool ret = false;

            CJobInfo JobInfo = null;
            if (m_dictJobInfo.TryGetValue(23, out JobInfo) && JobInfo is CGroupInfo )
            {
                CGroupInfo SearchResult = (CGroupInfo)JobInfo;

                SearchResult.MemberID.Clear();
                foreach (CJobInfo ji in m_dictJobInfo.Values)
                {
                    if (ji is CUserInfo)
                    {
                        SearchResult.MemberID.Add(ji.JobID);
                    }
                }
                ret = true;
            }
            return ret;
        }


	}

}
