/*
 * Turns a report processing error reason code into text in two ways. GetDescritpion gives a fixed
 * English sentence for each code, and GetUserDescritpion gives a user-facing message looked up
 * through LanguageSupport by resource key. Both are extension methods on
 * ReportProcessingErrorReasonCodeEnum, so a caller writes code.GetDescritpion() or
 * code.GetUserDescritpion() on the same value. The English text keeps every code distinct, while
 * the user text folds related codes into one shared message. The same failure is therefore
 * described exactly by one method and in general terms by the other. Neither method keeps state,
 * and each call is a single switch.
 */
using LNGM;

namespace REPCORE
{
    /// <summary>
    /// Holds no state. A value missing from either switch still compiles, because it falls to that
    /// switch's default branch and reads as an unknown error.
    /// </summary>
    public static class ReportProcessingErrorReasonCode
    {
        /// <summary>
        /// Returns one hard-coded English sentence per code and never calls LanguageSupport, so the
        /// result does not depend on the current language. Every listed code has its own sentence,
        /// unlike GetUserDescritpion, which merges codes into groups.
        /// </summary>
        public static string GetDescritpion(this ReportProcessingErrorReasonCodeEnum code)
        {
            switch (code)
            {
                // None means there is no error. It is the only code that yields an empty string,
                // since every other branch, default included, returns a non-empty literal.
                case ReportProcessingErrorReasonCodeEnum.None:
                    return string.Empty;
                // The three TransitionIsNotAllowed codes say where a workflow transition was
                // refused: batch signing, a draft report, or editing.
                case ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForBatchSign:
                    return "Transition is not allowed for batch sign.";
                case ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForDraftReport:
                    return "Transition is not allowed for draft report.";
                case ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForEdit:
                    return "Transition is not allowed for edit.";
                // Session context codes run from an empty context or one without studies, through
                // creation and registration, to locking. Being locked by another user is kept
                // apart from a failed lock, so the text shows which of the two happened.
                case ReportProcessingErrorReasonCodeEnum.SessionContextIsEmpty:
                    return "Session context is empty.";
                case ReportProcessingErrorReasonCodeEnum.NoStudiesInSessionContext:
                    return "No studies in session context.";
                case ReportProcessingErrorReasonCodeEnum.FailToCreateSessionContext:
                    return "Failed to create session context.";
                case ReportProcessingErrorReasonCodeEnum.FailToRegisterSessionContext:
                    return "Failed to register session context.";
                case ReportProcessingErrorReasonCodeEnum.FailToLockSessionContext:
                    return "Failed to lock session context.";
                case ReportProcessingErrorReasonCodeEnum.SessionContextIsLockedByAnotherUser:
                    return "Session context is locked by another user.";
                // Workflow engine codes follow the steps create, initialize, create executer and
                // perform transition. Each step has its own sentence here, whereas the user text
                // puts the first three under one key and keeps the transition failure separate.
                case ReportProcessingErrorReasonCodeEnum.FailToCreateWorkflowEngine:
                    return "Failed to create workflow engine.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeWorkflowEngine:
                    return "Failed to initialize workflow engine.";
                case ReportProcessingErrorReasonCodeEnum.FailToCreateWorkflowEngineExecuter:
                    return "Failed to create workflow engine executer.";
                case ReportProcessingErrorReasonCodeEnum.FailToPerformTransitionInWorkflowEngineExecuter:
                    return "Failed to perform transition in workflow engine executer.";
                // StudyInstanceUIDIsInvalid is the only code here about the study identifier
                // itself, and it also keeps a key of its own in the user text.
                case ReportProcessingErrorReasonCodeEnum.StudyInstanceUIDIsInvalid:
                    return "StudyInstanceUID is invalid";
                // Storage codes cover building the IOD message, clearing storage, querying the
                // current procedure, updating the IOD message and fetching or loading reports.
                // Together with FailToInitializeReportStorage, which appears further down, they
                // share one user message.
                case ReportProcessingErrorReasonCodeEnum.FailToCreateIODMessageFromStudy:
                    return "Failed to create IOD Message.";
                case ReportProcessingErrorReasonCodeEnum.FailToClearStorage:
                    return "Failed to clear storage.";
                case ReportProcessingErrorReasonCodeEnum.FailToCreateAndQueryCurrentProcedureFromStorage:
                    return "Failed to create and query current procedure from storage.";
                case ReportProcessingErrorReasonCodeEnum.FailToUpdateForceCurrentIODMessage:
                    return "Failed to update force current IOD message.";
                case ReportProcessingErrorReasonCodeEnum.FailToFetchCurrentReportsFromStorage:
                    return "Failed to fetch current reports from storage.";
                case ReportProcessingErrorReasonCodeEnum.FailToLoadReportFromStorage:
                    return "Failed to load report from storage.";
                // Creating a report, inserting its body and creating a new version of the current
                // report each get their own sentence here, but one user key.
                case ReportProcessingErrorReasonCodeEnum.FailToCreateNewReport:
                    return "Failed to create new report.";
                case ReportProcessingErrorReasonCodeEnum.FailToInsertReportBody:
                    return "Failed to insert report body.";
                case ReportProcessingErrorReasonCodeEnum.FailToCreateNewVersionOfCurrentReport:
                    return "Failed to create new version of current report.";
                // Template codes cover the template manager session and the master template,
                // including its addendum and preliminary variants.
                // FailToInitializeTemplateManager, near the end of this switch, belongs to the
                // same user group.
                case ReportProcessingErrorReasonCodeEnum.FailToCreateNewTemplateManagerSession:
                    return "Failed to create new template manager session.";
                case ReportProcessingErrorReasonCodeEnum.FailToFindMasterTemplate:
                    return "Failed to find selected master template.";
                case ReportProcessingErrorReasonCodeEnum.FailToSelectMasterTemplate:
                    return "Failed to select master template.";
                case ReportProcessingErrorReasonCodeEnum.FailToSelectAddendumMasterTemplate:
                    return "Failed to select addendum master template.";
                case ReportProcessingErrorReasonCodeEnum.FailToSelectPreliminaryMasterTemplate:
                    return "Failed to select preliminary master template.";
                // Procedure list, UP manager, multiple accessions manager, linked studies and job
                // linking are five separate sentences here that share one user key.
                case ReportProcessingErrorReasonCodeEnum.FailToLoadProcedureList:
                    return "Failed to load procedure list.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeUPManager:
                    return "Failed to initialize up manager.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeMultipleAccessionsManager:
                    return "Failed to initialize multiple accessions manager.";
                case ReportProcessingErrorReasonCodeEnum.FailToLoadLinkedStudies:
                    return "Failed to load linked studies.";
                case ReportProcessingErrorReasonCodeEnum.FailToLinkJobs:
                    return "Failed to link jobs.";
                // The plain code is the general case. The five codes with a suffix after the
                // underscore add the reason: a transition or editing not allowed on the current
                // status, the study having or lacking reports, or an existing draft. Only this
                // method tells the six apart, because the user text is the same for all of them.
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode:
                    return "Failed to initialize report editing mode.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_TransitionIsNotAllowedOnCurrentStatus:
                    return "Failed to initialize report editing mode - transition is not allowed on current status";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_StudyDoesNotHaveReports:
                    return "Failed to initialize report editing mode - study does not have reports.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_StudyHaveReports:
                    return "Failed to initialize report editing mode - study have reports.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_DraftReportExists:
                    return "Failed to initialize report editing mode - draft report exists.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_EditingIsNotAllowedOnCurrentStatus:
                    return "Failed to initialize report editing mode - editing is not allowed on current study status";
                // Document manager and text document failures are distinct here and merged in the
                // user text.
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeDocumentManager:
                    return "Failed to initialize document manager.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeTextDocument:
                    return "Failed to initialize text document.";
                // Getting the next status from the workflow has a sentence and a user key of its
                // own.
                case ReportProcessingErrorReasonCodeEnum.FailToGetNextStatusFromWorkflow:
                    return "Failed to get next status from WF_Workflow.";
                // FailToRenderReport has thirteen suffixed variants, each naming a workflow error
                // reason in its sentence. For example, FailToRenderReport_LockFailure gives
                // "Failed to render report - workflow error reason code lock failure.", while
                // GetUserDescritpion returns the same key for it as for plain FailToRenderReport.
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport:
                    return "Failed to render report.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotInitialized:
                    return "Failed to render report - workflow error reason code not initialized.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_InvalidArgs:
                    return "Failed to render report - workflow error reason code invalid args.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_InvalidState:
                    return "Failed to render report - workflow error reason code invalid states.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotPending:
                    return "Failed to render report - workflow error reason code not pending.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_UserAborted:
                    return "Failed to render report - workflow error reason code user aborted.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_ExecuterFailure:
                    return "Failed to render report - workflow error reason code executer failure.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_CommitFailure:
                    return "Failed to render report - workflow error reason code commit failure.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_LoadFailure:
                    return "Failed to render report - workflow error reason code load failure.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_TransitionCanceled:
                    return "Failed to render report - workflow error reason code transition canceled.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_LockFailure:
                    return "Failed to render report - workflow error reason code lock failure.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_PermissionFailure:
                    return "Failed to render report - workflow error reason code permission failure.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotAllowed:
                    return "Failed to render report - workflow error reason code not allowed.";
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_OtherFailure:
                    return "Failed to render report - workflow error reason code other failure.";
                // Digital signing keeps its own user key. Saving the report and setting the save
                // token differ here but share one key in the user text.
                case ReportProcessingErrorReasonCodeEnum.FailToDigitallySignReport:
                    return "Failed to digitally sign report.";
                case ReportProcessingErrorReasonCodeEnum.FailToSaveReport:
                    return "Failed to save report.";
                case ReportProcessingErrorReasonCodeEnum.FailToSetSaveToken:
                    return "Failed to set save token.";
                // Release codes name the resource that could not be freed: report storage, the
                // session context wrapper, the document manager, the multiple accessions manager,
                // the workflow engine executer, the workflow engine and the template manager. The
                // user text merges all seven.
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseReportStorage:
                    return "Failed to release report storage.";
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseSessionContextWrapper:
                    return "Failed to release session context wrapper.";
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseDocumentManager:
                    return "Failed to release document manager.";
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseMultipleAccessionsManager:
                    return "Failed to release multiple accessions manager.";
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseWorkflowEngineExecuter:
                    return "Failed to release workflow engine executer.";
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseWorkflowEngine:
                    return "Failed to release workflow engine.";
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseTemplateManager:
                    return "Failed to release template manager.";
                // These permission codes separate plain from digital signing of other users'
                // reports, and batch signing of reports with an addendum. Each also keeps its own
                // user key.
                case ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignReportsOfOtherUsers:
                    return "User is not allowed to sign reports of other users.";
                case ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignDigitallyReportsOfOtherUsers:
                    return "User is not allowed to sign digitally reports of other users.";
                case ReportProcessingErrorReasonCodeEnum.BatchSignIsNotAllowedForReportsWithAddendum:
                    return "Batch sign is not allowed for reports with addendum.";
	            // FailToInitializeReportStorage and the three codes after it sit outside their
	            // groups in this list. The order of case labels has no effect on which text a code
	            // gets.
	            case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportStorage:
                    return "Failed to initialize report storage.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeSECM:
                    return "Failed to initialize SECM bridge interface.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeCFG:
                    return "Failed to initialize CFG manager.";
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeTemplateManager:
                    return "Failed to initialize template manager.";
                case ReportProcessingErrorReasonCodeEnum.FailToCreateReportProcessingDataObject:
                    return "Failed to create report processing data object.";
                // UnknownError shares the default branch. Any value not listed above, such as a
                // newly added member or an integer cast to the enum outside its defined values,
                // returns "Unknown error." instead of throwing.
                case ReportProcessingErrorReasonCodeEnum.UnknownError:
                default:
                    return "Unknown error.";
            }
        }

