/*
 * Shared base for the legacy job converters: it holds the source file path, the server data
 * manager, the target TreeView and a log delegate, and supplies the INI helpers and registration
 * steps each converter reuses. Subclasses override Load to fill m_listJobFrom from a settings file
 * with GetKeyValue, CheckState and GetCommonInfo, and Convert to fill m_listJobTo with
 * ConvertCommonInfo. Register then gives each converted job a new ID, adds a node for it under the
 * tree's currently selected node and stores it in the server data manager. CreateNewFolder, run
 * before Register, picks the function's root node, adds a uniquely named DNE3.2 folder and selects
 * it, so the jobs land inside it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// DNE3.2(ver 3.1以前)のコンバーター共通クラス
    /// </summary>
    public class VCDne3JobMngr
    {
        #region 列挙体
        /// <summary>
        /// セクションのレコードの状態
        /// </summary>
        public enum ERecordState
        {
            /// <summary>
            /// 通常
            /// </summary>
            NORMAL = 0,
            /// <summary>
            /// 削除レコード
            /// </summary>
            DELETED = 1,
        }
        #endregion 列挙体

        #region 定数
        /// <summary>
        /// headセクションを表す文字列
        /// </summary>
        protected const string INI_SEC_Headr = "Head";

        /// <summary>
        /// INIファイルのheadRecCount
        /// </summary>
        protected const string INI_KEY_RecCount = "RecCount";

        /// <summary>
        /// Dataセクションを表す文字列
        /// </summary>
        protected const string INI_SEC_Data = "Data{0}";

        /// <summary>
        /// データセクションのRecNo
        /// </summary>
        protected const string INI_KEY_RecNo = "RecNo";
        /// <summary>
        /// データセクションのState
        /// </summary>
        protected const string INI_KEY_State = "State";
        /// <summary>
        /// データセクションのAutoNo
        /// </summary>
        protected const string INI_KEY_AutoNo = "AutoNo";
        /// <summary>
        /// データセクションのProcess
        /// </summary>
        protected const string INI_KEY_Process = "Process";
        /// <summary>
        /// データセクションのTimeCreate
        /// </summary>
        protected const string INI_KEY_TimeCreate = "TimeCreate";
        /// <summary>
        /// データセクションのTimeUpdate
        /// </summary>
        protected const string INI_KEY_TimeUpdate = "TimeUpdate";

        /// <summary>
        /// 0インデックス
        /// </summary>
        protected const int DEF_INDEX = 0;
        /// <summary>
        /// OK
        /// </summary>
        protected const int VALUE_TRUE = 1;
        /// <summary>
        /// NG
        /// </summary>
        protected const int VALUE_FALSE = 0;
        #endregion 定数

        #region メンバ変数
        /// <summary>
        /// Systemのパス
        /// </summary>
        protected string m_strPathsSystem;

        /// <summary>
        /// cDneSvrDataMngr
        /// </summary>
        protected CDneSvrDataMngr m_cSvrDataMngr;
        #endregion メンバ変数

        #region プロパティ
        /// <summary>
        /// cDneSvrDataMngr
        /// </summary>
        public CDneSvrDataMngr SvrDataMngr { get { return m_cSvrDataMngr; } }

        /// <summary>
        /// member variable
        /// </summary>
        protected List<VCDne3JobInfo> m_listJobFrom = new List<VCDne3JobInfo>();

        /// <summary>
        /// ジョブの変換元
        /// </summary>
        public List<VCDne3JobInfo> JobForm { get { return m_listJobFrom; } }

        /// <summary>
        /// member variable
        /// </summary>
        protected List<CJobInfo> m_listJobTo = new List<CJobInfo>();

        /// <summary>
        /// ジョブの変換先
        /// </summary>
        public List<CJobInfo> JobTo { get { return m_listJobTo; } }

        /// <summary>
        /// ターゲットツリービュー
        /// </summary>
        protected TreeView TargetTreeView
        {
            // Only a setter exists; the methods here read the field m_tvTargetTreeView directly.
            set
            {
                m_tvTargetTreeView = value;
            }
        }

        /// <summary>
        /// ターゲットツリービュー
        /// </summary>
        protected TreeView m_tvTargetTreeView;
        #endregion プロパティ

        #region イベント定義
        /// <summary>
        /// 進捗状態表示のデリゲート
        /// </summary>
        protected CDne3ConvertMngr.DPutLog m_dPutLog;

        #endregion イベント定義

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public VCDne3JobMngr()
        {
        }

        /// <summary>
        /// コンストラクタ(メイン)
        /// </summary>
        /// <param name="strSystemFolder">Systemのパス</param>
        /// <param name="cDneSvrDataMngr">cDneSvrDataMngr</param>
        /// <param name="DPutLog">表示メソッド</param>
        public VCDne3JobMngr(
              string strSystemFolder
            , CDneSvrDataMngr cDneSvrDataMngr
            , TreeView tvTargetTreeView
            , CDne3ConvertMngr.DPutLog DPutLog)
        {
            // The folder path argument is not stored here; each subclass sets m_strPathsSystem
            // itself. The TreeView and log delegate kept here are used later by Register,
            // CreateNewFolder and PutLog.
            m_cSvrDataMngr = cDneSvrDataMngr;
            m_tvTargetTreeView = tvTargetTreeView;

            m_dPutLog = DPutLog;
        }
        #endregion コンストラクタ

        #region method
        /// <summary>
        /// DNE3.2(ver 3.1以前)の対象のデータから該当キー情報を取得する
        /// </summary>
        /// <param name="dicValue">DNE3.2(ver 3.1以前)の対象セクションの辞書</param>
        /// <param name="strKey">辞書のキー名</param>
        /// <param name="strValue">キーの値</param>
        /// <param name="strDefault">取得できない場合のデフォルト値</param>
        /// <returns>取得できたら: true</returns>
        public static bool GetKeyValue(Dictionary<string, string> dicValue, string strKey, out string strValue, string strDefault)
        {
            // Returns true only when the dictionary is non-null, non-empty and holds the key; in
            // every other case, including an exception, strValue becomes strDefault. For example,
            // a missing RecStart key with default "2" yields false and strValue "2". A key that is
            // present with an empty value returns true with an empty string.
            bool bRet = false;
            strValue = "";

            try
            {
                if (null != dicValue && 0 < dicValue.Count)
                {
                    // 値が存在した場合
                    if (dicValue.ContainsKey(strKey))
                    {
                        strValue = dicValue[strKey];
                        bRet = true;
                    }
                }
            }
            catch (System.Exception)
            {
            	bRet = false;
            }

            if (!bRet)
            {
                strValue = strDefault;
            }

            return bRet;
        }

        /// <summary>
        /// 状態の確認
        /// </summary>
        /// <param name="dicData">DNE3.2(ver 3.1以前)の対象セクションの辞書</param>
        /// <returns>成功: true, ERecordState.DELETED: false</returns>
        protected bool CheckState(Dictionary<string, string> dicData)
        {
            string strValue = "";
            // The default is the DELETED value, but it is only used when the key is absent, and
            // then the else branch returns false anyway.
            if (VCDne3JobMngr.GetKeyValue(dicData, INI_KEY_State, out strValue, ((int)VCDne3JobMngr.ERecordState.DELETED).ToString()))
            {
                // Passes 1, the DELETED value, as the fallback. Only an exact 1 rejects the
                // record; "0" and any other number such as 5 return true.
                int iValue = CCommon.ConvertString2int(strValue, 1);

                // DELETEDの場合
                if ((int)ERecordState.DELETED == iValue)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// DNE3.2(ver 3.1以前)の共通ジョブ情報を取得する
        /// </summary>
        /// <param name="dicData">DNE3.2(ver 3.1以前)の対象セクションの辞書</param>
        /// <param name="cJobInfo">共通ジョブ情報を格納するデータクラス</param>
        /// <returns>成功: true, 失敗: false</returns>
        protected bool GetCommonInfo(Dictionary<string, string> dicData, VCDne3JobInfo cJobInfo)
        {
            // Absent keys leave the matching property unchanged, so a section without Process
            // keeps a null name. The method returns false only if something inside throws.
            try
            {
                string strValue = "";
                // 名称
                if (VCDne3JobMngr.GetKeyValue(dicData, INI_KEY_Process, out strValue, ""))
                {
                    cJobInfo.Process = strValue;
                }

                // 登録日
                if (VCDne3JobMngr.GetKeyValue(dicData, INI_KEY_TimeCreate, out strValue, ""))
                {
                    cJobInfo.TimeCreate = strValue;
                }

                // 更新日
                if (VCDne3JobMngr.GetKeyValue(dicData, INI_KEY_TimeUpdate, out strValue, ""))
                {
                    cJobInfo.TimeUpdate = strValue;
                }
            }
            catch (System.Exception)
            {
            	return false;
            }

            return true;
        }

        /// <summary>
        /// DNE3.2(ver 3.1以前)の元データを読み込む
        /// </summary>
        /// <remarks>サブクラスで実装されることを意図しているため仮想関数とする</remarks>
        /// <returns>成功/失敗 OK = true</returns>
        public virtual bool Load()
        {
            return false;
        }

        /// <summary>
        /// DNE3.2のデータをDNE4.0データに変換する
        /// </summary>
        /// <remarks>サブクラスで実装されることを意図しているため仮想関数とする</remarks>
        /// <returns>成功/失敗 OK = true</returns>
        public virtual bool Convert()
        {
            return false;
        }

        /// <summary>
        /// 共通ジョブ情報を変換する
        /// </summary>
        /// <param name="cJobInfoForm">DNE3.2(ver 3.1以前)の共通ジョブ情報</param>
        /// <param name="cJobInfoTo">DNE4.0の共通ジョブ情報</param>
        /// <returns>false</returns>
        protected bool ConvertCommonInfo(VCDne3JobInfo cJobInfoForm, CJobInfo cJobInfoTo)
        {
            // bRet is never changed, so the result is always false. Both time stamps go through
            // ConvertString2DateTime with DateTime.Now as its fallback argument.
            bool bRet = false;

            cJobInfoTo.Name = cJobInfoForm.Process;

            cJobInfoTo.DateCreate = CCommon.ConvertString2DateTime(cJobInfoForm.TimeCreate, DateTime.Now);
            cJobInfoTo.DateUpdate = CCommon.ConvertString2DateTime(cJobInfoForm.TimeUpdate, DateTime.Now);

            return bRet;
        }

        /// <summary>
        /// DNE4.0のデータとして登録を行う
        /// </summary>
        /// <returns>成功: true</returns>
        public virtual bool Register()
        {
            // iCntJobTo numbers jobs for error messages; iRegCount counts only the jobs added
            // without an exception.
            int iCntJobTo = 1;
            int iRegCount = 0;

            // The target is read once, before the loop, so every job goes under the node selected
            // at call time; CreateNewFolder is what selects it in the summary converter.
            TreeNode TargetNode = m_tvTargetTreeView.SelectedNode;//登録対象フォルダノード

            foreach (var jobTo in JobTo)
            {
                try
                {
                    // Each job gets a fresh ID from the server's System object; the same ID
                    // becomes the node's Tag and the key in the server data manager, linking tree
                    // node and job.
                    jobTo.JobID = SvrDataMngr.System.GetID();

                    // TreeViewに登録
                    TreeNode newNode = new TreeNode(jobTo.Name);
                    newNode.Tag = jobTo.JobID;
                    // Scheduling jobs get the schedule image, all other kinds the plain job image;
                    // the image key is the string produced by CCommon.GetEnumMessage.
                    if (CJobInfo.EFuncKind.SCHEDULING == jobTo.FuncKind)
                    {
                        newNode.ImageKey = newNode.SelectedImageKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_SCHEDULE_ITEM, typeof(CJobInfo.EImageListIndex));
                    }
                    else
                    {
                        newNode.ImageKey = newNode.SelectedImageKey = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_JOB_ITEM, typeof(CJobInfo.EImageListIndex));
                    }
                    TargetNode.Nodes.Add(newNode);

                    // dicJobInfoに登録
                    m_cSvrDataMngr.AddJobInfo(jobTo.JobID, jobTo);

                    iRegCount++;
                }
                catch (System.Exception ex)
                {
                    // A failing job is logged by its 1-based position and the loop goes on; the
                    // method still returns true.
                    PutLog("エラー", string.Format("{0}件目のデータの登録中に例外が発生しました。{1}", iCntJobTo, CCommon.ConvertNewLine2Space(ex.ToString())));
                }
                iCntJobTo++;
            }

            PutLog("情報", string.Format("登録完了データ数：{0}", iRegCount));

            return true;
        }

        #region Dne3変換で使用しているメソッド

        /// <summary>
        /// 新規フォルダの作成する
        /// </summary>
        /// <param name="eFuncKind">機能種別</param>
        /// <returns>成功/失敗 OK = true</returns>
        protected bool CreateNewFolder(CJobInfo.EFuncKind eFuncKind)
        {
            bool bRet = false;

            // The function's root is selected first because GetFolderName and the FullPath below
            // both read SelectedNode.
            m_tvTargetTreeView.SelectedNode = GetRootFuncNode(eFuncKind);
            // If GetRootFuncNode gives null the method returns false and nothing is created or
            // registered.
            if (null == m_tvTargetTreeView.SelectedNode)
            {
                return bRet;
            }

            // 表示用フォルダ名
            string strFolderName = GetFolderName();

            CJobInfo cInfo = new CJobInfo();
            cInfo.ElementType = CJobInfo.EElementType.FOLDER;
            cInfo.Element = CJobInfo.GetElement(eFuncKind, cInfo.ElementType);
            cInfo.FuncKind = eFuncKind; // 機能種別
            cInfo.Name = strFolderName;
            cInfo.JobID = SvrDataMngr.System.GetID();
            // FullPath joins the root's path, the TreeView's separator and the folder name; a root
            // path P with separator \ gives P\DNE3.2.
            cInfo.FullPath = m_tvTargetTreeView.SelectedNode.FullPath + m_tvTargetTreeView.PathSeparator + cInfo.Name;

            // cDneSvrDataMngrにJobInfoを格納
            m_cSvrDataMngr.AddJobInfo(cInfo.JobID, cInfo);

            // ノードの追加

            // 追加する表示用のノード作成
            TreeNode AddNode = new TreeNode(strFolderName);

            // Scheduling folders use the schedule folder image, all others the ordinary
            // closed-folder image.
            if (CJobInfo.EFuncKind.SCHEDULING == eFuncKind)
            {
                AddNode.ImageKey = AddNode.SelectedImageKey
                    = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_SCHEDULE_FOLDER_CLOSE, typeof(CJobInfo.EImageListIndex));
            }
            else
            {
                AddNode.ImageKey = AddNode.SelectedImageKey
                    = CCommon.GetEnumMessage(CJobInfo.EImageListIndex.TV_FOLDER_CLOSE, typeof(CJobInfo.EImageListIndex));
            }
            // The Tag carries the folder's JobID, the same key under which its CJobInfo was stored
            // above.
            AddNode.Tag = cInfo.JobID;

            // 追加したノードをTreeViewに登録する
            m_tvTargetTreeView.SelectedNode.Nodes.Add(AddNode);

            // 追加したフォルダのノード
            m_tvTargetTreeView.SelectedNode = AddNode;

            // By now the new folder node is the selected node, which is where Register adds the
            // converted jobs.
            bRet = true;

            return bRet;
        }

        /// <summary>
        /// 機能取りまとめのルートノードを取得する
        /// </summary>
        /// <param name="eFuncKind">機能種別</param>
        /// <returns>機能取りまとめのルートノード</returns>
        private TreeNode GetRootFuncNode(CJobInfo.EFuncKind eFuncKind)
        {
            // Looks nodes up by key under Root_UI, then JobSetting, then the function's own root;
            // SCHEDULING sits directly under Root_UI. TreeNodeCollection's string indexer yields
            // null for an unknown key, so a missing last-level node returns null, and so do
            // function kinds not listed.
            TreeNode cNode = null;
            switch (eFuncKind)
            {
                case CJobInfo.EFuncKind.EXTRACT:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Extract"];
                    break;
                case CJobInfo.EFuncKind.CLEANSING:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Cleansing"];
                    break;
                case CJobInfo.EFuncKind.ETL:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Etl"];
                    break;
                case CJobInfo.EFuncKind.SUMMARY:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Summary"];
                    break;
                case CJobInfo.EFuncKind.APPEND:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Append"];
                    break;
                case CJobInfo.EFuncKind.DATA_MATCHING:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataMatching"];
                    break;
                case CJobInfo.EFuncKind.FILE_APPEND:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_FileAppend"];
                    break;
                case CJobInfo.EFuncKind.EXAPP:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_ExApp"];
                    break;
                case CJobInfo.EFuncKind.DATANATURE:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_DataNature"];
                    break;
                case CJobInfo.EFuncKind.EXCEL:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Excel"];
                    break;
                case CJobInfo.EFuncKind.CSV:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Csv"];
                    break;
                case CJobInfo.EFuncKind.PDF:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Pdf"];
                    break;
                case CJobInfo.EFuncKind.HTML:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_Html"];
                    break;
                case CJobInfo.EFuncKind.WEBREPORT:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["JobSetting"].Nodes["Root_WebReport"];
                    break;
                case CJobInfo.EFuncKind.SCHEDULING:
                    cNode = m_tvTargetTreeView.Nodes["Root_UI"].Nodes["Scheduling"];
                    break;
                default:
                    return null;
            }

            return cNode;
        }

        /// <summary>
        /// 新規フォルダ名を取得する
        /// </summary>
        /// <returns>新規フォルダ名</returns>
        private string GetFolderName()
        {
            // Tries "DNE3.2" first, then "DNE3.2(1)", "DNE3.2(2)" and so on, returning the first
            // name not found under the selected node. For example, if DNE3.2 and DNE3.2(1) already
            // exist, the result is DNE3.2(2).
            string strFolderName = "DNE3.2";
            uint uiIndex = 0;
            while (true)
            {
                // Each candidate is checked as the full path it would get under the selected node,
                // searching that node's children.
                if (null == CCommon.GetNode(m_tvTargetTreeView.SelectedNode.FullPath + m_tvTargetTreeView.PathSeparator + strFolderName, m_tvTargetTreeView.SelectedNode.Nodes))
                {
                    break;
                }
                strFolderName = string.Format("DNE3.2({0})", ++uiIndex);
            }
            return strFolderName;
        }

        #endregion Dne3変換で使用しているメソッド

        /// <summary>
        /// 画面にログを出力する
        /// </summary>
        /// <param name="strStatus">重要度</param>
        /// <param name="strValue">文言</param>
        protected void PutLog(string strStatus, string strValue)
        {
            // Logging is skipped when no delegate was supplied, as after the parameterless
            // constructor.
            if (null != m_dPutLog)
            {
                m_dPutLog.Invoke(strStatus, strValue);
            }
        }
        #endregion
    }
}
