// Stand-in for the viewer's WLLib type library: its enums, with the members the parts use.
namespace WLLib
{
    /// <summary>Other spellings in callers: IDLE = WLAPP_IDLE, WL_IDLE, WLAPPSTATE_READY; STUDY_LOADED =
    /// WL_STUDY_LOADED, AE; STUDY_SELECTED = WL_STUDY_SELECTED; IN_SESSION_RECORDING =
    /// WLState_InSession_Recording; REPORT_WITHOUT_LOADING = enmESReportWithoutLoading.</summary>
    public enum WL_ApplicationState
    {
        WL_APP_INITIALIZING = 0,
        WL_APP_IDLE = 1,
        WL_APP_STUDY_SELECTED = 2,
        WL_APP_STUDY_LOADED = 3,
        WL_APP_IN_SESSION_RECORDING = 4,
        WL_APP_REPORT_WITHOUT_LOADING = 5,
        WL_APP_RIS = 6,
        WL_APP_STANDALONE = 7,
        WL_APP_STAND_ALONE_RIS = 8,
        AE = 9
    }

    /// <summary>What a commit of the session context may skip.</summary>
    public enum WL_CommitType
    {
        WL_COMMIT_NORMAL = 0,
        WL_COMMIT_FULL_BYPASS = 1,
        WL_COMMIT_BYPASS_EXCLUDE_STATUS = 2,
        WL_COMMIT_BYPASS_LINKED_STUDIES = 3
    }

    /// <summary>Other spellings in callers: SUCCESS = SUCCESSFUL_CALL; LOCKED = ALREADY_LOCKED;
    /// LOCKED_BY_USER = LOCKED_BY_USER; ASSIGNED_TO_OTHER_USER = ASSIGNED_TO_OTHER_USER.</summary>
    public enum WL_Response
    {
        WL_RESPONSE_SUCCESS = 0,
        WL_RESPONSE_LOCKED = 1,
        WL_RESPONSE_LOCKED_BY_USER = 2,
        WL_RESPONSE_ASSIGNED_TO_OTHER_USER = 3
    }

    /// <summary>Other spellings in callers: WL_OperationImport = WL_OP_IMPORT, WL_OperationImportThenGo =
    /// WL_OP_IMPORT_THEN_GO, WL_OperationBatchImport, WL_OperationSendFile, WL_OperationViewReport,
    /// WL_OperationPrint likewise.</summary>
    public enum WL_OperationType
    {
        WL_OP_IMPORT = 0,
        WL_OP_IMPORT_THEN_GO = 1,
        WL_OP_BATCH_IMPORT = 2,
        WL_OP_SEND_FILE = 3,
        WL_OP_VIEW_REPORT = 4,
        WL_OP_PRINT = 5,
        WL_OP_ADD_IMAGES = 6
    }

    public enum WL_NavigateLinkedStudyType
    {
        NAVIGATETYPE_NONE = 0,
        NAVIGATETYPE_NAVIGATE = 1
    }

    public enum WL_ServerGracePeriodOption
    {
        WL_SERVER_GP_NONE = 0,
        WL_SERVER_GP_APPLY = 1
    }

    public enum WL_ServerGracePeriodUpdateOption
    {
        WL_SERVER_GP_KEEP = 0,
        WL_SERVER_GP_REPLACE = 1
    }

    public enum WL_SessionMode
    {
        WL_SESSION_NORMAL = 0,
        WL_SESSION_ONLINE_DICTATION = 1
    }

    /// <summary>READ_ONLY.WL_CREATE_AND_SIGN_ENABLED in a caller = WL_CreateAndSignMode.WL_CREATE_AND_SIGN_ENABLED.</summary>
    public enum WL_CreateAndSignMode
    {
        WL_CREATE_AND_SIGN_DISABLED = 0,
        WL_CREATE_AND_SIGN_ENABLED = 1
    }
}
