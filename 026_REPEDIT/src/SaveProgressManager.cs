/*
 * Shows a progress bar for a save only if the save outlasts a delay, and lets the user request an
 * abort. Start arms a WinForms timer with that delay. Each tick, or each outside UpdateProgress
 * call after the delay has passed, goes through the private UpdateProgress. That method first
 * shows the bar and then advances it in wrapping steps. The abort button only sets a flag, which
 * callers see as the return value of UpdateProgress. Stop hides the bar and clears both the flag
 * and the in-progress state.
 */
using System;
using System.Windows.Forms;

using Qualerex.Infra.LogMinfra.Replacement;
using LNGM;

namespace REPEDIT
{
    /// <summary>
    /// Class for displaying save request progress tips.
    /// </summary>
    public class SaveProgressManager
    {
        //fields
        private SyncProgressBar m_progressBar = null;
        private int m_iWaitBeforeShowMs;
        private int m_iExpectedDurationMs;
        private int m_iIntervalDurationMs;
        private int m_iIntervalProgressMs;
        private Timer m_timer;
        private bool m_bProgressShown;
        private TimeSpan m_tsStart;
        private bool m_bInProgress;
        private enAbortState m_enAbortState;

        /// <summary>
        /// Abort state enum.
        /// </summary>
        public enum enAbortState { ABORT, CONTINUE };

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="iWaitBeforeShowMs">Delay before showing the progress bar in ms.</param>
        /// <param name="iExpectedDurationMs">Expected period of time in ms for the requested operation.</param>
        /// <param name="iIntervalDurationMs">Interval duration between progress bar refreshes in ms.</param>
        /// <param name="parentForm">The parent form object</param>
        public SaveProgressManager(Form parentForm, int iWaitBeforeShowMs = 3000, int iExpectedDurationMs = 5000, int iIntervalDurationMs = 1000)
        {
            Log.Debug(PackageID.REPEDIT, string.Format("SaveProgressManager ctor iWaitBeforeShowMs({0}) iExpectedDurationMs({1}) iIntervalDurationMs({2})", iWaitBeforeShowMs, iExpectedDurationMs, iIntervalDurationMs));

            m_progressBar = new SyncProgressBar(
                LanguageSupport.Instance.GetGeneralString("IDS_REP_PROGRESS_TITLE"),
                LanguageSupport.Instance.GetGeneralString("IDS_REP_PROGRESS_MESSAGE"),
                LanguageSupport.Instance.GetGeneralString("IDS_ABORT"),
                false, parentForm);

            m_progressBar.ButtonClick += new EventHandler(m_progressBar_ButtonClick);

            // Each value is raised to at least 1 ms, because Timer.Interval rejects values below 1
            // and the expected duration later serves as a divisor.
            m_iWaitBeforeShowMs = Math.Max(iWaitBeforeShowMs, 1);
            m_iExpectedDurationMs = Math.Max(iExpectedDurationMs, 1);
            m_iIntervalDurationMs = Math.Max(iIntervalDurationMs, 1);

            m_iIntervalProgressMs = 0;
            m_bProgressShown = false;

            m_timer = new Timer();
            m_timer.Tick += new EventHandler(OnTimerTick);

            m_bInProgress = false;
            m_enAbortState = enAbortState.CONTINUE;
        }

        /// <summary>
        /// Start the manager.
        /// </summary>
        public void Start()
        {
            Log.Debug(PackageID.REPEDIT, "Start entered.");

            // The first tick comes after the wait delay. Later outside calls compare the current
            // time with m_tsStart to tell whether that delay has passed.
            m_progressBar.Progress = 0;
            m_timer.Interval = m_iWaitBeforeShowMs;
            m_tsStart = new TimeSpan(DateTime.Now.Ticks);
            m_bInProgress = true;
            m_timer.Start();
        }

        /// <summary>
        /// Stop the manager.
        /// </summary>
        public void Stop()
        {
            Log.Debug(PackageID.REPEDIT, "Stop entered.");

            // The timer is stopped first so that no pending tick can show or advance the bar after
            // it has been hidden.
            m_timer.Stop();

            // Only care if in progress.
            if (m_bInProgress)
            {
                m_progressBar.Progress = 100;
                m_progressBar.EnableButton();
                m_progressBar.Hide();
                m_bProgressShown = false;
            }

            // The abort flag is cleared even when nothing was in progress, so a click from the
            // previous run never carries into the next Start.
            m_enAbortState = enAbortState.CONTINUE;
            m_bInProgress = false;
        }

