/*
 * Shows and edits one job's settings in a Windows Forms dialog: name and comment boxes sit above a
 * PropertyGrid bound to the CJobInfo itself, with OK, Cancel and Execute buttons below. A caller
 * builds the dialog with a mode and caption and sets JobInfo before Option, since the Option
 * setter writes into the current job. It then sets the tree nodes and job table the chosen mode
 * needs, calls SetLocation and shows the dialog. On Load, controls are locked by mode and by the
 * job's read-only flag, and the dates go into the status strip. CheckValues validates the name,
 * its characters, the path length and duplicates in the tree, and derived dialogs can override it.
 * Closing writes the window's position and size back into the job when the option asks for it.
 */
using DRAVAVEX.DorriNia.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ジョブのプロパティ
    /// </summary>
    public partial class CPropertyDlg : Form
    {
        /// <summary>
        /// ジョブのプロパティのモード
        /// </summary>
        public enum EJobPropertyMode
        {
            /// <summary>
            /// 通常
            /// </summary>
            JOB_PROPERTY_MODE_NORMAL = 0,

            /// <summary>
            /// 新規作成
            /// </summary>
            JOB_PROPERTY_MODE_CREATE,

            /// <summary>
            /// 更新
            /// </summary>
            JOB_PROPERTY_MODE_UPDATE,

            /// <summary>
            /// 読み込み専用
            /// </summary>
            JOB_PROPERTY_MODE_READONLY,

            /// <summary>
            /// スケジュール編集画面から更新
            /// </summary>
            JOB_PROPERTY_MODE_UPDATE_FROM_SCHEDULE
        };

        /// <summary>
        /// Read by Load to lock controls and by CheckValues to choose the duplicate search: CREATE,
        /// UPDATE, or none for the other modes.
        /// </summary>
        private EJobPropertyMode m_eMode;
        private CLogClient m_LogClient;
        /// <summary>
        /// Folder node whose FullPath prefixes the job path and whose children are searched for
        /// duplicates. It must be set before OK or Execute in every mode except
        /// JOB_PROPERTY_MODE_UPDATE_FROM_SCHEDULE.
        /// </summary>
        private TreeNode m_TargetNode;
        /// <summary>
        /// Only read when creating a SCHEDULING item: its children are searched for a task with the
        /// same name.
        /// </summary>
        private TreeNode m_RootNode;
        /// <summary>
        /// Job number to job table, handed to every FindEx and FindSameNode lookup in CheckValues.
        /// </summary>
        private Dictionary<ulong, CJobInfo> m_dictJobInfo;
        /// <summary>
        /// Only read when updating a SCHEDULING item, as the root searched for another task with
        /// the typed name.
        /// </summary>
        private TreeNode m_SchedulingRootNode;
        private COptionInfo m_Option;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// ジョブの情報
        /// </summary>
        public CJobInfo JobInfo {
            // Returns the live object, so edits made in the grid are already in it without OK.
            get { return m_JobInfo; }
            set {
                m_JobInfo = value;
                // The PropertyGrid edits this object directly, not a copy.
                PropertyGrid.SelectedObject = m_JobInfo;
                // Every editing control and OK follow the job's administrator flag, overriding
                // what a constructor set. The value and its SystemInfo must not be null.
                labelJobName.Enabled = m_JobInfo.SystemInfo.IsAdministrator();
                textboxJobName.Enabled = m_JobInfo.SystemInfo.IsAdministrator();
                textboxComment.Enabled = m_JobInfo.SystemInfo.IsAdministrator();
                labelComment.Enabled = m_JobInfo.SystemInfo.IsAdministrator();
                btnOK.Enabled = m_JobInfo.SystemInfo.IsAdministrator();
                PropertyGrid.Enabled = m_JobInfo.SystemInfo.IsAdministrator();
            }
        }
        /// <summary>
        /// ジョブのプロパティのモード
        /// </summary>
        public EJobPropertyMode Mode { get { return m_eMode; } set { m_eMode = value; } }
        /// <summary>
        /// キャプション
        /// </summary>
        public string Caption { get { return m_strCaption; } }
        /// <summary>
        /// 機能名
        /// </summary>
        public string FuncName { get { return m_strFuncName; } }
        /// <summary>
        /// 追加先のフォルダのノード
        /// </summary>
        public TreeNode TargetNode { get { return m_TargetNode; } set { m_TargetNode = value; } }
        /// <summary>
        /// ルートノード
        /// </summary>
        public TreeNode RootNode { get { return m_RootNode; } set { m_RootNode = value; } }
        /// <summary>
        /// ログ
        /// </summary>
        public CLogClient LogClient { get { return m_LogClient; } set { m_LogClient = value; } }
        /// <summary>
        /// ジョブ番号とジョブの対応表
        /// </summary>
        public Dictionary<UInt64, CJobInfo> JobInformaion { get { return m_dictJobInfo; } set { m_dictJobInfo = value; } }
        /// <summary>
        /// スケジューリングツリーのルートノード
        /// </summary>
        public TreeNode SchedulingRootNode { get { return m_SchedulingRootNode; } set { m_SchedulingRootNode = value; } }
        /// <summary>
        /// オプション
        /// </summary>
        public COptionInfo Option {
            // Stored for SaveUIPos checks in SetLocation and FormClosed.
            get { return m_Option; }
            set {
                m_Option = value;
                // Gives the current job a deep copy of the option's backup settings as its
                // default. If JobInfo is set after this, the copy stays on the replaced object.
                m_JobInfo.FileBackupSettingInfo.DefaultFileBackupSettingInfo = (CFileBackupSettingInfo)m_Option.FileBackupSettingInfo.DeepCopy();
            }
        }
        /// <summary>
        /// ジョブの情報
        /// </summary>
        private CJobInfo m_JobInfo = new CJobInfo();
        /// <summary>
        /// 機能名
        /// </summary>
        private string m_strFuncName = "";
        /// <summary>
        /// キャプション
        /// </summary>
        private string m_strCaption = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CPropertyDlg()
        {
            // Designer-only path: the mode is NORMAL, the caption, function name and log client
            // stay empty, and controls stay enabled until JobInfo is set.
            InitializeComponent();
            m_eMode = EJobPropertyMode.JOB_PROPERTY_MODE_NORMAL;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eMode"> モード </param>
        /// <param name="strCaption"> キャプション </param>
        /// <param name="IsAdministrator"> 管理者の場合にtrue </param>
        /// <param name="LogClient"> ログのクライアント </param>
        public CPropertyDlg(EJobPropertyMode eMode, string strCaption, bool IsAdministrator, CLogClient LogClient)
        {
            InitializeComponent();
            m_eMode = eMode;
            // Unlike the other constructor, the job's own FuncName is left untouched here.
            m_strFuncName = strCaption;
            // A caption "X" becomes "Xのプロパティ". It is used as the title of error boxes in
            // CheckValues, while Load gives the window a fixed title.
            m_strCaption = strCaption + "のプロパティ";
            // These states hold only until the JobInfo setter runs, which recomputes them from the
            // job's SystemInfo.
            labelJobName.Enabled = IsAdministrator;
            textboxJobName.Enabled = IsAdministrator;
            textboxComment.Enabled = IsAdministrator;
            labelComment.Enabled = IsAdministrator;
            btnOK.Enabled = IsAdministrator;
            PropertyGrid.Enabled = IsAdministrator;
            m_LogClient = LogClient;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eMode"> モード </param>
        /// <param name="strCaption"> キャプション </param>
        /// <param name="LogClient"> ログのクライアント </param>
        public CPropertyDlg(EJobPropertyMode eMode, string strCaption, CLogClient LogClient) {
            InitializeComponent();
            m_eMode = eMode;
            // Writes the function name into the default job object, so it is lost if JobInfo is
            // replaced afterwards.
            m_JobInfo.FuncName = strCaption;
            m_strFuncName = strCaption;
            m_strCaption = strCaption + "のプロパティ";
            m_LogClient = LogClient;
        }

        /// <summary>
        ///  EventHandler(Load)
        /// </summary>
        /// <param name="sender"> イベント発生源 </param>
        /// <param name="e"> イベント データ </param>
        private void CPropertyDlg_Load(object sender, EventArgs e)
        {
            // Texts are set again at load time over the designer values.
            this.Text = "ジョブのプロパティ";
            labelJobName.Text = "ジョブ名：";
            // The name is capped at 100 and the comment at 500 in the text box's byte measure.
            textboxJobName.MaxByteLength = 100;
            textboxComment.MaxByteLength = 500;
            labelComment.Text = "コメント：";
            btnOK.Text = "OK";
            btnCancel.Text = "キャンセル";
            btnExecute.Image = Resources.k26_16px;
            btnExecute.Text = "実行";
            PropertyGrid.ToolbarVisible = false;
            PropertyGrid.HelpVisible = true;
            PropertyGrid.PropertySort = PropertySort.NoSort;
            PropertyGrid.HelpVisible = false;
            // Buttons are placed from the right edge. With Width 500 and an 86-wide Cancel, Cancel
            // sits at 394 and OK at 500 - 172 - 25 = 303, so OK ends at 389 with a 5 px gap.
            btnCancel.Left = Width - btnCancel.Width - 20;
            btnOK.Left = Width - (2 * btnCancel.Width) - 20 - 5;

            // Read-only mode disables everything but Cancel, overriding any administrator enabling
            // done earlier.
            if (m_eMode == EJobPropertyMode.JOB_PROPERTY_MODE_READONLY) {
                labelJobName.Enabled = false;
                textboxJobName.Enabled = false;
                labelComment.Enabled = false;
                textboxComment.Enabled = false;
                PropertyGrid.Enabled = false;
                btnExecute.Enabled = false;
                btnOK.Enabled = false;
            }
            else if (m_eMode == EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE_FROM_SCHEDULE) {
                // Scheduling updates and read-only jobs lock only the name. The comment and grid
                // keep their current enabled state.
                labelJobName.Enabled = false;
                textboxJobName.Enabled = false;
                textboxJobName.ReadOnly = true;
            }
            else if (m_JobInfo.Readonly) {
                labelJobName.Enabled = false;
                textboxJobName.Enabled = false;
                textboxJobName.ReadOnly = true;
            }

            // Replaces the designer's placeholder label with two labels built from the job at each
            // load.
            statusStrip.Items.Clear();
            // Dates appear as year/month/day and 24-hour time.
            ToolStripStatusLabel label1 = new ToolStripStatusLabel(string.Format("作成日:{0}", m_JobInfo.DateCreate.ToString("yyyy/MM/dd HH:mm:ss")));
            label1.BorderSides = ToolStripStatusLabelBorderSides.Right;
            label1.BorderStyle = Border3DStyle.Etched;
            statusStrip.Items.Add(label1);

            ToolStripStatusLabel label2 = new ToolStripStatusLabel(string.Format("更新日:{0}", m_JobInfo.DateUpdate.ToString("yyyy/MM/dd HH:mm:ss")));
            label2.BorderSides = ToolStripStatusLabelBorderSides.Right;
            label2.BorderStyle = Border3DStyle.Etched;
            statusStrip.Items.Add(label2);

            // Runs after SelectedObject is set, so every nested property of the job opens
            // expanded.
            PropertyGrid.ExpandAllGridItems();

            // A job with no dialog of its own (the derived dialogs fill, check and keep these themselves) shows its
            // name and comment here, and OK checks and keeps them
            if (GetType() == typeof(CPropertyDlg)) {
                textboxJobName.Text = m_JobInfo.Name;
                textboxComment.Text = m_JobInfo.Comment;
                btnOK.Click += btnOK_Click;
                btnExecute.Click += btnExecute_Click;
            }
        }

        /// <summary>
        /// 実行ボタン：メニューの実行と同じライセンスの確認をして dnepJobMngr.exe でジョブを実行する
        /// </summary>
        private void btnExecute_Click(object sender, EventArgs e)
        {
            // The license check comes first and uses the window title as caption. A failure there
            // ends the click before any value is checked.
            if (!SCDneSvrMngrCommon.CheckLicense(m_JobInfo, m_JobInfo.SystemInfo, Text)) return;
            // CheckValues can refuse, for example on a duplicate name in CREATE mode. Its path
            // step also writes JobInfo.FullPath before the job is started.
            if (CheckValues()) {
                SCDneSvrMngrCommon.ExecuteJobMngr(m_JobInfo, CJobInfo.EParentProcessType.SvrMngr, LogClient);
            }
        }

        /// <summary>
        /// EventHandler(FormClosed)
        /// </summary>
        /// <param name="sender"> イベント発生元 </param>
        /// <param name="e"> イベント データ </param>
        private void CPropertyDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // When positions are saved, the closing bounds go into the job. Otherwise they are
            // zeroed, and SetLocation treats zero as nothing saved.
            if (m_Option != null && COptionInfo.ESaveUIPos.YES == m_Option.SaveUIPos)
            {
                m_JobInfo.Location = this.Location;
                m_JobInfo.Size = this.Size;
            }
            else {
                m_JobInfo.Location = new System.Drawing.Point(0, 0);
                m_JobInfo.Size = new System.Drawing.Size(0, 0);
            }
        }

        /// <summary>
        /// EventHandler(PropertyValueChanged): 値の変更で他の項目の表示も変わるので描き直す
        /// </summary>
        private void PropertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Redraws the whole grid so that items depending on the changed value show their new
            // state.
            PropertyGrid.Refresh();
        }

        /// <summary>
        /// OK button event
        /// </summary>
        /// <param name="sender"> イベント発生元 </param>
        /// <param name="e"> イベント データ </param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // As the derived dialogs do, the input goes into the job before the checks
            if (GetType() == typeof(CPropertyDlg)) {
                // The name and comment move into the job before CheckValues, so the job holds the
                // typed text even when a check then fails.
                m_JobInfo.Name = textboxJobName.Text;
                m_JobInfo.Comment = textboxComment.Text;
            }
            if (false == CheckValues()) {
                // The dialog stays open when a check fails: only the last line closes it with OK
                // (btnOK has no DialogResult of its own: Mono closes a dialog once a button set OK).
                DialogResult = DialogResult.None;
                return;
            }

            // Closing with OK is the only success path. Cancel closes through the DialogResult set
            // in the designer.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// タブで指定した値をチェックする
        /// </summary>
        /// <returns> 指定した値に問題が無ければ true 、問題があれば false を返します</returns>
        protected virtual bool CheckValues()
        {
            // The label names the kind of item in the messages. Kinds outside both lists leave it
            // empty, so the message starts with a space.
            string strMsg = "";
            switch (JobInfo.FuncKind) {
                case CJobInfo.EFuncKind.USER: strMsg = "ユーザー名"; break;
                case CJobInfo.EFuncKind.GROUP: strMsg = "グループ名"; break;
                case CJobInfo.EFuncKind.FUNCBUTTON: strMsg = "機能ボタン名"; break;
                case CJobInfo.EFuncKind.FILTER: strMsg = "データフィルター名"; break;
                case CJobInfo.EFuncKind.AUTOFILTER: strMsg = "テーブルフィルター名"; break;
                case CJobInfo.EFuncKind.EXTRACT:
                case CJobInfo.EFuncKind.CLEANSING:
                case CJobInfo.EFuncKind.DATA_MATCHING:
                case CJobInfo.EFuncKind.SUMMARY:
                case CJobInfo.EFuncKind.FILE_APPEND:
                case CJobInfo.EFuncKind.APPEND:
                case CJobInfo.EFuncKind.DATANATURE:
                case CJobInfo.EFuncKind.EXCEL:
                case CJobInfo.EFuncKind.CSV:
                case CJobInfo.EFuncKind.PDF:
                case CJobInfo.EFuncKind.HTML:
                case CJobInfo.EFuncKind.WEBREPORT:
                case CJobInfo.EFuncKind.EXAPP:
                case CJobInfo.EFuncKind.ETL:
                    strMsg = "ジョブ名";
                    break;
                case CJobInfo.EFuncKind.SCHEDULING:
                    strMsg = "タスク名";
                    break;
                default: break;
            }
            // An empty name fails for every kind, and focus goes back to the name box.
            if (string.IsNullOrEmpty(textboxJobName.Text)) {
                SCMessageBoxWrapper.ShowMsgBoxError(strMsg + " が設定されていません。", m_strCaption);
                textboxJobName.Focus();
                return false;
            }

            // USER, SCHEDULING, and the kinds that fall to default (FILTER, AUTOFILTER) skip
            // the invalid-character check.
            switch (JobInfo.FuncKind) {
                case CJobInfo.EFuncKind.GROUP:
                case CJobInfo.EFuncKind.FUNCBUTTON:
                case CJobInfo.EFuncKind.EXTRACT:
                case CJobInfo.EFuncKind.CLEANSING:
                case CJobInfo.EFuncKind.DATA_MATCHING:
                case CJobInfo.EFuncKind.SUMMARY:
                case CJobInfo.EFuncKind.FILE_APPEND:
                case CJobInfo.EFuncKind.APPEND:
                case CJobInfo.EFuncKind.DATANATURE:
                case CJobInfo.EFuncKind.EXCEL:
                case CJobInfo.EFuncKind.CSV:
                case CJobInfo.EFuncKind.PDF:
                case CJobInfo.EFuncKind.HTML:
                case CJobInfo.EFuncKind.WEBREPORT:
                case CJobInfo.EFuncKind.EXAPP:
                case CJobInfo.EFuncKind.ETL:
                    // A failure here leaves the focus where it is, unlike the empty and duplicate
                    // cases.
                    if (CCommonFile.IsInvalidFileName(textboxJobName.Text)) {
                        SCMessageBoxWrapper.ShowMsgBoxError(string.Format("{0}に使用できない文字が含まれています。\r\n\r\n{1}", strMsg, CCommonFile.GetInvalidFileNameSring()), m_strCaption);
                        return false; 
                    }
                    break;
                case CJobInfo.EFuncKind.USER:
                case CJobInfo.EFuncKind.SCHEDULING:
                    break;
                default: break;
            }

            // Scheduling updates skip the path. In every other mode the path is rebuilt from the
            // folder node and checked against the limit.
            if (EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE_FROM_SCHEDULE != Mode) {
                // This assignment stays in the job even when the length check fails.
                JobInfo.FullPath = TargetNode.FullPath + "\\" + textboxJobName.Text;
                // The limit is inclusive. A 9-byte folder path, the separator and a 250-byte name
                // give 260 and pass, while one more byte gives 261 and fails.
                if (CCommon.GetByteCount(JobInfo.FullPath) > 260) {
                    SCMessageBoxWrapper.ShowMsgBoxError("対象のパスが長すぎます。", Text);
                    return false;
                }
            }

            // Creation looks for an existing item with the typed name. A SCHEDULING task is
            // searched across all of RootNode's children, and other kinds only among the children
            // one level below TargetNode.
            if (EJobPropertyMode.JOB_PROPERTY_MODE_CREATE == Mode) {
                TreeNode resultNode = null;
                if (JobInfo.FuncKind == CJobInfo.EFuncKind.SCHEDULING) {
                    resultNode = SCDneSvrMngrCommon.FindSameNode(RootNode.Nodes, textboxJobName.Text, CJobInfo.EElementType.ITEM, m_dictJobInfo);
                }
                else if (JobInfo.FuncKind == CJobInfo.EFuncKind.USER) {
                    // ユーザー名は大文字と小文字を区別しない
                    resultNode = SCDneSvrMngrCommon.FindEx(TargetNode.Nodes, m_dictJobInfo, textboxJobName.Text.ToLower(), CJobInfo.EElementType.ITEM, TargetNode.Level + 1);
                }
                else {
                    // Kinds other than SCHEDULING and USER pass the name unchanged, so this lookup
                    // uses the case as typed.
                    resultNode = SCDneSvrMngrCommon.FindEx(TargetNode.Nodes, m_dictJobInfo, textboxJobName.Text, CJobInfo.EElementType.ITEM, TargetNode.Level + 1);
                }
                // Any hit blocks creation and puts the focus back for the user to rename.
                if (resultNode != null) {
                    SCDneSvrMngrCommon.ShowMessage_ExistsSameItem(m_JobInfo.FuncKind);
                    textboxJobName.Focus();
                    return false;
                }
            }
            else if (EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE == Mode) {
                // Updates first find the job's own node by JobID under TargetNode. If it is not
                // there, no duplicate check runs and the name is accepted.
                if (JobInfo.FuncKind == CJobInfo.EFuncKind.SCHEDULING) {
                    // 編集対象タスクオブジェクトのノードを見つける
                    TreeNode findTaskChildNodeResult = SCDneSvrMngrCommon.FindSameNode(m_TargetNode.Nodes, JobInfo.JobID);
                    // The task's own ID goes into the search along with the typed name. Any hit
                    // shows a message and puts the tree's current name back into the box.
                    if (findTaskChildNodeResult != null) {
                        // 名称をキーにして検索
                        TreeNode findTaskParentNodeResult = SCDneSvrMngrCommon.FindSameNode(m_SchedulingRootNode.Nodes, textboxJobName.Text, JobInfo.JobID, CJobInfo.EElementType.ITEM, m_dictJobInfo);
                        if (findTaskParentNodeResult != null) {
                            SCDneSvrMngrCommon.ShowMessage_ExistsSameItem(m_JobInfo.FuncKind);
                            textboxJobName.Text = findTaskChildNodeResult.Text;
                            return false;
                        }
                    }
                }
                else {
                    // 編集対象タスクオブジェクトのノードを見つける
                    TreeNode findChildNode = SCDneSvrMngrCommon.FindSameNode(m_TargetNode.Nodes, JobInfo.JobID);
                    // The job's siblings are searched, and finding the job's own node is not a
                    // clash. Another node means a duplicate, and the box gets back the name shown
                    // in the tree.
                    if (findChildNode != null) {
                        // 親ノードからもたどって、もし違うノードがヒットした
                        // おとなしくやめさせるか、名称をもとに戻す
                        TreeNode findResult = SCDneSvrMngrCommon.FindSameNode(findChildNode.Parent.Nodes, JobInfo, findChildNode.Level, m_dictJobInfo);
                        // Comparing with findChildNode keeps a rename that matches the job's
                        // current node from counting as a duplicate.
                        if (findResult != null && findResult != findChildNode) {
                            SCDneSvrMngrCommon.ShowMessage_ExistsSameItem(m_JobInfo.FuncKind);
                            textboxJobName.Text = findChildNode.Text;
                            return false;
                        }
                    }
                }
            }

            // ここまで来たら問題なし
            return true;
        }

        /// <summary>
        /// ジョブの情報設定ページのスプリッタを移動させます。
        /// </summary>
        /// <param name="nWidth"> 移動先の幅</param>
        public void MoveSplitter(int nWidth)
        {
            // Delegates the move of the grid's name/value divider to the shared helper.
            CCommon.MoveSplitter(PropertyGrid, nWidth);
        }

        /// <summary>
        /// ダイアログの位置を変更する
        /// </summary>
        public void SetLocation()
        {
            // Saved bounds apply only when both coordinates, or both dimensions, are above zero,
            // so the zeros written on close leave the default start position in place.
            if (m_Option != null && COptionInfo.ESaveUIPos.YES == m_Option.SaveUIPos)
            {
                if (0 < m_JobInfo.Location.X) {
                    if (0 < m_JobInfo.Location.Y) {
                        this.Location = m_JobInfo.Location;
                    }
                }
                if (0 < m_JobInfo.Size.Width) {
                    if (0 < m_JobInfo.Size.Height) {
                        this.Size = m_JobInfo.Size;
                    }
                }
            }
            else {
                // Without the option, the job's stored bounds are cleared here as well as on
                // close.
                m_JobInfo.Location = new System.Drawing.Point(0, 0);
                m_JobInfo.Size = new System.Drawing.Size(0, 0);
            }
        }

        /// <summary>
        /// GridItemを取得する
        /// </summary>
        /// <param name="strName"> 検索するGridItemの名前</param>
        /// <returns> 見つかったGridItem null = 見つからなかった </returns>
        public GridItem FindGridItem(string strName)
        {
            // Returns null when no grid item is selected, since the search climbs from the
            // selected item.
            GridItem ret = null;
            GridItem selectedGridItem = PropertyGrid.SelectedGridItem;
            if (selectedGridItem != null) {
                // Climbs to the root so the search covers all top-level items, wherever the
                // selection was.
                while (selectedGridItem.Parent != null)
                    selectedGridItem = selectedGridItem.Parent;

                // Only top-level items and their direct children are searched.
                foreach (GridItem nestGoupGridItem in selectedGridItem.GridItems) {
                    if (strName == nestGoupGridItem.Label) {
                        // When a group's own label matches and it has children, only a child with
                        // the same label is taken, the last one if several. The loop then moves
                        // on, and the next group ends it if anything was found.
                        if (0 < nestGoupGridItem.GridItems.Count) {
                            foreach (GridItem nestLeafGridItem in nestGoupGridItem.GridItems) {
                                if (strName == nestLeafGridItem.Label)
                                    ret = nestLeafGridItem;
                            }
                            continue;
                        }
                        // A matching item with no children is returned itself.
                        ret = nestGoupGridItem;
                        break;
                    }

                    // nestGroupの1世代下までの検索
                    foreach (GridItem nestLeafGridItem in nestGoupGridItem.GridItems) {
                        // The first direct child with the label wins.
                        if (strName == nestLeafGridItem.Label) {
                            ret = nestLeafGridItem;
                            break;
                        }
                    }

                    if (null != ret)
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// GirdItemを選択状態にしてフォーカスに移す
        /// </summary>
        /// <param name="strName"></param>
        public void SetGridItemFocus(string strName)
        {
            // Exceptions from the lookup or selection are caught and dropped, so a name that
            // cannot be selected leaves the focus unchanged.
            try {
                GridItem item = FindGridItem(strName);

                if (item != null) {
                    PropertyGrid.SelectedGridItem = item;
                    PropertyGrid.Focus();
                }
            }
            catch (System.Exception) {
            }
        }

        /// <summary>
        /// Dispose()のオーバーライド
        /// </summary>
        /// <param name="disposing"> マネージ オブジェクトを破棄する場合に true </param>
        protected override void Dispose(bool disposing)
        {
            // The base Form's dispose runs in both the managed and finalizer paths.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.panelForm = new System.Windows.Forms.Panel();
            this.panelProperty = new System.Windows.Forms.Panel();
            this.panelBtns = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTop = new System.Windows.Forms.Panel();
            this.textboxComment = new DorriNia.CCustomTextBox();
            this.textboxJobName = new DorriNia.CCustomTextBox();
            this.labelComment = new System.Windows.Forms.Label();
            this.labelJobName = new System.Windows.Forms.Label();
            this.PropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.panelForm.SuspendLayout();
            this.panelProperty.SuspendLayout();
            this.panelBtns.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelForm
            // 
            this.panelForm.Controls.Add(this.panelProperty);
            this.panelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelForm.Location = new System.Drawing.Point(0, 0);
            this.panelForm.Name = "panelForm";
            this.panelForm.Size = new System.Drawing.Size(495, 275);
            this.panelForm.TabIndex = 19;
            // 
            // panelProperty
            // 
            this.panelProperty.Controls.Add(this.panelBtns);
            this.panelProperty.Controls.Add(this.panelTop);
            this.panelProperty.Controls.Add(this.PropertyGrid);
            this.panelProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelProperty.Location = new System.Drawing.Point(0, 0);
            this.panelProperty.Name = "panelProperty";
            this.panelProperty.Size = new System.Drawing.Size(495, 275);
            this.panelProperty.TabIndex = 19;
            // 
            // panelBtns
            // 
            this.panelBtns.Controls.Add(this.statusStrip);
            this.panelBtns.Controls.Add(this.btnExecute);
            this.panelBtns.Controls.Add(this.btnOK);
            this.panelBtns.Controls.Add(this.btnCancel);
            this.panelBtns.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBtns.Location = new System.Drawing.Point(0, 222);
            this.panelBtns.Name = "panelBtns";
            this.panelBtns.Size = new System.Drawing.Size(495, 53);
            this.panelBtns.TabIndex = 2;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip.Location = new System.Drawing.Point(0, 26);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(495, 27);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripStatusLabel1.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Sunken;
            this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(138, 22);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // btnExecute
            // 
            this.btnExecute.Image = global::DRAVAVEX.DorriNia.Properties.Resources.k26_16px;
            this.btnExecute.Location = new System.Drawing.Point(14, 2);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(86, 25);
            this.btnExecute.TabIndex = 0;
            this.btnExecute.Text = "実行";
            this.btnExecute.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExecute.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(306, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(398, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.textboxComment);
            this.panelTop.Controls.Add(this.textboxJobName);
            this.panelTop.Controls.Add(this.labelComment);
            this.panelTop.Controls.Add(this.labelJobName);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(495, 105);
            this.panelTop.TabIndex = 0;
            // 
            // textboxComment
            // 
            this.textboxComment.AcceptsReturn = true;
            this.textboxComment.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textboxComment.IntegralByteLength = 256;
            this.textboxComment.Location = new System.Drawing.Point(84, 52);
            this.textboxComment.Multiline = true;
            this.textboxComment.Name = "textboxComment";
            this.textboxComment.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textboxComment.Size = new System.Drawing.Size(400, 45);
            this.textboxComment.TabIndex = 3;
            // 
            // textboxJobName
            // 
            this.textboxJobName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.textboxJobName.IntegralByteLength = 256;
            this.textboxJobName.Location = new System.Drawing.Point(84, 16);
            this.textboxJobName.Name = "textboxJobName";
            this.textboxJobName.Size = new System.Drawing.Size(400, 23);
            this.textboxJobName.TabIndex = 1;
            // 
            // labelComment
            // 
            this.labelComment.Location = new System.Drawing.Point(8, 55);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(70, 22);
            this.labelComment.TabIndex = 2;
            this.labelComment.Text = "コメント：";
            this.labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelJobName
            // 
            this.labelJobName.Location = new System.Drawing.Point(8, 19);
            this.labelJobName.Name = "labelJobName";
            this.labelJobName.Size = new System.Drawing.Size(70, 20);
            this.labelJobName.TabIndex = 0;
            this.labelJobName.Text = "ジョブ名：";
            this.labelJobName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.CommandsBackColor = System.Drawing.SystemColors.Control;
            this.PropertyGrid.HelpVisible = false;
            this.PropertyGrid.Location = new System.Drawing.Point(14, 114);
            this.PropertyGrid.Name = "PropertyGrid";
            this.PropertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.PropertyGrid.Size = new System.Drawing.Size(470, 97);
            this.PropertyGrid.TabIndex = 1;
            this.PropertyGrid.ToolbarVisible = false;
            this.PropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
            // 
            // CPropertyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(495, 275);
            this.Controls.Add(this.panelForm);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CPropertyDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ジョブのプロパティ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CPropertyDlg_FormClosed);
            this.Load += new System.EventHandler(this.CPropertyDlg_Load);
            this.panelForm.ResumeLayout(false);
            this.panelProperty.ResumeLayout(false);
            this.panelBtns.ResumeLayout(false);
            this.panelBtns.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The panels are public and most controls protected, so derived dialogs can reach them and
        /// add their own content.
        /// </summary>
        public Panel panelTop;
        public Panel panelForm;
        public Panel panelProperty;
        protected Button btnOK;
        protected Label labelComment;
        protected Label labelJobName;
        protected CCustomTextBox textboxJobName;
        protected PropertyGrid PropertyGrid;
        protected Button btnCancel;
        public Panel panelBtns;
        protected Button btnExecute;
        protected CCustomTextBox textboxComment;
        /// <summary>
        /// Rebuilt with the date labels on each Load.
        /// </summary>
        private StatusStrip statusStrip;
        private ToolStripStatusLabel toolStripStatusLabel1;
    }
}
