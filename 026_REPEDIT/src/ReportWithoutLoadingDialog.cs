/*
 * Asks whether to create a report without loading images and reports the choice as a
 * ReportWithoutLoadResult instead of a DialogResult. The constructor builds the controls and then
 * replaces their designer texts with localized strings. Each of the three buttons stores its own
 * result and closes the form. ShowDialog shows the form modally through the base class and then
 * returns whichever result was stored last.
 */
using LNGM;
using System;
using System.Windows.Forms;
using Infra;

#pragma warning disable IDE0130 // Namespace does not match folder structure
namespace REPEDIT
#pragma warning restore IDE0130 // Namespace does not match folder structure
{
    public class ReportWithoutLoadingDialog : ReportingBaseDialog
    {
        #region Private Fields

        /// <summary>
        /// Holds designer components; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label labelMessage;
        private Button buttonYes;
        private Button buttonNo;
        private Button buttonLoadStudy;

        /// <summary>
        /// Starts as UserAbort, so closing the form without pressing Yes or Load Study still reads
        /// as an abort.
        /// </summary>
        private ReportWithoutLoadResult m_customDialogResult = ReportWithoutLoadResult.UserAbort;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// InitializeComponent must run first, because the label and buttons are null until it
        /// creates them.
        /// </summary>
        public ReportWithoutLoadingDialog()
        {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();

            Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_WITHOUT_IMAGES_TITLE");

            labelMessage.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_WITHOUT_IMAGES_MESSAGE");
            buttonYes.Text = LanguageSupport.Instance.GetGeneralString("IDS_YES");
            buttonNo.Text = LanguageSupport.Instance.GetGeneralString("IDS_NO");
            // Unlike the other texts, this one is read with GetString rather than
            // GetGeneralString.
            buttonLoadStudy.Text = LanguageSupport.Instance.GetString("reporting_load_study_text");
        }

        #endregion Constructors

        #region public override functions

        /// <summary>
        /// The button handlers write the choice through this property, and ShowDialog reads the
        /// same backing field.
        /// </summary>
        public ReportWithoutLoadResult ReportWithoutLoadResult
        {
            get { return m_customDialogResult; }
            set { m_customDialogResult = value; }
        }

        /// <summary>
        /// overload to the base show function 
        /// this function displayes the dialog and returns the result
        /// </summary>
        /// <returns></returns>
        public ReportWithoutLoadResult ShowDialog()
        {
            /// show the base dialog
            ShowDialog(true);

            /// get the user selection: yes / load study / abort
            return m_customDialogResult;
        }

        #endregion public override functions

        #region Event Handlers

        /// <summary>
        /// Records Yes, then closes so that the modal ShowDialog call returns.
        /// </summary>
        private void buttonYes_Click(object sender, EventArgs e)
        {
            this.ReportWithoutLoadResult = ReportWithoutLoadResult.Yes;
            Close();
        }

        /// <summary>
        /// No records the same value as the default, UserAbort.
        /// </summary>
        private void buttonNo_Click(object sender, EventArgs e)
        {
            this.ReportWithoutLoadResult = ReportWithoutLoadResult.UserAbort;
            Close();
        }

        /// <summary>
        /// Records LoadStudy, so the caller can load the study rather than report without it.
        /// </summary>
        private void buttonLoadStudy_Click(object sender, EventArgs e)
        {
            this.ReportWithoutLoadResult = ReportWithoutLoadResult.LoadStudy;
            Close();
        }

        #endregion Event Handlers

        #region Handling Dispose of Reporting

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

        #endregion Handling Dispose of Reporting
        #region Windows Form Designer generated code

        // Required method for Designer support - do not modify
        // the contents of this method with the code editor.
        private void InitializeComponent()
        {
            this.labelMessage = new System.Windows.Forms.Label();
            this.buttonYes = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.buttonLoadStudy = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(26, 28);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(267, 13);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Do you want to create a report without loading images?";
            // 
            // buttonYes
            // 
            this.buttonYes.Location = new System.Drawing.Point(29, 67);
            this.buttonYes.Name = "buttonYes";
            this.buttonYes.Size = new System.Drawing.Size(75, 23);
            this.buttonYes.TabIndex = 1;
            this.buttonYes.Text = "Yes";
            this.buttonYes.UseVisualStyleBackColor = true;
            this.buttonYes.Click += new System.EventHandler(this.buttonYes_Click);
            // 
            // buttonNo
            // 
            this.buttonNo.Location = new System.Drawing.Point(145, 67);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(75, 23);
            this.buttonNo.TabIndex = 2;
            this.buttonNo.Text = "No";
            this.buttonNo.UseVisualStyleBackColor = true;
            this.buttonNo.Click += new System.EventHandler(this.buttonNo_Click);
            // 
            // buttonLoadStudy
            // 
            this.buttonLoadStudy.Location = new System.Drawing.Point(260, 67);
            this.buttonLoadStudy.Name = "buttonLoadStudy";
            this.buttonLoadStudy.Size = new System.Drawing.Size(102, 23);
            this.buttonLoadStudy.TabIndex = 3;
            this.buttonLoadStudy.Text = "Load Study";
            this.buttonLoadStudy.UseVisualStyleBackColor = true;
            this.buttonLoadStudy.Click += new System.EventHandler(this.buttonLoadStudy_Click);
            // 
            // ReportWithoutLoadingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 111);
            this.ControlBox = false;
            this.Controls.Add(this.buttonLoadStudy);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonYes);
            this.Controls.Add(this.labelMessage);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportWithoutLoadingDialog";
            this.Text = " Report Without Loading Images";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
