/*
 * Builds the document manager for a report-processing session and renders its reports. Every
 * failure goes to the inherited OnError with a reason code; the methods do not throw.
 * InitializeDocumentManager runs three stages in order: it creates the DocumentManager and stores
 * it on the ReportProcessingData, initializes its text document on the form's thread, then sets
 * the report save token. Each stage runs only if the ones before it succeeded. RenderReports and
 * InitTextDocument read the stored DocumentManager back by casting, so InitializeDocumentManager
 * must have succeeded first. Both public methods return true on success and false after reporting
 * an error.
 */
using System;
using System.Windows.Forms;
using REPINFRA;
using REPCORE;

using Qualerex.Infra.LogMinfra.Replacement;
using Log = Qualerex.Infra.LogMinfra.Replacement.Log;
using PackageID = Qualerex.Infra.LogMinfra.Replacement.PackageID;
using LogLevel = Qualerex.Infra.LogMinfra.Replacement.LogLevel;
using Infra;

namespace REPEDIT
{
	/// <summary>
	/// Adds DocumentManager setup and report rendering on top of ReportProcessingHelperBase, whose
	/// OnError receives every failure detected here.
	/// </summary>
	public class ReportProcessingHelper : ReportProcessingHelperBase
    {
		#region Constructors

		/// <summary>
		/// Only forwards the query-commit threading flag and the query timeout in milliseconds to
		/// the base class.
		/// </summary>
		public ReportProcessingHelper(bool commitQueriesOnNewThread, int queriesTimeoutInMS)
			: base(commitQueriesOnNewThread, queriesTimeoutInMS)
		{
		}

		#endregion Constructors

		#region Public Methods

		/// <summary>
		/// Returns false once any stage fails. The failed stage is identified by the reason code
		/// given to OnError: FailToInitializeDocumentManager, FailToInitializeTextDocument or
		/// FailToSetSaveToken. The template arguments packed into DocumentManagerParameters are the
		/// template manager's current master templates and containers.
		/// </summary>
		public bool InitializeDocumentManager(ReportProcessingData reportProcessingData, EditorMode initMode,
			IEditor editor, ReportingForm form, TemplateManagerBase templateManager, string loadLocalPath,
			RecoveryHelper recoveryHelper, string audioObjectExtension, bool? bRISWithPACSReporting, WorkflowButtonManager workflowButtonManager,
			DigitalSignatureManager digitalSignatureManager, SECMBManager secmbManager, REPSTOR.ReportStorage reportStorage, CFGLib.CFG_ITree upManager,
			IEditorConfiguration editorConfiguration)
		{
			Log.Debug(PackageID.REPEDIT, $"InitializeDocumentManager started. [StudyInstanceUID={reportProcessingData.StudyInstanceUID}].");

			// Gates the later stages: once false, the remaining try blocks are skipped and the
			// method falls through to the final log.
			bool bSuccess = true;

			try
			{
				// init the document manager object
				DocumentManager documentManager = new DocumentManager(
					new DocumentManager.DocumentManagerParameters(reportProcessingData.WorkflowEngine,
					initMode, editor, reportProcessingData.Report, form, templateManager.AutoTextContainer, loadLocalPath, recoveryHelper,
					reportProcessingData.MultipleAccessionsManager, templateManager.CurrentMasterTemplate,
					templateManager.CurrentAddendumMasterTemplate, templateManager.CurrentPreliminaryMasterTemplate,
					templateManager.CurrentWetreadMasterTemplate, templateManager.CurrentReviewedMasterTemplate,
					templateManager.CurrentApprovedMasterTemplate, templateManager.CurrentFinalMasterTemplate,
					templateManager.MasterTemplateContainer, audioObjectExtension, bRISWithPACSReporting,
					workflowButtonManager, digitalSignatureManager, secmbManager, templateManager, reportStorage,
					upManager, editorConfiguration, null
					));
				if (documentManager == null)
				{
					OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeDocumentManager, null);
					bSuccess = false;
				}
				else
				{
					// The manager is stored here before InitTextDocument runs, because
					// InitTextDocument, SetReportSaveToken below and RenderReports all fetch it
					// from reportProcessingData rather than taking it as an argument.
					reportProcessingData.DocumentManager = documentManager;
					Log.Debug(PackageID.REPEDIT, $"InitializeDocumentManager: Document manager created [StudyInstanceUID={reportProcessingData.StudyInstanceUID}].");
				}
			}
			catch (Exception ex)
			{
				OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeDocumentManager, ex);
				bSuccess = false;
			}

