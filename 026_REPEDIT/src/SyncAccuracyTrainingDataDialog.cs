using System;
using System.Windows.Forms;
using System.ComponentModel;
using REPINFRA;
using System.Threading;
using LNGM;
using UILib;
using REPUI;

namespace REPEDIT
{
 /// <summary>
    /// Provides display of upload Accuracy Training data during logoff or spell command
    /// </summary>
    public class SyncAccuracyTrainingDataDialog : ReportingBaseDialog
    {
        /// <summary>
        /// Chooses which title and message strings the dialog shows.
        /// </summary>
        public enum LoadedFrom
        { 
            PLM,
            SPAT
        }

        private int m_iTimeoutIntervalInMS = 30000;

        public SyncAccuracyTrainingDataDialog(Form parentForm, LoadedFrom loadedFrom, int timeoutIntervalInMS)
        {
            InitializeComponent();

            if (parentForm != null)
            {
                this.Owner = parentForm;
            }

            // Delay before Cancel is enabled; the initializer value of 30000 ms is always replaced
            // by the constructor argument.
            m_iTimeoutIntervalInMS = timeoutIntervalInMS;

            LanguageSupport ls = LanguageSupport.Instance;
            switch (loadedFrom)
            {
                case LoadedFrom.PLM:
                    this.Text = ls.GetMsgString("IDS_REP_PERSONAL_LEXICON_SYNC_DATA_TITLE");
                    this.messageLabel.Text = ls.GetMsgString("IDS_REP_PERSONAL_LEXICON_SYNC_DATA_MSG");
                    break;
                case LoadedFrom.SPAT:
                    this.Text = ls.GetMsgString("IDS_REP_ACCURACY_TRAINER_SYNC_DATA_TITLE");
                    this.messageLabel.Text = ls.GetMsgString("IDS_REP_ACCURACY_TRAINER_SYNC_DATA_MSG");
                    break;
            }

            cancelButton.Text = ls.GetGeneralString("IDS_CANCEL");
            this.MinimizeBox = false;
            this.MaximizeBox = false;
        }

        /// <summary>
        /// Show the main Dialog
        /// </summary>
        /// <returns>DialogResult indicating whether the submit was successful or not</returns>
        public new DialogResult ShowDialog()
        {
            // A new worker and timer are made on each call, and the worker is started before the
            // modal loop, so completion is handled inside ShowDialog(false).
            m_bCanCloseDialog = false;
            m_oWorker = new BackgroundWorker();
            m_oWorker.WorkerSupportsCancellation = true;
            m_oWorker.WorkerReportsProgress = true;

            m_oWorker.DoWork += new DoWorkEventHandler(DoUploadAccuracyTrainingData);
            m_oWorker.ProgressChanged += new ProgressChangedEventHandler(UploadAccuracyTrainingDataProgressChanged);
            m_oWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(UploadAccuracyTrainingDataCompleted);
            m_oWorker.RunWorkerAsync();

            m_oTimeoutTimer = new System.Windows.Forms.Timer();
            m_oTimeoutTimer.Interval = m_iTimeoutIntervalInMS;
            m_oTimeoutTimer.Tick += new EventHandler(TimeoutTimerTick);
            m_oTimeoutTimer.Start();
            return ShowDialog(false);
        }

        /// <summary>
        /// Main bulk of the process, can be run outside a Dialog as well
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DoUploadAccuracyTrainingData(object sender, DoWorkEventArgs e)
        {
            // The thread is kept so cancelButtonClick can abort it, since the upload call gives no
            // way to cancel cooperatively.
            m_oWorkerThread = Thread.CurrentThread;

            AudioFactory.Instance.Speech.SynchronizationManager.OnUploadAccuracyTrainingProgressChanged += new UploadAccuracyTrainingProgressEventHandler(SynchronizationManager_OnUploadAccuracyTrainingProgressChanged);

            try
            {
                // Any exception counts as a failed upload, so the dialog ends with Cancel rather
                // than throwing.
                AudioFactory.Instance.Speech.SynchronizationManager.UploadAccuracyTraining();
                e.Result = true;
            }
            catch
            {
                e.Result = false;
            }

            // Unsubscribing needs a delegate equal to the one added, which matches here because it
            // has the same target and method; this line is skipped if the thread is aborted.
            AudioFactory.Instance.Speech.SynchronizationManager.OnUploadAccuracyTrainingProgressChanged -= new UploadAccuracyTrainingProgressEventHandler(SynchronizationManager_OnUploadAccuracyTrainingProgressChanged);

            // From here on the thread is the pool's again and the completion is on its way, so
            // Cancel no longer aborts it.
            lock (m_oWorkerThreadLock)
            {
                m_oWorkerThread = null;
            }
        }