        /// <summary>
        /// Returns text for the end user by passing a resource key to
        /// LanguageSupport.Instance.GetGeneralString, so the result depends on that lookup. Related
        /// codes share one key, which means several internal reasons show the same message. The
        /// numbers at the end of the keys do not follow the order of the cases (1, 27, 18, 2, 16,
        /// 17 and so on).
        /// </summary>
        public static string GetUserDescritpion(this ReportProcessingErrorReasonCodeEnum code)
        {
            switch (code)
            {
                // As in GetDescritpion, None returns an empty string, and it does so without any
                // resource lookup.
                case ReportProcessingErrorReasonCodeEnum.None:
                    return string.Empty;
                // Each of the three transition-refused codes keeps its own key.
                case ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForBatchSign:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_1");
                case ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForDraftReport:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_27");
                case ReportProcessingErrorReasonCodeEnum.TransitionIsNotAllowedForEdit:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_18");
                // The four labels are stacked with no statements between them, so the
                // empty-context, no-studies, create and register failures all fall through to one
                // shared key.
                case ReportProcessingErrorReasonCodeEnum.SessionContextIsEmpty:
                case ReportProcessingErrorReasonCodeEnum.NoStudiesInSessionContext:
                case ReportProcessingErrorReasonCodeEnum.FailToCreateSessionContext:
                case ReportProcessingErrorReasonCodeEnum.FailToRegisterSessionContext:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_2");
                // Unlike the neighbouring session codes, a context locked by another user and a
                // failed lock get separate keys, so the user sees different messages for the two.
                case ReportProcessingErrorReasonCodeEnum.SessionContextIsLockedByAnotherUser:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_16");
                case ReportProcessingErrorReasonCodeEnum.FailToLockSessionContext:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_17");
                // The three engine setup failures share one key, and the transition failure just
                // below has its own.
                case ReportProcessingErrorReasonCodeEnum.FailToCreateWorkflowEngine:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeWorkflowEngine:
                case ReportProcessingErrorReasonCodeEnum.FailToCreateWorkflowEngineExecuter:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_3");
                case ReportProcessingErrorReasonCodeEnum.FailToPerformTransitionInWorkflowEngineExecuter:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_4");
                case ReportProcessingErrorReasonCodeEnum.StudyInstanceUIDIsInvalid:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_5");
                // Report storage initialization is grouped here with the storage codes, although
                // GetDescritpion lists it near the end. All seven storage codes map to one key.
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportStorage:
                case ReportProcessingErrorReasonCodeEnum.FailToCreateIODMessageFromStudy:
                case ReportProcessingErrorReasonCodeEnum.FailToClearStorage:
                case ReportProcessingErrorReasonCodeEnum.FailToCreateAndQueryCurrentProcedureFromStorage:
                case ReportProcessingErrorReasonCodeEnum.FailToUpdateForceCurrentIODMessage:
                case ReportProcessingErrorReasonCodeEnum.FailToFetchCurrentReportsFromStorage:
                case ReportProcessingErrorReasonCodeEnum.FailToLoadReportFromStorage:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_6");
                // The three report creation failures share one key.
                case ReportProcessingErrorReasonCodeEnum.FailToCreateNewReport:
                case ReportProcessingErrorReasonCodeEnum.FailToInsertReportBody:
                case ReportProcessingErrorReasonCodeEnum.FailToCreateNewVersionOfCurrentReport:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_24");
                // The six template codes, including template manager initialization, share one
                // key.
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeTemplateManager:
                case ReportProcessingErrorReasonCodeEnum.FailToCreateNewTemplateManagerSession:
                case ReportProcessingErrorReasonCodeEnum.FailToSelectMasterTemplate:
                case ReportProcessingErrorReasonCodeEnum.FailToFindMasterTemplate:
                case ReportProcessingErrorReasonCodeEnum.FailToSelectAddendumMasterTemplate:
                case ReportProcessingErrorReasonCodeEnum.FailToSelectPreliminaryMasterTemplate:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_7");
                // The five procedure, accession and linking codes share one key.
                case ReportProcessingErrorReasonCodeEnum.FailToLoadProcedureList:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeUPManager:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeMultipleAccessionsManager:
                case ReportProcessingErrorReasonCodeEnum.FailToLoadLinkedStudies:
                case ReportProcessingErrorReasonCodeEnum.FailToLinkJobs:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_8");
                // All six editing mode codes map to one key, which drops the reason that the
                // English text gives.
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_TransitionIsNotAllowedOnCurrentStatus:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_StudyDoesNotHaveReports:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_StudyHaveReports:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_DraftReportExists:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeReportEditingMode_EditingIsNotAllowedOnCurrentStatus:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_25");
                // Both document codes share one key.
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeDocumentManager:
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeTextDocument:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_9");
                case ReportProcessingErrorReasonCodeEnum.FailToGetNextStatusFromWorkflow:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_10");
                // The plain render failure and all thirteen of its variants return a single key,
                // so the user never sees which workflow reason caused the failure.
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotInitialized:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_InvalidArgs:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_InvalidState:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotPending:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_UserAborted:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_ExecuterFailure:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_CommitFailure:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_LoadFailure:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_TransitionCanceled:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_LockFailure:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_PermissionFailure:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_NotAllowed:
                case ReportProcessingErrorReasonCodeEnum.FailToRenderReport_OtherFailure:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_11");
                case ReportProcessingErrorReasonCodeEnum.FailToDigitallySignReport:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_12");
                // Saving the report and setting the save token share one key.
                case ReportProcessingErrorReasonCodeEnum.FailToSaveReport:
                case ReportProcessingErrorReasonCodeEnum.FailToSetSaveToken:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_13");
                // All seven release failures share one key. FailToReleaseTemplateManager is listed
                // in a different place than in GetDescritpion, with the same effect.
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseReportStorage:
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseSessionContextWrapper:
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseDocumentManager:
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseMultipleAccessionsManager:
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseTemplateManager:
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseWorkflowEngineExecuter:
                case ReportProcessingErrorReasonCodeEnum.FailToReleaseWorkflowEngine:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_14");
                // The three signing permission codes each have a distinct key.
                case ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignReportsOfOtherUsers:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_19");
                case ReportProcessingErrorReasonCodeEnum.UserIsNotAllowedToSignDigitallyReportsOfOtherUsers:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_21");
                case ReportProcessingErrorReasonCodeEnum.BatchSignIsNotAllowedForReportsWithAddendum:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_20");
                // SECM initialization, CFG initialization and creating the report processing data
                // object each have a key of their own.
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeSECM:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_22");
                case ReportProcessingErrorReasonCodeEnum.FailToInitializeCFG:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_26");
                case ReportProcessingErrorReasonCodeEnum.FailToCreateReportProcessingDataObject:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_23");
                // Unlike None, the default branch still performs a lookup. UnknownError and any
                // unlisted value both get this key.
                case ReportProcessingErrorReasonCodeEnum.UnknownError:
                default:
                    return LanguageSupport.Instance.GetGeneralString("IDS_REP_PROCESSING_ERROR_REASON_15");
            }
        }
    } //class ReportProcessingErrorReasonCode
}// namespace REPCORE