			if (bSuccess)
			{
				try
				{
					// When called off the form's thread, the text-document setup is marshalled to
					// that thread with Control.Invoke. Invoke blocks until the setup finishes and
					// rethrows its exception here, where the catch reports it. With a null form,
					// the setup runs on the current thread.
					if (form != null && form.InvokeRequired)
					{
						form.Invoke(new InitTextDocumentDelegate(InitTextDocument), reportProcessingData);
					}
					else
					{
						InitTextDocument(reportProcessingData);
					}
					Log.Debug(PackageID.REPEDIT, $"InitializeDocumentManager: InitTextDocument completed [StudyInstanceUID={reportProcessingData.StudyInstanceUID}].");
				}
				catch (Exception ex)
				{
					OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToInitializeTextDocument, ex);
					bSuccess = false;
				}
			}

			if (bSuccess)
			{
				try
				{
					// The save token comes from the study's StudyIODMessage. Any status other than
					// SUCCESS is treated as a failure, even when no exception is thrown.
					if (reportProcessingData.DocumentManager.SetReportSaveToken(reportProcessingData.StudyIODMessage) != Status.SUCCESS)
					{
						OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSetSaveToken, null);
						bSuccess = false;
					}
					else
					{
						Log.Debug(PackageID.REPEDIT, $"InitializeDocumentManager: SetReportSaveToken completed [StudyInstanceUID={reportProcessingData.StudyInstanceUID}].");
					}
				}
				catch (Exception ex)
				{
					OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToSetSaveToken, ex);
					bSuccess = false;
				}
			}

			Log.Debug(PackageID.REPEDIT, $"InitializeDocumentManager ended {(bSuccess ? "successfully" : "with failure")}.");

			return bSuccess;
		}

		/// <summary>
		/// Asks the stored DocumentManager to render reports toward sNextStatus. On a non-success
		/// status, it translates the workflow reason code into the matching FailToRenderReport_*
		/// reason for OnError. Exceptions are reported with the generic FailToRenderReport code.
		/// The call passes a fixed server grace-period parameter of (false, -1).
		/// </summary>
		public bool RenderReports(ReportProcessingData reportProcessingData, string sNextStatus, bool bIsRegeneratedReport, bool bIsGracePeriod)
		{
			Log.Debug(PackageID.REPEDIT, $"RenderReports started. [StudyInstanceUID={reportProcessingData.StudyInstanceUID}], sNextStatus='{sNextStatus}', bIsRegeneratedReport='{bIsRegeneratedReport}'.");

			bool bSuccess = true;

			try
			{
				Workflow.WorkflowReasonCode workflowReasonCode;
				// The cast assumes DocumentManager was set by InitializeDocumentManager. If it is
				// null or another type, the exception goes to the catch and is reported as
				// FailToRenderReport.
				Status status = ((DocumentManager)reportProcessingData.DocumentManager).RenderReports(reportProcessingData.SessionContext, reportProcessingData.SessionContext.User, sNextStatus, true, bIsRegeneratedReport, new REPCORE.DocumentManagerBase.ServerGracePeriodParam(false, -1), out workflowReasonCode);

				// workflowReasonCode is filled through the out parameter and is logged on success
				// as well.
				Log.Debug(PackageID.REPEDIT, $"RenderReports: ReasonCode='{workflowReasonCode}' [StudyInstanceUID={reportProcessingData.StudyInstanceUID}].");

				if (status != Status.SUCCESS)
				{
					// Starts at the enum's zero value; each case below overwrites it except
					// SUCCESS, which keeps it.
					ReportProcessingErrorReasonCodeEnum reasonCodeEnum = new ReportProcessingErrorReasonCodeEnum();

					// Example: a failed status with reason PrintReportFailedSpellCheck is reported
					// as FailToRenderReport_SpellCheck. PrintReportFailedGeneric and any code not
					// listed both become FailToRenderReport_OtherFailure.
					switch (workflowReasonCode)
					{
						case Workflow.WorkflowReasonCode.PrintReportFailedNotAllowedState:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotAllowed;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedNotSignedStatus:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotSignedStatus;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedServerVersionValidation:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_ServerVersionValidation;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedBackupModeStation:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_BackupModeStation;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedMandatoryFields:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_MandatoryFields;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedLocalDB:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_LocalDB;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedSpellCheck:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_SpellCheck;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedValidateReportData:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_ValidateReportData;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedPrintingTemplateId:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_PrintingTemplateId;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedUpdateTypingState:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_UpdateTypingState;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedSaveMessageTaskEvent:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_SaveMessageTaskEvent;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedReadOnlyObjects:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_ReadOnlyObjects;
							break;
						case Workflow.WorkflowReasonCode.PrintReportFailedGeneric:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_OtherFailure;
							break;
						case Workflow.WorkflowReasonCode.SUCCESS:
							break;
						default:
							reasonCodeEnum = ReportProcessingErrorReasonCodeEnum.FailToRenderReport_OtherFailure;
							break;
					}

					OnError(reportProcessingData, reasonCodeEnum, null);
					bSuccess = false;
				}
			}
			catch (Exception ex)
			{
				OnError(reportProcessingData, ReportProcessingErrorReasonCodeEnum.FailToRenderReport, ex);
				bSuccess = false;
			}

			Log.Debug(PackageID.REPEDIT,$"RenderReports ended {(bSuccess ? "successfully" : "with failure")}.");

			return bSuccess;
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Has the same signature as InitTextDocument so that method can be passed to
		/// Control.Invoke.
		/// </summary>
		private delegate void InitTextDocumentDelegate(ReportProcessingData reportProcessingData);

		/// <summary>
		/// Initializes the stored DocumentManager's text document with the flags named inline
		/// below, then calls its OnShown. It must run on the form's thread;
		/// InitializeDocumentManager arranges that.
		/// </summary>
		private void InitTextDocument(ReportProcessingData reportProcessingData)
		{
			Log.Debug(PackageID.REPEDIT, $"InitTextDocument started. [StudyInstanceUID={reportProcessingData.StudyInstanceUID}].");

			((DocumentManager)reportProcessingData.DocumentManager).InitTextDocument(
				true,  //bInsertTemplate
				false, //blockUserInput
				false, //bEnableEmptyWarning
				false, //bReadOnly
				MessageFilterOptions.DoNothing);  // whether to dislay messages or not

			((DocumentManager)reportProcessingData.DocumentManager).OnShown();

			Log.Debug(PackageID.REPEDIT, "InitTextDocument ended.");
		}

		#endregion Private Methods
	}
}
