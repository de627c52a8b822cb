/*
 * Names every event type the system can raise, each with an explicit integer value. Members are
 * grouped by subject in regions, and each group takes its own numeric band, with gaps between
 * bands. None = 0 is what an unset EventName holds, and _TestEvent_ sits at int.MaxValue, above
 * every real event.
 */
using System.Linq;
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils;
using Qualerex.Common.Utils.Helpers;
using System.Runtime.Serialization.Formatters.Binary;
using Qualerex.Infra.Log;
using System.Net.NetworkInformation;

namespace Qualerex.Model.Events
{
    public enum EventName
    {
        /// <summary>
        /// Zero is the value of an unassigned EventName field, so None marks the absence of an
        /// event type.
        /// </summary>
        None = 0,

        #region SECURITY
        /// <summary>
        /// Values 1 to 13 hold login, logout and session events, together with several performance
        /// and monitoring events that share this band.
        /// </summary>
        LoginAttempt = 1,
        LogoutAttempt = 2,
        SessionInfoUpdate = 3,
        SecmExceptionThrown = 4,
        SessionTimeout = 5,
        ClientLoginStarted = 6,
        ClientLoginEnded = 7,
        SessionFirstWorklistQuerySent = 8,
        SessionFirstPageLoaded = 9,
        ClientLoggedIn = 10,
        MvsStatisticsEvent = 11,
        DicomPerformanceMonitor = 12,
        ClientPerformanceEvent = 13,
        #endregion // SECURITY

        #region PATIENT
        /// <summary>
        /// Patient record events use 20 to 25.
        /// </summary>
        PatientCreated = 20,
        PatientLinked = 21,
        PatientMergedFrom = 22,
        PatientMergedTo = 23,
        PatientUnlinked = 24,
        PatientUpdated = 25,

        #endregion // PATIENT

        /// <summary>
        /// Order, report and visit events sit outside any region, each group in its own band of
        /// ten: the 30s, 40s and 50s.
        /// </summary>
        OrderCreated = 30,
        OrderUpdated = 31,
        ReportCreated = 40,
        ReportRated = 41,
        ReportDiscrepanciesAnalyzed = 42,
        VisitCreated = 50,
        VisitUpdated = 51,

        #region STUDY
        /// <summary>
        /// Study events run from 60 to 79 with no gaps, so the next consecutive number, 80, is
        /// already taken by SeriesBurn.
        /// </summary>
        StudyArrived = 60,
        StudyBurn = 61,
        StudyCopy = 62,
        StudyDeleted = 63,
        StudyDuplicate = 64,
        StudyGenerateNewInstance = 65,
        StudyMove = 66,
        StudyRead = 67,
        StudyUpdate = 68,
        StudySigned = 69,
        StudyNoteAdded = 70,
        StudyCRNAdded = 71,
        StudyWasHotlined = 72,
        StudyLoaded = 73,
        StudyProtectionChanged = 74,
        StudyReportReset = 75,
        StudyHcffRegenerated = 76,
        IocmReject = 77,
        StudyWasAssigned = 78,
        StudyWasUnassigned = 79,
        #endregion // STUDY

        #region SERIES
        /// <summary>
        /// Series events use 80 to 85 and image events 90 to 94. Like the study events, both groups
        /// include burn, copy, duplicate and move.
        /// </summary>
        SeriesBurn = 80,
        SeriesCopy = 81,
        SeriesDeletion = 82,
        SeriesDuplicate = 83,
        SeriesMove = 84,
        SeriesUpdate = 85,
        #endregion // SERIES

        #region IMAGE
        ImageBurn = 90,
        ImageCopy = 91,
        ImageDeletion = 92,
        ImageDuplicate = 93,
        ImageMove = 94,
        #endregion IMAGE

        #region RIS
        /// <summary>
        /// These are single-member bands: RIS at 100, RVU at 110 and user assignment at 120.
        /// </summary>
        RisSyncUpdate = 100,
        #endregion // RIS

        #region RVU
        RvuUpdate = 110,
        #endregion // RVU

        #region USER        
        UserWasAssignedToStudy = 120,
        #endregion // USER

        #region WORK LIST
        /// <summary>
        /// Work list item events start at 131, not 130, and run without gaps to 146.
        /// </summary>
        WorkListItemCreated = 131,
        WorkListItemDeleted = 132,
        WorkListItemMovedBucket = 133,
        WorkListItemWasExposureEscalated = 134,
        WorkListItemWasLocked = 135,
        WorkListItemWasManuallyUnlocked = 136,
        WorkListItemWasRecalculated = 137,
        WorkListItemWasReportedToAdmin = 138,
        WorkListItemWasTimeEscalated = 139,
        WorkListItemWasUnlocked = 140,
        WorkListItemWasHidden = 141,
        WorkListItemWasRevealed = 142,
        AttemptToLockLockedWorkListItem = 143,
        WorkListItemWasSetAsHandled = 144,
        WorkListItemWasAssigned = 145,
        WorkListItemWasUnassigned = 146,
        #endregion // WORK LIST

        #region Quality

