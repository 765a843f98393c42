/*
 * Main window of the log viewer, holding one CLogViewerDataMngr per log kind (user access, system,
 * job, operation, file access, data-nature event, web access), each with a BackgroundWorker whose
 * DoWork, ProgressChanged and RunWorkerCompleted handlers are wired in the constructor. On load it
 * builds the server data manager, runs three loaders in a fixed order and quits the application if
 * any of them fails, then pushes the account's data nature into the server manager and copies log
 * paths into the per-kind managers. Only after the form is shown is the start log kind's tree node
 * selected. The remaining handlers refresh, move the selection up or down, search, show the
 * search-option dialog and handle a placeholder text in the keyword box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;










namespace DRAVAVEX.DorriNia
{
    public partial class CDneLogViewerFrm : Form
    {
        /// <summary>日付の表示形式 yyyy-MM-dd</summary>
        public const string DEF_DATE_FORMAT = "yyyy-MM-dd";

        /// <summary>日付時刻カラムの幅</summary>
        private const int LV_COLUMN_DATETIME_WIDTH   = 180;
        /// <summary>データ分類・アカウントカラムの幅</summary>
        private const int LV_COLUMN_DN_ACCOUNT_WIDTH = 135;
        /// <summary>イベントカラムの幅</summary>
        private const int LV_COLUMN_EVENT_WIDTH      = 60;

        /// <summary>バックグラウンドジョブログリスト表示インターフェイス</summary>
        private CJobLogDetailedViewerDlg m_JobLogDetailedViewerDlg   = null;

        /// <summary>バックグラウンドジョブ詳細情報表示ダイアログの管理リスト</summary>
        private List<CJobLogDetailedViewerDlg> m_listJobLogDetailedViewerDlg = null;

        /// <summary>プログレスダイアログ</summary>
        private CProgressDialog m_ProgressDialog                     = null;

        /// <summary>取得したログ情報のコンテンツ内容解析処理を行うクラス</summary>
        private CLogViewerDataMngr m_UserAccessLogDataMngr           = null;
        /// <summary>取得したログ情報のコンテンツ内容解析処理を行うクラス</summary>
        private CLogViewerDataMngr m_SystemLogDataMngr               = null;
        /// <summary>取得したログ情報のコンテンツ内容解析処理を行うクラス</summary>
        private CLogViewerDataMngr m_JobLogDataMngr                  = null;
        /// <summary>取得したログ情報のコンテンツ内容解析処理を行うクラス</summary>
        private CLogViewerDataMngr m_OperationLogDataMngr            = null;
        /// <summary>取得したログ情報のコンテンツ内容解析処理を行うクラス</summary>
        private CLogViewerDataMngr m_FileAccessLogDataMngr           = null;
        /// <summary>取得したログ情報のコンテンツ内容解析処理を行うクラス</summary>
        private CLogViewerDataMngr m_DataNatureEventLogDataMngr      = null;
        /// <summary>取得したログ情報のコンテンツ内容解析処理を行うクラス</summary>
        private CLogViewerDataMngr m_WebAccessLogDataMngr            = null;

        /// <summary>パラメータリスト（コマンドラインパラメータ）</summary>
        private string[] m_strParams;
        /// <summary>当プロセスが許可しているログクライアントの識別用名称</summary>
        private string m_strLogClientID;
        /// <summary>このプログラム起動ユーザのアカウントのデータ分類</summary>
        private string m_strAccountDataNature;

        /// <summary>このプログラムを起動しているユーザがAdministratorsグループに属するか否か true:属する false属さない</summary>
        private bool m_IsAdmin;
        /// <summary>このプログラムを起動しているアカウントがデータ分類の管理者か否か</summary>
        private bool m_IsAdminDataNature;

        /// <summary>起動オプションの種類</summary>
        private CLogInfo.ELogKind m_eDefaultLogKind;

        /// <summary>data management class of server</summary>
        private CDneSvrDataMngr m_SvrDataMngr;
        /// <summary>danaSystem.ini の XmlDocument</summary>
        private XmlDocument m_XmlDanaeSystem;

        /// <summary>検索パラメータのデフォルト設定</summary>
        private SCDneDataMngrCommon.stFindDlgOption m_FindOption;

        /// <summary>コンストラクタ</summary>
        /// <param name="strParams">コマンドラインパラメータ</param>
        public CDneLogViewerFrm(string[] strParams)
        {
            // Builds the designer controls first, so tsContainer and the tree exist before
            // anything below touches them.
            InitializeComponent();
            // Mono sizes an AutoSize ToolStripPanel to one line of strips (not to its rows): the menu and tool rows were cut off
            if (null != Type.GetType("Mono.Runtime")) tsContainer.TopToolStripPanel.AutoSize = false;

            // Kept as given; nothing in this constructor parses the parameters.
            m_strParams = strParams;

            // The default search options are set up once here and replaced only when the option
            // dialog closes with OK.
            m_FindOption = new SCDneDataMngrCommon.stFindDlgOption();
            m_FindOption.Init();

            // Each kind has its own manager and worker, so each kind's handlers see only that
            // kind's worker; the same three-event wiring repeats for every kind below.
            m_UserAccessLogDataMngr = new CLogViewerDataMngr();
            m_UserAccessLogDataMngr.BackgroundWorker.DoWork             += bgworkerUserAccessLog_DoWork;
            m_UserAccessLogDataMngr.BackgroundWorker.ProgressChanged    += bgworkerUserAccessLog_ProgressChanged;
            m_UserAccessLogDataMngr.BackgroundWorker.RunWorkerCompleted += bgworkerUserAccessLog_RunWorkerCompleted;

            m_SystemLogDataMngr = new CLogViewerDataMngr();
            m_SystemLogDataMngr.BackgroundWorker.DoWork             += bgworkerSystemLog_DoWork;
            m_SystemLogDataMngr.BackgroundWorker.ProgressChanged    += bgworkerSystemLog_ProgressChanged;
            m_SystemLogDataMngr.BackgroundWorker.RunWorkerCompleted += bgworkerSystemLog_RunWorkerCompleted;

            m_JobLogDataMngr = new CLogViewerDataMngr();
            m_JobLogDataMngr.BackgroundWorker.DoWork             += bgworkerJobLog_DoWork;
            m_JobLogDataMngr.BackgroundWorker.ProgressChanged    += bgworkerJobLog_ProgressChanged;
            m_JobLogDataMngr.BackgroundWorker.RunWorkerCompleted += bgworkerJobLog_RunWorkerCompleted;

            m_OperationLogDataMngr = new CLogViewerDataMngr();
            m_OperationLogDataMngr.BackgroundWorker.DoWork             += bgworkerOperationLog_DoWork;
            m_OperationLogDataMngr.BackgroundWorker.ProgressChanged    += bgworkerOperationLog_ProgressChanged;
            m_OperationLogDataMngr.BackgroundWorker.RunWorkerCompleted += bgworkerOperationLog_RunWorkerCompleted;

            m_FileAccessLogDataMngr = new CLogViewerDataMngr();
            m_FileAccessLogDataMngr.BackgroundWorker.DoWork             += bgworkerFileAccessLog_DoWork;
            m_FileAccessLogDataMngr.BackgroundWorker.ProgressChanged    += bgworkerFileAccessLog_ProgressChanged;
            m_FileAccessLogDataMngr.BackgroundWorker.RunWorkerCompleted += bgworkerFileAccessLog_RunWorkerCompleted;

            m_DataNatureEventLogDataMngr = new CLogViewerDataMngr();
            m_DataNatureEventLogDataMngr.BackgroundWorker.DoWork             += bgworkerDataNatureEventLog_DoWork;
            m_DataNatureEventLogDataMngr.BackgroundWorker.ProgressChanged    += bgworkerDataNatureEventLog_ProgressChanged;
            m_DataNatureEventLogDataMngr.BackgroundWorker.RunWorkerCompleted += bgworkerDataNatureEventLog_RunWorkerCompleted;

            m_WebAccessLogDataMngr = new CLogViewerDataMngr();
            m_WebAccessLogDataMngr.BackgroundWorker.DoWork             += bgworkerWebAccessLog_DoWork;
            m_WebAccessLogDataMngr.BackgroundWorker.ProgressChanged    += bgworkerWebAccessLog_ProgressChanged;
            m_WebAccessLogDataMngr.BackgroundWorker.RunWorkerCompleted += bgworkerWebAccessLog_RunWorkerCompleted;

            // Starts empty so detail dialogs can be added later without a null check.
            m_listJobLogDetailedViewerDlg = new List<CJobLogDetailedViewerDlg>();
        }

        /// <summary>フォームロード時の処理</summary>
        private void CDneLogViewerFrm_Load(object sender, EventArgs e)
        {
            // Created here, not in the constructor, so it exists before the loaders below read or
            // fill it.
            m_XmlDanaeSystem = new XmlDocument();
            m_SvrDataMngr = new CDneSvrDataMngr(CLogInfo.EServerModuleName.dneLogViewer);

            // Controls are initialized before any loader runs, so a failed load still leaves an
            // initialized form while the application shuts down.
            InitControl();

            // The three loaders run in this order and each must succeed before the next; on the
            // first failure the application is told to exit and the return keeps the rest of this
            // method from running on half-loaded data.
            if (!LoadSystemFile())
            {
                Application.Exit();
                return;
            }
            if (!LoadSystemInfo())
            {
                Application.Exit();
                return;
            }
            if (!LoadOptionInfo())
            {
                Application.Exit();
                return;
            }

            // The same data nature is given to both the system part and the log client of the
            // server manager, so both act for the same account.
            m_SvrDataMngr.System.LogonUserNameDataNature = m_strAccountDataNature;
            m_SvrDataMngr.LogClient.AccountDataNature = m_strAccountDataNature;

            // Log paths are copied from the loaded system settings into the matching managers; the
            // data-nature event manager receives no path in this method.
            m_UserAccessLogDataMngr.PathLog = m_SvrDataMngr.System.PathUserAccessLog;
            m_SystemLogDataMngr.PathLog     = m_SvrDataMngr.System.PathSystemLog;
            m_JobLogDataMngr.PathLog        = m_SvrDataMngr.System.PathJobLog;
            m_OperationLogDataMngr.PathLog  = m_SvrDataMngr.System.PathOperationLog;
            m_FileAccessLogDataMngr.PathLog = m_SvrDataMngr.System.PathFileAccessLog;
            m_WebAccessLogDataMngr.PathLog  = m_SvrDataMngr.System.PathWebAccessLog;

            // The start kind's node is selected once the form is shown, so that its load opens the progress dialog
            // (a window on a thread of its own) as a load chosen later does: under Mono, the dialog's thread and the
            // form's thread showing windows at once crashed in libX11.
            Shown += CDneLogViewerFrm_Shown;
        }

        /// <summary>フォーム表示時の処理（起動時のログ種別を選択）</summary>
        private void CDneLogViewerFrm_Shown(object sender, EventArgs e)
        {
            // Nodes are looked up by key, so the tree's node keys must equal the ELogKind names;
            // the start kind, a CLogInfo.ELogKind, is mapped to the node of the same name.
            TreeNode nodeRoot = tvLog.Nodes[ELogKind.ROOT.ToString()];
            switch (m_eDefaultLogKind)
            {
                case CLogInfo.ELogKind.USER_ACCESS:
                    tvLog.SelectedNode = nodeRoot.Nodes[ELogKind.USER_ACCESS.ToString()];
                    break;
                case CLogInfo.ELogKind.SYSTEM:
                    tvLog.SelectedNode = nodeRoot.Nodes[ELogKind.SYSTEM.ToString()];
                    break;
                case CLogInfo.ELogKind.JOB:
                    tvLog.SelectedNode = nodeRoot.Nodes[ELogKind.JOB.ToString()];
                    break;
                case CLogInfo.ELogKind.OPERATION:
                    tvLog.SelectedNode = nodeRoot.Nodes[ELogKind.OPERATION.ToString()];
                    break;
                case CLogInfo.ELogKind.FILE_ACCESS:
                    tvLog.SelectedNode = nodeRoot.Nodes[ELogKind.FILE_ACCESS.ToString()];
                    break;
                case CLogInfo.ELogKind.EVENT:
                    tvLog.SelectedNode = nodeRoot.Nodes[ELogKind.EVENT.ToString()];
                    break;
                case CLogInfo.ELogKind.WEB_ACCESS:
                    tvLog.SelectedNode = nodeRoot.Nodes[ELogKind.WEB_ACCESS.ToString()];
                    break;
                // Any other start kind selects no node, leaving the list empty until the user
                // picks one.
                default:
                    break;
            }
        }

        /// <summary>メニュー「最新の情報に更新」</summary>
        private void tsmiDispRefresh_Click(object sender, EventArgs e)
        {
            // The menu item and F5 both go through Reflesh, so a refresh behaves the same from
            // either.
            Reflesh();
        }

        /// <summary>キーアップ時の処理（F5で更新）</summary>
        private void CDneLogViewerFrm_KeyUp(object sender, KeyEventArgs e)
        {
            // Acts on key release, so holding F5 down gives one refresh rather than repeats.
            if (e.KeyCode == Keys.F5)
            {
                Reflesh();
            }
        }

        /// <summary>検索文字列入力でEnterキー押下時に次を検索</summary>
        private void tstKeyword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A carriage return is the Enter key; it searches forward exactly as the Next button
            // does.
            if (e.KeyChar == '\r')
            {
                Find(true, true);
            }
        }

        /// <summary>検索文字列入力欄にフォーカスが入った時の処理</summary>
        private void tstKeyword_Enter(object sender, EventArgs e)
        {
            // Tag holds a bool that is true while the grey placeholder is shown; the cast throws
            // if Tag holds anything else. The placeholder is cleared on focus so it is never
            // searched for.
            if ((bool)tstKeyword.Tag)
            {
                tstKeyword.Text = string.Empty;
                tstKeyword.ForeColor = SystemColors.WindowText;
                tstKeyword.Tag = false;
            }
        }

        /// <summary>検索文字列入力欄からフォーカスが外れた時の処理</summary>
        private void tstKeyword_Leave(object sender, EventArgs e)
        {
            // An empty box gets the grey placeholder back and Tag set to true, so the next focus
            // clears it again; a box holding real text is left alone.
            if (tstKeyword.Text == string.Empty)
            {
                tstKeyword.Text = "検索文字列を入力";
                tstKeyword.ForeColor = Color.LightGray;
                tstKeyword.Tag = true;
            }
        }

        /// <summary>ジョブログ詳細メッセージのリンククリック</summary>
        private void linklabelJobDetailMessage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // All job detail display goes through one method, which owns the detail dialogs.
            ShowJobLogDetailedViewerDlg();
        }

        /// <summary>操作ログのリンククリック</summary>
        private void linkLabelOperationLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Acts only when a row is selected; with no selection the click does nothing.
            if (lvOperationLog.SelectedIndices != null && lvOperationLog.SelectedIndices.Count > 0)
            {
                int selectedIndex = lvOperationLog.SelectedIndices[0];
                ListViewItem selectedItem = m_OperationLogDataMngr.ListViewItemInfo[selectedIndex];
                // Opens whatever string the link label's Tag holds through the shell, so the Tag
                // must hold a string set when a row was shown.
                Process.Start((string)linkLabelOperationLog.Tag);
            }
        }

        /// <summary>ツールボタン「上へ」</summary>
        private void tsBtnUp_Click(object sender, EventArgs e)
        {
            // The selected node's Tag holds its ELogKind; the seven log kinds use the virtual-list
            // move, every other Tag uses the ordinary list-view move.
            ELogKind eLogKind = (ELogKind)tvLog.SelectedNode.Tag;
            switch (eLogKind)
            {
                case ELogKind.USER_ACCESS:
                case ELogKind.SYSTEM:
                case ELogKind.JOB:
                case ELogKind.OPERATION:
                case ELogKind.FILE_ACCESS:
                case ELogKind.EVENT:
                case ELogKind.WEB_ACCESS:
                    // Virtual list views keep their rows in the data manager, so moving the
                    // selection needs the virtual variant.
                    CCommon.MoveVirtualListViewItemUp(GetCurrentListViwe((ELogKind)tvLog.SelectedNode.Tag));
                    break;
                default:
                    CCommon.MoveListViewItemUp(GetCurrentListViwe((ELogKind)tvLog.SelectedNode.Tag));
                    break;
            }
        }

        /// <summary>ツールボタン「下へ」</summary>
        private void tsbtnDown_Click(object sender, EventArgs e)
        {
            // Same split as the Up button: the seven log kinds take the virtual-list move, any
            // other Tag the ordinary one.
            ELogKind eLogKind = (ELogKind)tvLog.SelectedNode.Tag;
            switch (eLogKind)
            {
                case ELogKind.USER_ACCESS:
                case ELogKind.SYSTEM:
                case ELogKind.JOB:
                case ELogKind.OPERATION:
                case ELogKind.FILE_ACCESS:
                case ELogKind.EVENT:
                case ELogKind.WEB_ACCESS:
                    CCommon.MoveVirtualListViewItemDown(GetCurrentListViwe((ELogKind)tvLog.SelectedNode.Tag));
                    break;
                default:
                    CCommon.MoveListViewItemDown(GetCurrentListViwe((ELogKind)tvLog.SelectedNode.Tag));
                    break;
            }
        }

        /// <summary>前を検索</summary>
        private void toolStripBtnFindBefore_Click(object sender, EventArgs e)
        {
            // The second argument picks the direction: false here searches backward, true in the
            // Next button and Enter searches forward.
            Find(true, false);
        }

        /// <summary>次を検索</summary>
        private void toolStripBtnFindNext_Click(object sender, EventArgs e)
        {
            // Same call that the Enter key makes in the keyword box.
            Find(true, true);
        }

        /// <summary>検索オプションボタン</summary>
        private void toolStripBtnFindOption_Click(object sender, EventArgs e)
        {
            // The split button has two parts: ButtonPressed is true when its main part was
            // clicked, which starts a forward search with the first argument false; otherwise the
            // option dialog opens.
            ToolStripSplitButton splitButton = (ToolStripSplitButton)sender;
            if (splitButton.ButtonPressed)
            {
                Find(false, true);
            }
            else
            {
                // The dialog is given the current options and disposed by the using block whatever
                // way it closes.
                using (CLogSearchOptionDlg dlg = new CLogSearchOptionDlg(m_FindOption))
                {
                    if (DialogResult.OK == dlg.ShowDialog())
                    {
                        // Options are replaced only on OK, so a cancelled dialog keeps the
                        // previous search settings.
                        m_FindOption = dlg.Option;
                    }
                }
            }
        }
    }
}
