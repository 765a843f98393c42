/*
 * Runs a progress window on its own background thread, so a long job on the calling thread can
 * report progress and poll for cancellation while the window keeps repainting. Show starts that
 * thread, and Run builds the form, copies the stored settings onto it and shows it. Show waits on
 * an event until the form's Shown event fires. After that, each property setter stores its value
 * in a volatile field and, once a form exists, runs a Set helper on the form's thread through
 * Invoke. The Cancel button and close attempts only raise IsCancel; the window really ends through
 * Close or Dispose, which first restore the owner form and the taskbar.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using Microsoft.WindowsAPICodePack.Taskbar;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// The calling code keeps one instance while its job runs, sets properties to report progress,
    /// reads IsCancel to learn of a cancel request, and calls Close or Dispose at the end.
    /// </summary>
    public class CProgressDialog : IDisposable
    {
        private const int PROGRESS_PERCENT = 100;
        private const string PROGRESS_FORMAT = "{0}%";

        /// <summary>
        /// Set by Run on the dialog thread and read by the caller's thread; null before Show and
        /// again once Run returns, which is why every setter checks it before calling Invoke.
        /// </summary>
        private volatile CProgressFrm m_cProgressFrm;

        /// <summary>
        /// Created unsignalled in each Show and set by form_Activated, so Show cannot return before
        /// the form is on screen.
        /// </summary>
        private ManualResetEvent m_StartEvent;

        private Form m_OwnerForm;

        private Thread m_Thread;

        private volatile bool m_fIsCancel;

        /// <summary>
        /// Set by Show and used only to make a repeated Show call return at once.
        /// </summary>
        private bool m_fIsShow;

        /// <summary>
        /// True once Close has begun; until then form_Closing refuses every attempt to close the
        /// window.
        /// </summary>
        private volatile bool m_fIsClose;

        private bool m_fTopMost = true;

        private volatile string m_FormTitle = "進行状況";

        private volatile int m_nProgressMinValue;

        private volatile int m_nProgressMaxValue = PROGRESS_PERCENT;

        private volatile int m_nProgressValue;

        private volatile string m_ProgressContents = string.Empty;

        /// <summary>
        /// Number of ProgressValue assignments to skip between screen updates; it stays 0 until a
        /// minimum or maximum is assigned, so every assignment redraws.
        /// </summary>
        private volatile int m_nRenuwalUnit;

        /// <summary>
        /// Counts ProgressValue assignments since the last screen update; compared against
        /// m_nRenuwalUnit.
        /// </summary>
        private volatile int m_nRenuwalNum;

        private volatile ProgressBarStyle m_ProgressStyle;

        private volatile bool m_fCancelButtonVisible = true;

        /// <summary>
        /// When true, Show disables the owner form and Close or Dispose enables it again.
        /// </summary>
        private bool m_fEnableValue;

        /// <summary>
        /// Records whether the taskbar progress state was set successfully, so later taskbar calls
        /// are made only when it worked.
        /// </summary>
        private bool m_fTaskbarProgressBar;

        public bool Visible { get; set; }

        public CProgressDialog()
        {
            this.Visible = true;
        }

        /// <summary>
        /// Takes effect at once when the form exists; otherwise Run applies the stored style when
        /// it builds the form.
        /// </summary>
        public ProgressBarStyle Style
        {
            get
            {
                return this.m_ProgressStyle;
            }
            set
            {
                this.m_ProgressStyle = value;

                if(m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetStyle));
                }
            }
        }

        public bool CancelButtonVisible
        {
            get
            {
                return this.m_fCancelButtonVisible;
            }
            set
            {
                this.m_fCancelButtonVisible = value;
                if(m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetCancelButtonVisible));
                }
            }
        }

        public bool TopMost
        {
            get
            {
                return this.m_fTopMost;
            }
            set
            {
                this.m_fTopMost = value;

                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetTopMost));
                }
            }
        }

        public string Title
        {
            get
            {
                return this.m_FormTitle;
            }
            set
            {
                this.m_FormTitle = value;

                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetTitle));
                }
            }
        }

        public string ProcessContents
        {
            get
            {
                return this.m_ProgressContents;
            }
            set
            {
                this.m_ProgressContents = value;

                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProcessContents));
                }
            }
        }

        public int ProgressMinValue
        {
            get
            {
                return this.m_nProgressMinValue;
            }
            set
            {
                this.m_nProgressMinValue = value;

                if (m_cProgressFrm != null)
                {
                    // Each Invoke blocks this thread until the helper has run on the form's
                    // thread, so the bar limits and the percent text are updated before the setter
                    // returns.
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressMinimum));
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressString));
                }
            
                // Integer division over 99 steps gives the throttle: with min 0 and max 1000 it
                // yields 10, so only every 11th ProgressValue assignment redraws; with max 100 it
                // yields 1, so every second one does.
                m_nRenuwalUnit = (m_nProgressMaxValue - m_nProgressMinValue) / 99;
            }
        }

        public int ProgressMaxValue
        {
            get
            {
                return this.m_nProgressMaxValue;
            }
            set
            {
                this.m_nProgressMaxValue = value;

                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressMaximun));
                    m_cProgressFrm.Invoke(new MethodInvoker(SetProgressString));
                }

                m_nRenuwalUnit = (m_nProgressMaxValue - m_nProgressMinValue) / 99;
            }
        }

        public int ProgressValue
        {
            get
            {
                return this.m_nProgressValue;
            }
            set
            {
                // The value field is always stored, even when no redraw follows, so the next
                // redraw and the getter show the latest value.
                m_nRenuwalNum++;
                this.m_nProgressValue = value;

                // With unit 1, the first assignment makes the counter 1 and nothing is drawn; the
                // second makes it 2, which exceeds 1, so the form is updated and the counter goes
                // back to 0.
                if (m_nRenuwalUnit < m_nRenuwalNum)
                {
                    if (m_cProgressFrm != null)
                    {
                        m_cProgressFrm.Invoke(new MethodInvoker(SetProgressValue));
                        m_cProgressFrm.Invoke(new MethodInvoker(SetProgressString));
                    }

                    m_nRenuwalNum = 0;
                }
            }
        }

        public bool IsCancel
        {
            get
            {
                return this.m_fIsCancel;
            }
        }

        public bool IsShow
        {
            get
            {
                return this.m_fIsShow;
            }
        }

        private string m_PassTime;

        /// <summary>
        /// Reads the form's PassTime on the form's own thread through Invoke, going through the
        /// m_PassTime field; without a form it returns an empty string.
        /// </summary>
        public string PassTime
        {
            get
            {
                m_PassTime = String.Empty;
                if (m_cProgressFrm != null)
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(GetPassTime));
                }
                return m_PassTime;
            }
        }

        private void GetPassTime()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_PassTime = m_cProgressFrm.PassTime;
            }
        }

        /// <summary>
        /// Does nothing when the dialog is already showing or Visible is false; otherwise it resets
        /// the cancel and close flags for this run.
        /// </summary>
        public void Show(Form owner)
        {
            if (this.m_fIsShow == true)
            {
                return;
            }

            if(!this.Visible)
            {
                return;
            }

            this.m_fIsShow = true;
            this.m_fIsCancel = false;
            this.m_fIsClose = false;

            m_StartEvent = new ManualResetEvent(false);

            m_OwnerForm = owner;
            if (m_fEnableValue && m_OwnerForm != null)
            {
                m_OwnerForm.Enabled = false;
            }

            // The taskbar indicator is used only when an owner form is given; a failure while
            // setting its state is caught and leaves the indicator off.
            if (TaskbarManager.IsPlatformSupported && (TaskbarManager.Instance != null) && (m_OwnerForm != null))
            {
                try
                {
                    if (m_ProgressStyle == ProgressBarStyle.Marquee)
                    {
                        TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Indeterminate);
                    }
                    else
                    {
                        TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal);
                    }

                    m_fTaskbarProgressBar = true;
                }
                catch
                {
                    m_fTaskbarProgressBar = false;
                }
            }
            else
            {
                m_fTaskbarProgressBar = false;
            }

            m_Thread = new Thread(new ThreadStart(this.Run));

            // A background thread does not keep the process alive if the application exits while
            // the dialog is open.
            m_Thread.IsBackground = true;

            m_Thread.SetApartmentState(ApartmentState.MTA);

            m_Thread.Start();

            // Blocks the caller until the form's Shown event sets the event, so
            // m_cProgressFrm is assigned and Invoke calls made right after Show can reach the
            // form.
            m_StartEvent.WaitOne();
        }

        public void Show()
        {
            Show(null);
        }

		public void Show(Form owner, bool fEnableValue)
		{
            m_fEnableValue = fEnableValue;

			Show(owner);
		}

        protected void Run()
        {
            // The using block disposes the form as soon as ShowDialog or Application.Run returns,
            // which happens after Close or Dispose ends it.
            using (CProgressFrm tmpCProgressFrm = new CProgressFrm())
            {
                m_cProgressFrm = tmpCProgressFrm;
                
                m_cProgressFrm.Text = this.m_FormTitle;
                m_cProgressFrm.btnCancel.Click += new EventHandler(Cancel_Click);
                m_cProgressFrm.FormClosing += new FormClosingEventHandler(form_Closing);
                m_cProgressFrm.Shown += new EventHandler(form_Activated);

                // Values set before Show were only stored in fields, because no form existed yet,
                // so they are copied onto the controls here before the window appears.
                m_cProgressFrm.ProgressBar.Minimum = m_nProgressMinValue;
                m_cProgressFrm.ProgressBar.Maximum = m_nProgressMaxValue;
                m_cProgressFrm.ProgressBar.Value = m_nProgressValue;
                m_cProgressFrm.lblProcessContents.Text = this.m_ProgressContents;
                m_cProgressFrm.ProgressBar.Style = this.m_ProgressStyle;

                m_cProgressFrm.btnCancel.Visible = m_fCancelButtonVisible;

                m_cProgressFrm.IsTopMost = m_fTopMost;

                // Hiding the control box removes the title-bar close button; other close attempts
                // are still caught by form_Closing.
                m_cProgressFrm.ControlBox = false;

                this.SetProgressString();

                // Under Mono a dialog made modal on this second thread leaves the caller's
                // windows disabled once it goes; there it runs as this thread's plain window.
                if (null != Type.GetType("Mono.Runtime"))
                {
                    Application.Run(m_cProgressFrm);
                }
                else
                {
                    m_cProgressFrm.ShowDialog();
                }
            }

            m_cProgressFrm = null;
        }

        /// <summary>
        /// Does nothing if closing has already begun or no form exists. It restores the taskbar and
        /// the owner on the caller's thread, then closes the form on the form's thread.
        /// </summary>
        public void Close()
        {
            if (!m_fIsClose && m_cProgressFrm != null)
            {
                if (m_fTaskbarProgressBar == true)
                {
                    TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress);
                    m_fTaskbarProgressBar = true;
                }

                if (m_fEnableValue && m_OwnerForm != null)
                {
                    m_OwnerForm.Enabled = true;
                }

                if ((Form.ActiveForm != null) && (m_OwnerForm != null))
                {
                    m_OwnerForm.Activate();
                }

                // The flag must be set before the Invoke: form_Closing checks it, and while it is
                // false the close would be cancelled and counted as a cancel request.
                m_fIsClose = true;
                m_cProgressFrm.Invoke(new MethodInvoker(m_cProgressFrm.Close));
            }
        }

        /// <summary>
        /// Used when the dialog has not been closed. It does the same restoring as Close, then
        /// disposes the form on its own thread; any exception from that Invoke is discarded.
        /// </summary>
        public void Dispose()
        {
            if (!m_fIsClose && m_cProgressFrm != null)
            {
                if (m_fTaskbarProgressBar == true)
                {
                    TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress);
                    m_fTaskbarProgressBar = true;
                }

                if (m_fEnableValue && m_OwnerForm != null)
                {
                    m_OwnerForm.Enabled = true;
                }

                if ((Form.ActiveForm != null) && (m_OwnerForm != null))
                {
                    m_OwnerForm.Activate();
                }
                try
                {
                    m_cProgressFrm.Invoke(new MethodInvoker(m_cProgressFrm.Dispose));
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The percent text is shown only for a non-marquee bar with 0 &lt;= min &lt; max and value
        /// &gt;= 0; in every other case the label is blanked, and the min &lt; max test also rules
        /// out a zero divisor.
        /// </summary>
        private void SetProgressString()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                if (m_cProgressFrm.ProgressBar.Style != ProgressBarStyle.Marquee && 0 <= m_nProgressMinValue && m_nProgressMinValue < m_nProgressMaxValue && 0 <= m_nProgressValue)
                {
                    // Worked example with min 0, max 200, value 50: (50 - 0) * 100 / (200 - 0) = 25,
                    // shown as "25%".
                    int nPercent = ((m_nProgressValue - m_nProgressMinValue) * PROGRESS_PERCENT) / (m_nProgressMaxValue - m_nProgressMinValue);

                    // A value above the maximum, for example 250 with min 0 and max 200, gives 125
                    // and is capped here at 100.
                    if (PROGRESS_PERCENT < nPercent)
                    {
                        nPercent = PROGRESS_PERCENT;
                    }

                    m_cProgressFrm.lblProgressString.Text = String.Format(PROGRESS_FORMAT, nPercent);
                }
                else
                {
                    m_cProgressFrm.lblProgressString.Text = "";
                }
            }
        }
 
        private void SetTopMost()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.TopMost = m_fTopMost;
            }
        }

        /// <summary>
        /// Marquee bars ignore the value. Otherwise the bar and, when enabled, the taskbar
        /// indicator both get the stored value, and the taskbar also gets the maximum.
        /// </summary>
        private void SetProgressValue()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                if (m_cProgressFrm.ProgressBar.Style != ProgressBarStyle.Marquee)
                {
                    m_cProgressFrm.ProgressBar.Value = ProgressValue;
                    
                    if (TaskbarManager.IsPlatformSupported && m_fTaskbarProgressBar == true)
                    {
                        TaskbarManager.Instance.SetProgressValue(ProgressValue, ProgressMaxValue);
                    }
                }
            }
        }

        private void SetProgressMaximun()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.ProgressBar.Maximum = ProgressMaxValue;
            }
        }

        private void SetProgressMinimum()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.ProgressBar.Minimum = ProgressMinValue;
            }
        }

        private void SetProcessContents()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.lblProcessContents.Text = this.m_ProgressContents;
            }
        }

        /// <summary>
        /// Switching to marquee clears the percent label, since SetProgressString would blank it
        /// anyway and no further value updates are drawn.
        /// </summary>
        private void SetStyle()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.ProgressBar.Style = this.m_ProgressStyle;

                if (this.m_ProgressStyle == ProgressBarStyle.Marquee)
                {
                    m_cProgressFrm.lblProgressString.Text = "";
                }
            }
        }

        private void SetCancelButtonVisible()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.btnCancel.Visible = this.m_fCancelButtonVisible;
            }
        }

        private void SetTitle()
        {
            if (m_cProgressFrm != null && !m_cProgressFrm.IsDisposed)
            {
                m_cProgressFrm.Text = this.m_FormTitle;
            }
        }

        /// <summary>
        /// Only records the request; the job must poll IsCancel and then call Close itself.
        /// </summary>
        protected void Cancel_Click(object sender, EventArgs e)
        {
            this.m_fIsCancel = true;
        }

        protected void form_Closing(object sender, FormClosingEventArgs e)
        {
            // 【注意】×ボタンで消去されないように実装
            if (!this.m_fIsClose)
            {
                // The close attempt is refused and turned into a cancel request, which the job
                // sees through IsCancel.
                e.Cancel = true;
                this.m_fIsCancel = true;
            }
        }

        protected void form_Activated(object sender, EventArgs e)
        {
            if (m_cProgressFrm != null)
            {
                // Unsubscribes on first showing so the start event is set only once.
                m_cProgressFrm.Shown -= new EventHandler(form_Activated);
                // Releases the Show call that is waiting on the caller's thread; by now
                // m_cProgressFrm is assigned and its handle exists, so Invoke calls made after
                // Show can reach it.
                m_StartEvent.Set();
            }
        }
    }
}
