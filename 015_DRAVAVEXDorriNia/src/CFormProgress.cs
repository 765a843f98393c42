/*
 * Shows a progress window for a CFileTransform run and reports how that run ends. The constructor
 * registers the form with CFileTransform, splits a 0–1000 progress bar evenly across the step
 * count the transform reports, shows the form, starts the transform and then a 100 ms polling
 * timer. While the run goes on, the Notify methods move the bar and append text, with
 * m_nCurrentStep and m_nFinishValue carrying the position from one call to the next. Each timer
 * tick asks CFileTransform whether it is still running. When it has stopped, the tick swaps the
 * abort button for the close button, prints either the error message or the completion text, and
 * may close the form after a wait.
 */
namespace DRAVAVEX.DorriNia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    ///     処理状況表示ウィンドウを提供します。
    /// </summary>
    public class CFormProgress : Form
    {
        /// <summary>
        ///     処理内容を Textbox へ追記表示します。
        /// </summary>
        /// <param name="strMsg">
        ///     表示用の文字列。
        /// </param>
        public delegate void ContentsAppendDelegate(string strMsg);

        /// <summary>
        ///     処理内容の Textbox を更新表示します。
        /// </summary>
        public delegate void ContentsRefreshDelegate();

        /// <summary>
        ///     プログレスバーの値を指定されたものへ設定します。
        /// </summary>
        /// <param name="nPosVal">
        ///     プログレスバーに設定する値。
        /// </param>
        public delegate void ProgressValueDelegate(int nPosVal);

        /// <summary>
        ///     進捗バーの最大値。
        /// </summary>
        public const int INT_PROGRESS_MAXGAGE = 1000;

        /// <summary>
        ///     処理状態としてデータの結合処理を開始することを示す文字列。
        /// </summary>
        public const string STRMSG_JOIN_BEGIN = "\r\n【データ結合】開始";

        /// <summary>
        ///     処理状態としてデータの結合処理を終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_JOIN_END = "\r\n【データ結合】終了";

        /// <summary>
        ///     処理状態としてファイルの連結処理を開始することを示す文字列。
        /// </summary>
        public const string STRMSG_MERGE_BEGIN = "\r\n【ファイル連結】開始";

        /// <summary>
        ///     処理状態としてファイルの連結処理を終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_MERGE_END = "\r\n【ファイル連結】終了";

        /// <summary>
        ///     処理状態としてファイルの統合処理を開始することを示す文字列。
        /// </summary>
        public const string STRMSG_MERGE_BEGIN2 = "\r\n【ファイル統合】開始";

        /// <summary>
        ///     処理状態としてファイルの統合処理を終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_MERGE_END2 = "\r\n【ファイル統合】終了";

        /// <summary>
        ///     処理状態としてレコードの集計処理を開始することを示す文字列。
        /// </summary>
        public const string STRMSG_SUMM_BEGIN = "\r\n【レコード集計】開始";

        /// <summary>
        ///     処理状態としてレコードの集計処理を終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_SUMM_END = "\r\n【レコード集計】終了";

        /// <summary>
        ///     処理状態としてファイルの分割処理を開始することを示す文字列。
        /// </summary>
        public const string STRMSG_CLAS_BEGIN = "\r\n【ファイル分割】開始";

        /// <summary>
        ///     処理状態としてファイルの分割処理を終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_CLAS_END = "\r\n【ファイル分割】終了";

        /// <summary>
        ///     処理状態としてファイルのソート処理を開始することを示す文字列。
        /// </summary>
        public const string STRMSG_SORT_BEGIN = "\r\n【ファイルソート】開始";

        /// <summary>
        ///     処理状態としてファイルのソート処理を終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_SORT_END = "\r\n【ファイルソート】終了";

        /// <summary>
        ///     処理対象のファイル名情報を表示するフォーマット。
        /// </summary>
        public const string STRFMT_TARGET_FILE = "\r\n対象：{0}";

        /// <summary>
        ///     出力先のファイル名情報を表示するフォーマット。
        /// </summary>
        public const string STRFMT_OUTPUT_FILE = "\r\n出力先：{0}";

        /// <summary>
        ///     処理状態として関連付けデータのソート処理中であることを示す文字列。
        /// </summary>
        public const string STRMSG_KEYITEM_SORT = "\r\n関連付けデータのソート ";

        /// <summary>
        ///     処理状態としてレコードの結合処理中であることを示す文字列。
        /// </summary>
        public const string STRMSG_JOIN_RECORD = "\r\nデータの結合 ";

        /// <summary>
        ///     処理状態としてファイル一覧作成処理中であることを示す文字列。
        /// </summary>
        public const string STRMSG_LISTUP_FILES = "\r\nファイル一覧作成 ";

        /// <summary>
        ///     処理状態としてファイルの読み込み処理中であることを示す文字列。
        /// </summary>
        public const string STRMSG_READ_FILE = "\r\nファイルの読み込み ";

        /// <summary>
        ///     処理状態としてファイルの書き込み処理中であることを示す文字列。
        /// </summary>
        public const string STRMSG_WRITE_FILE = "\r\nファイルへ書き込み ";

        /// <summary>
        ///     処理状態として一つの処理が終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_STEP_COMPLETE = "終了";

        /// <summary>
        ///     処理状態として継続処理中であることを示す文字列。
        /// </summary>
        public const string STRMSG_STEP_CONTINUE = ">";

        /// <summary>
        ///     処理状態として処理を開始することを示す文字列。
        /// </summary>
        public const string STRMSG_PROC_START = "■ 処理を開始します。";

        /// <summary>
        ///     処理状態として全ての処理を終了したことを示す文字列。
        /// </summary>
        public const string STRMSG_PROC_COMPLETE = "\r\n■ 処理を終了しました。";

        /// <summary>
        ///     処理状態として中止要求があったことを示す文字列。
        /// </summary>
        public const string STRMSG_MARK_ABORT = "\r\n\r\n■ 中止要求受付 ■\r\n";

        /// <summary>
        ///     処理状態として中止処理を完了したことを示す文字列。
        /// </summary>
        public const string STRMSG_PROC_ABORT = "\r\n■ 処理を中止しました。";

        /// <summary>
        ///     処理ステップの段数。
        /// </summary>
        private int m_cnSteps;

        /// <summary>
        ///     各ステップの進捗平均値。
        /// </summary>
        private int m_nPercentAve;

        /// <summary>
        ///     現在のステップ。
        /// </summary>
        private int m_nCurrentStep;

        /// <summary>
        ///     現在のステップの終了値。
        /// </summary>
        private int m_nFinishValue;

        /// <summary>
        ///     現在のステップの進捗値。
        /// </summary>
        private int m_nCurrentValue;

        /// <summary>
        ///     処理全体の完了から本ウィンドウを閉じるまでの時間をミリ秒で保持します。
        /// </summary>
        private int m_nWaitTimeForClose;

        /// <summary>
        ///     必要なデザイナ変数。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///     処理状況を表示するコントロール。
        /// </summary>
        private TextBox txbContents;

        /// <summary>
        ///     処理を中止するためのボタン。
        /// </summary>
        private Button btnAbort;

        /// <summary>
        ///     処理の進捗具合を表示するプログレスバー。
        /// </summary>
        private ProgressBar prgbarState;

        /// <summary>
        ///     完了チェック用のタイマー。
        /// </summary>
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        ///     本ウィンドウを閉じるためのボタン。
        /// </summary>
        private Button btnClose;

        /// <summary>
        ///     CFormProgress クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="objFileTrans">
        ///     ファイル加工処理を提供するオブジェクト。
        /// </param>
        public CFormProgress(CFileTransform objFileTrans)
        {
            // InitializeComponent must run first, because it creates timer1 and prgbarState, which
            // the next lines configure.
            this.InitializeComponent();
            // A 100 ms interval sets how quickly the form notices that the transform has stopped.
            this.timer1.Interval = 100;

            //// (1) このクラスをオブザーバとしてファイル加工処理にリンクさせる。
            //// (2) ファイル加工処理の完了を待ってウィンドウを閉じるまでの時間を取得する。
            //// (3) 処理ステップ数とプログレスバーの進捗について情報を保持。
            //// (4) ファイル加工処理を起動する。
            //// (5) 監視用タイマーを起動する。
            CFileTransform.LinkProgress(this);
            // INT_PROGRESS_MAXGAGE doubles here as a factor of 1000, so WaitClose is treated as
            // seconds. For example, a WaitClose of 3 gives 3000 ms.
            this.m_nWaitTimeForClose = objFileTrans.WaitClose * CFormProgress.INT_PROGRESS_MAXGAGE;
            this.m_cnSteps = objFileTrans.GetProcCount();
            // Integer division, so GetProcCount must be non-zero or this throws
            // DivideByZeroException. For example, 3 steps give 333 per step, so the step
            // boundaries stop at 999 rather than the bar's maximum of 1000.
            this.m_nPercentAve = CFormProgress.INT_PROGRESS_MAXGAGE / this.m_cnSteps;
            this.prgbarState.Minimum = 0;
            this.prgbarState.Maximum = CFormProgress.INT_PROGRESS_MAXGAGE;
            // The form is shown before Execute is called so that the window exists when the
            // transform starts sending notifications.
            this.Show();

            // The start line goes into the text box before Execute runs, so any message the
            // transform appends comes after it.
            this.txbContents.AppendText(CFormProgress.STRMSG_PROC_START);
            objFileTrans.Execute(false);
            // The timer starts only after Execute returns, so completion is first checked 100 ms
            // after that point.
            this.timer1.Start();
        }

        ///////////////////////////////////////////////////////////////
        // コントロールのイベントハンドラ

        /// <summary>
        ///     中止ボタンのクリックイベントを処理する。
        /// </summary>
        /// <param name="sender">
        ///     おそらくボタン。
        /// </param>
        /// <param name="e">
        ///     未使用。
        /// </param>
        private void btnAbort_Click(object sender, EventArgs e)
        {
            // The marker is written at once, but the form stays open. Only timer1_Tick reacts when
            // the transform actually stops after MakeAbortRequest.
            this.txbContents.AppendText(CFormProgress.STRMSG_MARK_ABORT);
            CFileTransform.MakeAbortRequest();
        }

        /// <summary>
        ///     本ウィンドウを閉じる。
        /// </summary>
        /// <param name="sender">
        ///     おそらくボタン。
        /// </param>
        /// <param name="e">
        ///     未使用。
        /// </param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closing the form also disposes the components container, which holds timer1.
            this.Close();
        }

        /// <summary>
        ///     ファイル加工の完了を監視しているタイマー。
        /// </summary>
        /// <param name="sender">
        ///     おそらくタイマー。
        /// </param>
        /// <param name="e">
        ///     未使用。
        /// </param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polling is the only way this form learns the run has ended, whether it finished
            // normally or was aborted.
            if (CFileTransform.IsRunning() == false)
            {
                // The timer is stopped first so that later ticks cannot repeat the completion
                // steps, including the wait and Close.
                this.timer1.Stop();
                // Fills the bar completely, because the integer step split can leave it short of
                // Maximum.
                this.prgbarState.Value = this.prgbarState.Maximum;

                this.btnAbort.Enabled = false;
                this.btnAbort.Visible = false;
                this.prgbarState.Visible = false;

                // A non-zero error code is treated as an aborted run, and the stored error message
                // is printed as the reason.
                if (CFileTransform.SCErrorInfo.ErrorCode() != 0)
                {
                    this.txbContents.AppendText("\r\n" + CFormProgress.STRMSG_PROC_ABORT);
                    this.txbContents.AppendText("\r\n【中止理由】\r\n" + CFileTransform.SCErrorInfo.ErrorMessage());
                }
                else
                {
                    this.txbContents.AppendText("\r\n" + CFormProgress.STRMSG_PROC_COMPLETE);
                }

                // The close button sits at the same location as the abort button, so it takes that
                // button's place once the abort button is hidden.
                this.btnClose.Enabled = true;
                this.btnClose.Visible = true;

                // With a positive wait, Thread.Sleep blocks the UI thread, so the new text and the
                // close button cannot repaint or respond until the wait ends and the form closes.
                // A wait of zero or less leaves the form open for the user to close.
                if (this.m_nWaitTimeForClose > 0)
                {
                    Thread.Sleep(this.m_nWaitTimeForClose);
                    this.Close();
                }
            }
        }

        ///////////////////////////////////////////////////////////////
        // デリゲートからの呼出対象

        /// <summary>
        ///     プログレスバーを指定値へ設定する。
        /// </summary>
        /// <param name="nPosVal">
        ///     プログレスバーにセットする値。
        /// </param>
        private void ProgressValue(int nPosVal)
        {
            // ProgressBar.Value throws ArgumentOutOfRangeException for values outside 0..1000, and
            // unlike the Notify methods this method does not catch it.
            this.prgbarState.Value = nPosVal;
            // Refresh forces an immediate repaint instead of waiting for the message loop.
            this.prgbarState.Refresh();
        }

        /// <summary>
        ///     指定文字を加えて進捗表示を更新する。
        /// </summary>
        /// <param name="strMsg">
        ///     追加する表示用文字列。
        /// </param>
        private void ContentsAppend(string strMsg)
        {
            // AppendText keeps the caret at the end, so the box scrolls to the newest line.
            this.txbContents.AppendText(strMsg);
            this.txbContents.Refresh();
        }

        /// <summary>
        ///     進捗表示を更新する。
        /// </summary>
        private void ContentsRefresh()
        {
            // Repaints the text box without changing its text.
            this.txbContents.Refresh();
        }

        ///////////////////////////////////////////////////////////////
        // 自クラス内から呼出対象

        /// <summary>
        ///     次の処理へ移行したことを通知する処理。
        ///     <para>
        ///         このクラスをオブザーバとして Observer に登録したとき、通知を受ける処理。
        ///         Observer へ次の処理に移行したことを知らせるために用います。
        /// </para>
        /// </summary>
        public void NotifyChangeNextProc()
        {
            // Any exception from setting the bar is discarded, so a notification never throws back
            // into the transform.
            try
            {
                // Resets the within-step progress for the step that is starting.
                this.m_nCurrentValue = 0;
                // The step count is capped at m_cnSteps, so extra notifications leave
                // m_nFinishValue at the last boundary.
                if (this.m_nCurrentStep < this.m_cnSteps)
                {
                    this.m_nCurrentStep++;
                    // For example, with 4 steps (250 each), the first call gives step 1 and a
                    // finish value of 250, and the fourth call gives 1000.
                    this.m_nFinishValue = this.m_nCurrentStep * this.m_nPercentAve;
                }

                // The bar jumps to the boundary even when the step did not advance.
                this.prgbarState.Value = this.m_nFinishValue;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     現在行っている処理の進捗把握と通知を行うコールバック処理。
        ///     <para>
        ///         このクラスをオブザーバとして Observer に登録したとき、通知を受ける処理。
        ///         Observer への通知処理で処理の進捗状況を渡します。
        /// </para>
        /// </summary>
        /// <param name="nPercent">
        ///     処理進捗の値。
        /// </param>
        public void NotifyProcessStep(int nPercent)
        {
            try
            {
                int nPercentVal;
                int nPosVal;

                // nPercent is scaled on 0..1000, not 0..100. Multiplying before dividing keeps
                // precision. For example, nPercent 500 with 250 per step gives 125.
                nPercentVal = nPercent * this.m_nPercentAve / INT_PROGRESS_MAXGAGE;
                // The step progress is added on top of m_nFinishValue. For example, after the
                // first step change (250), nPercent 500 puts the bar at 375.
                nPosVal = this.m_nFinishValue + nPercentVal;
                this.m_nCurrentValue = nPercentVal;
                // If nPosVal goes past 1000, for example 1000 + 2 in the last of 4 steps, the
                // setter throws, the catch discards the exception, and the bar keeps its previous
                // value.
                this.prgbarState.Value = nPosVal;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     表示情報を通知するコールバック処理。
        ///     <para>
        ///         このクラスをオブザーバとして Observer に登録したとき、通知を受ける処理。
        ///         Observer へ処理の進捗状況を通知するために用います。
        /// </para>
        /// </summary>
        /// <param name="strMessage">
        ///     通知メッセージ。
        /// </param>
        public void NotifyProcessMessage(string strMessage)
        {
            try
            {
                // Works like ContentsAppend but swallows exceptions, so the transform can call it
                // without guarding.
                this.txbContents.AppendText(strMessage);
                this.txbContents.Refresh();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">
        ///     マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components owns timer1, so disposing the form also disposes the timer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///     デザイナ サポートに必要なメソッドです。このメソッドの内容を
        ///     コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(CFormProgress));
            this.txbContents = new TextBox();
            this.btnAbort = new Button();
            this.prgbarState = new ProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new Button();
            this.SuspendLayout();

            // txbContents
            this.txbContents.BackColor = SystemColors.Window;
            this.txbContents.BorderStyle = BorderStyle.FixedSingle;
            this.txbContents.Dock = DockStyle.Top;
            this.txbContents.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.txbContents.Location = new Point(0, 0);
            this.txbContents.Multiline = true;
            this.txbContents.Name = "txbContents";
            this.txbContents.ReadOnly = true;
            this.txbContents.ScrollBars = ScrollBars.Both;
            this.txbContents.Size = new Size(382, 327);
            this.txbContents.TabIndex = 0;

            // btnAbort
            this.btnAbort.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnAbort.Location = new Point(299, 361);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new Size(75, 29);
            this.btnAbort.TabIndex = 1;
            this.btnAbort.Text = "処理中止";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += this.btnAbort_Click;

            // prgbarState
            this.prgbarState.BackColor = Color.Black;
            this.prgbarState.ForeColor = Color.Lime;
            this.prgbarState.Location = new Point(0, 333);
            this.prgbarState.Name = "prgbarState";
            this.prgbarState.Size = new Size(382, 18);
            this.prgbarState.TabIndex = 2;

            // timer1
            this.timer1.Tick += this.timer1_Tick;

            // btnClose
            this.btnClose.Enabled = false;
            this.btnClose.Font = new Font("Meiryo UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.btnClose.Location = new Point(299, 361);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 29);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Visible = false;
            this.btnClose.Click += this.btnClose_Click;

            // CFormProgress
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(382, 398);
            this.Controls.Add(this.prgbarState);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.txbContents);
            this.Icon = ((Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFormProgress";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "ファイル加工状況";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
