/*
 * Modal dialog that collects an output file path, one log kind and a date range, and closes with
 * OK only when all three are valid. The public constructor builds the controls, stores the server
 * data manager and then calls InitControl. InitControl maps each option to an ELogKind value and
 * sets up the save dialog from the manager's system settings. btnOK_Click validates the input, and
 * the caller reads PathOutput, LogKind, StartTime and EndTime afterwards.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 期間を入力するダイアログです。
    /// </summary>
    public partial class COutputLogDlg : Form
    {
        /// <summary>
        /// Set by the public constructor and read by InitControl for the Web-option flag and the
        /// initial save folder, so it must be assigned before InitControl runs.
        /// </summary>
        CDneSvrDataMngr m_SvrDataMngr = null;

        // ダイアログの値を返却するプロパティ
        public string PathOutput{ get { return this.textPathOutput.Text; } }
        /// <summary>
        /// The full picker value, time of day included; btnOK_Click compares whole dates only.
        /// </summary>
        public DateTime StartTime { get { return this.dtpStart.Value; } }
        public DateTime EndTime { get { return this.dtpEnd.Value; } }
        /// <summary>
        /// InitControl gives every option its ELogKind number in place of the designer's numbers,
        /// so this cast returns the enum of the checked option.
        /// </summary>
        public CDneLogViewerFrm.ELogKind LogKind { get { return (CDneLogViewerFrm.ELogKind)this.ogSelectLogType.Value; } }

        /// <summary>
        /// コンストラクタの飾り（定義のみで使用しない）
        /// </summary>
        private COutputLogDlg()
        {
            // Builds the controls only, with no manager and no InitControl call.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public COutputLogDlg(CDneSvrDataMngr cSvrDataMngr)            
        {
            InitializeComponent();

            m_SvrDataMngr = cSvrDataMngr;

            // Must run after InitializeComponent, which creates the controls it edits, and after
            // the manager is stored.
            InitControl();
        }

        /// <summary>
        /// ダイアログ表示イベントハンドラ
        /// </summary>
        private void CDeleteLogDlg_Load(object sender, EventArgs e)
        {
            
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Resets both pickers to the current date and time, giving a one-day range.
            this.dtpStart.Value = DateTime.Now;
            this.dtpEnd.Value = DateTime.Now;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// [OK]ボタンクリック時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in order and only the first failure is reported; the path is tested
            // first, then the kind, then the dates.
            if (string.IsNullOrEmpty(textPathOutput.Text))
            {
                SCMessageBoxWrapper.ShowMsgBoxWarning("出力ファイルを指定してください。", Text);
                // The dialog stays open after a warning: only the last branch closes it with OK
                // (btnOK has no DialogResult of its own: Mono closes a dialog once a button set OK).
                this.DialogResult = DialogResult.None;
            }
            else if (0 > this.ogSelectLogType.Value)
            {
                // A negative group value counts as no log kind chosen.
                SCMessageBoxWrapper.ShowMsgBoxWarning("出力するログを選択してください。", Text);
                this.DialogResult = DialogResult.None;
            }
            else
            {

                // Dropping the time lets a same-day range pass: a start of 15:00 and an end of
                // 09:00 on one day compare equal.
                DateTime StartDate = new DateTime(dtpStart.Value.Year, dtpStart.Value.Month, dtpStart.Value.Day);
                DateTime EndDate = new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day);
                if (StartDate > EndDate)
                {
                    SCMessageBoxWrapper.ShowMsgBoxWarning("開始日と終了日を確認してください。", Text);
                    this.DialogResult = DialogResult.None;
                }

                else
                    // ダイアログを、OKで閉じる
                    DialogResult = DialogResult.OK;
            }
                

        }

        /// <summary>
        /// ヘルプボタンクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDeleteLogDlg_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SCServerHelp.ShowHelp(SCHelp.HH_HELP_CONTEXT, SCServerHelp.XDNS_DLG_LogViewer_LogDelete);
        }

        ///------------------------------------------------------------
        /// <summary>
        ///     出力先フォルダを選択する。</summary>
        /// <param name="sender">
        ///     イベント発行元</param>
        /// <param name="e">
        ///     イベント引数</param>
        ///-------------------------------------------------------------
        private void btnDirOutput_Click(object sender, EventArgs e)
        {
            // Only an OK result copies the chosen path; cancelling keeps the typed text.
            if (DialogResult.OK == sfdLog.ShowDialog())
            {
                this.textPathOutput.Text = sfdLog.FileName;

            }
        }


        ///------------------------------------------------------------
        /// <summary>
        ///     フォームオブジェクトの初期化。</summary>
        ///-------------------------------------------------------------
        private void InitControl()
        {
            //
            // フォーム
            //
            Text = "データ出力";

            // 日付のクリアボタン
            this.btnClear.Text = "クリア";

            //
            // ボタン（基本）
            //
            btnOK.Text = "OK";
            btnCancel.Text = "キャンセル";

            // The group value starts at NONE before each option gets its enum value.
            this.ogSelectLogType.Value = (int)CDneLogViewerFrm.ELogKind.NONE;
            this.soUserAccessLog.Value = (int)CDneLogViewerFrm.ELogKind.USER_ACCESS;
            this.soSystemLog.Value = (int)CDneLogViewerFrm.ELogKind.SYSTEM;
            this.soJobLog.Value = (int)CDneLogViewerFrm.ELogKind.JOB;
            this.soOperationLog.Value = (int)CDneLogViewerFrm.ELogKind.OPERATION;
            this.soFileAccessLog.Value = (int)CDneLogViewerFrm.ELogKind.FILE_ACCESS;
            this.soWebAccessLog.Value = (int)CDneLogViewerFrm.ELogKind.WEB_ACCESS;
        
            // Webレポート出力でしか使用しないのでオプション無効の場合は無効化
            this.soWebAccessLog.Enabled = m_SvrDataMngr.System.Option_OutputWebReport;

            // SaveFileDialogの場所の指定
            sfdLog.Filter = "テキストファイル(*.csv)|*.csv";
            // The save dialog opens in the server's data folder and offers only .csv files.
            sfdLog.InitialDirectory = m_SvrDataMngr.System.FolderData;
            sfdLog.FilterIndex = 0;
        }

    }
}
