/*
 * Shows a progress dialog with two bars, a step bar and a whole bar, on its own STA background
 * thread, so the calling thread can keep working and push updates. Property values are kept in
 * fields shared between the caller and the dialog thread. Before Show the values are only stored,
 * and Run copies them onto the form. After Show, each setter runs a private Set* helper on the
 * dialog thread through Invoke, which waits for it to finish. Show starts the thread and blocks
 * until the form's Shown event fires. The caller polls IsCancel and must call Close to end the
 * dialog, because form_Closing refuses any close that Close did not start.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// プログレスダイアログ
    ///  </summary>
    ///  <seealso cref="System.IDisposable"/>
    public class C2StepProgressDialog : IDisposable
    {
        /// <summary>
        /// This is also the scale for the percentage label: SetProgressString maps the step bar's
        /// range onto 0..100, and the min and max setters derive the redraw interval from it.
        /// </summary>
        private const Int32 PROGRESS_PERCENT = 100;
        private const String PROGRESS_FORMAT = "{0}%";

        // プログレスダイアログのフォーム
        private volatile C2StepProgressFrm m_cProgressFrm;
        // 起動待機用スレッド同期イベント
        private ManualResetEvent m_StartEvent;
        // 親フォーム
        private Form m_OwnerForm;
        // スレッド本体
        private Thread m_Thread;
        // 状態制御
        private volatile bool m_fIsCancel;
        /// <summary>
        /// Set by the first Show and never cleared in this class, so later Show calls on the same
        /// instance return at once.
        /// </summary>
        private bool m_fIsShow;
        /// <summary>
        /// Set only by Close; form_Closing lets the window close only while this is true, and
        /// Dispose skips its work once it is set.
        /// </summary>
        private volatile bool m_fIsClose;
        private volatile Int32 m_nProgressMinValue;
        private volatile Int32 m_nProgressValue;
        /// <summary>
        /// Number of ProgressValue sets to let pass between screen refreshes; it stays 0 until
        /// ProgressMinValue or ProgressMaxValue is set, so until then every set refreshes the bar.
        /// </summary>
        private volatile Int32 m_nRenuwalUnit;
        /// <summary>
        /// Counts ProgressValue sets since the last refresh; reset to 0 each time the count passes
        /// m_nRenuwalUnit.
        /// </summary>
        private volatile Int32 m_nRenuwalNum;
        private Int32 m_nWholeProgressMinValue;
        private Int32 m_nWholeProgressValue;
        private volatile ProgressBarStyle m_nProgressStyle = ProgressBarStyle.Blocks;
        private volatile ProgressBarStyle m_nWholeProgressStyle = ProgressBarStyle.Blocks;
        /// <summary>
        /// プログレスダイアログの表示切替
        /// </summary>
        /// <value>表示切替指定</value>
        public Boolean Visible { get; set; }
        // プログレスダイアログ画面制御
        private bool m_fTopMost = true;
        private volatile string m_FormTitle = "進行状況";
        /// <summary>
        /// The step bar starts at 0..100, and so does the whole bar, whose min field starts at 0,
        /// so values read as percentages until the range is changed.
        /// </summary>
        private volatile Int32 m_nProgressMaxValue = PROGRESS_PERCENT;
        private volatile String m_nProgressContents = "";
        private Int32 m_nWholeProgressMaxValue = PROGRESS_PERCENT;
        private String m_nWholeProgressContents = "";
        private volatile Boolean m_fCancelButtonVisible = true;

        public C2StepProgressDialog()
        {
            // Visible starts true; setting it false before Show makes Show do nothing.
            Visible = true;
        }
        /// <summary>
        /// プログレスバースタイル
        /// </summary>
        /// <value>形式(ブロック状表示,マーキー表示)</value>
        public ProgressBarStyle Style
        {
            get { return m_nProgressStyle; }
            set
            {
                m_nProgressStyle = value;
                if (m_cProgressFrm != null)
                {
                    // Invoke runs SetStyle on the dialog thread that owns the form and waits for
                    // it, so the style is applied before the setter returns; before Show the form
                    // is null and the value is only stored for Run.
                    m_cProgressFrm.Invoke(new MethodInvoker(SetStyle));
                }
            }
        }
        /// <summary>
        /// 全体進捗バースタイル
        /// </summary>
        /// <value>形式(ブロック状表示,マーキー表示)</value>
        public ProgressBarStyle WholeStyle
        {
            get { return m_nWholeProgressStyle; }
            set {
                m_nWholeProgressStyle = value;
                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetWholeStyle));
                }
            }
        }
        /// <summary>
        /// キャンセルボタン表示切替
        /// </summary>
        /// <value>表示切替指定</value>
        public Boolean CancelButtonVisible
        {
            get { return m_fCancelButtonVisible; }
            set
            {
                m_fCancelButtonVisible = value;
                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetCancelButtonVisible));
                }
            }
        }
        /// <summary>
        ///  最前列表示切替
        /// </summary>
        /// <value>最前列を指定する場合はtrue</value>
        public bool TopMost
        {
            get { return m_fTopMost; }
            set
            {
                m_fTopMost = value;
                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetTopMost));
                }
            }
        }
        /// <summary>
        /// 画面タイトル
        /// </summary>
        /// <value>タイトル名</value>
        public string Title
        {
            get { return m_FormTitle; }
            set
            {
                m_FormTitle = value;
                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetTitle));
                }
            }
        }
        /// <summary>
        /// 進捗状況コンテキスト
        /// </summary>
        /// <value>進捗状況コンテキスト</value>
        public string ProgressContents
        {
            get { return m_nProgressContents; }
            set
            {
                m_nProgressContents = value;
                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProcessContents));
                }
            }
        }
        /// <summary>
        /// 進捗最小値
        /// </summary>
        /// <value>閾値</value>
        public Int32 ProgressMinValue
        {
            get { return m_nProgressMinValue; }
            set
            {
                m_nProgressMinValue = value;
                if (m_cProgressFrm != null)
                {
                    // The minimum is applied before the label is recomputed, so the percentage
                    // uses the new range.
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressMinimum));
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressString));
                }
                // Redraw interval: with min 0 and max 1000 this is 1000 / 99 = 10, so
                // ProgressValue refreshes the screen on every 11th set; the default 0..100 gives
                // 1, a refresh on every second set, and a range under 99 gives 0, a refresh on
                // every set.
                m_nRenuwalUnit = (m_nProgressMaxValue - m_nProgressMinValue) / (PROGRESS_PERCENT - 1);
            }
        }
        /// <summary>
        /// 進捗状況最大値
        /// </summary>
        /// <value>閾値</value>
        public Int32 ProgressMaxValue
        {
            get { return m_nProgressMaxValue; }
            set
            {
                m_nProgressMaxValue = value;
                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressMaximun));
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressString));
                }
                // Recomputed here as in ProgressMinValue, so the interval follows whichever bound
                // changed last.
                m_nRenuwalUnit = (m_nProgressMaxValue - m_nProgressMinValue) / (PROGRESS_PERCENT - 1);
            }
        }
        /// <summary>
        /// 進捗状況値
        /// </summary>
        /// <value>閾値</value>
        public Int32 ProgressValue
        {
            get 
            {
                return m_nProgressValue; 
            }
            set
            {
                // The value is stored on every set, but the bar and label are redrawn only when
                // the count passes m_nRenuwalUnit, so frequent updates make fewer blocking Invoke
                // calls; a value set in between stays unseen until the next refresh.
                m_nRenuwalNum++;
                m_nProgressValue = value;
                if (m_nRenuwalUnit < m_nRenuwalNum)
                {
                    if (m_cProgressFrm != null)
                    {
                        m_cProgressFrm.Invoke(new MethodInvoker(SetProgressValue));
                        m_cProgressFrm.Invoke(new MethodInvoker(SetProgressString));
                    }
                    // The counter resets even while the form does not exist yet, so sets made
                    // before Show are counted too.
                    m_nRenuwalNum = 0;
                }
            }
        }
        /// <summary>
        /// 全体進捗状況コンテキスト
        /// </summary>
        /// <value>全体進捗状況コンテキスト</value>
        public string WholeProgressContents
        {
            get { return m_nWholeProgressContents; }
            set
            {
                m_nWholeProgressContents = value;
                if (m_cProgressFrm != null) 
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetWholeProcessContents));
                }
            }
        }
        /// <summary>
        /// 全体進捗状況最小値
        /// </summary>
        /// <value>閾値</value>
        public Int32 WholeProgressMinValue
        {
            get { return m_nWholeProgressMinValue; }
            set
            {
                m_nWholeProgressMinValue = value;
                if (m_cProgressFrm != null) 
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetWholeProgressMinimum));
                }
            }
        }
        /// <summary>
        /// 全体進捗状況最大値
        /// </summary>
        /// <value>閾値</value>
        public int WholeProgressMaxValue
        {
            get { return m_nWholeProgressMaxValue; }
            set
            {
                m_nWholeProgressMaxValue = value;
                if (m_cProgressFrm != null) 
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetWholeProgressMaximun));
                }
            }
        }
        public Int32 WholeProgressValue
        {
            get { return m_nWholeProgressValue; }
            set
            {
                m_nWholeProgressValue = value;
                if (m_cProgressFrm != null) 
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetWholeProgressValue));
                }
            }
        }
        /// <summary>
        /// キャンセル判定
        /// </summary>
        /// <value>判定結果</value>
        public bool IsCancel
        {
            get
            {
                return m_fIsCancel;
            }
        }
        /// <summary>
        /// 親フォームを指定しプログレスダイアログを表示
        /// </summary>
        /// <param name="owner">親フォーム</param>
        public void Show(Form owner)
        {
            if (m_fIsShow)
            {
                return;
            }
            if (!this.Visible)
            {
                return;
            }

            // The flags are cleared before the thread starts, so the new dialog begins with no
            // cancel request and with form_Closing blocking user closes.
            m_fIsShow = true;
            m_fIsCancel = false;
            m_fIsClose = false;

            // The event is set only by form_Activated, which runs when the form is first shown,
            // so Show blocks until the form first appears.
            m_StartEvent = new ManualResetEvent(false);
            m_OwnerForm = owner;
            // プログレスダイアログ表示用スレッド作成
            m_Thread = new Thread(new ThreadStart(this.Run));
            // A background thread does not keep the process alive; STA apartment state is required
            // for Windows Forms windows on this thread.
            m_Thread.IsBackground = true;
            m_Thread.SetApartmentState(ApartmentState.STA);
            // スレッド起動
            m_Thread.Start();
            // スレッド起動後、プログレスダイアログが表示されるまでリターンしない。
            m_StartEvent.WaitOne();
        }
        /// <summary>
        /// プログレスダイアログの親フォームを指定せず表示
        /// </summary>
        public void Show()
        {
            this.Show(null);
        }
        /// <summary>
        /// プログレスダイアログのスレッドRun
        /// </summary>
        protected void Run()
        {
            // Runs on the dialog thread, so the form and its controls belong to that thread and
            // every later change must go through Invoke.
            m_cProgressFrm = new C2StepProgressFrm();
            m_cProgressFrm.Text = m_FormTitle;
            // The handlers are attached before ShowDialog, so the cancel button, close attempts
            // and the first Shown event all reach this class.
            m_cProgressFrm.btnCancel.Click += new EventHandler(this.Cancel_Click);
            m_cProgressFrm.FormClosing += new FormClosingEventHandler(this.form_Closing);
            m_cProgressFrm.Shown += new EventHandler(this.form_Activated);

            // Copies values set before Show onto the controls; Minimum and Maximum are set before
            // Value, so the value is checked against the intended range.
            m_cProgressFrm.ProgressBar.Minimum = m_nProgressMinValue;
            m_cProgressFrm.ProgressBar.Maximum = m_nProgressMaxValue;
            m_cProgressFrm.ProgressBar.Value = m_nProgressValue;
            m_cProgressFrm.lblProcessContents.Text = m_nProgressContents;

            m_cProgressFrm.WholeProgressBar.Minimum = m_nWholeProgressMinValue;
            m_cProgressFrm.WholeProgressBar.Maximum = m_nWholeProgressMaxValue;
            m_cProgressFrm.WholeProgressBar.Value = m_nWholeProgressValue;
            m_cProgressFrm.lblWholeProcessContents.Text = m_nWholeProgressContents;

            // Styles are applied after the values; the later Set*Value helpers skip bars that are
            // in Marquee style.
            m_cProgressFrm.ProgressBar.Style = m_nProgressStyle;
            m_cProgressFrm.WholeProgressBar.Style = m_nWholeProgressStyle;
            m_cProgressFrm.btnCancel.Visible = m_fCancelButtonVisible;
            m_cProgressFrm.TopMost = m_fTopMost;

            // Runs after the style is set, because it reads the bar's Style to choose between a
            // percentage and a blank label.
            SetProgressString();

            //プログレスダイアログの表示
            m_cProgressFrm.ShowDialog();
            // ShowDialog returns once Close makes the form close; the form is then disposed on the
            // thread that created it, and the thread ends.
            m_cProgressFrm.Dispose();
        }
        /// <summary>
        /// プログレスダイアログ画面を閉じる
        /// </summary>
        public void Close()
        {
            // m_fIsClose is set before the form closes, so form_Closing, which runs on the dialog
            // thread during that call, lets the close go through; a repeated Close does nothing.
            if (!m_fIsClose && m_cProgressFrm != null)
            {
                m_fIsClose = true;
                m_cProgressFrm.Invoke(new MethodInvoker(m_cProgressFrm.Close));
            }
        }
        /// <summary>
        /// プログレスダイアログ画面を削除する
        /// </summary>
        public void Dispose()
        {
            // Disposes the form on its own thread only when Close was not called; after Close, Run
            // disposes the form once ShowDialog returns.
            if (!m_fIsClose && m_cProgressFrm != null)
            {
                m_cProgressFrm.Invoke(new MethodInvoker(m_cProgressFrm.Dispose));
            }
        }
        /// <summary>
        /// 進捗状況表記の更新
        /// </summary>
        private void SetProgressString()
        {
            //プログレスバーの状態に応じて
            //プログレスバーの左側ラベルを更新する。
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                // Marquee bars show no percentage, so the else branch blanks the label.
                if (m_cProgressFrm.ProgressBar.Style != ProgressBarStyle.Marquee)
                {
                    // A percentage is shown only for a non-negative range with min below max and a
                    // non-negative value, which also keeps the divisor below from being zero.
                    if (0 <= m_nProgressMinValue &&
                        m_nProgressMinValue < m_nProgressMaxValue &&
                        0 <= m_nProgressValue)
                    {
                        // Example: min 0, max 200 and value 50 give 50 * 100 / 200 = 25, shown as
                        // 25%; integer division rounds down, so 199 of 200 shows 99%.
                        int nValue = 
                            (m_nProgressValue - m_nProgressMinValue) * PROGRESS_PERCENT
                            / (m_nProgressMaxValue - m_nProgressMinValue);
                        // A value above the maximum gives more than 100; the label then keeps its
                        // previous text.
                        if (nValue <= PROGRESS_PERCENT)
                        {
                            m_cProgressFrm.lblProgressString.Text = String.Format(PROGRESS_FORMAT, nValue);
                        }
                    }
                }
                else
                {
                    m_cProgressFrm.lblProgressString.Text = "";
                }
            }
        }
        //画面情報更新
        private void SetTopMost()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.TopMost = m_fTopMost;
            }
        }
        private void SetProgressValue()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                // Value changes are not applied to a bar in Marquee style.
                if (m_cProgressFrm.ProgressBar.Style != ProgressBarStyle.Marquee)
                {
                    m_cProgressFrm.ProgressBar.Value = this.ProgressValue;
                }
            }
        }
        private void SetProgressMaximun()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.ProgressBar.Maximum = this.ProgressMaxValue;
            }
        }
        private void SetProgressMinimum()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.ProgressBar.Minimum = this.ProgressMinValue;
            }
        }
        private void SetProcessContents()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.lblProcessContents.Text = m_nProgressContents;
            }
        }
        /// <summary>
        /// Whole-bar values are redrawn on every set, without the step bar's interval, and they
        /// never update the percentage label.
        /// </summary>
        private void SetWholeProgressValue()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                if (m_cProgressFrm.WholeProgressBar.Style != ProgressBarStyle.Marquee)
                {
                    m_cProgressFrm.WholeProgressBar.Value = this.WholeProgressValue;
                }
            }
        }
        private void SetWholeProgressMaximun()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.WholeProgressBar.Maximum = this.WholeProgressMaxValue;
            }
        }
        private void SetWholeProgressMinimum()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.WholeProgressBar.Minimum = this.WholeProgressMinValue;
            }
        }
        private void SetWholeProcessContents()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.lblWholeProcessContents.Text = m_nWholeProgressContents;
            }
        }
        private void SetCancelButtonVisible()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.btnCancel.Visible = m_fCancelButtonVisible;
            }
        }
        private void SetStyle()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.ProgressBar.Style = m_nProgressStyle;
            }
        }
        private void SetWholeStyle()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.WholeProgressBar.Style = m_nWholeProgressStyle;
            }
        }
        private void SetTitle()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.Text = m_FormTitle;
            }
        }
        //画面操作イベント検出
        protected void Cancel_Click(object sender, EventArgs e)
        {
            // Only records the request; the worker has to poll IsCancel and call Close itself.
            m_fIsCancel = true;
        }
        protected void form_Closing(object sender, FormClosingEventArgs e)
        {
            if (!m_fIsClose)
            {
                // A close the user starts, for example from the title bar, is refused and becomes
                // a cancel request, so the window stays until Close is called.
                e.Cancel = true;
                m_fIsCancel = true;
            }
        }
        protected void form_Activated(object sender, EventArgs e)
        {
            if (m_cProgressFrm != null)
            {
                //一度のみ通過路とするためのイベント削除
                m_cProgressFrm.Shown -= new EventHandler(this.form_Activated);
                // Releases the caller blocked in Show, which therefore returns only after the form
                // is on screen.
                this.m_StartEvent.Set();
            }
        }
    }
}
