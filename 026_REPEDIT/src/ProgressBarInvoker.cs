/*
 * Turns IProgressBar calls into ProgressBarEvent notifications: show and progress calls raise
 * visible events carrying a value and text, and hide raises a not-visible event. TimerShow uses a
 * Windows Forms timer to raise the hide event once after the given interval.
 */
using System;
using REPINFRA;
using System.Windows.Forms;

namespace REPEDIT
{
    public class ProgressBarInvoker : IProgressBar
    {
        private Timer VisibilityTimer { get; set; }
        private readonly char[] suffixChars = new char[] { '.', ':' };
        private string Text { get; set; }

        /// <summary>
        /// Write-only setter that reuses the Text stored by the most recent Show; before any Show
        /// that Text is null.
        /// </summary>
        public int Progress
        {
            set
            {
                this.FireProgressBarEvent(new ProgressBarEventArgs(value, Text, true));
            }
        }
        #region IProgressBar Members

        /// <summary>
        /// Strips every trailing '.' and ':' character, so "Loading..." or "Saving:" becomes
        /// "Loading" or "Saving". The trimmed text is kept for later Progress updates.
        /// </summary>
        public void Show(string sText, int iProgress)
        {
            Text = sText.TrimEnd(suffixChars);
            FireProgressBarEvent(new ProgressBarEventArgs(iProgress, Text, true));
        }

        /// <summary>
        /// Unlike Show, passes sText unchanged and does not update the stored Text used by
        /// Progress.
        /// </summary>
        public void TimerShow(int timout, string sText, int iProgress)
        {
            if (this.VisibilityTimer == null)
            {
                this.VisibilityTimer = new Timer();
            }

            this.VisibilityTimer.Interval = timout;
            this.VisibilityTimer.Tick += new EventHandler(this.VisibilityTimer_Tick);

            this.FireProgressBarEvent(new ProgressBarEventArgs(iProgress, sText, true));

            this.VisibilityTimer.Start();
        }

        /// <summary>
        /// Unsubscribes and stops on the first tick, so the hide event is raised once per
        /// TimerShow.
        /// </summary>
        private void VisibilityTimer_Tick(object sender, EventArgs e)
        {
            this.VisibilityTimer.Tick -= new EventHandler(this.VisibilityTimer_Tick);
            this.VisibilityTimer.Stop();
            this.FireProgressBarEvent(new ProgressBarEventArgs(false));
        }

        public void Hide()
        {
            this.FireProgressBarEvent(new ProgressBarEventArgs(false));
        }

        public void Toggle()
        {
        }

        #endregion IProgressBar Members

        public event ProgressBarEventHandler ProgressBarEvent;

        private void FireProgressBarEvent(ProgressBarEventArgs args)
        {
            if (null != this.ProgressBarEvent)
            {
                this.ProgressBarEvent(this, args);
            }
        }
    }
}
