/*
 * Runs a property dialog for a schedule made of several jobs, held in a CSchedulingInfo. The
 * caller sets Mode through the constructor and must assign SchedulingInfo before the dialog loads,
 * because Load and every handler read m_SchedulingInfo. The jobs grid and the sub-dialogs
 * (schedule trigger, mail alerts, job selection, per-job result handling) edit that object in
 * place. On OK the form values are written back, the schedule is created or updated, and a
 * scheduler task is then registered, replaced or deleted. In update mode a snapshot taken by the
 * SchedulingInfo setter supplies the task name that was in use before editing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using static DRAVAVEX.DorriNia.SCDneDataMngrCommon;
using static DRAVAVEX.DorriNia.SCDneSvrMngrCommon;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// Dialog derived from CPropertyDlg that hides the inherited property grid and uses its own
    /// schedule controls instead.
    /// </summary>
    public class CSchedulePropertyDlg : CPropertyDlg
    {
        // 呼び出し元参照
        private System.Windows.Forms.TreeNode m_JobNode;
        /// <summary>
        /// Tree node handed to CSelectJobDlg each time the job selection dialog opens; this class
        /// only stores it.
        /// </summary>
        public System.Windows.Forms.TreeNode JobNode
        {
            get { return this.m_JobNode; }
            set { m_JobNode = value; }
        }

        private CSchedulingInfo m_SchedulingInfo;
        /// <summary>
        /// A non-null value also becomes the base JobInfo. In update mode the setter stores a deep
        /// copy in m_SchedulingInfoBefore, replacing any earlier snapshot, so later edits to the
        /// live object do not change it.
        /// </summary>
        public new CSchedulingInfo SchedulingInfo
        {
            get { return this.m_SchedulingInfo; }
            set 
            {
                if (value != null)
                {
                    this.JobInfo = value;
                }
                m_SchedulingInfo = value;

                if (this.Mode == CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE)
                {
                    if (null == this.m_SchedulingInfoBefore)
                    {
                        m_SchedulingInfoBefore = new CSchedulingInfo(m_SchedulingInfo.SystemInfo);
                    }
                    m_SchedulingInfoBefore
                        = (CSchedulingInfo)(this.m_SchedulingInfo).DeepCopy();
                }
            }
        }
        /// <summary>
        /// Pre-edit copy, set only in update mode. btnOK_Click reads its Name to delete or replace
        /// the task registered under the old name, since the user may have renamed the schedule.
        /// </summary>
        private CSchedulingInfo m_SchedulingInfoBefore;
        /// <summary>
        /// Option settings. They decide whether the mail button can be enabled and whether the task
        /// account comes from the options or from a prompt.
        /// </summary>
        private COptionInfo m_OptionInfo;

        private SCDneDataMngrCommon.stFindDlgOption m_FindOption;
        /// <summary>
        /// Search options passed through to CSelectJobDlg.
        /// </summary>
        public SCDneDataMngrCommon.stFindDlgOption FindDlgOption
        {
            get { return this.m_FindOption; }
            set { m_FindOption = value; }
        }

        #region コンストラクタ
        /// <summary>
        /// Mode is assigned again after the base constructor. SchedulingInfo is not set here, so
        /// the caller must assign it before showing the dialog.
        /// </summary>
        public CSchedulePropertyDlg(CPropertyDlg.EJobPropertyMode eMode, string strCaption, COptionInfo OptionInfo, CLogClient LogClient)
            : base(eMode, strCaption, LogClient)
        {
            InitializeComponent();

            this.Mode = eMode;
            m_OptionInfo = OptionInfo;
            this.LogClient = LogClient;
        }
        #endregion

        #region イベントプロシージャ

        /// <summary>
        /// ロード
        /// </summary>
        private new void CSchedulePropertyDlg_Load(object sender, System.EventArgs e)
        {
            // InitControl rebuilds the grid columns, so it must run before UpdateDataGridView
            // fills the rows at the end of Load.
            this.InitControl();

            // Read-only mode disables every editing control. Other modes enable the controls only
            // for an administrator.
            switch (Mode)
            {
                case EJobPropertyMode.JOB_PROPERTY_MODE_READONLY:
                    btnTaskList.Enabled = false;
                    labelTaskSetting.Enabled = false;
                    btnTaskSetting.Enabled = false;
                    chkboxIsAddTaskScheduler.Enabled = false;
                    labelScheduleInfo.Enabled = false;
                    labelMailSetting.Enabled = false;
                    btnMailSetting.Enabled = false;
                    labelJobSetting.Enabled = false;
                    btnSelectJobs.Enabled = false;
                    dgvJobs.Enabled = false;
                    break;
                default:
                    bool bEnable = m_SchedulingInfo.SystemInfo.IsAdministrator();
                    btnTaskList.Enabled = bEnable;
                    labelTaskSetting.Enabled = bEnable;
                    btnTaskSetting.Enabled = bEnable;
                    chkboxIsAddTaskScheduler.Enabled = bEnable;
                    labelScheduleInfo.Enabled = bEnable;
                    labelMailSetting.Enabled = bEnable;
                    // Example: administrator, UseMailAlert NO and UseMailDataAlert YES enables the
                    // button. With both NO the button stays disabled while its label is enabled.
                    btnMailSetting.Enabled = bEnable
                        && (m_OptionInfo.UseMailAlert == COptionInfo.EUseMailAlert.YES
                            || m_OptionInfo.UseMailDataAlert == COptionInfo.EUseMailAlert.YES);
                    labelJobSetting.Enabled = bEnable;
                    btnSelectJobs.Enabled = bEnable;
                    dgvJobs.Enabled = bEnable;
                    break;
            }

            this.Text = Caption;
            textboxJobName.Text = m_SchedulingInfo.Name;
            textboxComment.Text = m_SchedulingInfo.Comment;
            chkboxIsAddTaskScheduler.Checked = m_SchedulingInfo.IsAddTask;
            // Anchors on all four sides so the grid grows with the form; SetLocation then
            // positions the controls.
            dgvJobs.Anchor
                = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SetLocation();

            // Hidden because this dialog edits through its own controls rather than the inherited
            // grid.
            PropertyGrid.Visible = false;

            // Sets the status label to show whether a task with the schedule's name is registered
            // and whether its trigger matches.
            UpdateTriggerDescription();

            UpdateDataGridView();
        }

        //タスク一覧
        private void btnTaskList_Click(object sender, EventArgs e)
        {
            string strErrMsg = "";
            // Opens the task list; the error text it returns is not used here.
            CSchedulingInfo.ShowTaskListDlg(out strErrMsg);
        }

        //ジョブ設定
        private void btnSelectJobs_Click(object sender, EventArgs e)
        {
            this.ShowSelectJobDialog();
        }

        /// <summary>
        /// スケジュール設定ボタン
        /// </summary>
        private void btnTaskSetting_Click(object sender, EventArgs e)
        {
            this.ShowTaskDialog();
        }

        private void dgvJobs_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored. Row i corresponds to
            // SelectedJobInfo[i] because UpdateDataGridView adds exactly one row per entry, in
            // order.
            if (0 <= e.RowIndex)
            {
                DataGridView targetDGV = (DataGridView)sender;
                if (targetDGV.Columns[e.ColumnIndex] is System.Windows.Forms.DataGridViewButtonColumn)
                {
                    // Both button columns have an empty Name, so the Tag set in InitControl tells
                    // them apart.
                    if (("columnSet" == (string)targetDGV.Columns[e.ColumnIndex].Tag))
                    {
                        this.ShowJobSettingDialog(SchedulingInfo.SelectedJobInfo[e.RowIndex], e.RowIndex);
                    }
                    else if ("columnProp" == (string)targetDGV.Columns[e.ColumnIndex].Tag)
                    {
                        // Opens the chosen job's own property dialog in update-from-schedule mode,
                        // looking the job up by ID in JobInformaion.
                        SCDneSvrMngrCommon.ShowPropertyDlg(this
                            , SCDneSvrMngrCommon.GetItem(m_SchedulingInfo.SelectedJobInfo[e.RowIndex].ID, JobInformaion)
                            , CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE_FROM_SCHEDULE
                            , false
                            , null
                            , JobInformaion, m_OptionInfo, LogClient
                            , new SCDneDataMngrCommon.stFindDlgOption());
                    }
                }
            }
        }

        /// <summary>
        /// メール通知設定ボタン
        /// </summary>
        private void btnMailSetting_Click(object sender, EventArgs e)
        {
            ShowMailSettingDialog();
        }

        /// <summary>
        /// 「OK」ボタン
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            string strErrMsg = "";
            // Starting from None keeps the dialog open on every early exit; only the successful
            // path sets OK.
            this.DialogResult = System.Windows.Forms.DialogResult.None;

            // The name is copied before validation because CheckValues checks
            // m_SchedulingInfo.Name, not the textbox.
            m_SchedulingInfo.Name = textboxJobName.Text;
            // The loop works as a breakable block that runs at most once: every path ends in break
            // or return. CreateJob or UpdateJob has already run before any task step can break
            // out.
            while (this.CheckValues())
            {
                m_SchedulingInfo.FuncName = this.FuncName;
                m_SchedulingInfo.Comment = textboxComment.Text;

                m_SchedulingInfo.IsAddTask = chkboxIsAddTaskScheduler.Checked;

                if (this.Mode == CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE)
                {
                    m_SchedulingInfo.UpdateJob();
                }
                else
                {
                    m_SchedulingInfo.CreateJob();
                }

                // If the checkbox is cleared, update mode deletes the task under the pre-edit
                // name. Create mode has no task to remove.
                if (!m_SchedulingInfo.IsAddTask)
                {
                    if (this.Mode == CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE)
                    {
                        CSchedulingInfo.DeleteTask(m_SchedulingInfoBefore.Name, out strErrMsg);
                    }
                }
                else
                {
                    #region タスク

                    // The task always takes the schedule's current name.
                    m_SchedulingInfo.TaskInfo.TaskName = m_SchedulingInfo.Name;

                    // With UseTaskAccount YES the stored account is used. Otherwise the user is
                    // prompted, and cancelling the prompt breaks out of the loop, leaving
                    // DialogResult at None.
                    if (this.m_OptionInfo.UseTaskAccount == COptionInfo.EUseTaskAccount.YES)
	                {
                        m_SchedulingInfo.TaskInfo.Account = this.m_OptionInfo.Account_TaskSchedule;
                        m_SchedulingInfo.TaskInfo.Password = this.m_OptionInfo.Password_TaskScheduler;
	                }
	                else
	                {
		                String strAccount="";
		                String strPassword="";
		                if (DialogResult.OK != SCDneSvrMngrCommon.ShowAccountSettingDlg(this, ref strAccount, ref strPassword, CAccountSettingDlg.EAccountSettingDlgMode.TASK))
		                {
		                    break;
		                }

		                m_SchedulingInfo.TaskInfo.Account = strAccount;
		                m_SchedulingInfo.TaskInfo.Password = strPassword;
	                }
	
		                // The task runs the job manager executable, with arguments built from this
		                // schedule.
		                m_SchedulingInfo.TaskInfo.ApplicationPath = m_SchedulingInfo.SystemInfo.PathJobMngr;
		                m_SchedulingInfo.TaskInfo.Parameters = m_SchedulingInfo.GetParameter();

		                // The previous name is passed only in update mode. In create mode it stays
		                // empty.
		                string oldTaskName = "";
		                if (this.Mode == CPropertyDlg.EJobPropertyMode.JOB_PROPERTY_MODE_UPDATE)
		                {
		                    oldTaskName = m_SchedulingInfoBefore.Name;
		                }

		                // On failure the error is shown, any task under the new name is deleted,
		                // and the method returns with DialogResult still None, so the dialog stays
		                // open.
		                if (!CSchedulingInfo.CreateTask(m_SchedulingInfo.GetTaskInfo(), oldTaskName, out strErrMsg))
		                {
		                    SCMessageBoxWrapper.ShowMsgBoxError(
		                        string.Format("問題が検出されたため、タスクの新規登録ができませんでした。\r\n{0}", strErrMsg), 
		                        this.Text);
                            CSchedulingInfo.DeleteTask(m_SchedulingInfo.Name, out strErrMsg);
                            return;
                    }
                    #endregion
                }
                // Refreshes the trigger text and status label before the dialog closes with OK.
                this.UpdateTriggerDescription();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                break;
            }
        }

        /// <summary>
        /// 「ジョブの実行」ボタン
        /// </summary>
        private void btnExecute_Click(object sender, System.EventArgs e)
        {
            // Runs the schedule immediately after validation, with the Task parent process type.
            // The form values are not written back here.
            if (this.CheckValues())
            {
                SCDneSvrMngrCommon.ExecuteJobMngr(this.m_SchedulingInfo, CJobInfo.EParentProcessType.Task, LogClient);
            }
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>正常な場合はtrue、それ以外はfalseを返します。</returns>
        protected override bool CheckValues()
        {
            // Checks run in order: base checks, then task-name characters, then that at least one
            // job is selected. The first failure returns false.
            if (!base.CheckValues())
            {
                return false;
            }

            // IndexOfAny returns -1 when none of the invalid characters appear, so any index of 0
            // or more rejects the name.
            if (0 <= m_SchedulingInfo.Name.IndexOfAny(CCommonFile.GetInvalidTaskNameChars()))
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning(string.Format("タスク名に使用できない文字が含まれています。\r\n{0}", new string(CCommonFile.GetInvalidTaskNameChars())),
                    this.Text);
                return false;
            }

            // With an empty job list a warning is shown and the selection dialog opens. The method
            // still returns false, so OK must be pressed again.
            if (0 >= m_SchedulingInfo.SelectedJobInfo.Count)
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("ジョブを選択してください。", this.Text);
                this.ShowSelectJobDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// ヘルプイベント
        /// </summary>
        private new void CSchedulePropertyDlg_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Opens the help topic for the schedule property dialog.
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Schedule_Prop);
        }

        #endregion

        #region クラス変数

        //// ジョブ一覧DataGriewViewセル項目用構造
        public struct ScheduleJobInfo
        {
            /// <summary>
            /// Fields mirror grid columns 0 to 4 and are filled from the cell text when the job
            /// settings dialog is built.
            /// </summary>
            public string strJobName;
            public int    nJobNo;
            public string strFuncKind;
            public string strInterval;
            public string strResultHandlerKind;
            /// <summary>
            /// Resets the string fields to empty and the number to zero.
            /// </summary>
            public void Init()
            {
                strJobName = "";
                nJobNo = 0;
                strFuncKind = "";
                strInterval = "";
                strResultHandlerKind   = "";
            }
        }
        #endregion

        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container when one exists, then the base form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(CSchedulePropertyDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle
                = new System.Windows.Forms.DataGridViewCellStyle();

            this.btnSelectJobs = new System.Windows.Forms.Button();
            this.labelTaskSetting = new System.Windows.Forms.Label();
            this.btnTaskSetting = new System.Windows.Forms.Button();
            this.btnMailSetting = new System.Windows.Forms.Button();
            this.labelMailSetting = new System.Windows.Forms.Label();
            this.labelJobSetting = new System.Windows.Forms.Label();
            this.chkboxIsAddTaskScheduler = new System.Windows.Forms.CheckBox();
            this.dgvJobs = new DRAVAVEX.DorriNia.CCustomDataGridView();
            this.textScheduleInfo = new System.Windows.Forms.TextBox();
            this.labelScheduleInfo = new System.Windows.Forms.Label();
            this.btnTaskList = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.panelForm.SuspendLayout();
            this.panelProperty.SuspendLayout();
            this.panelBtns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnTaskList);
            this.panelTop.Size = new System.Drawing.Size(704, 105);
            this.panelTop.Controls.SetChildIndex(this.labelJobName, 0);
            this.panelTop.Controls.SetChildIndex(this.labelComment, 0);
            this.panelTop.Controls.SetChildIndex(this.textboxJobName, 0);
            this.panelTop.Controls.SetChildIndex(this.textboxComment, 0);
            this.panelTop.Controls.SetChildIndex(this.btnTaskList, 0);
            // 
            // panelForm
            // 
            this.panelForm.Size = new System.Drawing.Size(704, 542);
            // 
            // panelProperty
            // 
            this.panelProperty.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.labelScheduleInfo,
            this.textScheduleInfo,
            this.dgvJobs,
            this.chkboxIsAddTaskScheduler,
            this.btnSelectJobs,
            this.labelJobSetting,
            this.btnMailSetting,
            this.labelMailSetting,
            this.btnTaskSetting,
            this.labelTaskSetting});
            this.panelProperty.Size = new System.Drawing.Size(704, 542);
            this.panelProperty.TabIndex = 1;
            this.panelProperty.Controls.SetChildIndex(this.PropertyGrid, 0);
            this.panelProperty.Controls.SetChildIndex(this.panelBtns, 0);
            this.panelProperty.Controls.SetChildIndex(this.panelTop, 0);
            this.panelProperty.Controls.SetChildIndex(this.labelTaskSetting, 0);
            this.panelProperty.Controls.SetChildIndex(this.btnTaskSetting, 0);
            this.panelProperty.Controls.SetChildIndex(this.labelMailSetting, 0);
            this.panelProperty.Controls.SetChildIndex(this.btnMailSetting, 0);
            this.panelProperty.Controls.SetChildIndex(this.labelJobSetting, 0);
            this.panelProperty.Controls.SetChildIndex(this.btnSelectJobs, 0);
            this.panelProperty.Controls.SetChildIndex(this.chkboxIsAddTaskScheduler, 0);
            this.panelProperty.Controls.SetChildIndex(this.dgvJobs, 0);
            this.panelProperty.Controls.SetChildIndex(this.textScheduleInfo, 0);
            this.panelProperty.Controls.SetChildIndex(this.labelScheduleInfo, 0);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(2483, 3);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labelComment
            // 
            this.labelComment.TabIndex = 3;
            // 
            // textboxJobName
            // 
            this.textboxJobName.MaxByteLength = 500;
            this.textboxJobName.MaxLength = 500;
            // 
            // PropertyGrid
            // 
            this.PropertyGrid.Location = new System.Drawing.Point(429, 111);
            this.PropertyGrid.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(2575, 3);
            // 
            // panelBtns
            // 
            this.panelBtns.Location = new System.Drawing.Point(0, 482);
            this.panelBtns.Size = new System.Drawing.Size(704, 60);
            this.panelBtns.TabIndex = 6;
            // 
            // btnExecute
            // 
            this.btnExecute.Image = ((System.Drawing.Image)(resources.GetObject("btnExecute.Image")));
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // textboxComment
            // 
            this.textboxComment.IntegralByteLength = 500;
            this.textboxComment.MaxByteLength = 500;
            this.textboxComment.MaxLength = 500;
            this.textboxComment.TabIndex = 4;
            // 
            // btnSelectJobs
            // 
            this.btnSelectJobs.Location = new System.Drawing.Point(84, 204);
            this.btnSelectJobs.Name = "btnSelectJobs";
            this.btnSelectJobs.Size = new System.Drawing.Size(86, 23);
            this.btnSelectJobs.TabIndex = 4;
            this.btnSelectJobs.Text = "設定...";
            this.btnSelectJobs.UseVisualStyleBackColor = true;
            this.btnSelectJobs.Click += new System.EventHandler(this.btnSelectJobs_Click);
            // 
            // labelTaskSetting
            // 
            this.labelTaskSetting.Location = new System.Drawing.Point(6, 108);
            this.labelTaskSetting.Name = "labelTaskSetting";
            this.labelTaskSetting.Size = new System.Drawing.Size(75, 18);
            this.labelTaskSetting.TabIndex = 24;
            this.labelTaskSetting.Text = "スケジュール：";
            this.labelTaskSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnTaskSetting
            // 
            this.btnTaskSetting.Location = new System.Drawing.Point(84, 105);
            this.btnTaskSetting.Name = "btnTaskSetting";
            this.btnTaskSetting.Size = new System.Drawing.Size(86, 23);
            this.btnTaskSetting.TabIndex = 1;
            this.btnTaskSetting.Text = "設定...";
            this.btnTaskSetting.UseVisualStyleBackColor = true;
            this.btnTaskSetting.Click += new System.EventHandler(this.btnTaskSetting_Click);
            // 
            // btnMailSetting
            // 
            this.btnMailSetting.Location = new System.Drawing.Point(84, 175);
            this.btnMailSetting.Name = "btnMailSetting";
            this.btnMailSetting.Size = new System.Drawing.Size(86, 23);
            this.btnMailSetting.TabIndex = 3;
            this.btnMailSetting.Text = "設定...";
            this.btnMailSetting.UseVisualStyleBackColor = true;
            this.btnMailSetting.Click += new System.EventHandler(this.btnMailSetting_Click);
            // 
            // labelMailSetting
            // 
            this.labelMailSetting.Location = new System.Drawing.Point(3, 178);
            this.labelMailSetting.Name = "labelMailSetting";
            this.labelMailSetting.Size = new System.Drawing.Size(78, 18);
            this.labelMailSetting.TabIndex = 26;
            this.labelMailSetting.Text = "メール通知：";
            this.labelMailSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelJobSetting
            // 
            this.labelJobSetting.Location = new System.Drawing.Point(11, 207);
            this.labelJobSetting.Name = "labelJobSetting";
            this.labelJobSetting.Size = new System.Drawing.Size(70, 18);
            this.labelJobSetting.TabIndex = 28;
            this.labelJobSetting.Text = "ジョブ：";
            this.labelJobSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkboxIsAddTaskScheduler
            // 
            this.chkboxIsAddTaskScheduler.AutoSize = true;
            this.chkboxIsAddTaskScheduler.Location = new System.Drawing.Point(192, 141);
            this.chkboxIsAddTaskScheduler.Name = "chkboxIsAddTaskScheduler";
            this.chkboxIsAddTaskScheduler.Size = new System.Drawing.Size(170, 19);
            this.chkboxIsAddTaskScheduler.TabIndex = 2;
            this.chkboxIsAddTaskScheduler.Text = "タスクスケジュールの登録を行う";
            this.chkboxIsAddTaskScheduler.UseVisualStyleBackColor = true;
            // 
            // dgvJobs
            // 
            this.dgvJobs.AllowUserToDeleteRows = false;
            this.dgvJobs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvJobs.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dgvJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvJobs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvJobs.Location = new System.Drawing.Point(10, 232);
            this.dgvJobs.Name = "dgvJobs";
            this.dgvJobs.RowTemplate.Height = 21;
            this.dgvJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullColumnSelect;
            this.dgvJobs.ShowEditingIcon = false;
            this.dgvJobs.Size = new System.Drawing.Size(682, 244);
            this.dgvJobs.TabIndex = 5;
            this.dgvJobs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvJobs_CellContentClick);
            // 
            // textScheduleInfo
            // 
            this.textScheduleInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.textScheduleInfo.Location = new System.Drawing.Point(192, 105);
            this.textScheduleInfo.Multiline = true;
            this.textScheduleInfo.Name = "textScheduleInfo";
            this.textScheduleInfo.ReadOnly = true;
            this.textScheduleInfo.Size = new System.Drawing.Size(500, 30);
            this.textScheduleInfo.TabIndex = 30;
            this.textScheduleInfo.TabStop = false;
            // 
            // labelScheduleInfo
            // 
            this.labelScheduleInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.labelScheduleInfo.Location = new System.Drawing.Point(190, 160);
            this.labelScheduleInfo.Name = "labelScheduleInfo";
            this.labelScheduleInfo.Size = new System.Drawing.Size(502, 19);
            this.labelScheduleInfo.TabIndex = 31;
            this.labelScheduleInfo.Text = "label1";
            // 
            // btnTaskList
            // 
            this.btnTaskList.Location = new System.Drawing.Point(490, 14);
            this.btnTaskList.Name = "btnTaskList";
            this.btnTaskList.Size = new System.Drawing.Size(86, 23);
            this.btnTaskList.TabIndex = 2;
            this.btnTaskList.Text = "タスク一覧...";
            this.btnTaskList.UseVisualStyleBackColor = true;
            this.btnTaskList.Click += new System.EventHandler(this.btnTaskList_Click);
            // 
            // CSchedulePropertyDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(704, 542);
            this.MinimumSize = new System.Drawing.Size(520, 300);
            this.Name = "CSchedulePropertyDlg";
            this.Text = "Form1";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CSchedulePropertyDlg_HelpButtonClicked);
            this.Load += new System.EventHandler(this.CSchedulePropertyDlg_Load);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelForm.ResumeLayout(false);
            this.panelProperty.ResumeLayout(false);
            this.panelProperty.PerformLayout();
            this.panelBtns.ResumeLayout(false);
            this.panelBtns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvJobs)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnSelectJobs;
        protected System.Windows.Forms.Label labelTaskSetting;
        private System.Windows.Forms.Button btnTaskSetting;
        private System.Windows.Forms.Button btnMailSetting;
        protected System.Windows.Forms.Label labelMailSetting;
        protected System.Windows.Forms.Label labelJobSetting;
        private System.Windows.Forms.CheckBox chkboxIsAddTaskScheduler;
        /// <summary>
        /// Custom grid providing the AddColumn_* helpers used in InitControl.
        /// </summary>
        private CCustomDataGridView dgvJobs;
        private System.Windows.Forms.TextBox textScheduleInfo;
        private System.Windows.Forms.Label labelScheduleInfo;
        private System.Windows.Forms.Button btnTaskList;
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// Runtime setup replaces some designer values. For example, the task label becomes "タスク：",
        /// the grid switches to full-row selection, and the row height becomes 23.
        /// </summary>
        private void InitControl()
        {
            this.labelJobName.Text = "タスク名：";
            this.btnTaskList.Text = "タスク一覧...";
            this.labelTaskSetting.Text = "タスク：";
            this.btnTaskSetting.Text = "設定...";
            this.labelMailSetting.Text = "メール通知：";
            this.btnMailSetting.Text = "設定...";
            this.labelJobSetting.Text = "ジョブ：";
            this.btnSelectJobs.Text = "設定...";

            this.dgvJobs.RowHeadersVisible = false;                     // 行ヘッダーを表示しない
            this.dgvJobs.AllowUserToResizeRows = false;                 // ユーザによる行サイズ変更の拒否
            this.dgvJobs.AllowUserToAddRows = false;                    // ユーザによる行追加の拒否
            this.dgvJobs.MultiSelect = false;                            // 複数行選択の拒否
            this.dgvJobs.ReadOnly = true;                                // 編集禁止
            this.dgvJobs.SelectionMode = DataGridViewSelectionMode.FullRowSelect;       // 1行選択モード
            this.dgvJobs.RowTemplate.Height = 23;
            this.dgvJobs.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;   // セルの書式
            this.dgvJobs.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;                   // セル内の文字列を折り返す(False事)

            // Clearing first keeps columns from being duplicated if this runs again.
            this.dgvJobs.Columns.Clear();

            dgvJobs.AddColumn_TypeNumber("No.", 4);
            dgvJobs.AddColumn_TypeString("種類", CImportHelper.CELLDATA_MAXLEN);
            dgvJobs.AddColumn_TypeString("ジョブ名", CImportHelper.CELLDATA_MAXLEN);
            dgvJobs.AddColumn_TypeString("次ジョブの実行間隔", CImportHelper.CELLDATA_MAXLEN);
            dgvJobs.AddColumn_TypeString("エラー時の対処", CImportHelper.CELLDATA_MAXLEN);

            // Button cells show the column text. The "columnSet" Tag routes clicks to the per-job
            // settings dialog.
            DataGridViewButtonColumn buttonColumn1 = new DataGridViewButtonColumn();
            buttonColumn1.Name = "";
            buttonColumn1.Tag = "columnSet";
            buttonColumn1.UseColumnTextForButtonValue = true;
            buttonColumn1.Text = "詳細設定...";
            this.dgvJobs.Columns.Add(buttonColumn1);

            DataGridViewButtonColumn buttonColumn2 = new DataGridViewButtonColumn();
            buttonColumn2.Name = "";
            buttonColumn2.Tag = "columnProp";
            buttonColumn2.UseColumnTextForButtonValue = true;
            buttonColumn2.Text = "プロパティ...";
            this.dgvJobs.Columns.Add(buttonColumn2);
            // The grid now has 8 columns: five data, two buttons and a blank filler. The width and
            // ReadOnly indexes below, and the cell indexes in ShowJobSettingDialog and AddItem,
            // depend on this order.
            dgvJobs.AddColumn_BlankAdjust();
            
            this.dgvJobs.Columns[ 0].Width = 35;
            this.dgvJobs.Columns[ 1].Width = 100;
            this.dgvJobs.Columns[ 2].Width = 150;
            this.dgvJobs.Columns[ 3].Width = 110;
            this.dgvJobs.Columns[ 4].Width = 100;
            this.dgvJobs.Columns[ 5].Width = 70;
            this.dgvJobs.Columns[ 6].Width = 70;

            this.dgvJobs.Columns[ 0].ReadOnly = true;
            this.dgvJobs.Columns[ 1].ReadOnly = true;
            this.dgvJobs.Columns[ 2].ReadOnly = true;
            this.dgvJobs.Columns[ 3].ReadOnly = true;
            this.dgvJobs.Columns[ 4].ReadOnly = true;
            // Only the two button columns are marked not read-only at column level.
            this.dgvJobs.Columns[ 5].ReadOnly = false;
            this.dgvJobs.Columns[ 6].ReadOnly = false;
        }
        /// <summary>
        /// ジョブ選択ダイアログを呼び出す
        /// </summary>
        private void ShowSelectJobDialog(){

            // The dialog starts from the current selection. On OK the list is replaced and the
            // grid rebuilt; on cancel nothing changes.
            using (CSelectJobDlg dlg = new CSelectJobDlg(this.m_JobNode, 
                    m_SchedulingInfo.SystemInfo.ImageList, JobInformaion, m_OptionInfo,
                    LogClient, m_FindOption))
            {
                dlg.SelectedJobInfo = m_SchedulingInfo.SelectedJobInfo;

                if (DialogResult.OK ==  dlg.ShowDialog(this))
                {
                    m_SchedulingInfo.SelectedJobInfo = dlg.SelectedJobInfo;

                    UpdateDataGridView();
                }
            }
        }

        /// <summary>
        /// タスクスケジュール設定ダイアログを呼び出す
        /// </summary>
        private void ShowTaskDialog()
        {
            // Copies the textbox name into TaskInfo before GetTaskInfo, so the schedule dialog
            // sees the name even before OK is pressed.
            m_SchedulingInfo.TaskInfo.TaskName = textboxJobName.Text;
            using (CTaskDlg dlg = new CTaskDlg(m_SchedulingInfo.GetTaskInfo(), false))
            {
                if (DialogResult.OK == dlg.ShowDialog(this))
                {
                    // When the returned TaskInfo differs from the current one under the !=
                    // operator, the schedule textbox is cleared so the old trigger text is not
                    // left shown.
                    if (m_SchedulingInfo.TaskInfo != dlg.TaskInfo)
                    {
                        this.textScheduleInfo.Text = "";
                    }
                    m_SchedulingInfo.TaskInfo = dlg.TaskInfo;
                }
            }
        }

        private void ShowJobSettingDialog(CSelectedJobInfo cSelectedJobInfo, int nRowIndx)
        {
            // Collects rows from the clicked row to the last one. Example: with 3 rows, clicking
            // row 1 passes rows 1 and 2.
            List<ScheduleJobInfo> scheduleJobList = new List<ScheduleJobInfo>();              // スケジュジョブ情報

            ScheduleJobInfo jobInfo;
            jobInfo = default(ScheduleJobInfo);
            for (int i = nRowIndx; i < this.dgvJobs.RowCount; i++)
            {
                // Cell 0 holds the 1-based number written by AddItem, such as "2", so int.Parse
                // succeeds on these rows.
                jobInfo.nJobNo               = int.Parse(this.dgvJobs.Rows[i].Cells[0].Value.ToString());   // 群数∞ジョブ登録時の修正にてジョブ数などを利用していた用に表引き。2->0
                jobInfo.strFuncKind          = this.dgvJobs.Rows[i].Cells[1].Value.ToString();              // 群数∞ジョブ登録時の修正にてジョブ数などを利用していた用に表引き。4->1
                jobInfo.strJobName           = this.dgvJobs.Rows[i].Cells[2].Value.ToString();              // 群数∞ジョブ登録時の修正にてジョブ数などを利用していた用に表引き。3->2
                jobInfo.strInterval          = this.dgvJobs.Rows[i].Cells[3].Value.ToString();              // 群数∞ジョブ登録時の修正にてジョブ数などを利用していた用に表引き。5->3
                jobInfo.strResultHandlerKind = this.dgvJobs.Rows[i].Cells[4].Value.ToString();              // 群数∞ジョブ登録時の修正にてジョブ数などを利用していた用に表引き。6->4
                scheduleJobList.Add(jobInfo);
            }

            // The dialog edits a deep copy, so cancelling leaves the job untouched. On OK only
            // ResultHandler is copied back.
            using (CJobSettingDlg dlg =
                 new CJobSettingDlg((CSelectedJobInfo)cSelectedJobInfo.DeepCopy(), 
                                                  scheduleJobList,
                                                  SCDneSvrMngrCommon.GetItem(cSelectedJobInfo.ID, JobInformaion)))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    cSelectedJobInfo.ResultHandler
                        = dlg.ResultHandler;

                    //出力情報のオプションが設定されているかどうかで表示が異なる 2010/5/24
                    if (SchedulingInfo.SelectedJobInfo[nRowIndx].ResultHandler.ResultHandlerDefault 
                        == CResultHandler.EResultHandlerDefault.NONE)
                    {
                        // With ResultHandlerDefault NONE, column 3 shows the interval in seconds;
                        // an Interval of 30 gives "30秒".
                        this.dgvJobs.Rows[nRowIndx].Cells[3].Value = SchedulingInfo.SelectedJobInfo[nRowIndx].ResultHandler.Interval.ToString() + "秒";
                    }
                    else
                    {
                        this.dgvJobs.Rows[nRowIndx].Cells[3].Value = "ファイル出力オプション設定の既定値を利用する";
                    }
                    // ジョブ終了時 2010/5/24
                    this.dgvJobs.Rows[nRowIndx].Cells[4].Value = TypeDescriptor.GetConverter(SchedulingInfo.SelectedJobInfo[nRowIndx].ResultHandler.ResultHandlerKind)
                        .ConvertToString(SchedulingInfo.SelectedJobInfo[nRowIndx].ResultHandler.ResultHandlerKind);
                }
            }
        }

        private void ShowMailSettingDialog()
        {
            // On OK the mail alert is assigned and the data alert is stored as a clone. The form
            // is disposed explicitly because it is not wrapped in a using block.
            CMailSettingDlg frm = new CMailSettingDlg(m_SchedulingInfo.JobID, m_SchedulingInfo.MailAlert, m_SchedulingInfo.MailDataAlert, m_OptionInfo, m_SchedulingInfo.SystemInfo);
            if (DialogResult.OK == frm.ShowDialog())
            {
                m_SchedulingInfo.MailAlert = frm.MailAlert;
                m_SchedulingInfo.MailDataAlert = frm.MailDataAlert.CreateClone();
            }
            frm.Dispose();
        }

        private void UpdateTriggerDescription()
        {
            // Default text for a found task; it is replaced when the task is missing or its
            // trigger differs.
            string strTriggerLabelText = "タスクが登録されています";

            // Looks up the task by the schedule's current name.
            Task task = SCTaskScheduler.GetTask(m_SchedulingInfo.Name);
            if (null != task)
            {
                // Only the first trigger is compared and shown.
                if (0 < task.TriggerCount)
                {
                    string strTriggerDescription = task.GetTriggerDescription(0);
                    // A stored description that differs from the task's gives the mismatch
                    // message. An empty stored description adopts the task's instead. In both
                    // cases the textbox shows the task's trigger.
                    if (!string.IsNullOrEmpty(m_SchedulingInfo.TaskInfo.TriggerDescription))
                    {
                        if (0 != m_SchedulingInfo.TaskInfo.TriggerDescription.CompareTo(strTriggerDescription))
                        {
                            strTriggerLabelText = "タスクは登録されていますが、スケジュールに相違があります";
                        }
                    }
                    else
                    {
                        m_SchedulingInfo.TaskInfo.TriggerDescription
                            = this.textScheduleInfo.Text
                            = strTriggerDescription;
                    }
                    this.textScheduleInfo.Text = strTriggerDescription;
                }
            }
            else
            {
                // No task found: the textbox falls back to the stored description, which may be
                // empty.
                strTriggerLabelText = "タスクが登録されていません";

                this.textScheduleInfo.Text = m_SchedulingInfo.TaskInfo.TriggerDescription;
            }
            this.labelScheduleInfo.Text = strTriggerLabelText;
        }

        private void UpdateDataGridView()
        {
            // Rebuilds every row from SelectedJobInfo, so row order and the row numbers follow
            // list order.
            this.dgvJobs.Rows.Clear();

            foreach (CSelectedJobInfo selectedJobInfo in m_SchedulingInfo.SelectedJobInfo)
            {
                AddItem(selectedJobInfo);
            }
        }

        /// <summary>
        /// Adds one row per call, so row indexes stay aligned with SelectedJobInfo. No. is
        /// Rows.Count + 1, so the third call writes "3". If the job ID is not in JobInformaion, the
        /// row still appears, with a warning in the name column and the kind taken from the
        /// selected entry. Column 3 shows the default-setting text when ResultHandlerDefault is DO,
        /// and otherwise the interval in seconds.
        /// </summary>
        private void AddItem(CSelectedJobInfo SelectedJobInfo)
        {
            string strInterval = "";

            if (SelectedJobInfo.ResultHandler.ResultHandlerDefault == CResultHandler.EResultHandlerDefault.DO)
            {
                strInterval = "ファイル出力オプション設定の既定値を利用する";
            }
            else
            {
                strInterval = SelectedJobInfo.ResultHandler.Interval.ToString() + "秒";
            }

            CJobInfo jobInfo = SCDneSvrMngrCommon.GetItem(SelectedJobInfo.ID, JobInformaion);
            if (null != jobInfo)
            {
                this.dgvJobs.Rows.Add(new object[] { 
                        (this.dgvJobs.Rows.Count + 1).ToString(),
                        TypeDescriptor.GetConverter(jobInfo.FuncKind).ConvertToString(jobInfo.FuncKind),
                        jobInfo.Name,
                        strInterval,
                        TypeDescriptor.GetConverter(SelectedJobInfo.ResultHandler.ResultHandlerKind).ConvertToString(SelectedJobInfo.ResultHandler.ResultHandlerKind)
                    });
            }
            else
            {
                this.dgvJobs.Rows.Add(new object[] {   
                        (this.dgvJobs.Rows.Count + 1).ToString(),
                        TypeDescriptor.GetConverter(SelectedJobInfo.FuncKind).ConvertToString(SelectedJobInfo.FuncKind),
                        "【注意】指定されたジョブが削除されています。設定をご確認ください。",
                        strInterval,
                        TypeDescriptor.GetConverter(SelectedJobInfo.ResultHandler.ResultHandlerKind).ConvertToString(SelectedJobInfo.ResultHandler.ResultHandlerKind)
                    });
            }
        }

        #endregion
    }
}
