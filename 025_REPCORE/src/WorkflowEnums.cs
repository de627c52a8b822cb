/*
 * Declares the enums used by report processing: the kind of processing run, the reason code for a
 * failure, linked report operations and fetch states, template-matching tag kinds, workflow stages
 * and tag data kinds. No member has an explicit value, so each takes its position in declaration
 * order starting at 0, and the first member is also what an unset field of that type holds.
 */
using System;

namespace REPCORE
{
    /// <summary>
    /// ReportCreation is 0, so it is what an unset field of this type holds.
    /// </summary>
    public enum ReportProcessingType
    {
        ReportCreation,
        ReportTransition,
        ReportRegeneration
    }

    /// <summary>
    /// The regions only group the source; numbering runs straight through them, so None is 0,
    /// FailToRenderReport is 45 and UnknownError is 90. Adding a member anywhere but the end shifts
    /// every later value, which matters wherever these codes are stored or compared as integers.
    /// </summary>
    public enum ReportProcessingErrorReasonCodeEnum
    {
        None,

        #region FailToCreateReportProcessingData
        /// <summary>
        /// This group runs from 1 to 44, ending with FailToGetNextStatusFromWorkflow.
        /// </summary>
        TransitionIsNotAllowedForBatchSign,
        SessionContextIsEmpty,
        NoStudiesInSessionContext,
        FailToInitializeReportStorage,
        FailToInitializeSECM,
        FailToInitializeCFG,
        FailToInitializeTemplateManager,
        FailToCreateSessionContext,
        FailToRegisterSessionContext,
        FailToLockSessionContext,
        SessionContextIsLockedByAnotherUser,
        FailToCreateWorkflowEngine,
        FailToInitializeWorkflowEngine,
        FailToCreateWorkflowEngineExecuter,
        FailToPerformTransitionInWorkflowEngineExecuter,
        StudyInstanceUIDIsInvalid,
        FailToCreateIODMessageFromStudy,
        FailToClearStorage,
        FailToCreateAndQueryCurrentProcedureFromStorage,
        FailToUpdateForceCurrentIODMessage,
        FailToFetchCurrentReportsFromStorage,
        FailToLoadReportFromStorage,
        FailToCreateNewReport,
        FailToInsertReportBody,
        FailToCreateNewVersionOfCurrentReport,
        FailToCreateNewTemplateManagerSession,
        FailToSelectMasterTemplate,
        FailToFindMasterTemplate,
        FailToSelectAddendumMasterTemplate,
        FailToSelectPreliminaryMasterTemplate,
        FailToLoadProcedureList,
        FailToInitializeUPManager,
        FailToInitializeMultipleAccessionsManager,
        FailToLoadLinkedStudies,
        FailToLinkJobs,
        FailToInitializeReportEditingMode,
        FailToInitializeReportEditingMode_TransitionIsNotAllowedOnCurrentStatus,
        FailToInitializeReportEditingMode_StudyDoesNotHaveReports,
        FailToInitializeReportEditingMode_StudyHaveReports,
        FailToInitializeReportEditingMode_DraftReportExists,
        FailToInitializeReportEditingMode_EditingIsNotAllowedOnCurrentStatus,
        FailToInitializeDocumentManager,
        FailToInitializeTextDocument,
        FailToGetNextStatusFromWorkflow,
        #endregion

        #region FailToRenderReport
        /// <summary>
        /// The general render failure comes first, then its specific variants, taking 45 through
        /// 58.
        /// </summary>
        FailToRenderReport,
        FailToRenderReport_NotInitialized,
        FailToRenderReport_InvalidArgs,
        FailToRenderReport_InvalidState,
        FailToRenderReport_NotPending,
        FailToRenderReport_UserAborted,
        FailToRenderReport_ExecuterFailure,
        FailToRenderReport_CommitFailure,
        FailToRenderReport_LoadFailure,
        FailToRenderReport_TransitionCanceled,
        FailToRenderReport_LockFailure,
        FailToRenderReport_PermissionFailure,
        FailToRenderReport_NotAllowed,
        FailToRenderReport_OtherFailure,
        #endregion