        /// <summary>
        /// Quality item events use 150 to 152. Break glass events use 160 to 162, one each for
        /// site, worklist and subspecialty.
        /// </summary>
        QualityItemRead = 150,
        QualityItemDeleted = 151,
        QualityItemUpdated = 152,
        #endregion // Quality

        #region BREAK GLASS
        SiteBreakGlass = 160,
        WorklistBreakGlass = 161,
        SubspecialtyBreakGlass = 162,
        #endregion // BREAK GLASS

        #region NORMALIZATION
        /// <summary>
        /// The normalization band, 170 to 175, also holds EntityLoaded.
        /// </summary>
        NormalizationEventsUpdated = 170,
        NormalizationMethodsUpdated = 171,
        NormalizationInput = 172,
        NormalizationOutput = 173,
        NormalizationFailed = 174,
        EntityLoaded = 175,
        #endregion // NORMALIZATION

        #region CHAT MESSAGE

        ChatGroupCreated = 180,
        ChatMessageSent = 181,
        #endregion // COMMUNICATION

        #region ROUTER
        /// <summary>
        /// AutoRouterTaskExecuted takes 189, just below Distribution at 190, inside the router
        /// region.
        /// </summary>
        AutoRouterTaskExecuted = 189,

        Distribution = 190,
        #endregion // ROUTER

        #region HL7
        Hl7MessageHandled = 200,
        Hl7MessageError = 201,
        #endregion // HL7

        #region EMPI - Electronic Master of Patient Identity
        /// <summary>
        /// EMPI events fill 210 to 221 with no gaps.
        /// </summary>
        EmpiRequestHandled = 210,
        EmpiCandidatesAutoLinked = 211,
        EmpiCandidatesAutoRejected = 212,
        EmpiCandidatesDeleted = 213,
        EmpiCandidatesExternallyFound = 214,
        EmpiCandidatesExternallyUpdated = 215,
        EmpiCandidatesFound = 216,
        EmpiCandidatesUpdated = 217,
        EmpiCandidatesReverted = 218,
        EmpiCandidatesRejected = 219,
        EmpiCandidatesConfirmed = 220,
        EmpiDialogShown = 221,
        #endregion // EMPI

        #region REPORT
        /// <summary>
        /// ReportHyperlinkClicked is at 231, apart from the report events at 40 to 42.
        /// </summary>
        ReportHyperlinkClicked = 231,
        #endregion // REPORT

        #region ZERO_DOWN_TIME_UPGRADE
        ZeroDownTimeUpgradeStepStarted = 250,
        ZeroDownTimeUpgradeStepFinished = 251,
        ZeroDownTimeUpgradeError = 252,
        #endregion // ZERO_DOWN_TIME_UPGRADE

        #region CFG
        /// <summary>
        /// The CFG performance events cover getting, setting and deleting single values and
        /// subtrees at 260 to 265, plus CFGPerformanceUnknownAction at 266.
        /// </summary>
        CFGPerformanceGetValue = 260,
        CFGPerformanceGetSubTree = 261,
        CFGPerformanceSetValue = 262,
        CFGPerformanceWriteSubTree = 263,
        CFGPerformanceDeleteValue = 264,
        CFGPerformanceDeleteSubTree = 265,
        CFGPerformanceUnknownAction = 266,
        #endregion // CFG

        #region Navigation

        UrlActivated = 290,

        #endregion // Navigation

        #region VIEWABILITY

        /// <summary>
        /// Viewability events use 300 to 314; the members from 310 on carry their own notes.
        /// </summary>
        StudyRendered = 300,
        SequentialReadDialogShown = 301,
        StudyLoadInViewerRequested = 302,

        StudyLocked = 303,
        StudyUnlocked = 304,

        StudyBookmarkSaved = 305,

        WholeStudyArrived = 306,

        SequentialReadSuggested = 307,
        SequentialReadStarted = 308,
        SequentialReadDismissed = 309,

        /// <summary>
        /// Used internaly for KPIs.
        /// The timing for the LOGIN should be measured during this event
        /// IMPORTANT: Send only one event per login.
        /// </summary>
        LoginStats = 310,

        /// <summary>
        /// Used internaly for KPIs.
        /// This even is to measure the timing for Loading the Images for display in GUI
        /// </summary>
        StudyImagesLoadingStats = 311,

        /// <summary>
        /// Used internaly for KPIs.
        /// This event is to measure the timing for loadig Load the Study Information from the Server for display in the GUI
        /// </summary>
        StudyHeadersLoadingStats = 312,

        /// <summary>
        /// Used internaly for KPIs.
        /// This event shall count the number of images displayed in a study- Actually show the study
        /// </summary>
        StudyImagesDisplayStats = 313,

        /// <summary>
        /// This event shall be send any time someone pressed the `search` button. (After he enters search FROM and TO)
        /// </summary>
        QueryExecutionStats = 314,
        #endregion // VIEWABILITY

        #region READING_SESSION

        ReadingSessionStarted = 320,
        ReadingSessionEnded = 321,
        WorklistFilterChanged = 322,

        ArchiveFolderSelected = 323,

        #endregion // READING_SESSION
        #region Backlog and Orchestrator config events

