/*
 * Waits at shutdown for the spooler's pending transactions to drain and shows how many have been
 * sent. ShowDialog takes a snapshot of the pending count, sizes the bar to five sub-steps per
 * transaction and starts a one-second poll. Each tick compares the current count with the
 * snapshot, moves the bar and closes with OK once nothing is left. An exception while polling, or
 * the continue button, closes with Abort instead.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT
{
    /// <summary>
    /// Summary description for SpoolerWaitOnShutdownForm.
    /// </summary>
    public class SpoolerWaitOnShutdownForm : ReportingBaseDialog
    {
        private System.Windows.Forms.Timer m_pollSpoolerTimer;
        /// <summary>
        /// Poll period in ms. iSubTicks is the number of bar steps given to each transaction, so
        /// the bar can creep forward between completions.
        /// </summary>
        private const int iTimerInterval = 1000;
        private int m_iOriginalTransactionsCount;
        private const int iSubTicks = 5;
        private int m_iSignedProcess = 0;
        private int m_iTickProgress = 0;

        private System.Windows.Forms.Button buttonContinue;
        private DevComponents.DotNetBar.Controls.ProgressBarX progressBarSpooler;
        private System.Windows.Forms.Label labelSigningProgressText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public SpoolerWaitOnShutdownForm(Form owner)
            : base(owner)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Hides Form.ShowDialog. The timer is created and started before the modal loop begins,
        /// and the final call goes to the ShowDialog(bool) overload.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            Log.Debug(PackageID.REPEDIT, "ShowDialog started.");
            
            m_pollSpoolerTimer = new System.Windows.Forms.Timer();
            m_pollSpoolerTimer.Interval = iTimerInterval;
            m_pollSpoolerTimer.Tick += new EventHandler(pollToSendTimerTick);

            m_iOriginalTransactionsCount = Spooler.Instance.ToSendTransactionCount;
            progressBarSpooler.Maximum = m_iOriginalTransactionsCount * iSubTicks;
            progressBarSpooler.Minimum = 0;
            m_pollSpoolerTimer.Start();
            update_progress_text(0);
            
            Log.Debug(PackageID.REPEDIT, "ShowDialog showing dialog.");
            return ShowDialog(false);
        }

        private void pollToSendTimerTick(object sender, System.EventArgs e)
        {
            Log.Debug(PackageID.REPEDIT, "pollToSendTimerTick started.");
            // The timer is stopped while the spooler is read and restarted only at the end, so
            // ticks never overlap and a closing dialog gets no further ticks.
            m_pollSpoolerTimer.Stop();

            int iToSend = 0;

            try
            {
                iToSend = Spooler.Instance.ToSendTransactionCount;
                int iSignedProcessCandidate = m_iOriginalTransactionsCount - iToSend;

                // A new completion moves the bar to the start of that transaction's slot and
                // resets the sub-step; otherwise the sub-step creeps up to iSubTicks - 1. With 3
                // pending at the start the maximum is 15: one completion gives 5, then 6 through
                // 9, holding at 9 until the next.
                if (iSignedProcessCandidate > m_iSignedProcess)
                {
                    m_iSignedProcess = iSignedProcessCandidate;
                    m_iTickProgress = 0;
                }
                else if (m_iTickProgress < iSubTicks - 1)
                {
                    ++m_iTickProgress;
                }

                int iProgress = m_iSignedProcess * iSubTicks + m_iTickProgress;
                progressBarSpooler.Value = iProgress;
                // The label shows the raw difference from the snapshot, not the highest count the
                // bar has reached.
                update_progress_text(iSignedProcessCandidate);

                if (iToSend == 0)
                {
                    // Pauses 300 ms on the UI thread, then closes with OK. The early return skips
                    // the restart below, so the timer stays stopped.
                    System.Threading.Thread.Sleep(300);
                    this.DialogResult = DialogResult.OK;
                    Close();
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Tick threw an exception.", ex);
                // A failed read ends the wait with Abort, the same result the continue button
                // gives.
                this.DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            m_pollSpoolerTimer.Start();
            Log.Debug(PackageID.REPEDIT, "pollToSendTimerTick ended.");
        }

        private void update_progress_text(int iProgress)
        {
            labelSigningProgressText.Text = String.Format("Signed {0} of {1} pending reports.", iProgress, m_iOriginalTransactionsCount);
        }
        
        private void buttonContinue_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Abort;
            Close();
        }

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
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonContinue = new System.Windows.Forms.Button();
            this.progressBarSpooler = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.labelSigningProgressText = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonContinue
            // 
            this.buttonContinue.Location = new System.Drawing.Point(147, 138);
            this.buttonContinue.Name = "buttonContinue";
            this.buttonContinue.Size = new System.Drawing.Size(156, 23);
            this.buttonContinue.TabIndex = 0;
            this.buttonContinue.Text = "Proceed Without Waiting";
            this.buttonContinue.UseVisualStyleBackColor = true;
            this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
            // 
            // progressBarSpooler
            // 
            this.progressBarSpooler.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressBarSpooler.Location = new System.Drawing.Point(23, 109);
            this.progressBarSpooler.Name = "progressBarSpooler";
            this.progressBarSpooler.Size = new System.Drawing.Size(419, 23);
            this.progressBarSpooler.TabIndex = 2;
            this.progressBarSpooler.Text = "progressBarX1";
            // 
            // labelSigningProgressText
            // 
            this.labelSigningProgressText.AutoSize = true;
            this.labelSigningProgressText.Location = new System.Drawing.Point(20, 81);
            this.labelSigningProgressText.Name = "labelSigningProgressText";
            this.labelSigningProgressText.Size = new System.Drawing.Size(125, 13);
            this.labelSigningProgressText.TabIndex = 3;
            this.labelSigningProgressText.Text = "Signed X out of Y reports";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(270, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "The application is still signing reports in the background.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(274, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "It is recommended to wait until signing reports completes.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(227, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Click the button below if you don\'t wish to wait.";
            // 
            // SpoolerWaitOnShutdownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 170);
            this.ControlBox = false;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelSigningProgressText);
            this.Controls.Add(this.progressBarSpooler);
            this.Controls.Add(this.buttonContinue);
            this.DoubleBuffered = true;
            this.Name = "SpoolerWaitOnShutdownForm";
            this.Text = "Wait For Pending Reports";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
