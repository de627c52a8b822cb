using CFGLib;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Infra;
using LNGM;
using REPCORE;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UILib;
using UPLib;
using Talredex;

namespace REPEDIT
{
    /// <summary>
    /// Modal dialog that runs one batch-sign pass on a background worker and mirrors its progress
    /// in a status line, an overall bar and a per-study grid. Only one instance exists, so every
    /// field below must be reset at the start of each run.
    /// </summary>
    public class BatchSignDialog : ReportingBaseDialog
    {
        #region properties

        /// <summary>
        /// Created once by the static constructor and reused for every batch. State left over from
        /// a previous run is cleared in ShowDialog(BatchSignParameters), not here.
        /// </summary>
        private static readonly BatchSignDialog m_dialogInstance;

        private BatchSignBackgroundWorker       m_Worker;

        private List<BatchSignUIJob>            m_BatchSignUIJobs;

        private Dictionary<Guid, BatchSignUIJob> m_BatchSignUIJobsDictionary;

        /// <summary>
        /// Row handle to focus in the grid. It is taken from the worker's container on every
        /// progress report and is not range-checked here.
        /// </summary>
        private int                             m_iCurrentProcessingJobIndex;

        private bool                            m_bShowCancelationMessage;

        /// <summary>
        /// Parsed from configuration once, in the constructor. Applied only when the worker
        /// finishes without being cancelled.
        /// </summary>
        private ClosingMethod                   m_bClosingMethodWhenComplete;

        /// <summary>
        /// Parsed from configuration once, in the constructor. Applied only when the worker reports
        /// e.Cancelled.
        /// </summary>
        private ClosingMethod                   m_bClosingMethodWhenCancel;

        private bool                            m_bIsXButtonEnabledWhileProcessing;

        private bool                            m_bShowProcessingDetailsByDefault;

        private Color                           m_cGridSuccessRowColor;

        private Color                           m_cGridFailureRowColor;

        private Color                           m_cGridWarningRowColor;

        private BindingSource                   m_BindingSource;

        /// <summary>
        /// Guards the worker-raised confirmation box, so a second request event that arrives while
        /// the box is still open does not stack another one.
        /// </summary>
        private bool                            m_bCancellationFormIsVisiable;

        /// <summary>
        /// The status line is always shown as m_sStatusTextBase + m_sStatusTextAddition. The base
        /// holds the "n of total" count for the current transition, and the addition holds the
        /// outcome or pending-cancel suffix.
        /// </summary>
        private string                          m_sStatusTextBase;

        private string                          m_sStatusTextAddition;

        private TransitionID                    m_TransitionId;

        /// <summary>
        /// Copied from the worker's container on each progress report. When false, RefreshDetails
        /// keeps the last completed count instead of recounting.
        /// </summary>
        private bool                            m_bNeedToCalculateNumberOfJobsCompleted;

        private int                             m_iNumberOfJobsCompleted;

        #endregion

        #region enums

        /// <summary>
        /// Behaviour after the worker ends. The same set is used for both the completion setting
        /// and the cancellation setting. The spelling "Closeing" is what the configuration value
        /// "closing" maps to.
        /// </summary>
        private enum ClosingMethod : int { NotClosing, ClosingWithNoErrors, Closeing, CloseAndShowSummary, ClosingWithNoErrorsAndWarnings }

        #endregion

        #region C'tor and singleton

        public static BatchSignDialog Instance
        {
            get
            {
                return m_dialogInstance;
            }
        }

        public BatchSignBackgroundWorker Worker
        {
            get
            {
                return m_Worker;
            }
        }

        /// <summary>
        /// Builds the single instance on first access to the type. Any exception thrown in the
        /// private constructor surfaces as a TypeInitializationException on Instance.
        /// </summary>
        static BatchSignDialog()
        {
            m_dialogInstance = new BatchSignDialog();
        }

        /// <summary>
        /// Reads every configurable option once, builds the grid columns, and wires the worker
        /// events. Configuration changes made after this point are not picked up until the process
        /// restarts.
        /// </summary>
        private BatchSignDialog()
        {
            // These defaults are overwritten below by configuration reads. They only show what a
            // field holds before its read.
            m_bShowCancelationMessage               = true;

            m_bIsXButtonEnabledWhileProcessing      = true;

            m_cGridSuccessRowColor                  = Color.Green;

            m_cGridFailureRowColor                  = Color.Red;

            m_cGridWarningRowColor                  = Color.Yellow;

            m_sStatusTextBase                       = string.Empty;

            m_sStatusTextAddition                   = string.Empty;

            m_TransitionId                          = TransitionID.UNKNOWN_TRNS;

            m_bNeedToCalculateNumberOfJobsCompleted = true;

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - entered");

            InitializeComponent();

            //  set all general strings
            this.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_TITLE");

            this.m_cancelButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_CANCEL");

            this.m_okButton.Text = LanguageSupport.Instance.GetGeneralString("IDS_OK");

            m_okButton.Enabled = false;

            // The Cancel button is the accept button while a run is active. ShowDialog and
            // RunWorkerCompleted switch this back and forth.
            this.AcceptButton = m_cancelButton;

            //  Read custom configurations
            CFG_ITree itree = new UP_ManagerClass();

            // The setting is stored as an int, and any nonzero value means true. When the value is
            // absent the default of 1 applies, so a confirmation is asked before cancelling.
            m_bShowCancelationMessage = Convert.ToBoolean(itree.get_DefaultIntValue("reports\\batch_sign\\show_cancelation_message", 1));

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_bShowCancelationMessage = " + m_bShowCancelationMessage.ToString());

            string bClosingMethodWhenComplete = itree.get_DefaultValue("reports\\batch_sign\\closing_method_when_complete", "not_closing");

            // Unknown or misspelled values fall back to NotClosing, so a bad setting leaves the
            // dialog open rather than closing it unexpectedly.
            switch (bClosingMethodWhenComplete)
            {
                case "not_closing":
                {
                    m_bClosingMethodWhenComplete = ClosingMethod.NotClosing;
                    break;
                }

                case "closing":
                {
                    m_bClosingMethodWhenComplete = ClosingMethod.Closeing;
                    break;
                }

                case "closing_with_no_errors":
                {
                    m_bClosingMethodWhenComplete = ClosingMethod.ClosingWithNoErrors;
                    break;
                }

                case "close_and_show_summary":
                {
                    m_bClosingMethodWhenComplete = ClosingMethod.CloseAndShowSummary;
                    break;
                }
                case "closing_with_no_errors_and_warnings":
                {
                    m_bClosingMethodWhenComplete = ClosingMethod.ClosingWithNoErrorsAndWarnings;
                    break;
                }

                default:
                {
                    m_bClosingMethodWhenComplete = ClosingMethod.NotClosing;
                    break;
                }
            }

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_bClosingMethodWhenComplete = " + m_bClosingMethodWhenComplete.ToString());

            string bClosingMethodWhenCancel = itree.get_DefaultValue("reports\\batch_sign\\closing_method_when_cancel", "not_closing");

            // Same mapping as the completion setting, but applied to the cancelled outcome.
            switch (bClosingMethodWhenCancel)
            {
                case "not_closing":
                {
                    m_bClosingMethodWhenCancel = ClosingMethod.NotClosing;
                    break;
                }

                case "closing":
                {
                    m_bClosingMethodWhenCancel = ClosingMethod.Closeing;
                    break;
                }

                case "closing_with_no_errors":
                {
                    m_bClosingMethodWhenCancel = ClosingMethod.ClosingWithNoErrors;
                    break;
                }

                case "close_and_show_summary":
                {
                    m_bClosingMethodWhenCancel = ClosingMethod.CloseAndShowSummary;
                    break;
                }

                case "closing_with_no_errors_and_warnings":
                {
                    m_bClosingMethodWhenCancel = ClosingMethod.ClosingWithNoErrorsAndWarnings;
                    break;
                }

                default:
                {
                    m_bClosingMethodWhenCancel = ClosingMethod.NotClosing;
                    break;
                }
            }

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_bClosingMethodWhenCancel = " + m_bClosingMethodWhenCancel.ToString());


            // When this is 0, the window close box is silently ignored while the worker is busy
            // (see BatchSignDialog_FormClosing).
            m_bIsXButtonEnabledWhileProcessing = Convert.ToBoolean(itree.get_DefaultIntValue("reports\\batch_sign\\is_x_button_enabled_while_processing", 1));

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_bIsXButtonEnabledWhileProcessing = " + m_bIsXButtonEnabledWhileProcessing.ToString());

            m_bShowProcessingDetailsByDefault = Convert.ToBoolean(itree.get_DefaultIntValue("reports\\batch_sign\\show_processing_details_by_default", 0));

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_bShowProcessingDetailsByDefault = " + m_bShowProcessingDetailsByDefault.ToString());

            // Image index 0 is the collapsed (down) arrow and index 1 is the expanded (up) arrow,
            // matching the key names set in InitializeComponent. m_detailsButton_Click decides the
            // toggle direction by comparing the label text against these same strings.
            if (!m_bShowProcessingDetailsByDefault)
            {
                m_detailsLabel.Text     = LanguageSupport.Instance.GetGeneralString("IDS_MORE_DETAILD");

                m_detailsButton.Image   = (Image)m_imageList.Images[0];

                m_detailsGridControl.Visible = false;
            }
            else
            {
                m_detailsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_LESS_DETAILD");

                m_detailsButton.Image = (Image)m_imageList.Images[1];

                m_detailsGridControl.Visible = true;
            }

            // The configuration format is "R;G;B" in decimal. The fallback colour passed here is
            // identical to the default string, so a malformed value still gives the same colour as
            // no value.
            m_cGridSuccessRowColor = GetGridRowtColor(itree.get_DefaultValue("reports\\batch_sign\\grid_success_row_color", "0;180;0"), Color.FromArgb(0, 180, 0));

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_cGridSuccessRowColor = " + m_cGridSuccessRowColor.ToString());

            m_cGridFailureRowColor = GetGridRowtColor(itree.get_DefaultValue("reports\\batch_sign\\grid_failure_row_color", "255;0;0"), Color.FromArgb(255, 0, 0));

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_cGridFailureRowColor = " + m_cGridFailureRowColor.ToString());

            m_cGridWarningRowColor = GetGridRowtColor(itree.get_DefaultValue("reports\\batch_sign\\grid_warning_row_color", "255;230;0"), Color.FromArgb(255, 230, 0));

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - m_cGridWarningRowColor = " + m_cGridWarningRowColor.ToString());


            //  initializing details grid
            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - set grid columns titles");

            this.patientNameColumn.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_PATIENT_NAME");

            this.patientNameColumn.BestFit();

            this.accessionNumberColumn.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_ACCESSION");

            this.accessionNumberColumn.BestFit();

            this.statusColumn.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_STATUS");

            this.statusColumn.BestFit();

            this.hasLinkedStudiesColumn.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_HAS_LINK_STUDIES");

            this.hasLinkedStudiesColumn.BestFit();

            this.processingStatusColumn.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_STATUS");

            this.progressColumn.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_PROGRESS");

            this.progressColumn.BestFit();

            this.processingErrorReasonColumn.Caption = LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON");

            this.processingErrorReasonColumn.BestFit();

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - create progress bar column");

            // Per-job progress is drawn as a 0..100 bar showing a percent title. The
            // BatchSignUIJob.Progress value bound to this column is expected to be in that range.
            RepositoryItemProgressBar repositoryItemProgressBar = new RepositoryItemProgressBar();

            repositoryItemProgressBar.Minimum        = 0;

            repositoryItemProgressBar.Maximum        = 100;

            repositoryItemProgressBar.ShowTitle      = true;

            repositoryItemProgressBar.PercentView    = true;

            repositoryItemProgressBar.LookAndFeel.UseDefaultLookAndFeel = false;

            repositoryItemProgressBar.LookAndFeel.SetOffice2003Style();

            m_detailsGridControl.RepositoryItems.Add(repositoryItemProgressBar);

            progressColumn.ColumnEdit = repositoryItemProgressBar;

            progressColumn.AppearanceCell.Options.UseBackColor = true;

            progressColumn.AppearanceCell.Options.UseBorderColor = true;

            progressColumn.AppearanceCell.Options.UseForeColor = true;

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - details grid view read font from CFG");

            // Fonts are read from configuration before the row-style handler is attached.
            // UIFactorChanged later replaces the font and row height.
            m_detailsGridView.ReadFontsFromCFG("reports\\appearance\\font");

            // Colours each row by its job's processing status (see UpdateRowStyle).
            m_detailsGridView.RowStyle += UpdateRowStyle;

            m_iNumberOfJobsCompleted = 0;

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - initializing background worker");

            // A single worker is created for the lifetime of the singleton and reused across runs.
            // ShowDialog therefore must not be called while it is still busy.
            m_Worker                = new BatchSignBackgroundWorker();

            m_Worker.WorkerReportsProgress = true;

            m_Worker.WorkerSupportsCancellation = true;

            m_Worker.ProgressChanged += this.ProgressChanged;

            m_Worker.RunWorkerCompleted += this.RunWorkerCompleted;

            // Raised by the worker after RequestCancelAsync so that the yes/no confirmation is
            // shown from the dialog. The cancel button itself only requests cancellation.
            m_Worker.ShowRequestCancellationMessageEvent += this.ShowRequestCancellationMessageEvent;

            // Intercepts every close attempt so the form cannot disappear while the worker is
            // still running.
            this.FormClosing += this.BatchSignDialog_FormClosing;

            m_toolTipController.GetActiveObjectInfo += this.ToolTipController_GetActiveObjectInfo;

            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog() - complete");
        }

