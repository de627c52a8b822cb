/*
 * Wraps the report print preview in a regeneration dialog. Initialize loads the report with the
 * linked-study and multiple-report flags taken from the processing data. AddControls adds a
 * Generate button and a Link Studies button to the toolbar. Clicking either button raises an event
 * carrying the ReportProcessingData stored by Initialize, so handlers act on the report being
 * previewed. A Generate click disables Generate and the master template combo until the next
 * Initialize, and closing the form raises DialogClosed before the base class closes it.
 */
using System;
using System.Windows.Forms;

using REPCORE;
using REPINFRA;
using System.Drawing;
using LNGM;
using Infra;


namespace REPEDIT
{
    public class ReportRegenerationForm : ReportPrintPreviewForm
    {
        /// <summary>
        /// Carries the processing data from Initialize to subscribers of both GenerateReportClicked
        /// and LinkStudiesClicked, which share this argument type.
        /// </summary>
        public class GenerateReportEventArgs : EventArgs
        {
            public ReportProcessingData ReportProcessingData
            {
                get;
                set;
            }
            public GenerateReportEventArgs(ReportProcessingData reportProcessingData)
            {
                ReportProcessingData = reportProcessingData;
            }

        }

        public delegate void GenerateReportEventHandler(object sender, GenerateReportEventArgs e);
        public event GenerateReportEventHandler GenerateReportClicked;

        public delegate void LinkedStudiesEventHandler(object sender, GenerateReportEventArgs e);
        public event LinkedStudiesEventHandler LinkStudiesClicked;

        public event System.EventHandler DialogClosed;

        /// <summary>
        /// Set by Initialize and passed unchanged into every event argument; clicks made before
        /// Initialize would send null.
        /// </summary>
        protected ReportProcessingData m_ReportProcessingData;
        protected ToolStripButton toolStripButtonGenerateReport;
        protected ToolStripButton toolStripButtonLinkStudies;
        protected ToolStripSeparator toolStripSeparatorGenerateReport;

        public ReportRegenerationForm(Form owner, string cfgEditorPath, string sCurrUser, string sCurrGroup) : base (owner, cfgEditorPath, sCurrUser, sCurrGroup)
        {
        }

        public void Initialize
            (
            ReportProcessingData reportProcessingData,
            IProcessingDocument processingDocument,
            object masterTemplateContainerDataSource,
            IMasterTemplate currentMT,
            System.Windows.Forms.Form ownerForm
            )
        {
            m_ReportProcessingData = reportProcessingData;

			// A linked-study notification is requested when the study is linked, or when
			// configuration forces it even for unlinked studies.
			bool linkedStudySelected = m_ReportProcessingData.MultipleAccessionsManager.IsLinkedStudy() || ComponentInfra.Instance.IEditorConfiguration.LinkedStudiesConfiguration.AlwaysInsertLinkedStudyNotification;

            PrepareInternalReport
                (
                processingDocument, 
                masterTemplateContainerDataSource, 
                currentMT,
                ownerForm,
                false,
                RawData.Empty,
                RawData.Empty,
                linkedStudySelected,
                m_ReportProcessingData.MultipleAccessionsManager.IsMultipleReportForStudy,
                true
                );
            ExportedReportDisplay = true;
            // Re-enables Generate and the template combo after a previous Generate click disabled
            // them, so the same dialog can be initialized again.
            EnableReportRegenerationControls(true);
            EnableLinkStudiesButton(m_ReportProcessingData.MultipleAccessionsManager.EnableMultipleAccessionCommad);
        }

        protected override void AddControls()
        {
            base.AddControls();

            toolStripSeparatorGenerateReport = new ToolStripSeparator();
            // Both items are inserted at index 0, so the Generate button inserted next lands
            // before the separator, giving the order Generate, separator, then the base class
            // items.
            InsertToolStripItem(0, toolStripSeparatorGenerateReport);


            toolStripButtonGenerateReport = new ToolStripButton(LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_DIALOG_GENERATE"));
            InsertToolStripItem(0, toolStripButtonGenerateReport);
            toolStripButtonGenerateReport.Click += new EventHandler(toolStripButtonGenerateReport_Click);

            toolStripButtonLinkStudies = new ToolStripButton(LanguageSupport.Instance.GetGeneralString("IDS_REP_UPDATE_MULTIPLE_ACCESSIONS"));
            toolStripButtonLinkStudies.Image = ReportRegeneration.ReportRegenerationForm.MultipleAccessions;
            AddToolStripItem(toolStripButtonLinkStudies);
            toolStripButtonLinkStudies.Click += toolStripButtonLinkStudies_Click;
            // Starts disabled; only Initialize enables it, from the multiple-accessions manager
            // flag.
            toolStripButtonLinkStudies.Enabled = false;

        }

        public void EnableLinkStudiesButton(bool bEnabled)
        {
            // The button exists only after AddControls, so calls made before then do nothing.
            if (toolStripButtonLinkStudies != null)
            {
                toolStripButtonLinkStudies.Enabled = bEnabled;
            }
        }

        protected override void SetTexts()
        {
            base.SetTexts();
            this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORT_REGENERATION_DIALOG_TITLE");
        }
        protected void toolStripButtonGenerateReport_Click(object sender, System.EventArgs e)
        {
            if (this.GenerateReportClicked != null)
            {
                // The sender forwarded to subscribers is the toolbar button, not this form.
                GenerateReportClicked(sender, new GenerateReportEventArgs(m_ReportProcessingData));
            }
            // Runs after every subscriber has returned, so a second regeneration needs another
            // Initialize call.
            EnableReportRegenerationControls(false);
        }

        protected void toolStripButtonLinkStudies_Click(object sender, System.EventArgs e)
        {
            if (this.LinkStudiesClicked != null)
            {
                LinkStudiesClicked(sender, new GenerateReportEventArgs(m_ReportProcessingData));
            }
        }

        protected void EnableReportRegenerationControls(bool bEnable)
        {
            // Unlike EnableLinkStudiesButton this has no null check, so AddControls must have run
            // first.
            toolStripButtonGenerateReport.Enabled = bEnable;
            toolStripComboBoxMT.Enabled = bEnable;
        }

        protected override void CloseForm()
        {
            if (this.DialogClosed != null)
            {
                // Subscribers receive null for both the sender and the arguments.
                DialogClosed(null, null);
            }
            base.CloseForm();
        }
    }
}
