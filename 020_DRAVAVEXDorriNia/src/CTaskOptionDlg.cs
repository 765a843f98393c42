/*
 * Runs a modal dialog that edits the start date, optional end date and repeat settings of a
 * scheduled task. The constructor fills the controls from a CTaskInfo through SetTaskInfo, and the
 * checkbox and combo handlers enable or swap the dependent controls. On OK, IsCheckInputData
 * validates the input; when repeating is on, it calls IsSuccessRepeatTime, which converts interval
 * and duration to minutes, stores the interval in m_tsIntervalTime and rewrites the duration
 * spinners. GetTaskInfo then copies the controls back into a CTaskInfo, so it must run only after
 * a successful check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
	public class CTaskOptionDlg : Form
	{
		#region メンバー変数/プロパティ

        /// <summary>
        /// Start time taken from the task at construction. Only its clock time is used, as the base
        /// for end-time arithmetic in IsSuccessRepeatTime; later edits to dtpStartDate do not
        /// update it.
        /// </summary>
        DateTime m_dtStartTime;
        public DateTime StartDateTime
        {
            get { return this.dtpStartDate.Value; }
        }
        public DateTime EndDate
        {
            get { return this.dtpEndData.Value; }
        }
        /// <summary>
        /// Repeat interval written only by a passing IsSuccessRepeatTime and read by GetTaskInfo.
        /// It stays zero until a check succeeds.
        /// </summary>
        TimeSpan m_tsIntervalTime;

        #endregion

        #region 定数宣言
        const string STR_TASK_OPTION_DLG_CAPTION		= "スケジュール オプションの詳細設定";
		const string STR_START_DAY						= "開始日：";
		const string STR_END_DAY						= "終了日：";
		const string STR_REPEAT_TASK					= "タスクを繰り返し実行する";
		const string STR_INTERVAL						= "間隔：";
		const string STR_END_TIMES						= "終了時間：";
		const string STR_HOUR							= "時間";
		const string STR_MINUTES						= "分";
		const string STR_COMPEL_TASK_END				= "タスクが実行中の場合、この時刻で停止する";
        const string STR_CUSTOM_FORMAT_TIME             = "HH:mm";

        /// <summary>
        /// These indices follow the item order that InitializeComponent adds to cmbTaskRepeatType
        /// (TIME, REPEAT_TIME) and to cmbIntervalType (MINUTES, HOUR); reordering the items breaks
        /// every switch below.
        /// </summary>
        const int CMBBOX_TYPE_TIME                      = 0;
        const int CMBBOX_TYPE_REPEAT_TIME               = 1;
        const int CMBBOX_TYPE_MINUTES                   = 0;
        const int CMBBOX_TYPE_HOUR                      = 1;
        const int ONEDAY_MINUTES                        = 1440;
        const int ONEHOUR_MINUTES                       = 60;
        const int ONEDAY_HOURS                          = 24;

        #endregion

        /// <summary>
        /// The constructor replaces the designer's placeholder texts with the captions, then loads
        /// the task. SetTaskInfo comes last because setting Checked and SelectedIndex there fires
        /// the handlers wired in InitializeComponent.
        /// </summary>
        public CTaskOptionDlg( SCTaskScheduler.CTaskInfo TaskInfo )
		{
			InitializeComponent();
            m_tsIntervalTime = new TimeSpan();
           
			this.Text					= STR_TASK_OPTION_DLG_CAPTION;
			this.lbStartDate.Text		= STR_START_DAY;
			this.chkboxEndDate.Text		= STR_END_DAY;
			this.chkboxRepeatTask.Text	= STR_REPEAT_TASK;
			this.lbInterval.Text		= STR_INTERVAL;
			this.lbTaskRepeatTime.Text	= STR_END_TIMES;
			this.lbTaskRepeatHour.Text	= STR_HOUR;
			this.lbTaskEndMinutes.Text	= STR_MINUTES;
			this.chkboxCompelTaskEnd.Text = STR_COMPEL_TASK_END;
            // The end-time picker is moved onto the hour spinner's slot and given the combo's
            // width, so that it occupies the same place when the handler swaps the two.
            this.dtpTaskRepeatTime.Width = this.cmbIntervalType.Width;
            this.dtpTaskRepeatTime.Left = this.nudTaskRepeatHour.Left;
            this.dtpTaskRepeatTime.CustomFormat = STR_CUSTOM_FORMAT_TIME;
            SetTaskInfo( TaskInfo );
		}

        #region イベント
        /// <summary>
        /// Wired to cmbTaskRepeatType. It shows either the clock picker or the hour/minute spinners
        /// with their labels, never both. An index of -1 matches neither case and leaves visibility
        /// as it was.
        /// </summary>
        private void cmbTaskEndType_SelectedIndexChanged(object sender, EventArgs e)
		{
            switch (cmbTaskRepeatType.SelectedIndex)
            {
                case CMBBOX_TYPE_TIME:
                    nudTaskRepeatHour.Visible = false;
                    nudTaskRepeatMinutes.Visible = false;
                    lbTaskRepeatHour.Visible = false;
                    lbTaskEndMinutes.Visible = false;
                    dtpTaskRepeatTime.Visible = true;
                    break;
                case CMBBOX_TYPE_REPEAT_TIME:
                    nudTaskRepeatHour.Visible = true;
                    nudTaskRepeatMinutes.Visible = true;
                    lbTaskRepeatHour.Visible = true;
                    lbTaskEndMinutes.Visible = true;
                    dtpTaskRepeatTime.Visible = false;
                    break;
            }
		}
		private void chkboxEndDate_CheckedChanged(object sender, EventArgs e)
		{
            if( chkboxEndDate.Checked == false )
            {
                dtpEndData.Enabled = false;
            }
            else
            {
                dtpEndData.Enabled = true;
            }
		}
		/// <summary>
		/// Disabling the group box disables every repeat control inside it at once.
		/// </summary>
		private void chkboxRepeatTask_CheckedChanged(object sender, EventArgs e)
		{
            if( chkboxRepeatTask.Checked == false )
			{
                gbRepeatInfo.Enabled = false;
			}
            else
            {
                gbRepeatInfo.Enabled = true;
            }
		}
		/// <summary>
		/// btnOK has no DialogResult in the designer, so the result set here decides whether the
		/// dialog closes.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
            if( IsCheckInputData( ) == false )
			{
                // None keeps the form open after a failed check.
                this.DialogResult = DialogResult.None;
			}
            else
            {
                this.DialogResult = DialogResult.OK;
            }
		}
        #endregion

        #region メソッド
        /// <summary>
        /// The order of steps matters. Enabling or disabling by trigger type comes first, then the
        /// end-date block below may override dtpEndData.Enabled. Setting Checked to its current
        /// value raises no CheckedChanged, so the explicit Enabled assignments cover that case.
        /// </summary>
        private void SetTaskInfo( SCTaskScheduler.CTaskInfo TaskInfo )
        {
            m_dtStartTime = TaskInfo.StartDateTime;
            if (ETriggerType.OnIdle == TaskInfo.TriggerType)
            {
                dtpStartDate.Enabled = false;
                chkboxEndDate.Checked = false;
                chkboxEndDate.Enabled = false;
                dtpEndData.Enabled = false;
            }
            else
            {
                dtpStartDate.Enabled = true;
                chkboxEndDate.Enabled = true;
                dtpEndData.Enabled = true;
            }
            // If the stored value fails CheckDateTimePickerValue, the picker falls back to the
            // current time.
            if ( SCTaskScheduler.CheckDateTimePickerValue( TaskInfo.StartDateTime ) == true )
            {
                dtpStartDate.Value = TaskInfo.StartDateTime;
            }
            else
            {
                dtpStartDate.Value = DateTime.Now;
            }
            if ( SCTaskScheduler.CheckDateTimePickerValue( TaskInfo.EndDate ) == true )
            {
                dtpEndData.Value = TaskInfo.EndDate;
            }
            else
            {
                dtpEndData.Value = DateTime.Now;
            }
            // The end date counts only with the HasEndDate flag on a non-idle trigger. Checking
            // the box fires the handler, which enables the picker.
            if( (TaskInfo.TriggerFlags & ETriggerFlags.HasEndDate)  != 0 && TaskInfo.TriggerType != ETriggerType.OnIdle )
            {
				chkboxEndDate.Checked = true;
			}
            else
            {
                chkboxEndDate.Checked = false;
                dtpEndData.Enabled = false;
            }

			// Repeating is shown as on only when both duration and interval are positive.
			// Otherwise the controls get defaults of a 10-minute interval and a 1 hour 0 minute
			// duration in spinner mode.
			if( TaskInfo.tsTaskDuration.TotalSeconds > 0 && TaskInfo.tsWatchInterval.TotalSeconds > 0 )
			{
                chkboxRepeatTask.Checked = true;
                SetInterval( TaskInfo.tsWatchInterval );
                SetDuration( TaskInfo.tsTaskDuration );
                if ((TaskInfo.TriggerFlags & ETriggerFlags.KillAtDurationEnd) != 0)
				{
                    chkboxCompelTaskEnd.Checked = true;
				}
            }
			else
			{
                chkboxRepeatTask.Checked				= false;
                gbRepeatInfo.Enabled					= false;
				nudIntervalCount.Value					= 10;
                cmbIntervalType.SelectedIndex           = CMBBOX_TYPE_MINUTES;
                // Index REPEAT_TIME fires cmbTaskEndType_SelectedIndexChanged, which shows the
                // hour and minute spinners.
                cmbTaskRepeatType.SelectedIndex         = CMBBOX_TYPE_REPEAT_TIME;
				nudTaskRepeatHour.Value					= 1;
                nudTaskRepeatMinutes.Value              = 0;
				dtpTaskRepeatTime.Value					= DateTime.Now;
			}
        }
        /// <summary>
        /// Chooses the unit for the interval. For example, 90 minutes (TotalHours 1.5, Minutes 30)
        /// shows as 90 in minutes, 2 hours (Minutes 0) shows as 2 in hours, and anything under one
        /// minute falls back to 10 minutes.
        /// </summary>
        private void SetInterval( TimeSpan tsWatchInterval )
        {
            if ( 1 <= tsWatchInterval.TotalHours )
            {
                if ( tsWatchInterval.Minutes > 0 )
                {
                    //分表示
                    nudIntervalCount.Value                 = (decimal)tsWatchInterval.TotalMinutes;
                    cmbIntervalType.SelectedIndex          = CMBBOX_TYPE_MINUTES;
                }
                else
                {
                    //時間表示
                    nudIntervalCount.Value                 = (decimal)tsWatchInterval.TotalHours;
                    cmbIntervalType.SelectedIndex          = CMBBOX_TYPE_HOUR;
                }
            }
            else
            {
                if ( 1 <= tsWatchInterval.TotalMinutes )
                {
                    //分表示
                    nudIntervalCount.Value                 = (decimal)tsWatchInterval.TotalMinutes;
                    cmbIntervalType.SelectedIndex          = CMBBOX_TYPE_MINUTES;
                }
                else
                {
                    nudIntervalCount.Value                  = 10;
                    cmbIntervalType.SelectedIndex           = CMBBOX_TYPE_MINUTES;
                }

            }
        }
        /// <summary>
        /// A loaded duration always appears in spinner mode, with whole days folded into hours. For
        /// example, 1 day 2 h 30 min gives (int)1.10 × 24 + 2 = 26 hours and 30 minutes.
        /// </summary>
        private void SetDuration( TimeSpan tsDuration )
        {
            cmbTaskRepeatType.SelectedIndex                 = CMBBOX_TYPE_REPEAT_TIME;
            nudTaskRepeatHour.Value                         = tsDuration.Hours;
            if ( 1 <= tsDuration.TotalDays )
            {
                nudTaskRepeatHour.Value                     = (int)tsDuration.TotalDays * ONEDAY_HOURS + tsDuration.Hours;
            }
            if ( nudTaskRepeatMinutes.Maximum < nudTaskRepeatMinutes.Value )
            {
                nudTaskRepeatHour.Value                     = (int)nudTaskRepeatHour.Maximum;
            }
            nudTaskRepeatMinutes.Value                      = tsDuration.Minutes;
        }
        /// <summary>
        /// Returns true only when the duration in minutes is greater than the interval in minutes.
        /// Any exception inside, such as a spinner value out of range, is reported and yields
        /// false.
        /// </summary>
        private bool IsSuccessRepeatTime( )
        {
            bool bSuccess       = false;
            int nIntervalTime   = 0;
            int nDuration       = 0;
            DateTime dtEndTime;
            // Today's date combined with the task's start clock time forms the base for clock-mode
            // end times.
            DateTime dtTodayStartTime = new DateTime( DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day,
                                                     m_dtStartTime.Hour, m_dtStartTime.Minute, m_dtStartTime.Second );
            try
            {
                // 終了指定はあとで時間計算用
                if( dtpTaskRepeatTime.Value < dtTodayStartTime )
                {
                    // An end time earlier than the start is taken as the next day. For example, a
                    // start of 22:00 with an end of 01:00 gives 01:00 tomorrow, a 3-hour
                    // difference, which is 180 minutes.
                    dtEndTime = dtpTaskRepeatTime.Value.AddMinutes( ONEDAY_MINUTES );
                }
                else
                {
                    dtEndTime = dtpTaskRepeatTime.Value;
                }

                switch ( cmbIntervalType.SelectedIndex )
				{
                    case CMBBOX_TYPE_MINUTES:   //分単位
                        // The cast truncates the spinner value to whole minutes.
                        nIntervalTime = (int)decimal.Parse( nudIntervalCount.Value.ToString( ) );
						break;
                    case CMBBOX_TYPE_HOUR:      //時間単位
                        // Hours become minutes: 2 gives 120.
                        nIntervalTime = (int)( decimal.Parse( nudIntervalCount.Value.ToString( ) ) * ONEHOUR_MINUTES );
						break;
				}
                switch ( cmbTaskRepeatType.SelectedIndex )       
                {
                    case CMBBOX_TYPE_TIME:   //時間終了指定
                        TimeSpan ts = dtEndTime - dtTodayStartTime;
                        // Only the Hours and Minutes parts are used, so any whole days in the
                        // difference are dropped.
                        nDuration = ts.Hours * ONEHOUR_MINUTES + ts.Minutes;
                        break;
                    case CMBBOX_TYPE_REPEAT_TIME:    //継続時間指定
                        nDuration = (int)( decimal.Parse( nudTaskRepeatHour.Value.ToString( ) ) * ONEHOUR_MINUTES +
                                        decimal.Parse( nudTaskRepeatMinutes.Value.ToString( ) ) );
                        break;
                }

                // Equal values fail too. A 60-minute interval with a 1 h 0 min duration is
                // rejected.
                if ( nDuration <= nIntervalTime )
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning( "継続時間の設定が正しくありません。\r\n繰り返し実行の間隔で設定した値を超える時間を指定してください。", STR_TASK_OPTION_DLG_CAPTION );
                    return ( bSuccess );
                }
                // Splits the minutes into hours and minutes: 90 gives 1 h 30 min.
                m_tsIntervalTime = new TimeSpan( nIntervalTime / ONEHOUR_MINUTES, nIntervalTime % ONEHOUR_MINUTES, 0 );
				// The duration is written back into the spinners even in clock mode, because
				// GetTaskInfo reads only the spinners. For example, 150 gives 2 and 30.
				nudTaskRepeatHour.Value = nDuration / ONEHOUR_MINUTES;
                nudTaskRepeatMinutes.Value = nDuration % ONEHOUR_MINUTES;
            }
            catch ( Exception e )
            {
                SCMessageBoxWrapper.ShowMsgBoxError( string.Format( "問題が検出されたため、スケジュールの設定を中止します。\r\n\r\n{0}", e.Message ), STR_TASK_OPTION_DLG_CAPTION );
				return ( bSuccess );
            }
            
            bSuccess                                = true;
            return ( bSuccess );
        }
        /// <summary>
        /// Mutates the given object in place. For an idle trigger, the start and end dates are left
        /// untouched.
        /// </summary>
        public void GetTaskInfo( SCTaskScheduler.CTaskInfo cTaskInfo )
        {
            if ( ETriggerType.OnIdle != cTaskInfo.TriggerType )
            {
                cTaskInfo.StartDateTime = dtpStartDate.Value;
                if ( chkboxEndDate.Checked )
                {
                    cTaskInfo.EndDate = dtpEndData.Value;
                    cTaskInfo.TriggerFlags |= ETriggerFlags.HasEndDate;
                }
                else
                {
                    // Unchecking clears only the flag; the stored EndDate keeps its old value.
                    cTaskInfo.TriggerFlags &= ~ETriggerFlags.HasEndDate;
                }
            }
            if ( chkboxRepeatTask.Checked == true )
            {
                // Uses the interval stored by the last successful IsSuccessRepeatTime, so a check
                // must have run first.
                cTaskInfo.tsWatchInterval = m_tsIntervalTime;
                // The hour spinner may hold more than 23. The TimeSpan constructor carries the
                // excess into days, so 26 h gives 1 day 2 h.
                cTaskInfo.tsTaskDuration = new TimeSpan( (int)nudTaskRepeatHour.Value, (int)nudTaskRepeatMinutes.Value, 0 );
                if ( chkboxCompelTaskEnd.Checked == true )
                {
                    cTaskInfo.TriggerFlags |= ETriggerFlags.KillAtDurationEnd;
                }
                else
                {
                    cTaskInfo.TriggerFlags &= ~ETriggerFlags.KillAtDurationEnd;
                }
            }
            else
            {
                // Zero interval and duration are what SetTaskInfo reads as repeating being off.
                cTaskInfo.tsWatchInterval = new TimeSpan( );
                cTaskInfo.tsTaskDuration = new TimeSpan( );
                cTaskInfo.TriggerFlags &= ~ETriggerFlags.KillAtDurationEnd;
            }
        }

        /// <summary>
        /// Checks run in order and the first failure shows one warning. The minutes spinner allows
        /// up to 9999, so values of 60 or more are caught here, even when repeating is off.
        /// </summary>
        public bool IsCheckInputData( )
        {
            bool bSuccess = false;
            if ( chkboxEndDate.Checked == true && dtpEndData.Value < dtpStartDate.Value )
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning( "終了日の設定が正しくありません。\r\n開始日より後の日付を指定してください", STR_TASK_OPTION_DLG_CAPTION );
            }
            else if ( ONEHOUR_MINUTES <= int.Parse( nudTaskRepeatMinutes.Value.ToString( ) ) )
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning( "継続時間の分の設定が正しくありません。\r\n0～59の範囲内の値を指定してください。", STR_TASK_OPTION_DLG_CAPTION );
            }
            else
            {
                if ( chkboxRepeatTask.Checked == true )
                {
                    if ( IsSuccessRepeatTime( ) == false )
                    {
                        return ( bSuccess );
                    }
                }
                bSuccess = true;
            }
            return ( bSuccess );
        }
        #endregion
        #region ヘルプボタンが押された時
        /// <summary>
        /// Opens the context help page for this dialog. e.Cancel is not set.
        /// </summary>
        private void CTaskOptionDlg_HelpButtonClicked( object sender, CancelEventArgs e )
        {
            SCServerHelp.ShowHelp( SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Schedule_Prop_TaskSet_DetailSet );
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.DateTimePicker dtpEndData;
        private System.Windows.Forms.Label lbStartDate;
        private System.Windows.Forms.CheckBox chkboxEndDate;
        private System.Windows.Forms.CheckBox chkboxRepeatTask;
        private System.Windows.Forms.GroupBox gbRepeatInfo;
        private System.Windows.Forms.CheckBox chkboxCompelTaskEnd;
        private System.Windows.Forms.Label lbTaskEndMinutes;
        private System.Windows.Forms.Label lbTaskRepeatHour;
        private System.Windows.Forms.NumericUpDown nudTaskRepeatMinutes;
        private System.Windows.Forms.NumericUpDown nudTaskRepeatHour;
        private System.Windows.Forms.ComboBox cmbTaskRepeatType;
        private System.Windows.Forms.ComboBox cmbIntervalType;
        private System.Windows.Forms.NumericUpDown nudIntervalCount;
        private System.Windows.Forms.Label lbTaskRepeatTime;
        private System.Windows.Forms.Label lbInterval;
        private System.Windows.Forms.DateTimePicker dtpTaskRepeatTime;

        /// <summary>
        /// Disposes designer components only when called from Dispose(), not from the finalizer.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the controls with placeholder texts that the constructor overwrites. btnCancel
        /// carries DialogResult.Cancel, so cancelling closes the dialog without validation. All
        /// three spinners have a Maximum of 9999.
        /// </summary>
        private void InitializeComponent( )
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndData = new System.Windows.Forms.DateTimePicker();
            this.lbStartDate = new System.Windows.Forms.Label();
            this.chkboxEndDate = new System.Windows.Forms.CheckBox();
            this.chkboxRepeatTask = new System.Windows.Forms.CheckBox();
            this.gbRepeatInfo = new System.Windows.Forms.GroupBox();
            this.nudTaskRepeatMinutes = new System.Windows.Forms.NumericUpDown();
            this.lbTaskRepeatHour = new System.Windows.Forms.Label();
            this.dtpTaskRepeatTime = new System.Windows.Forms.DateTimePicker();
            this.chkboxCompelTaskEnd = new System.Windows.Forms.CheckBox();
            this.lbTaskEndMinutes = new System.Windows.Forms.Label();
            this.nudTaskRepeatHour = new System.Windows.Forms.NumericUpDown();
            this.cmbTaskRepeatType = new System.Windows.Forms.ComboBox();
            this.cmbIntervalType = new System.Windows.Forms.ComboBox();
            this.nudIntervalCount = new System.Windows.Forms.NumericUpDown();
            this.lbTaskRepeatTime = new System.Windows.Forms.Label();
            this.lbInterval = new System.Windows.Forms.Label();
            this.gbRepeatInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaskRepeatMinutes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaskRepeatHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalCount)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(324, 211);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(86, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(232, 211);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(86, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.Location = new System.Drawing.Point(98, 12);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(200, 23);
            this.dtpStartDate.TabIndex = 1;
            // 
            // dtpEndData
            // 
            this.dtpEndData.Location = new System.Drawing.Point(98, 40);
            this.dtpEndData.Name = "dtpEndData";
            this.dtpEndData.Size = new System.Drawing.Size(200, 23);
            this.dtpEndData.TabIndex = 3;
            // 
            // lbStartDate
            // 
            this.lbStartDate.Location = new System.Drawing.Point(32, 17);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(60, 13);
            this.lbStartDate.TabIndex = 0;
            this.lbStartDate.Text = "lbStartDate";
            this.lbStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkboxEndDate
            // 
            this.chkboxEndDate.Location = new System.Drawing.Point(14, 43);
            this.chkboxEndDate.Name = "chkboxEndDate";
            this.chkboxEndDate.Size = new System.Drawing.Size(79, 17);
            this.chkboxEndDate.TabIndex = 2;
            this.chkboxEndDate.Text = "chkboxEndDate";
            this.chkboxEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkboxEndDate.UseVisualStyleBackColor = true;
            this.chkboxEndDate.CheckedChanged += new System.EventHandler(this.chkboxEndDate_CheckedChanged);
            // 
            // chkboxRepeatTask
            // 
            this.chkboxRepeatTask.AutoSize = true;
            this.chkboxRepeatTask.Location = new System.Drawing.Point(14, 73);
            this.chkboxRepeatTask.Name = "chkboxRepeatTask";
            this.chkboxRepeatTask.Size = new System.Drawing.Size(135, 19);
            this.chkboxRepeatTask.TabIndex = 4;
            this.chkboxRepeatTask.Text = "chkboxRepeatTask";
            this.chkboxRepeatTask.UseVisualStyleBackColor = true;
            this.chkboxRepeatTask.CheckedChanged += new System.EventHandler(this.chkboxRepeatTask_CheckedChanged);
            // 
            // gbRepeatInfo
            // 
            this.gbRepeatInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRepeatInfo.Controls.Add(this.nudTaskRepeatMinutes);
            this.gbRepeatInfo.Controls.Add(this.lbTaskRepeatHour);
            this.gbRepeatInfo.Controls.Add(this.dtpTaskRepeatTime);
            this.gbRepeatInfo.Controls.Add(this.chkboxCompelTaskEnd);
            this.gbRepeatInfo.Controls.Add(this.lbTaskEndMinutes);
            this.gbRepeatInfo.Controls.Add(this.nudTaskRepeatHour);
            this.gbRepeatInfo.Controls.Add(this.cmbTaskRepeatType);
            this.gbRepeatInfo.Controls.Add(this.cmbIntervalType);
            this.gbRepeatInfo.Controls.Add(this.nudIntervalCount);
            this.gbRepeatInfo.Controls.Add(this.lbTaskRepeatTime);
            this.gbRepeatInfo.Controls.Add(this.lbInterval);
            this.gbRepeatInfo.Location = new System.Drawing.Point(14, 95);
            this.gbRepeatInfo.Name = "gbRepeatInfo";
            this.gbRepeatInfo.Size = new System.Drawing.Size(396, 100);
            this.gbRepeatInfo.TabIndex = 5;
            this.gbRepeatInfo.TabStop = false;
            // 
            // nudTaskRepeatMinutes
            // 
            this.nudTaskRepeatMinutes.Location = new System.Drawing.Point(313, 42);
            this.nudTaskRepeatMinutes.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudTaskRepeatMinutes.Name = "nudTaskRepeatMinutes";
            this.nudTaskRepeatMinutes.Size = new System.Drawing.Size(53, 23);
            this.nudTaskRepeatMinutes.TabIndex = 7;
            // 
            // lbTaskRepeatHour
            // 
            this.lbTaskRepeatHour.AutoSize = true;
            this.lbTaskRepeatHour.Location = new System.Drawing.Point(278, 48);
            this.lbTaskRepeatHour.Name = "lbTaskRepeatHour";
            this.lbTaskRepeatHour.Size = new System.Drawing.Size(113, 15);
            this.lbTaskRepeatHour.TabIndex = 6;
            this.lbTaskRepeatHour.Text = "lbTaskRepeatHour";
            // 
            // dtpTaskRepeatTime
            // 
            this.dtpTaskRepeatTime.CustomFormat = "";
            this.dtpTaskRepeatTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTaskRepeatTime.Location = new System.Drawing.Point(455, 38);
            this.dtpTaskRepeatTime.Name = "dtpTaskRepeatTime";
            this.dtpTaskRepeatTime.ShowUpDown = true;
            this.dtpTaskRepeatTime.Size = new System.Drawing.Size(67, 23);
            this.dtpTaskRepeatTime.TabIndex = 20;
            // 
            // chkboxCompelTaskEnd
            // 
            this.chkboxCompelTaskEnd.Location = new System.Drawing.Point(13, 73);
            this.chkboxCompelTaskEnd.Name = "chkboxCompelTaskEnd";
            this.chkboxCompelTaskEnd.Size = new System.Drawing.Size(373, 18);
            this.chkboxCompelTaskEnd.TabIndex = 9;
            this.chkboxCompelTaskEnd.Text = "chkboxCompelTaskEnd";
            this.chkboxCompelTaskEnd.UseVisualStyleBackColor = true;
            // 
            // lbTaskEndMinutes
            // 
            this.lbTaskEndMinutes.AutoSize = true;
            this.lbTaskEndMinutes.Location = new System.Drawing.Point(372, 48);
            this.lbTaskEndMinutes.Name = "lbTaskEndMinutes";
            this.lbTaskEndMinutes.Size = new System.Drawing.Size(110, 15);
            this.lbTaskEndMinutes.TabIndex = 8;
            this.lbTaskEndMinutes.Text = "lbTaskEndMinutes";
            // 
            // nudTaskRepeatHour
            // 
            this.nudTaskRepeatHour.Location = new System.Drawing.Point(194, 42);
            this.nudTaskRepeatHour.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudTaskRepeatHour.Name = "nudTaskRepeatHour";
            this.nudTaskRepeatHour.Size = new System.Drawing.Size(80, 23);
            this.nudTaskRepeatHour.TabIndex = 5;
            // 
            // cmbTaskRepeatType
            // 
            this.cmbTaskRepeatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaskRepeatType.FormattingEnabled = true;
            this.cmbTaskRepeatType.Items.AddRange(new object[] { "時刻", "継続時間" });
            this.cmbTaskRepeatType.Location = new System.Drawing.Point(108, 42);
            this.cmbTaskRepeatType.Name = "cmbTaskRepeatType";
            this.cmbTaskRepeatType.Size = new System.Drawing.Size(80, 23);
            this.cmbTaskRepeatType.TabIndex = 4;
            this.cmbTaskRepeatType.SelectedIndexChanged += new System.EventHandler(this.cmbTaskEndType_SelectedIndexChanged);
            // 
            // cmbIntervalType
            // 
            this.cmbIntervalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIntervalType.FormattingEnabled = true;
            this.cmbIntervalType.Items.AddRange(new object[] { "分", "時間" });
            this.cmbIntervalType.Location = new System.Drawing.Point(194, 13);
            this.cmbIntervalType.Name = "cmbIntervalType";
            this.cmbIntervalType.Size = new System.Drawing.Size(80, 23);
            this.cmbIntervalType.TabIndex = 2;
            // 
            // nudIntervalCount
            // 
            this.nudIntervalCount.Location = new System.Drawing.Point(108, 13);
            this.nudIntervalCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.nudIntervalCount.Name = "nudIntervalCount";
            this.nudIntervalCount.Size = new System.Drawing.Size(80, 23);
            this.nudIntervalCount.TabIndex = 1;
            // 
            // lbTaskRepeatTime
            // 
            this.lbTaskRepeatTime.Location = new System.Drawing.Point(11, 48);
            this.lbTaskRepeatTime.Name = "lbTaskRepeatTime";
            this.lbTaskRepeatTime.Size = new System.Drawing.Size(77, 13);
            this.lbTaskRepeatTime.TabIndex = 3;
            this.lbTaskRepeatTime.Text = "lbTaskRepeatTime";
            this.lbTaskRepeatTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbInterval
            // 
            this.lbInterval.Location = new System.Drawing.Point(11, 15);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(77, 13);
            this.lbInterval.TabIndex = 0;
            this.lbInterval.Text = "lbInterval";
            this.lbInterval.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CTaskOptionDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(422, 255);
            this.Controls.Add(this.gbRepeatInfo);
            this.Controls.Add(this.chkboxRepeatTask);
            this.Controls.Add(this.chkboxEndDate);
            this.Controls.Add(this.lbStartDate);
            this.Controls.Add(this.dtpEndData);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CTaskOptionDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CJobSettingDlg";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CTaskOptionDlg_HelpButtonClicked);
            this.gbRepeatInfo.ResumeLayout(false);
            this.gbRepeatInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaskRepeatMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaskRepeatHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIntervalCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