        #endregion

        #region methods

        /// <summary>
        /// Parses "R;G;B". Anything other than exactly three parts, a non-numeric part, or a
        /// component outside 0..255 returns defaultColor. Example: "0;180;0" gives (0,180,0), while
        /// "0;180" or "0;300;0" gives the default.
        /// </summary>
        private Color GetGridRowtColor(string values, Color defaultColor)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "GetGridRowtColor() - entered");

            // Convert.ToInt32 throws on text such as "abc", and a null values string throws on
            // Split. The catch below turns both cases into the default colour.
            try
            {
                List<string> rgbValues = values.Split(';').ToList();

                if (rgbValues.Count == 3)
                {
                    int iRed = Convert.ToInt32(rgbValues[0]);

                    if (iRed < 0 || iRed > 255)
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "GetGridRowtColor() - color in cfg is invalid, will set default color");

                        return defaultColor;
                    }

                    int iGreen = Convert.ToInt32(rgbValues[1]);

                    if (iGreen < 0 || iGreen > 255)
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "GetGridRowtColor() - color in cfg is invalid, will set default color");

                        return defaultColor;
                    }

                    int iBlue = Convert.ToInt32(rgbValues[2]);

                    if (iBlue < 0 || iBlue > 255)
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "GetGridRowtColor() - color in cfg is invalid, will set default color");

                        return defaultColor;
                    }

                    Log.Debug(BatchSignPackageID.BatchSign, "GetGridRowtColor() - complete with r=" + iRed.ToString() + " g=" + iGreen.ToString() + " b=" + iBlue.ToString());

                    return Color.FromArgb(iRed, iGreen, iBlue);
                }
                else
                {
                    Log.Debug(BatchSignPackageID.BatchSign, "GetGridRowtColor() - color in cfg is invalid, will set default color");

                    return defaultColor;
                }
            }
            catch
            {
                Log.Debug(BatchSignPackageID.BatchSign, "GetGridRowtColor() - color in cfg is invalid, will set default color");

                return defaultColor;
            }
        }

        /// <summary>
        /// Resets all per-run state, starts the worker, and then blocks in the modal loop until the
        /// form closes. An unsupported transition throws before the worker starts, so no jobs are
        /// processed in that case.
        /// </summary>
        public DialogResult ShowDialog(BatchSignParameters batchSignParameters)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "ShowDialog() - entered");

            m_progressBar.Value = 0;

            m_sStatusTextBase = string.Empty;

            m_sStatusTextAddition = string.Empty;

            m_TransitionId = batchSignParameters.TransitionId;

            // Only these five transitions are supported. The initial text shows 0 completed out of
            // the worklist's study count, until the first progress report replaces it with counts
            // from the job list.
            switch (m_TransitionId)
            {
                case TransitionID.PRELIMINARY_SIGN_TRNS:
                {
                    m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_PRELIMINARY_FORM_STATUS_MESSAGE"), 0, batchSignParameters.WorklistContextWrapper.StudyCount);

                    break;
                }

                case TransitionID.WET_READ:
                {
                    m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_WETREAD_FORM_STATUS_MESSAGE"), 0, batchSignParameters.WorklistContextWrapper.StudyCount);

                    break;
                }

                case TransitionID.ApprovedSign:
                {
                    m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_APPROVED_FORM_STATUS_MESSAGE"), 0, batchSignParameters.WorklistContextWrapper.StudyCount);

                    break;
                }

                case TransitionID.SIGN_TRNS:
                {
                    m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_FINAL_FORM_STATUS_MESSAGE"), 0, batchSignParameters.WorklistContextWrapper.StudyCount);

                    break;
                }

                case TransitionID.REVIEWED:
                {
                    m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_REVIEWED_FORM_STATUS_MESSAGE"), 0, batchSignParameters.WorklistContextWrapper.StudyCount);

                    break;
                }

                default:
                {
                    throw new Exception("Transition is not supported for batch sign");
                }
            }
            
            m_statusLabel.Text = m_sStatusTextBase + m_sStatusTextAddition;

            // Unbinds the previous run's rows before the lists are dropped. Otherwise the grid
            // could still read jobs from the earlier batch.
            m_detailsGridControl.DataSource = null;

            m_detailsGridControl.Update();

            // The two lists and the binding source must all be null here. ProgressChanged rebuilds
            // the job list only when both m_BatchSignUIJobs and m_BindingSource are null.
            m_BatchSignUIJobs = null;

            m_BatchSignUIJobsDictionary = null;

            m_bNeedToCalculateNumberOfJobsCompleted = true;

            m_iNumberOfJobsCompleted = 0;

            m_BindingSource = null;

            m_cancelButton.Enabled = true;

            m_okButton.Enabled = false;

            // Restores the run-time button state, because RunWorkerCompleted of the previous run
            // disabled Cancel and made OK the accept button.
            this.AcceptButton = m_cancelButton;

            // The worker is started before the modal loop. Its ProgressChanged and
            // RunWorkerCompleted events are marshalled to the UI thread and handled once the
            // message loop runs.
            m_Worker.RunWorkerAsync(batchSignParameters);

            return this.ShowDialog(false);
        }

        /// <summary>
        /// Rebuilds the grid font for the new resolution. The row height is the font height plus 70
        /// percent of it, rounded: a 13-pixel font gives 13 + 9 = 22. The column header row is
        /// given the same height.
        /// </summary>
        protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "UIFactorChanged() - entered");

            int bFontSize = m_detailsGridView.GetFontSizeByRes(eRes);

            Font font = new Font(WND_AppearanceObj.Instance.FontName, bFontSize);

            m_detailsGridView.RowHeight = font.Height + Convert.ToInt32(font.Height * 0.7);

            m_detailsGridView.ApplyFont(font);

            m_detailsGridView.ColumnPanelRowHeight = m_detailsGridView.RowHeight;

            // The base class is called after the grid is resized, and the form is re-centred last
            // so that centring uses the final size.
            base.UIFactorChanged(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);

            CenterFormToCurrentScreen();

            Log.Debug(BatchSignPackageID.BatchSign, "UIFactorChanged() - complete");
        }

        //  https://stackoverflow.com/questions/6857368/windows-forms-center-form-to-virtual-ie-virtual-desktop-not-the-physical-monit
        //  https://stackoverflow.com/questions/17490274/c-sharp-open-a-form-in-the-center-of-a-specific-monitor
        protected void CenterFormToCurrentScreen()
        {
            Log.Debug(BatchSignPackageID.BatchSign, "ReallyCenterToScreen() - entered");

            Rectangle screen = System.Windows.Forms.Screen.FromControl(this).WorkingArea;

            // Centres the form within the working area of the screen that holds it. Math.Max pins
            // the left and top edges to the screen's working area when the form is larger than
            // that area, so the title bar stays reachable. Example: a 900-wide form on an 800-wide
            // area at X=0 gets X = max(0, -50) = 0.
            this.Location = new System.Drawing.Point() { X = Math.Max(screen.X, screen.X + (screen.Width - this.Width) / 2), Y = Math.Max(screen.Y, screen.Y + (screen.Height - this.Height) / 2) };

            Log.Debug(BatchSignPackageID.BatchSign, "ReallyCenterToScreen() - complete");
        }

        protected override void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, GRAPHIC_CONTEXT_TYPE eNewType)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "MonitorTypeChanged() - entered");

            // Graphic context types from GCT_GRAYSCALE upward are given the grey palette, and the
            // lower types are given the colour palette. This relies on the enum's declared order.
            if (eNewType >= GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
            {
                m_detailsGridView.ApplyColors(MONITOR_TYPE.PALLETTE_TYPE);
            }
            else
            {
                m_detailsGridView.ApplyColors(MONITOR_TYPE.RGB_TYPE);
            }

            base.MonitorTypeChanged(nNewMonitor, nOldMonitor, eNewType);

            Log.Debug(BatchSignPackageID.BatchSign, "MonitorTypeChanged() - complete");
        }

        #endregion

        #region events

        /// <summary>
        /// Runs on the UI thread when the worker ends. By then the worker no longer reports IsBusy,
        /// so the Close() calls below pass through BatchSignDialog_FormClosing without being
        /// cancelled.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - entered");

            // Forces the bar to full whatever the completed count was, including after a cancel.
            m_progressBar.Value = 100;

            m_cancelButton.Enabled = false;

            m_okButton.Enabled = true;

            this.AcceptButton = m_okButton;

            int iNumberOfJobsSucceeded = 0;

            int iNumberOfJobsFailed = 0;

            int iNumberOfJobsWithWarnings = 0;

            // The list is null if the worker ended before its first progress report. In that case
            // all counts stay 0, and a non-cancelled run reports "complete".
            if (m_BatchSignUIJobs != null)
            {
                foreach (BatchSignUIJob j in m_BatchSignUIJobs)
                {
                    // Jobs that have a parent are linked studies. They are excluded so that each
                    // selected report is counted once in the outcome.
                    if (!j.HasParentJob)
                    {
                        switch (j.ProcessingStatus)
                        {
                            case ProcessingStatusEnum.Complete:
                                {
                                    ++iNumberOfJobsSucceeded;
                                    break;
                                }

                            case ProcessingStatusEnum.Failure:
                                {
                                    ++iNumberOfJobsFailed;
                                    break;
                                }

                            case ProcessingStatusEnum.Ignoring:
                                ++iNumberOfJobsWithWarnings;
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            if (e.Cancelled)
            {
                Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - worker canceled");

                m_sStatusTextAddition = " - " + LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_CANCELED");

                m_statusLabel.Text = m_sStatusTextBase + m_sStatusTextAddition;

                // The cancel-time closing behaviour. The worker's result is not available after a
                // cancel, so the "no errors" modes decide from the job counts.
                switch (m_bClosingMethodWhenCancel)
                {
                    case ClosingMethod.NotClosing:
                        break;

                    case ClosingMethod.Closeing:
                        {
                            this.Close();
                            break;
                        }

                    case ClosingMethod.ClosingWithNoErrors:
                        {
                            if (iNumberOfJobsFailed == 0)
                            {
                                this.Close();
                            }
                            break;
                        }

                    case ClosingMethod.ClosingWithNoErrorsAndWarnings:
                        {
                            // Warnings come from top-level jobs in the Ignoring state. Any
                            // such job keeps the dialog open.
                            if (iNumberOfJobsFailed == 0 && iNumberOfJobsWithWarnings == 0)
                            {
                                this.Close();
                            }
                            break;
                        }

                    case ClosingMethod.CloseAndShowSummary:
                        {                            
                            // The dialog is hidden before the blocking summary box, so only the
                            // summary is visible. It is closed once the box is dismissed.
                            this.Hide();

                            int iRetVal = 0;

                            SEVERITY_LEVEL_TYPE messageSeverityType = SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL;

                            string summaryMessage = CreateSummaryMessage(out messageSeverityType);

                            UIHelper.Instance.MessageBox(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_TITLE"), (int)MSGBOX_PARAM_ENUM.PARAM_OK, summaryMessage, 1, messageSeverityType, ref iRetVal);

                            this.Close();
                            break;
                        }
                }
            }
            else
            {
                // The suffix is chosen by precedence: a worker error, then failures mixed with
                // successes, then failures only, then warnings, then a clean completion. A run
                // where every counted job failed, or where there were no counted jobs but some
                // failures, reports "failed".
                if (e.Error != null)
                {
                    Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - worker ended with error: " + e.Error.Message);

                    m_sStatusTextAddition = " - " + LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_FAILED");
                }
                else if (iNumberOfJobsFailed > 0)
                {
                    if (iNumberOfJobsSucceeded > 0)
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - worker complete with errors");

                        m_sStatusTextAddition = " - " + LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_COMPLETE_WITH_ERRORS");
                    }
                    else
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - worker complete failed");

                        m_sStatusTextAddition = " - " + LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_FAILED");
                    }
                }
                else
                {
                    if(iNumberOfJobsWithWarnings > 0)
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - worker complete with warning");

                        m_sStatusTextAddition = " - " + LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_COMPLETE_WITH_WARNINGS");
                    }
                    else
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - worker complete with no errors");

                        m_sStatusTextAddition = " - " + LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_COMPLETE");
                    }
                }

                m_statusLabel.Text = m_sStatusTextBase + m_sStatusTextAddition;

                // The completion-time closing behaviour. A null e.Result is treated like success
                // and closes the dialog, while a worker error keeps it open in the "no errors" modes.
                switch (m_bClosingMethodWhenComplete)
                {
                    case ClosingMethod.Closeing:
                        {
                            this.Close();
                            break;
                        }

                    case ClosingMethod.ClosingWithNoErrors:
                        {
                            if (e.Error != null || e.Result != null)
                            {
                                if (e.Error == null && (bool)e.Result)
                                {
                                    this.Close();
                                }
                            }
                            else
                            {
                                this.Close();
                            }
                            break;
                        }

                    case ClosingMethod.ClosingWithNoErrorsAndWarnings:
                        {
                            if (e.Error != null || e.Result != null)
                            {
                                if (e.Error == null && (bool)e.Result && iNumberOfJobsWithWarnings == 0)
                                {
                                    this.Close();
                                }
                            }
                            else
                            {
                                this.Close();
                            }
                            break;
                        }

                    case ClosingMethod.CloseAndShowSummary:
                        {
                            this.Hide();

                            int iRetVal = 0;

                            SEVERITY_LEVEL_TYPE messageSeverityType = SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL;

                            string summaryMessage = CreateSummaryMessage(out messageSeverityType);

                            UIHelper.Instance.MessageBox(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_TITLE"), (int)MSGBOX_PARAM_ENUM.PARAM_OK, summaryMessage, 1, messageSeverityType, ref iRetVal);

                            this.Close();
                            break;
                        }

                    case ClosingMethod.NotClosing:
                        {
                            //  do nothing
                            break;
                        }
                }
            }

            Log.Debug(BatchSignPackageID.BatchSign, "RunWorkerCompleted() event - complete");
        }

        /// <summary>
        /// Called for every worker report. The first report builds the UI copy of the job list, and
        /// later reports copy changed fields into that copy. The grid is bound only to this copy,
        /// never to the worker's own jobs.
        /// </summary>
        private void ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "ProgressChanged() event - entered");

            // e.UserState must be a BatchSignContainer, or the cast throws. The container is
            // locked while it is read because the worker thread also updates it.
            BatchSignContainer currentBatchSignContainer = (BatchSignContainer)e.UserState;

            lock (currentBatchSignContainer)
            {
                m_bNeedToCalculateNumberOfJobsCompleted = currentBatchSignContainer.NeedToCalculateNumberOfJobsCompleted;

                m_iCurrentProcessingJobIndex = currentBatchSignContainer.CurrentProcessingJobIndex;

                // Both must be null, which ShowDialog guarantees at the start of a run. On the
                // first report the rows are only created, not updated, so their values come from
                // the BatchSignUIJob(job) constructor.
                if (m_BatchSignUIJobs == null && m_BindingSource == null)
                {
                    m_BatchSignUIJobs = new List<BatchSignUIJob>();

                    m_BatchSignUIJobsDictionary = new Dictionary<Guid, BatchSignUIJob>();

                    if(currentBatchSignContainer != null)
                    { 
                        foreach (BatchSignJob job in currentBatchSignContainer.BatchSignJobs)
                        {
                            BatchSignUIJob bsuiJob = new BatchSignUIJob(job);

                            m_BatchSignUIJobs.Add(bsuiJob);

                            // Dictionary.Add throws on a repeated job Id. Job Ids within one
                            // container are therefore expected to be unique.
                            m_BatchSignUIJobsDictionary.Add(bsuiJob.Id, bsuiJob);
                        }
                    }
                }
                else
                {
                    UpdateData(currentBatchSignContainer);
                }
            }

            RefreshDetails();

            Log.Debug(BatchSignPackageID.BatchSign, "ProgressChanged() event - complete");
        }

        /// <summary>
        /// Called while the container lock is held. Each field is copied so that the grid reads
        /// UI-owned values and never touches the worker's objects outside the lock.
        /// </summary>
        private void UpdateData(BatchSignContainer currentBatchSignContainer)
        {
            foreach (BatchSignJob job in currentBatchSignContainer.BatchSignJobs)
            {
                BatchSignUIJob bsuiJob;

                if (m_BatchSignUIJobsDictionary.TryGetValue(job.Id, out bsuiJob))
                {
                    // Fresh string instances are built from the worker's strings. A null StatusSTR
                    // or other source string throws here.
                    bsuiJob.StatusSTR                       = new string(job.StatusSTR.ToCharArray());

                    bsuiJob.HasLinkedStudies                = job.HasLinkedStudies;

                    bsuiJob.HasLinkedStudiesSTR             = new string(job.HasLinkedStudiesSTR.ToCharArray());

                    bsuiJob.HasLinkedStudiesToolTipSTR      = new string(job.HasLinkedStudiesToolTipSTR.ToCharArray());

                    bsuiJob.LinkedStudiesAccessionsAndDates = new List<string>(job.LinkedStudiesAccessionsAndDates);

                    bsuiJob.ProcessingStatus                = job.ProcessingStatus;

                    bsuiJob.ProcessingStatusSTR             = new string(job.ProcessingStatusSTR.ToCharArray());

                    bsuiJob.Progress                        = job.Progress;

                    bsuiJob.ProcessingErrorReasonCode       = job.ProcessingErrorReasonCode;

                    bsuiJob.ProcessingErrorReasonForUI      = job.ProcessingErrorReasonForUI;

                    // A job with a parent is a linked study. The parent's status is stored so that
                    // UpdateRowStyle can colour the linked row like its parent.
                    bsuiJob.HasParentJob                    = ( job.ParentJob != null ) ? true : false;

                    if ( bsuiJob.HasParentJob )
                    {
                        bsuiJob.ParentJobProcessingStatus = job.ParentJob.ProcessingStatus;
                    }
                }
                else
                {
                    // A job that was not seen before is appended. The binding source is cleared so
                    // that RefreshDetails rebinds the grid to the enlarged list instead of only
                    // resetting its bindings.
                    m_BindingSource = null;

                    BatchSignUIJob bsuiJobNew = new BatchSignUIJob(job);

                    m_BatchSignUIJobs.Add(bsuiJobNew);

                    m_BatchSignUIJobsDictionary.Add(bsuiJobNew.Id, bsuiJobNew);
                }
            }
        }
        
        /// <summary>
        /// Pushes the UI job list into the grid, recomputes the "n of total" status text and the
        /// overall bar, and re-fits the column widths. It is called after every progress report and
        /// whenever the details pane is opened.
        /// </summary>
        private void RefreshDetails()
        {
            Log.Debug(BatchSignPackageID.BatchSign, "RefreshDetails() - entered");

            if (m_BatchSignUIJobs != null)
            {
                // A new binding source is created only on the first refresh or after UpdateData
                // added rows. Otherwise ResetBindings(false) repaints values without a schema
                // change.
                if (m_BindingSource == null)
                {
                    m_BindingSource = new BindingSource();

                    m_BindingSource.DataSource = m_BatchSignUIJobs;

                    m_detailsGridControl.DataSource = m_BindingSource;

                    m_detailsGridControl.Refresh();

                    Log.Debug(BatchSignPackageID.BatchSign, "RefreshDetails() - created BindingSource for BatchSignContainer.BatchSignJobs");
                }
                else
                {
                    m_BindingSource.ResetBindings(false);

                    m_detailsGridControl.Update();
                }

                //  Select current processing report in details grid                
                m_detailsGridView.FocusedRowHandle = m_detailsGridView.GetRowHandle(m_iCurrentProcessingJobIndex);
            }
            else
            {
                m_detailsGridControl.DataSource = null;

                m_detailsGridControl.Update();

                Log.Debug(BatchSignPackageID.BatchSign, "RefreshDetails() - BatchSignContainer is empty will clear details grid");
            }

            // The completed count is recounted only when the worker asks for it. Otherwise the
            // last value is kept, and that value also drives the bar below.
            if ( m_bNeedToCalculateNumberOfJobsCompleted )
            {
                m_iNumberOfJobsCompleted = CalculateNumberOfJobsCompleted();
            }

            m_sStatusTextBase = string.Empty;

            if ( m_BatchSignUIJobs != null )
            {
                // Uses the same format strings as ShowDialog, with the real completed count and
                // the list size. An unsupported transition leaves only the suffix text.
                switch ( m_TransitionId )
                {
                    case TransitionID.SIGN_TRNS:
                    {
                        m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_FINAL_FORM_STATUS_MESSAGE"), m_iNumberOfJobsCompleted, m_BatchSignUIJobs.Count);

                        break;
                    }

                    case TransitionID.PRELIMINARY_SIGN_TRNS:
                    {
                        m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_PRELIMINARY_FORM_STATUS_MESSAGE"), m_iNumberOfJobsCompleted, m_BatchSignUIJobs.Count);

                        break;
                    }

                    case TransitionID.WET_READ:
                    {
                        m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_WETREAD_FORM_STATUS_MESSAGE"), m_iNumberOfJobsCompleted, m_BatchSignUIJobs.Count);

                        break;
                    }

                    case TransitionID.ApprovedSign:
                    {
                        m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_APPROVED_FORM_STATUS_MESSAGE"), m_iNumberOfJobsCompleted, m_BatchSignUIJobs.Count);

                        break;
                    }

                    case TransitionID.REVIEWED:
                    {
                        m_sStatusTextBase = string.Format(LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_TO_REVIEWED_FORM_STATUS_MESSAGE"), m_iNumberOfJobsCompleted, m_BatchSignUIJobs.Count);

                        break;
                    }
                    default:
                    {
                        m_sStatusTextBase = string.Empty;

                        break;
                    }
                }
            }

            m_statusLabel.Text = m_sStatusTextBase + m_sStatusTextAddition;

            if ( m_BatchSignUIJobs != null && m_BatchSignUIJobs.Count > 0 )
            {
                // The bar shows the completed share of all rows, including linked ones, truncated
                // toward zero. Example: 3 of 8 gives 37. An empty list sets the bar to 0 instead
                // of dividing by zero.
                m_progressBar.Value = (int)(((float)m_iNumberOfJobsCompleted / (float)m_BatchSignUIJobs.Count) * 100);
            }
            else
            {
                m_progressBar.Value = 0;
            }

            Log.Debug(BatchSignPackageID.BatchSign, "RefreshDetails() - ProgressStatus = " + m_sStatusTextBase + " , ProgressPercentage = " + m_progressBar.Value.ToString());

            if ( m_detailsGridView != null && m_detailsGridView.Columns.Count > 0 )
            {
                foreach ( GridColumn column in m_detailsGridView.Columns )
                {
                    // The progress and error-reason columns keep their designer widths. Every
                    // other column is fitted to its content plus a 10-pixel margin, and capped at
                    // that width so it cannot be widened past its content.
                    if ( column != progressColumn && column != processingErrorReasonColumn )
                    {
                        int iWidth      = m_detailsGridView.CalcColumnBestWidth(column);

                        column.MaxWidth = iWidth + 10;

                        column.Width     = iWidth + 10;
                    }
                }
            }

            Log.Debug(BatchSignPackageID.BatchSign, "RefreshDetails() - complete");
        }

        /// <summary>
        /// Counts every row, linked ones included, whose status is final: Ignoring, Complete,
        /// Failure or Canceled. Idle, Processing and Linked rows are not counted.
        /// </summary>
        private int CalculateNumberOfJobsCompleted()
        {
            int iNumberOfJobsCompleted = 0;

            if ( m_BatchSignUIJobs != null )
            {
                foreach ( BatchSignUIJob job in m_BatchSignUIJobs )
                {
                    switch ( job.ProcessingStatus )
                    {
                        case ProcessingStatusEnum.Ignoring:
                        case ProcessingStatusEnum.Complete:
                        case ProcessingStatusEnum.Failure:
                        case ProcessingStatusEnum.Canceled:
                        {
                            ++iNumberOfJobsCompleted;

                            break;
                        }

                        default:
                        {
                            break;
                        }
                    }
                }
            }

            return iNumberOfJobsCompleted;
        }

        /// <summary>
        /// Row handles are mapped to indexes into m_BatchSignUIJobs through the view, so sorting
        /// and filtering are respected. Negative handles, such as the auto-filter row, are skipped.
        /// </summary>
        private void UpdateRowStyle(object sender, RowStyleEventArgs e)
        {
            if ( e.RowHandle >=0 && m_BatchSignUIJobs != null )
            {
                switch ( m_BatchSignUIJobs[m_detailsGridView.GetDataSourceRowIndex(e.RowHandle)].ProcessingStatus )
                {
                    // Processing rows, and any status not listed here, keep the grid's default
                    // appearance.
                    case ProcessingStatusEnum.Processing:
                        {
                            break;
                        }

                    case ProcessingStatusEnum.Complete:
                        {
                            e.Appearance.BackColor = m_cGridSuccessRowColor;

                            e.Appearance.BackColor2 = Color.SeaShell;

                            break;
                        }

                    case ProcessingStatusEnum.Failure:
                        {
                            e.Appearance.BackColor = m_cGridFailureRowColor;

                            e.Appearance.BackColor2 = Color.SeaShell;

                            break;
                        }

                    // A linked row has no outcome of its own, so it takes the colour of its parent
                    // job's status.
                    case ProcessingStatusEnum.Linked:
                        {
                            switch (m_BatchSignUIJobs[m_detailsGridView.GetDataSourceRowIndex(e.RowHandle)].ParentJobProcessingStatus)
                            {
                                case ProcessingStatusEnum.Processing:
                                {
                                    break;
                                }

                                case ProcessingStatusEnum.Complete:
                                {
                                        e.Appearance.BackColor = m_cGridSuccessRowColor;

                                        e.Appearance.BackColor2 = Color.SeaShell;

                                    break;
                                }

                                case ProcessingStatusEnum.Failure:
                                {
                                        e.Appearance.BackColor = m_cGridFailureRowColor;

                                        e.Appearance.BackColor2 = Color.SeaShell;

                                    break;
                                }

                                case ProcessingStatusEnum.Ignoring:
                                case ProcessingStatusEnum.Canceled:
                                {
                                        e.Appearance.BackColor = m_cGridWarningRowColor;

                                        e.Appearance.BackColor2 = Color.SeaShell;

                                    break;
                                }
                            }

                            break;
                        }

                    case ProcessingStatusEnum.Ignoring:
                    case ProcessingStatusEnum.Canceled:
                        {
                            e.Appearance.BackColor = m_cGridWarningRowColor;

                            e.Appearance.BackColor2 = Color.SeaShell;

                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Disables Cancel at once so it cannot be pressed again while a request is pending. When
        /// confirmation is configured, this only raises a request, and the worker later raises
        /// ShowRequestCancellationMessageEvent to ask the user. Without confirmation the worker is
        /// cancelled directly.
        /// </summary>
        private void m_cancelButton_Click(object sender, EventArgs e)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "m_cancelButton_Click() event - entered");

            m_cancelButton.Enabled = false;

            m_sStatusTextAddition = " - " + LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_PENDING_CANCELLATION");

            m_statusLabel.Text = m_sStatusTextBase + m_sStatusTextAddition;

            if (m_bShowCancelationMessage)
            {
                m_Worker.RequestCancelAsync();

                Log.Debug(BatchSignPackageID.BatchSign, "m_cancelButton_Click() event - the user requests to cancele the batch... waiting for user response");
            }
            else
            {
                m_Worker.CancelAsync();

                Log.Debug(BatchSignPackageID.BatchSign, "m_cancelButton_Click() event - the user canceled the batch");
            }
        }
        
        /// <summary>
        /// Shows the confirmation at most once at a time, and only while a cancellation request is
        /// still pending. Answering "no" withdraws the request and restores both the Cancel button
        /// and the status line.
        /// </summary>
        private void ShowRequestCancellationMessageEvent(object sender, EventArgs e)
        {
            if(!m_bCancellationFormIsVisiable && m_Worker.RequestCancellationPending)
            { 
                m_bCancellationFormIsVisiable = true;

                int iRetVal = 0;

                // BTN_DEFAULT2 makes the second button ("No") the default, so pressing Enter does
                // not cancel the batch.
                UIHelper.Instance.MessageBoxWithParent(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_CANCEL"), (int)(BTN_STYLES.BTN_YES | BTN_STYLES.BTN_NO | BTN_STYLES.BTN_DEFAULT2), SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION, Handle, ref iRetVal);

                if (iRetVal == (int)eDialogResult.YES)
                {
                    m_Worker.CancelAsync();

                    m_cancelButton.Enabled = false;

                    Log.Debug(BatchSignPackageID.BatchSign, "RequestCancellationApproval() event - the user canceled the batch");
                }
                else
                {
                    m_Worker.AbortRequestCancelAsync();                    

                    m_cancelButton.Enabled = true;

                    m_sStatusTextAddition = string.Empty;

                    m_statusLabel.Text = m_sStatusTextBase + m_sStatusTextAddition;

                    Log.Debug(BatchSignPackageID.BatchSign, "RequestCancellationApproval() event - the user did not canceled the batch");
                }

                m_bCancellationFormIsVisiable = false;
            }
        }

        private void m_okButton_Click(object sender, EventArgs e)
        {
            this.Close();

            Log.Debug(BatchSignPackageID.BatchSign, "m_okButton_Click() event - the user closed the batch sign dialog");
        }

        /// <summary>
        /// The direction of the toggle is decided from the label's current text, so the label must
        /// always hold exactly one of the two localized strings set here and in the constructor.
        /// </summary>
        private void m_detailsButton_Click(object sender, EventArgs e)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "m_detailsButton_Click() event - entered");

            if (m_detailsLabel.Text == LanguageSupport.Instance.GetGeneralString("IDS_MORE_DETAILD"))
            {
                m_detailsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_LESS_DETAILD");

                m_detailsButton.Image = (Image)m_imageList.Images[1];

                m_detailsGridControl.Visible = true;

                // The grid is refreshed on expand because progress reports may have arrived while
                // it was hidden.
                RefreshDetails();

                Log.Debug(BatchSignPackageID.BatchSign, "m_detailsButton_Click() event - closing details control");
            }
            else
            {
                m_detailsLabel.Text = LanguageSupport.Instance.GetGeneralString("IDS_MORE_DETAILD");

                m_detailsButton.Image = (Image)m_imageList.Images[0];

                m_detailsGridControl.Visible = false;

                Log.Debug(BatchSignPackageID.BatchSign, "m_detailsButton_Click() event - opening details control");
            }
        }

        /// <summary>
        /// While the worker is busy every close is refused. The X button then either does nothing
        /// (when disabled by configuration) or acts as a cancel, with or without confirmation. The
        /// form only closes after RunWorkerCompleted, through the configured closing behaviour or
        /// the OK button.
        /// </summary>
        private void BatchSignDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog_FormClosing() event - entered");

            if (Worker.IsBusy == true )
            {
                //   form can't be closed until worker finishes

                e.Cancel = true;

                if ( m_bIsXButtonEnabledWhileProcessing == false )
                {
                    return;
                }

                if (m_bShowCancelationMessage)
                {
                    int iRetVal = 0;

                    UIHelper.Instance.MessageBoxWithParent(string.Empty, 0, LanguageSupport.Instance.GetMsgString("IDS_REP_BATCH_SIGN_CANCEL"), (int)(BTN_STYLES.BTN_YES | BTN_STYLES.BTN_NO | BTN_STYLES.BTN_DEFAULT2), SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION, Handle, ref iRetVal);

                    if (iRetVal == (int)eDialogResult.YES)
                    {
                        m_Worker.CancelAsync();

                        m_cancelButton.Enabled = false;

                        Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog_FormClosing() event - the user canceled the batch");
                    }
                    else
                    {
                        Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog_FormClosing() event - the user did not canceled the batch");
                    }
                }
                else
                {
                    m_Worker.CancelAsync();

                    m_cancelButton.Enabled = false;

                    Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog_FormClosing() event - the user canceled the batch");
                }
            }
            else
            {
                Log.Debug(BatchSignPackageID.BatchSign, "BatchSignDialog_FormClosing() event - the worker is not busy so the form will be closed");
            }
        }

        /// <summary>
        /// Builds the text for the summary box. The order is: an outcome headline, the selection
        /// size for the transition, the linked-study count, and then per-status lists in the order
        /// canceled, completed, ignored, failed. The severity is returned through messageType. This
        /// method expects m_BatchSignUIJobs to be non-null.
        /// </summary>
        private string CreateSummaryMessage(out SEVERITY_LEVEL_TYPE messageType)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "CreateSummaryMessage() - entered");

            StringBuilder bStrBuilder = new StringBuilder();

            int iNumberOfLinked = 0;

            List<string> canceledJobsSummaryMessages = new List<string>();

            List<string> completedJobsSummaryMessages = new List<string>();

            List<string> failedJobsSummaryMessages = new List<string>();

            List<string> ignoredJobsSummaryMessages = new List<string>();

            foreach (BatchSignUIJob job in m_BatchSignUIJobs)
            {
                // Linked studies are only counted here. They appear under their parent job through
                // CreateJobSummaryMessage, not as separate lines.
                if ( job.HasParentJob )
                {
                    ++iNumberOfLinked;

                    continue;
                }

                switch ( job.ProcessingStatus )
                {
                    case ProcessingStatusEnum.Idle:
                        continue;

                    case ProcessingStatusEnum.Linked:
                        continue;

                    case ProcessingStatusEnum.Canceled:
                    {
                        canceledJobsSummaryMessages.Add(CreateJobSummaryMessage(job));

                        break;
                    }

                    case ProcessingStatusEnum.Complete:
                    {
                        completedJobsSummaryMessages.Add(CreateJobSummaryMessage(job));

                        break;
                    }

                    case ProcessingStatusEnum.Failure:
                    {
                        failedJobsSummaryMessages.Add(CreateJobSummaryMessage(job));

                        break;
                    }

                    case ProcessingStatusEnum.Ignoring:
                    {
                        ignoredJobsSummaryMessages.Add(CreateJobSummaryMessage(job));

                        break;
                    }
                    default:
                    {
                        break;
                    }
                }
            }

            // Any canceled job makes the headline "canceled" with warning severity, regardless of
            // failures. Without cancellations, the precedence is the same as the status suffix in
            // RunWorkerCompleted.
            if (canceledJobsSummaryMessages.Count > 0)
            {
                bStrBuilder.AppendLine(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_CANCELED"));

                messageType = SEVERITY_LEVEL_TYPE.SEVERITY_WARNING;
            }
            else
            {
                //  faild
                if (failedJobsSummaryMessages.Count > 0)
                {
                    //  complete with errors
                    if (completedJobsSummaryMessages.Count > 0)
                    {
                        bStrBuilder.AppendLine(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_COMPLETE_WITH_ERRORS"));

                        messageType = SEVERITY_LEVEL_TYPE.SEVERITY_WARNING;
                    }
                    //  failed
                    else
                    {
                        bStrBuilder.AppendLine(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_FAILED"));

                        messageType = SEVERITY_LEVEL_TYPE.SEVERITY_ERROR;
                    }
                }
                else
                {
                    if (ignoredJobsSummaryMessages.Count > 0)
                    { 
                        bStrBuilder.AppendLine(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_COMPLETE_WITH_WARNINGS"));

                        messageType = SEVERITY_LEVEL_TYPE.SEVERITY_WARNING;
                    }
                    else
                    {
                        //  complete
                        bStrBuilder.AppendLine(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_COMPLETE"));

                        messageType = SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL;
                    }
                }
            }

            // Only four transitions have a selection line. REVIEWED adds
            // none. The count is the full list size, including linked rows.
            switch (m_TransitionId)
            {
                case TransitionID.SIGN_TRNS:
                    {
                        bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_SELECTION_FINAL"), m_BatchSignUIJobs.Count));

                        break;
                    }

                case TransitionID.PRELIMINARY_SIGN_TRNS:
                    {
                        bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_SELECTION_PRELIMINARY"), m_BatchSignUIJobs.Count));

                        break;
                    }

                case TransitionID.WET_READ:
                    {
                        bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_SELECTION_WETREAD"), m_BatchSignUIJobs.Count));

                        break;
                    }

                case TransitionID.ApprovedSign:
                    {
                        bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_SELECTION_APPROVED"), m_BatchSignUIJobs.Count));

                        break;
                    }
            }

            if (iNumberOfLinked > 0)
            {
                // The singular case uses its own string instead of the plural format, so "1" is
                // never shown with plural wording.
                if ( iNumberOfLinked == 1)
                {
                    bStrBuilder.AppendLine(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_SELECTION_ONE_LINKED"));
                }
                else
                {
                    bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_SELECTION_MULTIPLE_LINKED"), iNumberOfLinked));
                }
            }

            if ( canceledJobsSummaryMessages.Count > 0 )
            {
                bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_CANCELED_LINE"), canceledJobsSummaryMessages.Count));

                foreach ( string msg in canceledJobsSummaryMessages )
                {
                    bStrBuilder.AppendLine(msg);
                }
            }

            if ( completedJobsSummaryMessages.Count > 0 )
            {
                bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_COMPLETED_LINE"), completedJobsSummaryMessages.Count));

                foreach ( string msg in completedJobsSummaryMessages )
                {
                    bStrBuilder.AppendLine(msg);
                }
            }

            if ( ignoredJobsSummaryMessages.Count > 0 )
            {
                bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_IGNORED_LINE"), ignoredJobsSummaryMessages.Count));

                foreach ( string msg in ignoredJobsSummaryMessages )
                {
                    bStrBuilder.AppendLine(msg);
                }
            }

            if ( failedJobsSummaryMessages.Count > 0 )
            {
                bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_FAILED_LINE"), failedJobsSummaryMessages.Count));

                foreach ( string msg in failedJobsSummaryMessages )
                {
                    bStrBuilder.AppendLine(msg);
                }

                // A blank line separates the failed list from the request to contact the
                // administrator.
                bStrBuilder.AppendLine();

                bStrBuilder.AppendLine(string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_CONTACT_ADMIN"), failedJobsSummaryMessages.Count));
            }

            Log.Debug(BatchSignPackageID.BatchSign, "CreateSummaryMessage() - complete with message = " + bStrBuilder.ToString());

            return bStrBuilder.ToString();
        }

        /// <summary>
        /// Formats one bullet line as accession number and patient name, with the error reason only
        /// when one is set and the job was not ignored or canceled. Each linked study follows on
        /// its own line.
        /// </summary>
        private string CreateJobSummaryMessage(BatchSignUIJob job)
        {
            Log.Debug(BatchSignPackageID.BatchSign, "CreateJobSummaryMessage() - entered [StudyInstanceUID=" + job.StudyInstanceUID + "].");

            string strJob = string.Empty;

            if ( job.HasLinkedStudies )
            {
                if ( job.ProcessingErrorReasonCode != ReportProcessingErrorReasonCodeEnum.None && job.ProcessingStatus != ProcessingStatusEnum.Ignoring && job.ProcessingStatus != ProcessingStatusEnum.Canceled )
                {
                    strJob = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_JOB_WITH_ERROR_WITH_LINKED"), " •", job.AccessionNumber, job.PatientName, job.ProcessingErrorReasonForUI);
                }
                else
                {
                    strJob = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_JOB_WITH_LINKED"), " •", job.AccessionNumber, job.PatientName);
                }

                foreach ( string l in job.LinkedStudiesAccessionsAndDates )
                {
                    strJob += "\n" + string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_LINKED_JOB"), l);
                }
            }
            else
            {
                if ( job.ProcessingErrorReasonCode != ReportProcessingErrorReasonCodeEnum.None && job.ProcessingStatus != ProcessingStatusEnum.Ignoring && job.ProcessingStatus != ProcessingStatusEnum.Canceled )
                {
                    strJob = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_JOB_WITH_ERROR"), " •", job.AccessionNumber, job.PatientName, job.ProcessingErrorReasonForUI);
                }
                else
                {
                    strJob = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_BATCH_SIGN_SUMMARY_JOB"), " •", job.AccessionNumber, job.PatientName);
                }
            }

            Log.Debug(BatchSignPackageID.BatchSign, "CreateJobSummaryMessage() - complete with message = " + strJob);

            return strJob;
        }

        private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // Only grid cells get a tooltip, and only when the cell has a value and non-empty
            // display text. The linked-studies column uses the job's dedicated tooltip text when
            // that text exists.
            if ( e.SelectedControl is DevExpress.XtraGrid.GridControl )
            {
                GridHitInfo hitInfo = m_detailsGridView.CalcHitInfo(e.ControlMousePosition);

                if ( hitInfo != null && hitInfo.InRowCell )
                {
                    object cellValue = m_detailsGridView.GetRowCellValue(hitInfo.RowHandle, hitInfo.Column);

                    string displayText = m_detailsGridView.GetRowCellDisplayText(hitInfo.RowHandle, hitInfo.Column);

                    if ( cellValue != null && !string.IsNullOrEmpty(displayText) )
                    {
                        //  use dedicated tool tip data is available
                        if ( hitInfo.Column.FieldName == "HasLinkedStudiesSTR" )
                        {
                            // The row handle is mapped to a list index through the view, as in
                            // UpdateRowStyle.
                            if (m_BatchSignUIJobs != null && !string.IsNullOrEmpty(m_BatchSignUIJobs[m_detailsGridView.GetDataSourceRowIndex(hitInfo.RowHandle)].HasLinkedStudiesToolTipSTR))
                            {
                                displayText = m_BatchSignUIJobs[m_detailsGridView.GetDataSourceRowIndex(hitInfo.RowHandle)].HasLinkedStudiesToolTipSTR;
                            }
                        }
                        CellToolTipInfo cellToolTip = new CellToolTipInfo(hitInfo.RowHandle, hitInfo.Column, null);

                        e.Info = new ToolTipControlInfo(cellToolTip, displayText);
                    }
                }
            }
        }

        #endregion

        #region Creating controls

        private System.ComponentModel.IContainer components;

        private Label m_statusLabel;

        private ProgressBar m_progressBar;

        private PictureBox m_detailsButton;

        private Button m_cancelButton;

        private Label m_detailsLabel;

        private Button m_okButton;

        private FlowLayoutPanel flowLayoutPanel1;

        private Panel panel1;

        private WND_BaseGridControl m_detailsGridControl;

        private WND_CFGBaseGridView m_detailsGridView;

        private GridColumn accessionNumberColumn;

        private GridColumn patientNameColumn;

        private GridColumn statusColumn;

        private GridColumn hasLinkedStudiesColumn;

        private GridColumn processingStatusColumn;

        private GridColumn progressColumn;

        private GridColumn processingErrorReasonColumn;

        private ToolTipController m_toolTipController;

        private ImageList m_imageList;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchSignDialog));
            this.m_statusLabel = new Label();
            this.m_okButton = new Button();
            this.m_detailsLabel = new Label();
            this.m_detailsButton = new PictureBox();
            this.m_cancelButton = new Button();
            this.m_progressBar = new ProgressBar();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.m_detailsGridControl = new WND_BaseGridControl();
            this.m_detailsGridView = new WND_CFGBaseGridView();
            this.patientNameColumn = new GridColumn();
            this.accessionNumberColumn = new GridColumn();
            this.statusColumn = new GridColumn();
            this.hasLinkedStudiesColumn = new GridColumn();
            this.processingStatusColumn = new GridColumn();
            this.progressColumn = new GridColumn();
            this.processingErrorReasonColumn = new GridColumn();
            this.m_toolTipController = new ToolTipController(components);
            this.panel1 = new Panel();
            this.m_imageList = new ImageList(components);
            ( (System.ComponentModel.ISupportInitialize)( this.m_detailsButton ) ).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            ( (System.ComponentModel.ISupportInitialize)( this.m_detailsGridControl ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize)( this.m_detailsGridView ) ).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_statusLabel
            // 
            this.m_statusLabel.AutoSize = true;
            this.m_statusLabel.Location = new System.Drawing.Point(10, 20);
            this.m_statusLabel.Margin = new Padding(10, 20, 0, 0);
            this.m_statusLabel.Name = "m_statusLabel";
            this.m_statusLabel.Size = new System.Drawing.Size(91, 13);
            this.m_statusLabel.TabIndex = 4;
            this.m_statusLabel.Text = "Signing Reports...";
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
            this.m_okButton.Location = new System.Drawing.Point(725, 11);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.TabIndex = 6;
            this.m_okButton.Text = "Ok";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += m_okButton_Click;
            // 
            // m_detailsLabel
            // 
            this.m_detailsLabel.AutoSize = true;
            this.m_detailsLabel.Location = new System.Drawing.Point(27, 16);
            this.m_detailsLabel.Name = "m_detailsLabel";
            this.m_detailsLabel.Size = new System.Drawing.Size(66, 13);
            this.m_detailsLabel.TabIndex = 5;
            this.m_detailsLabel.Text = "More Details";
            // 
            // m_detailsButton
            // 
            this.m_detailsButton.Location = new System.Drawing.Point(0, 13);
            this.m_detailsButton.Name = "m_detailsButton";
            this.m_detailsButton.Size = new System.Drawing.Size(21, 21);
            this.m_detailsButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.m_detailsButton.TabIndex = 5;
            this.m_detailsButton.TabStop = false;
            this.m_detailsButton.Click += m_detailsButton_Click;
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right );
            this.m_cancelButton.Location = new System.Drawing.Point(806, 11);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cancelButton.TabIndex = 4;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += m_cancelButton_Click;
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right );
            this.m_progressBar.Location = new System.Drawing.Point(10, 351);
            this.m_progressBar.Margin = new Padding(10, 20, 10, 0);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(881, 23);
            this.m_progressBar.Step = 1;
            this.m_progressBar.TabIndex = 3;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.m_statusLabel);
            this.flowLayoutPanel1.Controls.Add(this.m_detailsGridControl);
            this.flowLayoutPanel1.Controls.Add(this.m_progressBar);
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(900, 441);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // m_detailsGridControl
            // 
            this.m_detailsGridControl.Location = new System.Drawing.Point(10, 53);
            this.m_detailsGridControl.MainView = this.m_detailsGridView;
            this.m_detailsGridControl.Margin = new Padding(10, 20, 10, 0);
            this.m_detailsGridControl.Name = "m_detailsGridControl";
            this.m_detailsGridControl.Size = new System.Drawing.Size(881, 278);
            this.m_detailsGridControl.TabIndex = 6;
            this.m_detailsGridControl.ToolTipController = this.m_toolTipController;
            this.m_detailsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.m_detailsGridView });
            // 
            // m_detailsGridView
            // 
            this.m_detailsGridView.ActiveColumn = null;
            this.m_detailsGridView.Appearance.FocusedRow.BackColor = Color.FromArgb(30, 211, 211, 211);
            this.m_detailsGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.m_detailsGridView.Columns.AddRange(new GridColumn[] { this.patientNameColumn, this.accessionNumberColumn, this.statusColumn, this.hasLinkedStudiesColumn, this.processingStatusColumn, this.progressColumn, this.processingErrorReasonColumn });
            this.m_detailsGridView.DefaultSettingsPath = null;
            this.m_detailsGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.m_detailsGridView.GridControl = this.m_detailsGridControl;
            this.m_detailsGridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            this.m_detailsGridView.Name = "m_detailsGridView";
            this.m_detailsGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.m_detailsGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.m_detailsGridView.OptionsBehavior.Editable = false;
            this.m_detailsGridView.OptionsBehavior.ReadOnly = true;
            this.m_detailsGridView.OptionsCustomization.AllowGroup = false;
            this.m_detailsGridView.OptionsCustomization.AllowRowSizing = true;
            this.m_detailsGridView.OptionsMenu.EnableColumnMenu = false;
            this.m_detailsGridView.OptionsMenu.EnableFooterMenu = false;
            this.m_detailsGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.m_detailsGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.m_detailsGridView.OptionsView.AllowHtmlDrawGroups = false;
            this.m_detailsGridView.OptionsView.ShowAutoFilterRow = true;
            this.m_detailsGridView.OptionsView.ShowDetailButtons = false;
            this.m_detailsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.m_detailsGridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this.m_detailsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // patientNameColumn
            // 
            patientNameColumn.AppearanceCell.Options.UseTextOptions = true;

            patientNameColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

            patientNameColumn.AppearanceHeader.Options.UseTextOptions = true;

            patientNameColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            patientNameColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

            patientNameColumn.Caption = "Patient Name";

            patientNameColumn.FieldName = "PatientName";

            patientNameColumn.Name = "patientNameColumn";

            patientNameColumn.OptionsColumn.AllowEdit = false;

            patientNameColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;

            patientNameColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;

            patientNameColumn.OptionsColumn.AllowShowHide = false;

            patientNameColumn.OptionsColumn.ReadOnly = true;

            patientNameColumn.Visible = true;

            patientNameColumn.VisibleIndex = 0;

            accessionNumberColumn.AppearanceCell.Options.UseTextOptions = true;

            accessionNumberColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            accessionNumberColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

            accessionNumberColumn.AppearanceHeader.Options.UseTextOptions = true;

            accessionNumberColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;

            accessionNumberColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;

            accessionNumberColumn.Caption = "Accession Number";

            accessionNumberColumn.FieldName = "AccessionNumber";

            accessionNumberColumn.Name = "accessionNumberColumn";

            accessionNumberColumn.OptionsColumn.AllowEdit = false;

            accessionNumberColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;

            accessionNumberColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;

            accessionNumberColumn.OptionsColumn.AllowShowHide = false;

            accessionNumberColumn.OptionsColumn.ReadOnly = true;

            accessionNumberColumn.Visible = true;

            accessionNumberColumn.VisibleIndex = 1;

            // 
            // statusColumn
            // 
            this.statusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.statusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.statusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.statusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.statusColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.statusColumn.Caption = "Status";
            this.statusColumn.FieldName = "StatusSTR";
            this.statusColumn.Name = "statusColumn";
            this.statusColumn.OptionsColumn.AllowEdit = false;
            this.statusColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.statusColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.statusColumn.OptionsColumn.AllowShowHide = false;
            this.statusColumn.OptionsColumn.ReadOnly = true;
            this.statusColumn.Visible = true;
            this.statusColumn.VisibleIndex = 2;
            // 
            // hasLinkedStudiesColumn
            // 
            this.hasLinkedStudiesColumn.AppearanceCell.Options.UseTextOptions = true;
            this.hasLinkedStudiesColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hasLinkedStudiesColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.hasLinkedStudiesColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.hasLinkedStudiesColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.hasLinkedStudiesColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.hasLinkedStudiesColumn.Caption = "Has Linked Studies";
            this.hasLinkedStudiesColumn.FieldName = "HasLinkedStudiesSTR";
            this.hasLinkedStudiesColumn.Name = "hasLinkedStudiesColumn";
            this.hasLinkedStudiesColumn.OptionsColumn.AllowEdit = false;
            this.hasLinkedStudiesColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.hasLinkedStudiesColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.hasLinkedStudiesColumn.OptionsColumn.AllowShowHide = false;
            this.hasLinkedStudiesColumn.OptionsColumn.ReadOnly = true;
            this.hasLinkedStudiesColumn.Visible = true;
            this.hasLinkedStudiesColumn.VisibleIndex = 3;
            // 
            // processingStatusColumn
            // 
            this.processingStatusColumn.AppearanceCell.Options.UseTextOptions = true;
            this.processingStatusColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.processingStatusColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.processingStatusColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.processingStatusColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.processingStatusColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.processingStatusColumn.Caption = "Processing Status";
            this.processingStatusColumn.FieldName = "ProcessingStatusSTR";
            this.processingStatusColumn.Name = "processingStatusColumn";
            this.processingStatusColumn.OptionsColumn.AllowEdit = false;
            this.processingStatusColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.processingStatusColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.processingStatusColumn.OptionsColumn.AllowShowHide = false;
            this.processingStatusColumn.OptionsColumn.ReadOnly = true;
            this.processingStatusColumn.Visible = true;
            this.processingStatusColumn.VisibleIndex = 4;
            // 
            // progressColumn
            // 
            this.progressColumn.AppearanceCell.Options.UseTextOptions = true;
            this.progressColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.progressColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.progressColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.progressColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.progressColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.progressColumn.Caption = "Progress";
            this.progressColumn.FieldName = "Progress";
            this.progressColumn.MaxWidth = 120;
            this.progressColumn.Name = "progressColumn";
            this.progressColumn.OptionsColumn.AllowEdit = false;
            this.progressColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.progressColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.progressColumn.OptionsColumn.AllowShowHide = false;
            this.progressColumn.OptionsColumn.AllowSize = false;
            this.progressColumn.OptionsColumn.FixedWidth = true;
            this.progressColumn.OptionsColumn.ReadOnly = true;
            this.progressColumn.Visible = true;
            this.progressColumn.VisibleIndex = 5;
            this.progressColumn.Width = 120;
            // 
            // processingErrorReasonColumn
            // 
            this.processingErrorReasonColumn.AppearanceCell.Options.UseTextOptions = true;
            this.processingErrorReasonColumn.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.processingErrorReasonColumn.AppearanceHeader.Options.UseTextOptions = true;
            this.processingErrorReasonColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.processingErrorReasonColumn.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.processingErrorReasonColumn.Caption = "Processing Error Reason";
            this.processingErrorReasonColumn.FieldName = "ProcessingErrorReasonForUI";
            this.processingErrorReasonColumn.MaxWidth = 10000000;
            this.processingErrorReasonColumn.Name = "processingErrorReasonColumn";
            this.processingErrorReasonColumn.OptionsColumn.AllowEdit = false;
            this.processingErrorReasonColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.processingErrorReasonColumn.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.processingErrorReasonColumn.OptionsColumn.AllowShowHide = false;
            this.processingErrorReasonColumn.OptionsColumn.ReadOnly = true;
            this.processingErrorReasonColumn.Visible = true;
            this.processingErrorReasonColumn.VisibleIndex = 6;
            this.processingErrorReasonColumn.Width = 449;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_detailsLabel);
            this.panel1.Controls.Add(this.m_okButton);
            this.panel1.Controls.Add(this.m_detailsButton);
            this.panel1.Controls.Add(this.m_cancelButton);
            this.panel1.Location = new System.Drawing.Point(10, 384);
            this.panel1.Margin = new Padding(10, 10, 10, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(881, 45);
            this.panel1.TabIndex = 5;
            // 
            // m_imageList
            // 
            this.m_imageList.ImageStream = ( (System.Windows.Forms.ImageListStreamer)( resources.GetObject("m_imageList.ImageStream") ) );
            if (this.m_imageList.Images.Count == 0) // the art is absent: blank placeholders
                for (int i = 0; i < 2; i++) this.m_imageList.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imageList.Images.SetKeyName(0, "reporting.template.editor.down.arrow.png");
            this.m_imageList.Images.SetKeyName(1, "reporting.template.editor.up.arrow.png");
            // 
            // Batch Sign Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(900, 441);

            this.Controls.Add(this.flowLayoutPanel1);

            this.DoubleBuffered = true;

            this.MaximizeBox = false;

            this.MinimizeBox = false;

            this.Name = "BatchSignDialog";

            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            this.Text = "Processing Batch";

            ( (System.ComponentModel.ISupportInitialize)( this.m_detailsButton ) ).EndInit();

            this.flowLayoutPanel1.ResumeLayout(false);

            this.flowLayoutPanel1.PerformLayout();

            ( (System.ComponentModel.ISupportInitialize)( this.m_detailsGridControl ) ).EndInit();

            ( (System.ComponentModel.ISupportInitialize)( this.m_detailsGridView ) ).EndInit();

            this.panel1.ResumeLayout(false);

            this.panel1.PerformLayout();

            this.ResumeLayout(false);

            this.PerformLayout();
        }

        #endregion
    }
}
