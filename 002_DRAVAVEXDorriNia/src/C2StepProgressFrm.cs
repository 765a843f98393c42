/*
 * Shows a fixed-size dialog with two rows of progress: an overall label and bar, then a per-step
 * label, bar and value label, plus a cancel button. The controls are public fields for the owning
 * code to set; the class itself only times the display and handles activation. OnLoad applies
 * IsTopMost and starts the stopwatch that PassTime reads. OnShown raises Activated itself if the
 * system has not, so code waiting on that event is released once the window is up.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVAVEX.DorriNia
{
    /// <summary>
    /// 2段階の進行状況フォーム (C2StepProgressDialog が別スレッドで表示する)
    /// </summary>
    public class C2StepProgressFrm : Form
    {
        public ProgressBar WholeProgressBar;
        public Label lblWholeProcessContents;
        public ProgressBar ProgressBar;
        public Label lblProcessContents;
        public Label lblProgressString;
        public Button btnCancel;

        /// <summary>
        /// Started in OnLoad and never stopped or reset here, so PassTime reads 00:00:00 before the
        /// form loads and keeps counting afterward.
        /// </summary>
        private readonly Stopwatch m_cStopwatch = new Stopwatch();
        /// <summary>
        /// Set by any activation and never cleared, so OnShown's manual raise happens only when no
        /// real activation came first.
        /// </summary>
        private bool m_fActivated;

        /// <summary>最前面に表示するか (表示時に TopMost へ反映)</summary>
        public bool IsTopMost { get; set; }

        /// <summary>表示開始からの経過時間 (hh:mm:ss)</summary>
        public string PassTime
        {
            get
            {
                TimeSpan ts = m_cStopwatch.Elapsed;
                // TotalHours is truncated rather than wrapped at 24, so 25 hours 3 minutes 7
                // seconds prints as 25:03:07, and more than 99 hours gives three hour digits.
                return string.Format("{0:00}:{1:00}:{2:00}", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
            }
        }

        public C2StepProgressFrm()
        {
            this.lblWholeProcessContents = new Label();
            this.WholeProgressBar = new ProgressBar();
            this.lblProcessContents = new Label();
            this.ProgressBar = new ProgressBar();
            this.lblProgressString = new Label();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblWholeProcessContents.Location = new Point(12, 12);
            this.lblWholeProcessContents.Size = new Size(360, 20);
            this.lblWholeProcessContents.Name = "lblWholeProcessContents";

            this.WholeProgressBar.Location = new Point(12, 38);
            this.WholeProgressBar.Size = new Size(360, 20);
            this.WholeProgressBar.Name = "WholeProgressBar";

            this.lblProcessContents.Location = new Point(12, 66);
            this.lblProcessContents.Size = new Size(360, 20);
            this.lblProcessContents.Name = "lblProcessContents";

            this.ProgressBar.Location = new Point(12, 92);
            this.ProgressBar.Size = new Size(310, 20);
            this.ProgressBar.Name = "ProgressBar";

            // The step bar ends at 12 + 310 = 322. This 44-wide label starts at 328 and ends at
            // 372, the same right edge as the 360-wide rows above it.
            this.lblProgressString.Location = new Point(328, 94);
            this.lblProgressString.Size = new Size(44, 18);
            this.lblProgressString.TextAlign = ContentAlignment.MiddleRight;
            this.lblProgressString.Name = "lblProgressString";

            // No click handler is attached in this class, so the button's effect depends on
            // whoever holds the form.
            this.btnCancel.Location = new Point(297, 122);
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.Name = "btnCancel";

            this.ClientSize = new Size(384, 154);
            this.Controls.Add(this.lblWholeProcessContents);
            this.Controls.Add(this.WholeProgressBar);
            this.Controls.Add(this.lblProcessContents);
            this.Controls.Add(this.ProgressBar);
            this.Controls.Add(this.lblProgressString);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "C2StepProgressFrm";
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            // TopMost is copied only here, so IsTopMost must be set before the form loads;
            // changing it later does not affect the window.
            this.TopMost = this.IsTopMost;
            m_cStopwatch.Start();
            base.OnLoad(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            m_fActivated = true;
            base.OnActivated(e);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Without a window manager (X server alone) the window is never activated; the owner
            // waits for Activated, so it is raised once here when the system gave none.
            if (!m_fActivated)
            {
                OnActivated(EventArgs.Empty);
            }
        }
    }
}