        /// <summary>
        /// Synchronize manager event for sending progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void SynchronizationManager_OnUploadAccuracyTrainingProgressChanged(object sender, UploadAccuracyTrainingProgressEventArgs args)
        {
            // Raised on the worker thread; ReportProgress moves the value to the UI thread before
            // the progress bar is touched.
            m_oWorker.ReportProgress(args.Progress, args.Status);
        }

        /// <summary>
        /// Event for setting progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UploadAccuracyTrainingDataProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Values outside the bar's Minimum to Maximum, by default 0 to 100, make the setter
            // throw.
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Dialog completion event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UploadAccuracyTrainingDataCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (m_oTimeoutTimer != null)
            {
                m_oTimeoutTimer.Stop();
                m_oTimeoutTimer.Dispose();
                m_oTimeoutTimer = null;
            }

            // This is set before the result and Close so that the FormClosing handler lets the
            // close go through: under Mono setting the result already closes the modal dialog.
            m_bCanCloseDialog = true;

            // Only a boolean true result gives OK; null args from cancel, a missing result or any
            // other type give Cancel.
            if (e != null && e.Result != null && e.Result is bool)
            {
                this.DialogResult = Convert.ToBoolean(e.Result) ? DialogResult.OK : DialogResult.Cancel;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }

            progressBar.Value = 100;

            if (m_oWorker != null)
            {
                m_oWorker.Dispose();
                m_oWorker = null;
            }
            m_oWorkerThread = null;
            this.Close();
        }

        /// <summary>
        /// Prevent dialog closing to guarantee it only closes at the end of the background process
        /// or by the user pressing cancel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SynchronizeAdaptationDataDialogFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes such as Alt+F4 are blocked; closes in code and closes for other
            // reasons go through.
            if (e.CloseReason == CloseReason.UserClosing && !m_bCanCloseDialog)
                e.Cancel = true;
        }

        /// <summary>
        /// Timeout timer for presenting the cancel button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimeoutTimerTick(object sender, EventArgs e)
        {
            // One-shot timer: on the first tick it stops itself and enables Cancel, so Cancel
            // stays disabled for the configured interval.
            if (m_oTimeoutTimer != null)
            {
                m_oTimeoutTimer.Stop();
                m_oTimeoutTimer.Dispose();
                m_oTimeoutTimer = null;
            }
            cancelButton.Enabled = true;
        }

        /// <summary>
        /// Cancel dialog and kill the worker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButtonClick(object sender, EventArgs e)
        {
            // Cancel does nothing unless the worker is running its upload and has recorded its
            // thread; once the upload has returned, the worker's own completion closes the dialog.
            lock (m_oWorkerThreadLock)
            {
                if (m_oWorker != null && m_oWorker.IsBusy && m_oWorkerThread != null)
                {
                    m_oWorkerThread.Abort();
                    m_oWorkerThread = null;
                    m_oWorker.Dispose();
                    m_oWorker = null;
                    // With null args the completion handler sets Cancel and closes, because the
                    // completed event is not relied on once the worker is disposed.
                    this.UploadAccuracyTrainingDataCompleted(this, null);
                }
            }
        }
        System.Threading.Thread m_oWorkerThread;
        readonly object m_oWorkerThreadLock = new object();

        bool m_bCanCloseDialog;

        BackgroundWorker m_oWorker;
        System.Windows.Forms.Timer m_oTimeoutTimer;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.messageLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(12, 34);
            this.progressBar.MarqueeAnimationSpeed = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(404, 23);
            this.progressBar.TabIndex = 0;
            // 
            // messageLabel
            // 
            this.messageLabel.AutoSize = true;
            this.messageLabel.Location = new System.Drawing.Point(12, 18);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(35, 13);
            this.messageLabel.TabIndex = 1;
            this.messageLabel.Text = "label1";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(168, 74);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButtonClick);
            // 
            // UploadAccuracyTrainingDataDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 109);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "UploadAccuracyTrainingDataDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SynchronizeAdaptationDataDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SynchronizeAdaptationDataDialogFormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        // Required designer variable.
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button cancelButton;
        #endregion
    }
}
