/*
 * Shows one job's details in a dialog and edits how its result is handled: the wait before the
 * next job, the automatic input/output file flags, and what to do on error (stop the task, run
 * another job, or retry). The constructor runs a fixed sequence, and each step relies on the one
 * before it: controls are created, the flow checkboxes are enabled from CTaskFlowMngr,
 * SetDefaultData sets texts, grid columns and spinner ranges, AddItem fills the grid, and
 * SetJobInfo loads the stored settings. The first list element is the job being edited, and the
 * remaining elements become grid rows that can be picked as the job to run on error. After OK, the
 * caller reads ResultHandler, which rebuilds the settings from the control states.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// ジョブ設定ダイアログ
    /// </summary>
    public partial class CJobSettingDlg :Form
    {
        /// <summary>
        /// ジョブ結果処理の設定
        /// </summary>
        public CResultHandler ResultHandler
        {
            // Each read builds a new CResultHandler from the current control states, so values are
            // only meaningful after the dialog has been closed with OK.
            get
            {
                CResultHandler cResultHandler =new CResultHandler();

                // When the default setting is used, Interval is not assigned here, so the object
                // keeps whatever value CResultHandler gives it on construction.
                if ( chkBoxUseDefaultSetting.Checked ==true )
                {
                    cResultHandler.ResultHandlerDefault = 
                        CResultHandler.EResultHandlerDefault.DO;
                }
                else
                {
                    cResultHandler.ResultHandlerDefault =
                        CResultHandler.EResultHandlerDefault.NONE;
                    // NumericUpDown.Value is a decimal with no decimal places set, so ToString
                    // yields a plain integer such as "120". ThousandsSeparator changes only the
                    // on-screen text, so the parse is unaffected.
                    cResultHandler.Interval = int.Parse( nudJobInterval.Value.ToString());
                }

                if ( chkboxAutoInputFile.Checked == true )
                {
                    cResultHandler.AutoInputFile =
                        CResultHandler.EAutoInputFile.DO;
                }
                else
                {
                    cResultHandler.AutoInputFile =
                        CResultHandler.EAutoInputFile.NONE;
                }

                // ResultHandler reads Checked regardless of Enabled, so a checkbox disabled in the
                // constructor or SetJobInfo still passes on its loaded state.
                if ( chkboxAutoOutputFile.Checked == true )
                {
                    cResultHandler.AutoOutputFile =
                        CResultHandler.EAutoOutputFile.DO;
                }
                else
                {
                    cResultHandler.AutoOutputFile =
                        CResultHandler.EAutoOutputFile.NONE;
                }

                // The three radio buttons share one group box and radbtnEndTask starts checked in
                // the designer, so exactly one of these branches applies.
                if ( radbtnEndTask.Checked == true )
                {
                    cResultHandler.ResultHandlerKind =
                        CResultHandler.EResultHandlerKind.STOP;
                }
                else if ( radbtnJobRun.Checked == true )
                {
                    cResultHandler.ResultHandlerKind =
                        CResultHandler.EResultHandlerKind.EXECUTE_JOB;
                    // The target job number is read from the No column of the grid's current row.
                    // SetJobInfo sets that row when loading, and btnOK_Click refuses OK in this
                    // mode when no row is selected.
                    cResultHandler.ExecuteNextJobNo =
                        int.Parse( dgvJobInfo.CurrentRow.Cells[COLUMN_JOBNO].Value.ToString());
                }
                else if ( radbtnRetry.Checked == true )
                {
                    cResultHandler.ResultHandlerKind =
                        CResultHandler.EResultHandlerKind.RETRY;
                    // RetryTimes and RetryInterval are assigned only in the retry branch, and
                    // ExecuteNextJobNo only in the run-job branch; other fields keep their
                    // constructed values.
                    cResultHandler.RetryTimes = int.Parse( nudRetryTimes.Value.ToString());
                    cResultHandler.RetryInterval = int.Parse(nudErrorInterval.Value.ToString());
                }
                return cResultHandler;
            }
        }

        /// <summary>
        /// 秒数の最大値
        /// </summary>
        private const int MAXIMUM_SECOND = 32767;
        /// <summary>
        /// 回数の最大値
        /// </summary>
        private const int MAXIMUM_COUNT = 99;

        /// <summary>
        /// ジョブ番号表示の文字数
        /// </summary>
        private const int JOBNO_MAXLEN = 4;
        #region データグリッド列位置

        /// <summary>
        /// COLUMN_JOBNO is index 0, the first column added in SetDefaultData. ResultHandler and
        /// SetJobInfo read or select cells through it.
        /// </summary>
        private const int COLUMN_JOBNO = 0;
        private const int COLUMN_JOBKIND = 1;
        private const int COLUMN_JOBINTERVAL = 2;
        private const int COLUMN_JOBTITLE = 3;
        private const int COLUMN_JOBERRORGENERATION = 4;
        #endregion
        #region データグリッド列幅
        /// <summary>
        /// Pixel widths applied in SetDefaultData through the column index constants above.
        /// </summary>
        private const int COLUMN_WIDTH_JOBNO = 35;
        private const int COLUMN_WIDTH_JOBKIND = 100;
        private const int COLUMN_WIDTH_JOBTITLE = 150;
        private const int COLUMN_WIDTH_JOBINTERVAL = 110;
        private const int COLUMN_WIDTH_JOBERRORGENERATION = 100;
        #endregion

        /// <summary>
        /// ジョブ設定ダイアログ
        /// </summary>
        /// <param name="cSelectedJobInfo">選択したジョブの情報</param>
        /// <param name="lstScheduleJobInfo">ジョブ情報格納変数</param>
        public CJobSettingDlg(
            CSelectedJobInfo cSelectedJobInfo,
            List<CSchedulePropertyDlg.ScheduleJobInfo> lstScheduleJobInfo,
            CJobInfo JobInfo
            )
        {
            // Must come first, because every later step reads or changes controls created here.
            InitializeComponent();

            #region フロー優先設定
            // With a null JobInfo, both flow checkboxes keep their designer default of enabled.
            if (JobInfo !=null)
            {
                // SetJobInfo may still disable the auto-input checkbox afterwards when the job
                // number is 1 or less.
                this.chkboxAutoInputFile.Enabled = CTaskFlowMngr.EnableAutoInputFile(JobInfo);
                this.chkboxAutoOutputFile.Enabled = CTaskFlowMngr.EnableAutoOutputFile(JobInfo);
            }
            #endregion

            // フォーム上の文字列などの設定を行う
            SetDefaultData();

            // ジョブ情報の表示
            this.AddItem(lstScheduleJobInfo);

            // ジョブ設定情報の表示
            this.SetJobInfo(cSelectedJobInfo, lstScheduleJobInfo[0]);
        }

        /// <summary>
        /// 「ファイル出力オプションの設定の既定値を利用する」の
        /// チェックボックスのチェックの変更イベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e"></param>
        private void chkBoxUseDefaultSetting_CheckedChanged(object sender, EventArgs e)
        {
            // Fires both from user clicks and from SetJobInfo. Setting Checked to true there
            // changes the value from the unchecked default, so the event fires and disables
            // nudJobInterval. Setting it to false causes no change and no event, so the spinner
            // stays enabled.
            if (chkBoxUseDefaultSetting.Checked ==true )
            {
                // 「次のジョブを実行するまでの時間」の控除数を選択不可にする
                nudJobInterval.Enabled = false;
            }
            else
            {
                // 「次のジョブを実行するまでの時間」の控除数を選択可にする
                nudJobInterval.Enabled = true;
                lblIntervalSecond.Enabled = true;
            }
        }
        /// <summary>
        /// 「エラー発生時の処理」エリアの
        /// 「タスクを終了する」のラジオボタンの変更イベント
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e"></param>
        private void radbtnEndTask_CheckedChanged(object sender, EventArgs e)
        {
            // Shared by all three radio buttons. Switching the selection raises CheckedChanged
            // twice, once for the unchecked button and once for the checked one. Because the
            // method tests the current states rather than the sender, both calls end in the same
            // visibility.
            if (radbtnEndTask.Checked==true)
            {
                // 「エラー発生時に実行するジョブ」エリアのグループボックスを非表示にする
                this.gbRunJobInfo.Visible = false;
                // 「リトライ設定」のグループボックスを非表示にする
                this.gbRetrySetting.Visible = false;
            }
            else if (radbtnJobRun.Checked ==true )
            {
                // 「エラー発生時に実行するジョブ」エリアのグループボックスを表示する
                this.gbRunJobInfo.Visible = true;
                // 「リトライ設定」のグループボックスを非表示にする
                this.gbRetrySetting.Visible = false;
            }
            else if (radbtnRetry.Checked == true)
            {
                // 「エラー発生時に実行するジョブ」エリアのグループボックスを非表示にする
                this.gbRunJobInfo.Visible = false;
                // 「リトライ設定」のグループボックスを表示する
                this.gbRetrySetting.Visible = true;
            }
        }
        /// <summary>
        /// 「OK」ボタンをクリック
        /// </summary>
        /// <param name="sender">イベント引数</param>
        /// <param name="e"></param>
        private void btnOK_Click( object sender ,EventArgs e)
        {
            // 実行するジョブの選択チェック
            if( radbtnJobRun.Checked == true )
            {
                // With MultiSelect off and full-row selection, SelectedRows holds zero or one row.
                // Zero means no target job was picked, including when the grid has no rows.
                if(this.dgvJobInfo.SelectedRows.Count ==0 || this.dgvJobInfo.Rows.Count ==0)
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning(
                        "実行するジョブを指定してください。",
                        "ジョブ設定");
                    // None keeps the form open.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // btnOK has no DialogResult in the designer, so this assignment is what closes the
            // modal dialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ヘルプをクリックされた場合
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CJobSettingDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //サーバーマネージャのヘルプの
            //ダイアログボックスとリストを表示する
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_Schedule_Prop_JobSet);

        }

        #region ダイアログ表示項目
        /// <summary>
        /// 規定の値の表示
        /// </summary>
        private void SetDefaultData()
        {
            #region フォーム上の文字列などの設定
            // タイトル
            this.Text = "ジョブ設定";

            // ジョブ情報
            this.gbJobInfo.Text = "ジョブ";
            // The designer texts are placeholders, and the visible labels are assigned here at
            // runtime.
            this.lblJobNo.Text = "No：";
            this.lblJobType.Text = "種類：";
            this.lblJobName.Text = "ジョブ名：";

            // 次のジョブを実行するまでの時間
            this.gbJobInterval.Text = "次のジョブを実行するまでの時間";
            this.chkBoxUseDefaultSetting.Text = "ファイル出力オプション設定の既定値を利用する";
            this.lblIntervalSecond.Text = "秒";

            // ファイル入出力設定
            gbTaskFlowSetting.Text = "フロー優先設定";
            chkboxAutoInputFile.Text = "前のジョブの出力ファイルを基ファイルとして使用する";
            chkboxAutoOutputFile.Text = "出力ファイルを自動で設定する";
            
            // エラー発生時の処理
            this.radbtnEndTask.Text = "タスクを終了する";
            this.radbtnJobRun.Text = "ジョブを実行する";
            this.radbtnRetry.Text = "リトライする";
            this.gbErrorGeneration.Text = "エラー発生時の処理";
            this.gbRetrySetting.Text = "リトライ設定";
            this.lblRetryCountTitle.Text = "リトライ回数：";
            this.lblRetryCountSTR.Text = "回";
            this.lblRetryInterval.Text = "リトライまでの時間：";
            this.lblRetryIntervalSecond.Text = "秒";
            this.gbRunJobInfo.Text = "エラー発生時に実行するジョブ";
            #endregion

            #region コントロールの初期化処理
            // 最初は非表示にする
            this.gbRunJobInfo.Top = this.gbRetrySetting.Top;
            // Just above, gbRunJobInfo is moved to gbRetrySetting's top so both panels occupy the
            // same spot, and at most one is shown by radbtnEndTask_CheckedChanged. Both start
            // hidden to match radbtnEndTask being checked initially.
            this.gbRunJobInfo.Visible = false;
            this.gbRetrySetting.Visible = false;

            // ジョブ情報を編集不可にする
            this.textBoxJobName.ReadOnly = true;
            this.textBoxJobNo.ReadOnly = true;
            this.textBoxJobType.ReadOnly = true;

            // 時間コントロールに3桁区切りを付ける
            this.nudJobInterval.ThousandsSeparator = true;
            // Digit grouping affects only the displayed text of the two second spinners, not their
            // values.
            this.nudErrorInterval.ThousandsSeparator = true;

            // データグリッドビューの設定
            // 最終選択ジョブ情報
            this.dgvJobInfo.ReadOnly = true;
            this.dgvJobInfo.RowHeadersVisible = false;
            this.dgvJobInfo.AllowUserToAddRows = false;
            this.dgvJobInfo.AllowUserToDeleteRows = false;
            // A single full-row selection ensures btnOK_Click and ResultHandler deal with at most
            // one selected job.
            this.dgvJobInfo.MultiSelect = false;
            this.dgvJobInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            //列の追加
            this.dgvJobInfo.AddColumn_TypeNumber("No",JOBNO_MAXLEN );
            // The column add order defines the cell order that AddItem supplies for each row.
            this.dgvJobInfo.AddColumn_TypeString("種類", CImportHelper.CELLDATA_MAXLEN);
            this.dgvJobInfo.AddColumn_TypeString("ジョブ名", CImportHelper.CELLDATA_MAXLEN);
            this.dgvJobInfo.AddColumn_TypeString("次ジョブの実行間隔", CImportHelper.CELLDATA_MAXLEN);
            this.dgvJobInfo.AddColumn_TypeString("エラー時の対処", CImportHelper.CELLDATA_MAXLEN);
            
            //列幅を設定する
            this.dgvJobInfo.Columns[COLUMN_JOBNO].Width = COLUMN_WIDTH_JOBNO;
            this.dgvJobInfo.Columns[COLUMN_JOBKIND].Width = COLUMN_WIDTH_JOBKIND;
            this.dgvJobInfo.Columns[COLUMN_JOBTITLE].Width = COLUMN_WIDTH_JOBTITLE;
            this.dgvJobInfo.Columns[COLUMN_JOBINTERVAL].Width = COLUMN_WIDTH_JOBINTERVAL;
            this.dgvJobInfo.Columns[COLUMN_JOBERRORGENERATION].Width = COLUMN_WIDTH_JOBERRORGENERATION;
                        
            //最後に空白の列を追加する
            this.dgvJobInfo.AddColumn_BlankAdjust();


            //ヘッダー文字列をセンタリング設定
            this.dgvJobInfo.ColumnHeadersDefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleCenter;

            // 最大値を設定
            this.nudJobInterval.Maximum = MAXIMUM_SECOND;
            // SetJobInfo later assigns stored values to these spinners. NumericUpDown.Value throws
            // ArgumentOutOfRangeException outside Minimum (default 0) to Maximum, so these limits
            // must be set before it runs.
            this.nudErrorInterval.Maximum = MAXIMUM_SECOND;
            this.nudRetryTimes.Maximum = MAXIMUM_COUNT;
            // 初期値の設定
            this.nudJobInterval.Value = 0;
            // Starts all spinners at 0, which SetJobInfo overwrites only for the settings the
            // stored handler actually uses.
            this.nudErrorInterval.Value = 0;
            this.nudRetryTimes.Value = 0;
            #endregion
        }

        /// <summary>
        /// ジョブ情報の表示
        /// </summary>
        private void AddItem( List<CSchedulePropertyDlg.ScheduleJobInfo> lstScheduleJobInfo)
        {
            // 1番ジョブは表示しない
            for ( int index  =1; index < lstScheduleJobInfo.Count; index ++ )
            {
                // 行を追加
                dgvJobInfo.Rows.Add
                    (
                        new object[]{
                            lstScheduleJobInfo[index].nJobNo.ToString(),
                            lstScheduleJobInfo[index].strFuncKind,
                            lstScheduleJobInfo[index].strJobName,
                            lstScheduleJobInfo[index].strInterval,
                            lstScheduleJobInfo[index].strResultHandlerKind
                        }
                    );
            }
        }

        /// <summary>
        /// ジョブ設定情報の表示
        /// </summary>
        /// <param name="cSelectedJobInfo">選択したジョブの情報</param>
        /// <param name="stScheduleJobInfo">ジョブ情報</param>
        private void SetJobInfo( CSelectedJobInfo cSelectedJobInfo, 
            CSchedulePropertyDlg.ScheduleJobInfo stScheduleJobInfo )
        {
            #region ジョブ情報
            // The job shown here is the list's first element, which AddItem leaves out of the
            // grid.
            this.textBoxJobNo.Text = stScheduleJobInfo.nJobNo.ToString();
            this.textBoxJobType.Text = stScheduleJobInfo.strFuncKind;
            this.textBoxJobName.Text = stScheduleJobInfo.strJobName;
            #endregion

            #region 文字列取込オプション
            // ファイル取り込み設定
            if ( cSelectedJobInfo.ResultHandler.ResultHandlerDefault
                == CResultHandler.EResultHandlerDefault.DO )
            {
                // 「ファイル出力オプションの設定の既定値を使用する」にチェック
                chkBoxUseDefaultSetting.Checked = true;
                // Gives keyboard focus to the checkbox when the stored setting uses the defaults.
                this.chkBoxUseDefaultSetting.Select();
            }
            else
            {
                // 「ファイル出力オプションの設定の既定値を使用する」のチェックを外す
                chkBoxUseDefaultSetting.Checked = false;
                // 実行するまでの時間
                this.nudJobInterval.Value = cSelectedJobInfo.ResultHandler.Interval;
            }

            // ファイル入出力の設定
            if( 1 >= stScheduleJobInfo.nJobNo )
            {
                // ジョブ番号が1の場合。
                // 「前のジョブの出力ファイルを基ファイルとして使用する」を無効
                chkboxAutoInputFile.Enabled = false;
            }

            // Just above, job number 1 or lower disables this checkbox. Its Checked state is still
            // loaded from the stored setting below, and ResultHandler reports it.
            if ( cSelectedJobInfo.ResultHandler.AutoInputFile
                == CResultHandler.EAutoInputFile.DO )
            {
                // 「前のジョブの出力ファイルを基ファイルとして使用する」にチェックを付ける
                chkboxAutoInputFile.Checked = true;
            }
            else
            {
                // 「前のジョブの出力ファイルを基ファイルとして使用する」を外す
                chkboxAutoInputFile.Checked = false;
            }

            // The auto-output checkbox is never disabled in SetJobInfo, only in the constructor
            // when CTaskFlowMngr reports it unavailable.
            if (cSelectedJobInfo.ResultHandler.AutoOutputFile
                == CResultHandler.EAutoOutputFile.DO)
            {
                // 「出力ファイルを自動で設定する」にチェックを付ける
                chkboxAutoOutputFile.Checked = true;
            }
            else
            {
                // 「出力ファイルを自動で設定する」を外す
                chkboxAutoOutputFile.Checked = false;
            }

            // エラー発生時の処理を設定します。
            switch ( cSelectedJobInfo.ResultHandler.ResultHandlerKind )
            {
                    // リトライ
                case CResultHandler.EResultHandlerKind.RETRY:
                    // Values above 99 retries or 32767 seconds would exceed the Maximum set in
                    // SetDefaultData and make these assignments throw.
                    this.nudRetryTimes.Value =
                            cSelectedJobInfo.ResultHandler.RetryTimes;
                    this.nudErrorInterval.Value =
                            cSelectedJobInfo.ResultHandler.RetryInterval;
                    // Checking the button raises the shared handler, which shows gbRetrySetting
                    // and hides gbRunJobInfo.
                    this.radbtnRetry.Checked = true;
                    break;
                    // ジョブ実行
                case CResultHandler.EResultHandlerKind.EXECUTE_JOB:
                    // The stored target job number is turned into an offset from the edited job.
                    // For example, edited job 3 and target job 5 give 2, which selects grid row 1,
                    // the second row.
                    int targetDataRowIndex =
                        cSelectedJobInfo.ResultHandler.ExecuteNextJobNo - 
                        stScheduleJobInfo.nJobNo;

                    this.radbtnJobRun.Checked = true;
                    // Only offsets from 1 up to the row count select a row; other targets leave no
                    // row selected. Row index offset-1 assumes the grid rows follow the edited job
                    // one number apart.
                    if (targetDataRowIndex <= this.dgvJobInfo.RowCount
                            && targetDataRowIndex > 0)
                    {
                        // 選択するデータ行を選択する
                        this.dgvJobInfo.Rows[targetDataRowIndex - 1].Selected = true;
                        // 現在のセル
                        this.dgvJobInfo.CurrentCell =
                            this.dgvJobInfo.Rows[targetDataRowIndex - 1].Cells[COLUMN_JOBNO];
                    }
                    // If no row was selected, btnOK_Click will ask for a job before accepting OK
                    // in this mode.
                    break;
                    // タスク終了
                case CResultHandler.EResultHandlerKind.STOP:
                    // radbtnEndTask is already checked from the designer, so this usually raises
                    // no event. Both panels stay hidden from SetDefaultData.
                    this.radbtnEndTask.Checked = true;
                    break;
                // Any other kind leaves the designer's initial selection, radbtnEndTask.
                default:
                    break;
            }
            #endregion
        }
        #endregion
       
    }
}