        /// <summary>
        /// WorkListBacklogStatus at 330 opens the backlog and orchestrator band. Bucket, shift and
        /// shift group configuration events each take a created, changed and deleted triple from
        /// 331 to 339.
        /// </summary>
        WorkListBacklogStatus = 330,

        OrchestratorBucketConfigCreated = 331,
        OrchestratorBucketConfigChanged = 332,
        OrchestratorBucketConfigDeleted = 333,

        OrchestratorShiftConfigCreated = 334,
        OrchestratorShiftConfigChanged = 335,
        OrchestratorShiftConfigDeleted = 336,

        OrchestratorShiftGroupConfigCreated = 337,
        OrchestratorShiftGroupConfigChanged = 338,
        OrchestratorShiftGroupConfigDeleted = 339,

        /// <summary>
        /// Bucket-to-shift assignment and rule configuration events continue the band up to 344.
        /// </summary>
        OrchestratorBucketConfigWasSetToShift = 340,
        OrchestratorBucketConfigWasRemovedFromShift = 341,

        OrchestratorEnteringRuleConfigUpdated = 342,
        OrchestratorExitingRuleConfigUpdated = 343,

        OrchestratorOldEnteringRuleConfigDeleted = 344,

        #endregion

        #region Functional Performance

        /// <summary>
        /// Functional performance events begin with three SemRoom connection events at 350 to 352,
        /// followed by Started and Ended pairs from 353 to 364.
        /// </summary>
        SemRoomConnectionRequested = 350,
        SemRoomConnected = 351,
        SemRoomDisconnected = 352,

        StudyPriorsQueryStarted = 353,
        StudyPriorsQueryEnded = 354,

        StudySopsQueryStarted = 355,
        StudySopsQueryEnded = 356,

        ConnectionToLoaderStarted = 357,
        ConnectionToLoaderEnded = 358,

        StudyLoadStarted = 359,
        StudyLoadEnded = 360,

        ImageLoadStarted = 361,
        ImageLoadEnded = 362,

        ReportStoreStarted = 363,
        ReportStoreEnded = 364,

        #endregion

        #region FOLDER_FOLDER_ITEM
        /// <summary>
        /// Folder and folder item events use 371 to 377, with folder items starting at 375.
        /// </summary>
        FolderCreated = 371,
        FolderUpdated = 372,
        FolderDeleted = 373,
        FolderCopied = 374,
        FolderItemCreated = 375,
        FolderItemUpdated = 376,
        FolderItemDeleted = 377,
        #endregion // FOLDER

        #region AR Monitoring

        /// <summary>
        /// Auto router monitoring uses 382 to 384, and reliability of service events use 390 to
        /// 393.
        /// </summary>
        AutoRouterInstanceMonitoringData = 382,
        AutoRouterSystemMonitoringData = 383,
        AutoRouterProbeQueueSize = 384,

        #endregion

        #region Reliability of Service
        StudyBackedUp = 390,
        StudyPrefetched = 391,
        StudyStorageCommitRequested = 392,
        StudyStorageCommitResponse = 393,
        #endregion

        #region Tamar events
        /// <summary>
        /// Tamar events use 401 to 412: bookmark, note and CRN changes, hyperlink creation, display
        /// protocol application and first image timing.
        /// </summary>
        StudyBookmarkCreated = 401,
        StudyBookmarkUpdated = 402,
        StudyBookmarkDeleted = 403,
        StudyBookmarkNavigated = 404,

        ReportHyperlinkCreated = 405,
        DisplayProtocolApplied = 406,

        StudyNoteCreated = 407,
        StudyNoteUpdated = 408,
        StudyNoteDeleted = 409,

        StudyCrnCreated = 410,
        StudyCrnUpdated = 411,

        StudyFirstImagePresentedOnScreen = 412,
        #endregion // TAMAR

        #region Renewed Rad Login ("Invitation System")
        /// <summary>
        /// Invitation system events use 451 to 456.
        /// </summary>
        InvitationCreated = 451,
        UserRegistered = 452,
        UserActivated = 453,

        PatientUserCreated = 454,

        PatientQuickRegistrationPerformed = 455,

        ShareCreated = 456,
        #endregion // Renewed Rad Login ("Invitation System")

        #region Retroactive
        /// <summary>
        /// Retroactive events come in two triples: 461 to 463 for normalization and 464 to 466 for
        /// orchestrator entering rules. Each triple goes counts calculated, request created,
        /// request executed.
        /// </summary>
        RetroactiveNormalizationCountsCalculated = 461,
        RetroactiveNormalizationRequestCreated = 462,
        RetroactiveNormalizationRequestExecuted = 463,

        RetroactiveOrchestratorEnteringRuleCountsCalculated = 464,
        RetroactiveOrchestratorEnteringRuleRequestCreated = 465,
        RetroactiveOrchestratorEnteringRuleRequestExecuted = 466,
        #endregion Retroactive

        /// <summary>
        /// Setting the test event to int.MaxValue keeps it clear of every real value, however many
        /// bands are added below it.
        /// </summary>
        _TestEvent_ = int.MaxValue
    }
}