        /// <summary>
        /// Disable abort button.
        /// </summary>
        public void DisableAbortButton()
        {
            Log.Debug(PackageID.REPEDIT, "DisableAbortButton entered.");
            m_progressBar.DisableButton();
        }

        /// <summary>
        /// Update method.
        /// </summary>
        public enAbortState UpdateProgress()
        {
            // Returns the abort state for the caller to act on; when no save is running, the timer
            // and the bar are left untouched.
            if (m_bInProgress)
            {
                Log.Debug(PackageID.REPEDIT, "UpdateProgress in progress, calling internal update method.");
                UpdateProgress(false);
            }
            else
            {
                Log.Debug(PackageID.REPEDIT, "UpdateProgress not in progress, not calling internal update method.");
            }
            return m_enAbortState;
        }

        /// <summary>
        /// Indicates whether operation is in progress.
        /// </summary>
        public bool IsInProgress
        {
            get { return m_bInProgress; }
        }

        /// <summary>
        /// Callback for Timer Tick event.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            UpdateProgress(true);
        }

        /// <summary>
        /// Internal Update method.
        /// </summary>
        private void UpdateProgress(bool bIsTick)
        {
            // Stopping here and restarting at the end makes the next tick arrive a full interval
            // after this call, whether the call came from the timer or from outside.
            m_timer.Stop();
            TimeSpan tsDelta = new TimeSpan(DateTime.Now.Ticks) - m_tsStart;

            Log.Debug(PackageID.REPEDIT, string.Format("UpdateProgress entered. bIsTick({0}) tsDelta({1})", bIsTick, tsDelta.TotalMilliseconds));

            if (!m_bProgressShown)
            {
                // A tick always counts as expired. An outside call counts only once the time since
                // Start exceeds the wait delay, so earlier outside calls just restart the
                // countdown and postpone showing the bar.
                if (bIsTick || tsDelta.TotalMilliseconds > m_iWaitBeforeShowMs)
                {
                    Log.Debug(PackageID.REPEDIT, "UpdateProgress starting showing the progress bar.");

                    // Start showing the progress bar and change the refresh interval.
                    m_progressBar.Show();
                    m_timer.Interval = m_iIntervalDurationMs;
                    m_bProgressShown = true;
                }
                else
                {
                    Log.Debug(PackageID.REPEDIT, "UpdateProgress pre-show stage, not expired yet.");
                }
            }
            else
            {
                if (bIsTick || tsDelta.TotalMilliseconds > m_iWaitBeforeShowMs)
                {
                    // Progress moves by one interval and wraps at expected plus interval, so it
                    // cycles instead of ending. With 5000 ms expected and a 1000 ms interval the
                    // modulus is 6000, giving 20, 40, 60, 80, 100 and then 0 percent, and so on.
                    m_iIntervalProgressMs = (m_iIntervalProgressMs + m_iIntervalDurationMs) % (m_iExpectedDurationMs + m_iIntervalDurationMs);

                    int iProgress = (int)(((double)m_iIntervalProgressMs / (double)m_iExpectedDurationMs) * 100);

                    Log.Debug(PackageID.REPEDIT, string.Format("UpdateProgress updating, progress({0}).", iProgress));

                    m_progressBar.Progress = iProgress;
                }
                else
                {
                    Log.Debug(PackageID.REPEDIT, "UpdateProgress interval not expired.");
                }
            }

            m_timer.Start();
            Log.Debug(PackageID.REPEDIT, "UpdateProgress restarting timer.");
        }

        /// <summary>
        /// Callback for progress bar ButtonClick event.
        /// </summary>
        private void m_progressBar_ButtonClick(object sender, EventArgs e)
        {
            Log.Debug(PackageID.REPEDIT, "UpdateProgress ABORT was clicked.");
            // Only records the request and does not interrupt the save. Callers see it through
            // UpdateProgress return values until Stop resets it.
            m_enAbortState = enAbortState.ABORT;
        }
    }
}