        #region FailToDigitallySignReport
        FailToDigitallySignReport,
        #endregion

        #region FailToSaveReport
        FailToSaveReport,
        #endregion

        #region FailToSetSaveToken
        FailToSetSaveToken,
        #endregion

        #region FailToReleaseReportProcessingData
        /// <summary>
        /// Release failures take 62 through 68, after FailToDigitallySignReport at 59,
        /// FailToSaveReport at 60 and FailToSetSaveToken at 61.
        /// </summary>
        FailToReleaseReportStorage,
        FailToReleaseSessionContextWrapper,
        FailToReleaseDocumentManager,
        FailToReleaseMultipleAccessionsManager,
        FailToReleaseTemplateManager,
        FailToReleaseWorkflowEngineExecuter,
        FailToReleaseWorkflowEngine,
        #endregion

        #region Other
        /// <summary>
        /// These six take 69 through 74.
        /// </summary>
        TransitionIsNotAllowedForEdit,
        UserIsNotAllowedToSignReportsOfOtherUsers,
        UserIsNotAllowedToSignDigitallyReportsOfOtherUsers,
        BatchSignIsNotAllowedForReportsWithAddendum,
        FailToCreateReportProcessingDataObject,
        TransitionIsNotAllowedForDraftReport,
        #endregion

        /// <summary>
        /// These four sit outside any region and take 75 through 78.
        /// </summary>
        FailToSelectWetreadMasterTemplate,
        FailToSelectReviewedMasterTemplate,
        FailToSelectApprovedMasterTemplate,
        FailToSelectFinalMasterTemplate,

        /// <summary>
        /// Render failures with the reason the workflow gave (WorkflowReasonCode.PrintReportFailed*).
        /// </summary>
        FailToRenderReport_NotSignedStatus,
        /// <summary>
        /// Continues the workflow-reason render group after FailToRenderReport_NotSignedStatus at
        /// 79, taking 80 through 89.
        /// </summary>
        FailToRenderReport_ServerVersionValidation,
        FailToRenderReport_BackupModeStation,
        FailToRenderReport_MandatoryFields,
        FailToRenderReport_LocalDB,
        FailToRenderReport_SpellCheck,
        FailToRenderReport_ValidateReportData,
        FailToRenderReport_PrintingTemplateId,
        FailToRenderReport_UpdateTypingState,
        FailToRenderReport_SaveMessageTaskEvent,
        FailToRenderReport_ReadOnlyObjects,

        UnknownError
    }

    /// <summary>
    /// Linked reports operations
    /// </summary>
    public enum LinkedReportOperation
    {
        NONE,                       // No operation
        EMPTY_IDENTITIES,           // Create new version with empty identities
        COPY_LATEST_REPORT_IDENTITIES,  // Create new version with latest report identities
        CREATE_NEW_VERSION          // Create new version regardless of identities
    }

    /// <summary>
    /// FETCH_IN_PROGRESS is 0, so an unset field of this type reads as a fetch still in progress
    /// rather than as a failure or timeout.
    /// </summary>
    public enum LinkedFetchStatus
    {
        FETCH_IN_PROGRESS, // background procedure-for-report fetch is still in progress
        FETCH_FAILED,
        FETCH_TIMEOUT
    }

    /// <summary>
    /// Normal is 0 and so is the default; Range is 1.
    /// </summary>
    public enum TemplateMatchingTagType
    {
        Normal,
        Range
    }

    /// <summary>
    /// Values follow declaration order, from INITIAL at 0 through FINAL at 7; the comma after FINAL
    /// adds no member.
    /// </summary>
    public enum WorkflowStage
    {
        INITIAL,
        STOP_RECORDING,
        RENDITION_FINISHED_FOR_SAVE,
        RENDITION_FINISHED,
        EXPORT,
        SAVE,
        CLOSE_DOCUMENT,
        FINAL,
    }

    /// <summary>
    /// String is 0 and so is the default; Blob is 1.
    /// </summary>
    [Serializable]
    public enum TagType
    {
        String,
        Blob
    }

}
