/*
 * Links a report's primary study with other procedures (accessions) so that one report covers
 * them, and keeps that link group in step with requests from an external RIS. Init reads the
 * configuration once for a user and group. Each NewSession stores the session objects, checks
 * whether the current study references another study, and asks ReportStorage for the procedure
 * list. The callback for that list sorts procedures into linkable and non-linkable, rebuilds or
 * offers the link group, and runs any RIS synchronization that was waiting for the list. Linking,
 * unlinking and group edits go through the session context wrapper and update m_LinkedStudies,
 * which PrepareForSign, CreateLinkedReport and version numbering then read. EndSession resets the
 * per-session state; NewSession, EndSession and PrepareForSign do nothing when multiple accessions
 * are disabled.
 */
using Qualerex.Infra.Log;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WLLib;
using REPINFRA;
using REPSTOR;
using Infra;
using LNGM;
using UTLLib;
using System.Diagnostics;
using System.Globalization;

namespace REPCORE
{
    /// <summary>
    /// Holds state with two lifetimes. Configuration flags are set by Init and kept across
    /// sessions. Per-session lists and IDs are set by NewSession, the procedure-list callback and
    /// the linking methods, and are cleared by EndSession.
    /// </summary>
    public class MultipleAccessionsManagerBase : BaseHandler, IDisposable
    {
        private const bool DEFAULT_ALLOW_MULTIPLE_ACCESSIONS = false;
        private const bool DEFAULT_ALLOW_LINKING_IN_SESSION = false;
        private const bool DEFAULT_DIALOG_LAUNCH_FILTER_BY_TIME = true;
        /// <summary>
        /// Init passes this to TimeSpan.FromHours when the filter_by_time_difference_hours key
        /// gives no other value.
        /// </summary>
        private const double DEFAULT_DIALOG_LAUNCH_FILTER_BY_TIME_DIFFERENCE_HOURS = 168; // default will be 1w
        private const bool DEFAULT_FILTER_ONLY_ORDERS = false;
        private const bool DEFAULT_FILTER_ONLY_STUDIES = false;
        private const bool DEFAULT_FILTER_BY_STATUS = true;
        private const bool DEFAULT_FILTER_STUDIES_WITH_REPORT = true;
        private const bool DEFAULT_FILTER_STUDIES_ALREADY_LINKED = true;
        /// <summary>
        /// Comma-separated status list. Split as is, it gives the single entry { "Unread" }.
        /// </summary>
        private const string DEFAULT_FILTER_BY_STATUS_VALS = "Unread";
        private const bool DEFAULT_FILTER_BY_ORDER_STATUS = false;
        /// <summary>
        /// Init splits this on commas and semicolons, so "CM" yields one entry.
        /// </summary>
        private const string DEFAULT_FILTER_BY_ORDER_STATUS_VALS = "CM";
        private const bool DEFAULT_FILTER_EMPTY_ORDER_STATUS = false;
        private const bool DEFAULT_FILTER_BY_SITE_ID = false;
        private const bool DEFAULT_FILTER_BY_TIME_RANGE = false;
        /// <summary>
        /// Used when filter_by_time_range_in_days is missing, and as the replacement when it is
        /// negative.
        /// </summary>
        private const int DEFAULT_FILTER_TIME_RANGE_DAYS = 7;
        private const bool DEFAULT_ALLOW_LINKING_AFTER_SIGN = false;
        private const bool DEFAULT_CREATE_LINKED_ORDER_ACCORDING_TO_CURRENT_PROC_LOCATION = false;
        private const bool DEFAULT_CREATE_STUDIES_FOR_ORDERS = true;
        private const bool DEFAULT_LINK_STUDIES_WITH_SAME_ACCESSION = false;
        private const bool DEFAULT_ENABLE_PACS_LINKING_WHEN_RIS_DRIVES_PACS = false;
        private const bool DEFAULT_ENABLE_WAITING_LINKS_OPERATIONS = false;
        private const bool DEFAULT_ALLOW_LINKING_CONSIDERING_RIS_BACKEND_MODE = true;
        protected const bool DEFAULT_LAUNCH_DIALOG_DURING_LOADING = true;
        #region private members
        private static Version m_ReportMaxVersionSupportedServerVersion = new Version(12, 2, 5, 0);

        private const bool DEFAULT_ALLOW_EXTERNAL_LINKING = true;
        protected bool m_bAllowMultipleAccessions = DEFAULT_ALLOW_MULTIPLE_ACCESSIONS;
        protected bool m_bDialogLaunchFilterByTime = DEFAULT_DIALOG_LAUNCH_FILTER_BY_TIME;
        /// <summary>
        /// Set by Init to the configured hours. If those hours cannot be turned into a TimeSpan, it
        /// is set to TimeSpan.MaxValue.
        /// </summary>
        protected TimeSpan m_DialogLaunchFilterTimeDifference;
        protected bool m_bFilterByStatus = DEFAULT_FILTER_BY_STATUS;
        protected bool m_bFilterProcedureWithoutOrdersOnly = DEFAULT_FILTER_ONLY_ORDERS;
        protected bool m_bFilterProcedureWithoutStudies = DEFAULT_FILTER_ONLY_STUDIES;
        private bool m_bFilterStudiesWithReport = DEFAULT_FILTER_STUDIES_WITH_REPORT;
        private bool m_bFilterStudiesAlreadyLinked = DEFAULT_FILTER_STUDIES_ALREADY_LINKED;
        protected bool m_bFilterByOrderStatus = DEFAULT_FILTER_BY_ORDER_STATUS;
        /// <summary>
        /// Null unless the order-status filter is on. IsValidOrderStatus reads it only under that
        /// same flag, so it is not enumerated while null.
        /// </summary>
        protected String[] m_lstOrderStatusFilterList;
        protected bool m_bFilterEmptyOrderStatus = DEFAULT_FILTER_EMPTY_ORDER_STATUS;
        protected bool m_bFilterBySiteId = DEFAULT_FILTER_BY_SITE_ID;
        private const bool DEFAULT_FILTER_BY_DEPARTMENTS = false;
        private const string DEFAULT_FILTER_BY_DEPARTMENT_VALS = "";
        protected bool m_bFilterByDepartments = DEFAULT_FILTER_BY_DEPARTMENTS;
        protected bool m_bFilterByTimeRange = DEFAULT_FILTER_BY_TIME_RANGE;
        /// <summary>
        /// Number of days before the current study's time that a procedure may lie;
        /// IsValidTimeRange subtracts it. A negative configured value is replaced by 7.
        /// </summary>
        protected int m_TimeRangeInDays;
        protected bool m_bAllowLinkingAfterSign = DEFAULT_ALLOW_LINKING_AFTER_SIGN;
        /// <summary>
        /// True whenever m_bAllowLinkingAfterSign is true; otherwise it is read from its own key.
        /// It only takes effect in an administration session.
        /// </summary>
        protected bool m_bAllowLinkingAfterSignForAdministration;
        private bool m_bCreateLinkedOrderAccordingToCurrProcLocation = DEFAULT_CREATE_LINKED_ORDER_ACCORDING_TO_CURRENT_PROC_LOCATION;
        private bool m_bCreateStudiesForOrders = DEFAULT_CREATE_STUDIES_FOR_ORDERS;
        protected bool m_bLinkStudiesWithSameAccession = DEFAULT_LINK_STUDIES_WITH_SAME_ACCESSION;
        protected bool m_bRISWithPACSReporting;
        private bool m_bEnablePACSLinkingWhenRISDrivesPACS;
        private bool m_bEnableWaitingLinksOperations;
        private bool m_bAllowLinkingConsideringRISBackendMode = DEFAULT_ALLOW_LINKING_CONSIDERING_RIS_BACKEND_MODE;
        /// <summary>
        /// Set once synchronize_linked_studies finds that PACS and RIS agree, or once it has linked
        /// the missing accessions. While it is true, external link and unlink requests are applied
        /// at once.
        /// </summary>
        private bool m_bExternalLinkedStudiesSynchronized;
        /// <summary>
        /// Set when a RIS synchronization request arrives before the procedure list.
        /// procedure_arrived_handler clears it and runs the deferred synchronization.
        /// </summary>
        private bool m_bShouldSynchronizeLinkedStudies;
        /// <summary>
        /// Set by external_study_linking when a link request arrives before it can be applied and
        /// waiting operations are on. procedure_arrived_handler runs the queued request.
        /// </summary>
        protected bool m_bShouldEditListAndSynchronizeLinkedStudies;
        /// <summary>
        /// True after a successful group edit since the last save, or after unlinking a group that
        /// existed before the session. Cleared by a save, a revert, EndSession, or by unlinking a
        /// group created in this session.
        /// </summary>
        private bool m_bLinkedStudiesModifiedSinceLastSave;

        protected string m_StatusType = string.Empty;
        /// <summary>
        /// Non-empty exactly when the current study belongs to a link group. It is read from the
        /// study's workitem tag at session start, replaced by link_studies and emptied by
        /// unlink_studies.
        /// </summary>
        private string m_WorkitemID = string.Empty;

        /// <summary>
        /// True when link_studies created the group in this session and no save has happened since.
        /// unlink_studies uses it to decide whether the unlink counts as an unsaved change.
        /// </summary>
        private bool m_bLinkedInCurrentSession;
        protected bool m_bDraftWasSaved;

        /// <summary>
        /// Workitem ID known to the RIS. It is compared with incoming synchronization requests and
        /// passed to LinkStudies when a new group is created.
        /// </summary>
        private String m_ExternalWorkitemID = string.Empty;
        /// <summary>
        /// Set when another procedure's referenced-study tag names the current study.
        /// </summary>
        private bool m_currentStudyIsReferenced;

        /// <summary>
        /// Set when the current study's own referenced-study tag is non-empty.
        /// </summary>
        private bool m_currentStudyIsReferencing;

        /// <summary>
        /// Set to the default list at the start of Init, then to null or the configured list once
        /// multiple accessions are allowed. is_valid_status reads it only while status filtering is
        /// on.
        /// </summary>
        protected String[] m_lstStatusFilterList;
        protected bool m_bAllowLinkingInSession = DEFAULT_ALLOW_LINKING_IN_SESSION;
        /// <summary>
        /// Every link, unlink and group-edit call goes through this wrapper, with m_WorkitemID as
        /// the group key.
        /// </summary>
        private SessionContextWrapper m_SessionContextWrapper;
        protected ReportStorage m_reportStorage;
        protected IOD_MsgWrapper m_currentStudy;
        /// <summary>
        /// Caller's callback. procedure_arrived_handler invokes it on each of its exit paths, so
        /// the caller hears back even when the list was missing.
        /// </summary>
        private EventHandler m_LinkedStudiesArrivedHandler;
        protected EditorMode m_initMode;
        protected WL_IExternalContext m_externalContext;
        protected Procedure m_CurrentProcedure;
        
        /// <summary>
        /// Procedures returned by ReportStorage.LoadProcedureList for the current study; null until
        /// they arrive. ExternalSynchronizeLinkedStudies and external_study_linking test it to
        /// decide whether to defer.
        /// </summary>
        private ProcedureList m_procedureList;
        /// <summary>
        /// Procedures that passed every filter in initialize_linkable_procedures. Each procedure of
        /// the arrived list lands either here or in m_NonLinkableProcedureMap.
        /// </summary>
        protected List<Procedure> m_LinkableProcedureList;
        /// <summary>
        /// Maps each filtered-out procedure to its reason text. mark_accessions reports that text
        /// when a requested accession was filtered out.
        /// </summary>
        private Dictionary<Procedure, String> m_NonLinkableProcedureMap;
        /// <summary>
        /// Pending RIS request (accessions and external workitem ID), kept until the procedure list
        /// has arrived.
        /// </summary>
        private SynchronizeLinkedStudiesInfo m_SynchronizeLinkedStudiesInfo;
        /// <summary>
        /// Procedures linked to the current study. The current procedure itself is not included.
        /// </summary>
        protected List<Procedure> m_LinkedStudies;
        /// <summary>
        /// The linked group as of the last save, or as first found in the session.
        /// RevertLinkedStudiesChanges restores the group to it.
        /// </summary>
        private List<Procedure> m_LastSavedLinkedStudies;
        /// <summary>
        /// Per-procedure flags for the linked and linkable lists, built lazily by
        /// perform_study_linking. They are reused for later requests in the session and dropped by
        /// EndSession.
        /// </summary>
        protected List<ReportMultipleProcedureInfo> m_lstMultipleProcedureInfo;
        /// <summary>
        /// Procedures tied to the current study through the referenced imaging study tag, including
        /// the current procedure. Built by referencing_studies_new_session and
        /// referencing_studies_procedures_arrived_handler.
        /// </summary>
        private List<Procedure> m_referencingStudiesList = new List<Procedure>();
        /// <summary>
        /// UIDs of linked studies whose status UpdateLinkedStudyStatus has changed. For these,
        /// DetermineLinkedReportRequiredModification picks a new version or empty identities. The
        /// set is created only when Init finds multiple accessions allowed.
        /// </summary>
        private HashSet<string> m_ModifiedStatusLinkedStudyInstanceUID;
        private Procedure m_referencedProcedure;
        private ReportWithoutStudyBuilder m_ReportWithoutStudyBuilder;
        /// <summary>
        /// Backing field for EnableMultipleAccessionCommad. Assign it through the property so the
        /// event fires.
        /// </summary>
        private bool m_bEnableMultipleAccessionCommad;
        protected bool m_bDisableLunchDialogDuringLoading ;
        protected bool m_bIsAdministrationSession;
        /// <summary>
        /// Version number written into the primary report and used as a floor for linked reports.
        /// Computed by IncreaseReportVersionNumber.
        /// </summary>
        private int m_reportVersionNumber;
        /// <summary>
        /// Set from NewSession. When true, create_linked_studies_data copies the current
        /// procedure's status onto any linked procedure whose status differs.
        /// </summary>
        private bool m_bStatusReverted;
        private bool m_bAllowExternalLinking;
        private List<string> m_lstDepartmentFilterList;
		#endregion

        #region public members
        public event LinkedStudiesChangedHandler LinkedStudiesChanged;
        public event LinkedStudiesChangedHandler LinkStudiesProcessCompleted;
        public event HandleLinkedStudiesEventHandler OnHandleLinkedStudiesOfLinkedStudy;
        public event HandleLinkedStudiesEventHandler OnHandleLinkedStudiesOfNotLinkedStudy;
        public event HandleLinkedStudiesEventHandler OnHandleLinkedStudiesWithoutPriors;
        public event EventHandler OnHandleLinkedStudiesComplete;
        public event LinkSameAccessionEventHandler OnLinkSameAccessionComplete;
        public event EventHandler SynchronizeLinkedStudiesEnded;
        public event EventHandler OnSynchronizeLinkedStudiesMissmatch;
        public event EventHandler OnSynchronizeLinkedStudiesFailure;
        public event LoadAdditionalStudiesEventHandler OnLoadAdditionalStudies;
        public event EnableMultipleAccessionCommand OnEnableMultipleAccessionCommand;

        public bool AllowMultipleAccessions
        {
            get { return m_bAllowMultipleAccessions; }
        }
        public string WorkitemID
        {
            get { return m_WorkitemID; }
        }

        public bool LinkedStudiesModifiedSinceLastSave
        {
            get { return m_bLinkedStudiesModifiedSinceLastSave; }
        }

        public bool LinkedInCurrentSession
        {
            get { return m_bLinkedInCurrentSession; }
        }

        public bool ExternalLinkedStudiesSynchronized
        {
            get { return m_bExternalLinkedStudiesSynchronized; }
        }

        /// <summary>
        /// Returns the deferred-synchronization flag. It is true from a RIS request that arrived
        /// before the procedure list until the handler that runs that request.
        /// </summary>
        public bool LinkedStudiesSyncronizationInProcess
        {
            get { return m_bShouldSynchronizeLinkedStudies; }
        }

        public bool EnableMultipleAccessionCommad 
        {
            get { return m_bEnableMultipleAccessionCommad; }
            // Raises OnEnableMultipleAccessionCommand with the new value on every set, including
            // when the value has not changed.
            protected set {

                m_bEnableMultipleAccessionCommad = value;
                if (OnEnableMultipleAccessionCommand != null)
                {
                    OnEnableMultipleAccessionCommand(m_bEnableMultipleAccessionCommad);
                }
                
            }
        }
        /// <summary>
        /// True when the current study references another study or is referenced by one, as found
        /// by the referencing-study methods.
        /// </summary>
        public bool IsMultipleReportForStudy
        {
            get { return m_currentStudyIsReferencing || m_currentStudyIsReferenced; }
        }

        /// <summary>
        /// True while handle_study_linking runs; its finally block clears it whatever the outcome.
        /// </summary>
        public bool LinkingInProgress { get; protected set; }

        public delegate void LinkedStudiesChangedHandler(object sender, LinkedStudiesChangedEventArgs args);

        public delegate void LoadAdditionalStudiesEventHandler(LoadAdditionalStudiesEventArgs args);

        public delegate void EnableMultipleAccessionCommand(bool bEnabled);

        public delegate void HandleLinkedStudiesEventHandler(bool forceShowDialog);

        public delegate void LinkSameAccessionEventHandler(bool bLinkedSuccessfully);
        #endregion

        #region destructors
        /// <summary>
        /// Drops references to the session lists and objects. The lists are set to null rather than
        /// cleared, so EndSession, which calls Clear on several of them, must not run after
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            m_WorkitemID = null;

            m_procedureList = null;
            m_LinkableProcedureList = null;
            m_NonLinkableProcedureMap = null;
            m_lstMultipleProcedureInfo = null;

            m_currentStudy = null;
            m_CurrentProcedure = null;

            m_ExternalWorkitemID = null;
            m_SynchronizeLinkedStudiesInfo = null;

            m_referencedProcedure = null;

            m_LinkedStudies = null;
            m_LastSavedLinkedStudies = null;

            m_referencingStudiesList = null;
            m_ModifiedStatusLinkedStudyInstanceUID = null;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Reads the multiple-accessions settings for the given user and group. Values start from
        /// the defaults, then the editor branch overrides them. If multiple accessions are
        /// disallowed, the method returns before reading the RIS branch and the external-linking
        /// flag, and before creating the modified-status set. Integer settings become booleans
        /// through Convert.ToBoolean, so any non-zero value means true.
        /// </summary>
        public void Init(ICFGManager cfgManager, string userName, string groupName)
        {
            m_bAllowMultipleAccessions = DEFAULT_ALLOW_MULTIPLE_ACCESSIONS;
            m_bDialogLaunchFilterByTime = DEFAULT_DIALOG_LAUNCH_FILTER_BY_TIME;
            m_DialogLaunchFilterTimeDifference = TimeSpan.FromHours(DEFAULT_DIALOG_LAUNCH_FILTER_BY_TIME_DIFFERENCE_HOURS);
            m_bFilterByStatus = DEFAULT_FILTER_BY_STATUS;
            m_lstStatusFilterList = DEFAULT_FILTER_BY_STATUS_VALS.Split(',');
            m_bFilterProcedureWithoutOrdersOnly = DEFAULT_FILTER_ONLY_ORDERS;
            m_bFilterProcedureWithoutStudies = DEFAULT_FILTER_ONLY_STUDIES;
            m_bFilterStudiesWithReport = DEFAULT_FILTER_STUDIES_WITH_REPORT;
            m_bFilterStudiesWithReport = DEFAULT_FILTER_STUDIES_WITH_REPORT;
            m_bFilterStudiesAlreadyLinked = DEFAULT_FILTER_STUDIES_ALREADY_LINKED;
            m_bAllowLinkingAfterSign = DEFAULT_ALLOW_LINKING_AFTER_SIGN;
            m_bCreateLinkedOrderAccordingToCurrProcLocation = DEFAULT_CREATE_LINKED_ORDER_ACCORDING_TO_CURRENT_PROC_LOCATION;
            m_bCreateStudiesForOrders = DEFAULT_CREATE_STUDIES_FOR_ORDERS;
            m_bLinkStudiesWithSameAccession = DEFAULT_LINK_STUDIES_WITH_SAME_ACCESSION;
            m_bEnableMultipleAccessionCommad = false;
            // Empty by default, so FilterByDepartment can count it even when the department filter
            // is never configured.
            m_lstDepartmentFilterList = new List<string>();
            
            // Created here rather than in NewSession so the instances last across sessions;
            // EndSession clears them instead of replacing them.
            m_LinkedStudies = new List<Procedure>();
            m_LastSavedLinkedStudies = new List<Procedure>();


            CFG_SubTreeValues_Wrapper multiple_accessions_branch =
                cfgManager.GetCFGSubTreeValues("applications\\mediprime\\reports\\editor",
                "multiple_accessions", userName, groupName);

            // A missing branch keeps every default, including multiple accessions disabled, so the
            // check after this block returns.
            if (multiple_accessions_branch != null)
            {
                m_bAllowMultipleAccessions = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("allow", Convert.ToInt32(DEFAULT_ALLOW_MULTIPLE_ACCESSIONS)));

                if (!m_bAllowMultipleAccessions)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("multiple accessions not allowed.");
                    return;
                }


                m_bDialogLaunchFilterByTime = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_by_time", Convert.ToInt32(DEFAULT_DIALOG_LAUNCH_FILTER_BY_TIME)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterByTime({0})", m_bDialogLaunchFilterByTime);
                if (m_bDialogLaunchFilterByTime)
                {
                    // Example: 48 configured hours give a two-day window. A value such as NaN, or
                    // one too large for a TimeSpan, makes FromHours throw, and the catch widens
                    // the window to TimeSpan.MaxValue.
                    double filterTimeDifference = multiple_accessions_branch.GetDoubleValue("filter_by_time_difference_hours", DEFAULT_DIALOG_LAUNCH_FILTER_BY_TIME_DIFFERENCE_HOURS);
                    try
                    {
                        m_DialogLaunchFilterTimeDifference = TimeSpan.FromHours(filterTimeDifference);
                    }
                    catch (Exception exc)
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("error converting hours difference {0} to TimeSpan.", exc, filterTimeDifference);
                        m_DialogLaunchFilterTimeDifference = TimeSpan.MaxValue;
                    }

                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_FilterTimeDifference({0})", m_DialogLaunchFilterTimeDifference);
                }

                //Status
                m_bFilterByStatus = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_by_status", Convert.ToInt32(DEFAULT_FILTER_BY_STATUS)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterByStatus({0})", m_bFilterByStatus);
                // Reset to null so that a disabled filter leaves no list behind from an earlier
                // Init.
                m_lstStatusFilterList = null;
                if (m_bFilterByStatus)
                {
                    string statusVals = multiple_accessions_branch.GetValue("filter_by_status_vals", DEFAULT_FILTER_BY_STATUS_VALS);
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("filter_by_status_vals({0})", statusVals);
                    // Splits on commas only and keeps spaces. "Unread,Read" gives { "Unread",
                    // "Read" }, while "Unread, Read" gives a second entry " Read" with a leading
                    // space.
                    m_lstStatusFilterList = statusVals.Split(',');
                }

                //BBP-15819 filter by orders status
                m_bFilterByOrderStatus = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_by_order_status", Convert.ToInt32(DEFAULT_FILTER_BY_ORDER_STATUS)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterByOrderStatus({0})", m_bFilterByOrderStatus);
                m_lstOrderStatusFilterList = null;
                if (m_bFilterByOrderStatus)
                {
                    string statusVals = multiple_accessions_branch.GetValue("filter_by_order_status_vals", DEFAULT_FILTER_BY_ORDER_STATUS_VALS);
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Init() filter_by_order_status_vals({0})", statusVals);
                    // Accepts both separators, so "CM;IP,SC" gives three entries.
                    m_lstOrderStatusFilterList = statusVals.Split(',', ';');
                    
                    // The empty-order-status rule is read only when the order-status filter is on;
                    // otherwise it keeps its earlier value.
                    m_bFilterEmptyOrderStatus = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_empty_order_status", Convert.ToInt32(DEFAULT_FILTER_EMPTY_ORDER_STATUS)));
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Init() m_bFilterEmptyOrderStatus({0})", m_bFilterEmptyOrderStatus);
                }

                //BBP-13653 filter by site ID.
                m_bFilterBySiteId = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_by_site_id", Convert.ToInt32(DEFAULT_FILTER_BY_SITE_ID)));
            	Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterBySiteId({0})", m_bFilterBySiteId);

                //BBP-14198 filter by departments.
                m_bFilterByDepartments = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_by_departments", Convert.ToInt32(DEFAULT_FILTER_BY_DEPARTMENTS)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterByDepartments({0})", m_bFilterByDepartments);
                if (m_bFilterByDepartments) {
                    string departmentVals = multiple_accessions_branch.GetValue("filter_by_department_vals", DEFAULT_FILTER_BY_DEPARTMENT_VALS);
                    // Entries are trimmed, so "A, B " becomes { "A", "B" }. An empty value gives
                    // an empty list, which FilterByDepartment treats as no filter.
                    m_lstDepartmentFilterList = String.IsNullOrEmpty(departmentVals) ? new List<string>() : departmentVals.Split(',').Select(p => p.Trim()).ToList();
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("filter_by_department_vals({0})", departmentVals);
                }

                //BBP-11955 filter by time range.
                m_bFilterByTimeRange = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_by_time_range", Convert.ToInt32(DEFAULT_FILTER_BY_TIME_RANGE)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterByTimeRange({0})", m_bFilterByTimeRange);
                if (m_bFilterByTimeRange)
                {
                    // A negative result is replaced just below by the 7-day default, so the range
                    // is never negative.
                    m_TimeRangeInDays = Convert.ToInt32(multiple_accessions_branch.GetIntegerValue("filter_by_time_range_in_days", DEFAULT_FILTER_TIME_RANGE_DAYS));
                    if (m_TimeRangeInDays < 0)
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Warning("can not set filter_by_time_range_in_days to {0}. Reverting to default ({1}).", m_TimeRangeInDays, DEFAULT_FILTER_TIME_RANGE_DAYS);
                        m_TimeRangeInDays = DEFAULT_FILTER_TIME_RANGE_DAYS;
                    }
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_TimeRangeInDays({0})", m_TimeRangeInDays);
                }

                //Only Orders and Only Studies
                m_bFilterProcedureWithoutOrdersOnly = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_only_orders", Convert.ToInt32(DEFAULT_FILTER_ONLY_ORDERS)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterProcedureWithoutOrders({0})", m_bFilterProcedureWithoutOrdersOnly);

                m_bFilterProcedureWithoutStudies = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_only_studies", Convert.ToInt32(DEFAULT_FILTER_ONLY_STUDIES)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterProcedureWithoutStudies({0})", m_bFilterProcedureWithoutStudies);

                //Has report and is already linked
                m_bFilterStudiesWithReport = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_studies_with_report", Convert.ToInt32(DEFAULT_FILTER_STUDIES_WITH_REPORT)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterStudiesWithReport({0})", m_bFilterStudiesWithReport);

                m_bFilterStudiesWithReport = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_studies_with_report", Convert.ToInt32(DEFAULT_FILTER_STUDIES_WITH_REPORT)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterStudiesWithReport({0})", m_bFilterStudiesWithReport);

                m_bFilterStudiesAlreadyLinked = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("filter_studies_already_linked", Convert.ToInt32(DEFAULT_FILTER_STUDIES_ALREADY_LINKED)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bFilterStudiesAlreadyLinked({0})", m_bFilterStudiesAlreadyLinked);

                m_bAllowLinkingAfterSign = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("allow_linking_after_sign", Convert.ToInt32(DEFAULT_ALLOW_LINKING_AFTER_SIGN)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bAllowLinkingAfterSign({0})", m_bAllowLinkingAfterSign);
                // When the general after-sign setting is true, it overrides the
                // administration-only one. Otherwise the administration key is read, with the
                // general value as its default.
                if (m_bAllowLinkingAfterSign)
                {
                    m_bAllowLinkingAfterSignForAdministration = m_bAllowLinkingAfterSign;
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bAllowLinkingAfterSignForAdministration({0}) - CFG value ignored as m_bAllowLinkingAfterSign is true", m_bAllowLinkingAfterSignForAdministration);
                }
                else
                {
                    m_bAllowLinkingAfterSignForAdministration = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("allow_linking_after_sign_administration", Convert.ToInt32(m_bAllowLinkingAfterSign)));
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bAllowLinkingAfterSignForAdministration({0})", m_bAllowLinkingAfterSignForAdministration);
                }

                m_bCreateLinkedOrderAccordingToCurrProcLocation = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("create_linked_order_according_to_curr_proc_location", Convert.ToInt32(DEFAULT_CREATE_LINKED_ORDER_ACCORDING_TO_CURRENT_PROC_LOCATION)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bCreateLinkedOrderAccordingToCurrProcLocation({0})", m_bCreateLinkedOrderAccordingToCurrProcLocation);

                m_bCreateStudiesForOrders = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("create_studies_for_orders", Convert.ToInt32(DEFAULT_CREATE_STUDIES_FOR_ORDERS)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bCreateStudiesForOrders({0})", m_bCreateStudiesForOrders);

                m_bLinkStudiesWithSameAccession = Convert.ToBoolean(multiple_accessions_branch.GetIntegerValue("link_studies_with_same_accession", Convert.ToInt32(DEFAULT_LINK_STUDIES_WITH_SAME_ACCESSION)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bLinkStudiesWithSameAccession({0})", m_bLinkStudiesWithSameAccession);
            }

            // Covers the missing-branch case, where the early return inside the block was not
            // reached.
            if (!m_bAllowMultipleAccessions)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("multiple accessions not allowed.");
                return;
            }


            // Reset to the defaults before reading, so a missing RIS branch leaves linking
            // governed by the defaults.
            m_bEnablePACSLinkingWhenRISDrivesPACS = DEFAULT_ENABLE_PACS_LINKING_WHEN_RIS_DRIVES_PACS;
            m_bEnableWaitingLinksOperations = DEFAULT_ENABLE_WAITING_LINKS_OPERATIONS;
            m_bAllowLinkingConsideringRISBackendMode = DEFAULT_ALLOW_LINKING_CONSIDERING_RIS_BACKEND_MODE;
            // Looks up the ris_drives_pacs branch across the ordered paths built by
            // get_mp_ris_cfg_search_paths.
            CFG_SubTreeValues_Wrapper mp_ris_branch = cfgManager.GetCFGSubTreeValues(get_mp_ris_cfg_search_paths(userName, groupName), "ris_drives_pacs");
            if (mp_ris_branch != null)
            {
                m_bEnablePACSLinkingWhenRISDrivesPACS = Convert.ToBoolean(mp_ris_branch.GetIntegerValue("enable_pacs_linking", Convert.ToInt32(DEFAULT_ENABLE_PACS_LINKING_WHEN_RIS_DRIVES_PACS)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bEnablePACSLinkingWhenRISDrivesPACS({0})", m_bEnablePACSLinkingWhenRISDrivesPACS);

                m_bEnableWaitingLinksOperations = Convert.ToBoolean(mp_ris_branch.GetIntegerValue("enable_waiting_links_operations", Convert.ToInt32(DEFAULT_ENABLE_WAITING_LINKS_OPERATIONS)));
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bEnableWaitingLinksOperations({0})", m_bEnableWaitingLinksOperations);

                //BBP-12975
                bool bbackendRISMode = Convert.ToBoolean(mp_ris_branch.GetIntegerValue("backend_ris_mode", 0));  //false - RIS is demo mode;  true-RIS is on backend mode
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("bBackendRISMode({0})", bbackendRISMode);
                // In backend RIS mode, linking depends on backend_link_studies_enable, which
                // defaults to off. In demo mode it stays allowed.
                if (bbackendRISMode)
                {
                    m_bAllowLinkingConsideringRISBackendMode = Convert.ToBoolean(mp_ris_branch.GetIntegerValue("backend_link_studies_enable", 0));
                }
                else
                {
                    m_bAllowLinkingConsideringRISBackendMode = true; //m_bAllowLinkingConsideringRISBackendMode remain true in demo mode
                }
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bAllowLinkingConsideringRISBackendMode({0})", m_bAllowLinkingConsideringRISBackendMode);
            }

            // Created only on the allowed path. NewSession and EndSession return early otherwise,
            // so they do not touch it.
            m_ModifiedStatusLinkedStudyInstanceUID = new HashSet<string>();

            // allow_external_linking comes from a separate branch. It lets external_study_linking
            // accept requests even when the RIS does not do PACS reporting.
            CFG_SubTreeValues_Wrapper multiple_studies_branch = cfgManager.GetCFGSubTreeValues("applications\\mediprime\\dictation", "multiple_studies", userName, groupName);

            m_bAllowExternalLinking = Convert.ToBoolean(multiple_studies_branch.GetIntegerValue("allow_external_linking", Convert.ToInt32(DEFAULT_ALLOW_EXTERNAL_LINKING)));
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("m_bAllowExternalLinking({0})", m_bAllowExternalLinking);

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("multiple accessions allowed.");
        }

        /// <summary>
        /// Sets the loading-dialog and administration flags, then runs the shorter overload. These
        /// two flags are set even when multiple accessions are disabled; the shorter overload,
        /// called directly, leaves them as they were.
        /// </summary>
        public void NewSession(Workflow.WorkflowEngine workflowEngine, IOD_MsgWrapper currentStudy, SessionContextWrapper sessionContextWrapper, ReportStorage reportStorage, EventHandler linkedStudiesArrivedHandler, bool bDisableLinkingInSession, bool disableLunchDialogDuringLoading, bool isAdministrationSession, EditorMode initMode, WL_IExternalContext externalContext, bool statusReverted = false)
        { 
            m_bDisableLunchDialogDuringLoading = disableLunchDialogDuringLoading;
            m_bIsAdministrationSession = isAdministrationSession;
            NewSession(workflowEngine, currentStudy, sessionContextWrapper, reportStorage, linkedStudiesArrivedHandler, bDisableLinkingInSession, initMode, externalContext, statusReverted);
        }

        /// <summary>
        /// Order matters here. new_session_initialization stores the study, storage and current
        /// procedure that referencing_studies_new_session reads. The procedure query starts last
        /// because its callback reads everything set before it.
        /// </summary>
        public void NewSession(Workflow.WorkflowEngine workflowEngine, IOD_MsgWrapper currentStudy, SessionContextWrapper sessionContextWrapper, ReportStorage reportStorage, EventHandler linkedStudiesArrivedHandler, bool bDisableLinkingInSession, EditorMode initMode, WL_IExternalContext externalContext, bool statusReverted = false)
        {
            if (!m_bAllowMultipleAccessions)
            {
                return;
            }

            new_session_initialization(workflowEngine, currentStudy, sessionContextWrapper, reportStorage, linkedStudiesArrivedHandler, bDisableLinkingInSession, initMode, externalContext, statusReverted);
            referencing_studies_new_session();
            new_session_query_for_procedures();            
        }

        /// <summary>
        /// Resets per-session state so the next NewSession starts clean. Configuration flags stay.
        /// The lists created in Init are cleared, not nulled, because later code calls Count and
        /// Clear on them.
        /// </summary>
        public void EndSession()
        {
            if (!m_bAllowMultipleAccessions)
            {
                return;
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("EndSession()");

            m_WorkitemID = string.Empty;

            m_procedureList = null;
            m_LinkableProcedureList = null;
            m_NonLinkableProcedureMap = null;
            m_lstMultipleProcedureInfo = null;

            m_currentStudy = null;
            m_CurrentProcedure = null;

            m_bLinkedInCurrentSession = false;

            m_ExternalWorkitemID = string.Empty;
            m_bLinkedStudiesModifiedSinceLastSave = false;
            m_bAllowLinkingInSession = false;

            m_bExternalLinkedStudiesSynchronized = false;
            m_bShouldSynchronizeLinkedStudies = false;
            m_bShouldEditListAndSynchronizeLinkedStudies = false;
            m_SynchronizeLinkedStudiesInfo = null;

            m_bDraftWasSaved = false;
            m_referencedProcedure = null;
            m_currentStudyIsReferencing = false;
            m_currentStudyIsReferenced = false;
            m_LinkedStudies.Clear();
            m_LastSavedLinkedStudies.Clear();
            m_referencingStudiesList.Clear();
            m_ModifiedStatusLinkedStudyInstanceUID.Clear();
            m_bStatusReverted = false;
        }

        /// <summary>
        /// True when the current study has a workitem ID, either from its tag at session start or
        /// from a link created in this session.
        /// </summary>
        public bool IsLinkedStudy()
        {
            return !string.IsNullOrEmpty(m_WorkitemID);
        }

        /// <summary>
        /// Passes m_LinkedStudies itself, not a new list, to the handlers.
        /// </summary>
        public void FireLinkedStudiesChanged()
        {
            if (LinkedStudiesChanged != null)
            {
                LinkedStudiesChanged(this, new LinkedStudiesChangedEventArgs(m_LinkedStudies));
            }
        }

        public void FireLinkStudiesProcessCompleted(List<Procedure> updatedProceduresList)
        {
            if (LinkStudiesProcessCompleted != null)
            {
                LinkStudiesProcessCompleted(this, new LinkedStudiesChangedEventArgs(updatedProceduresList));
            }
        }

        public void UnlinkStudies()
        {
            unlink_studies();
        }
        /// <summary>
        /// With includeCurrentProcedure, the internal list is returned as is, so a caller that
        /// changes it changes this object's state. Otherwise a new list is built that leaves out
        /// procedures whose study instance UID equals the current study's.
        /// </summary>
        public List<Procedure> GetMultipleReportPrcedureList(bool includeCurrentProcedure)
        {
            if (includeCurrentProcedure)
            {
                return m_referencingStudiesList;
            }
            else
            {
                List<Procedure> procedureList = new List<Procedure>();
                foreach (Procedure procedure in m_referencingStudiesList)
                {
                    if (procedure.IODMsg.GetTag(IOD_MsgWrapper.GetStudyInstanceUIDTag().Name) != m_currentStudy.GetTag(IOD_MsgWrapper.GetStudyInstanceUIDTag().Name))
                    {
                        procedureList.Add(procedure);
                    }
                }
                return procedureList;
            }
        }

        
        /// <summary>
        /// Adds the linked procedures plus the current procedure to the report before signing.
        /// Example: two linked procedures give AddProcedures a list of three, with the current
        /// procedure last. With no linked procedures nothing is added and SUCCESS is returned.
        /// </summary>
        public Status PrepareForSign(Report report)
        {
            if (!m_bAllowMultipleAccessions)
            {
                return Status.SUCCESS;
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("PrepareForSign() started.");

            //Bug#7354 The primary study CM-N7 order status changed to "C" after creating links (status counts too)
            List<Procedure> procedureList = new List<Procedure>();
            // Copies into a separate list so that adding the current procedure below leaves
            // m_LinkedStudies unchanged.
            foreach (Procedure procedure in m_LinkedStudies)
            {
               procedureList.Add(procedure);
            }

            if (procedureList == null || procedureList.Count == 0)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("PrepareForSign() exit, There are no linked.");
                return Status.SUCCESS;
            }

            //Bug#7354 The primary study CM-N7 order status changed to "C" after creating links (status counts too)
            procedureList.Add(m_CurrentProcedure);

            int numberOfLinkedProcedures = procedureList.Count;

            if (numberOfLinkedProcedures > 0)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("PrepareForSign() found {0} procedures to add.", numberOfLinkedProcedures);
                
                return report.AddProcedures(procedureList);                
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("PrepareForSign() there are no procedures to add.");
            return Status.SUCCESS;
        }

        /// <summary>
        /// Removes the three linkage tags from a report. It is static, so it needs no session.
        /// </summary>
        public static void ClearLinkageTags(Report report)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ClearLinkageTags started.");
            report.RemoveTag("TAMAR_LINKED_STUDY_TYPE");
            report.RemoveTag("TAMAR_IS_LINKED_STUDY");
            report.RemoveTag("TAMAR_WORKITEM_ID");
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ClearLinkageTags ended.");
        }

        /// <summary>
        /// Marks the report as the primary of its link group and stamps its version. Example:
        /// versionId "4" parses to 4, which is passed to IncreaseReportVersionNumber. A null or
        /// empty versionId passes 0, and text that does not parse also leaves 0.
        /// </summary>
        public void SetPrimaryReportTags(Report report, string sWorkitemID, string versionId)
        {
            const String METHOD_NAME = "SetPrimaryReportTags";
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), METHOD_NAME).Debug("SetPrimaryReportTags started, sWorkitemID = '{0}', versionId = {1}. ", sWorkitemID, versionId);
            report.SetTag("TAMAR_LINKED_STUDY_TYPE", "PRIMARY");
            report.SetTag("TAMAR_IS_LINKED_STUDY", "Y");
            report.SetTag("TAMAR_WORKITEM_ID", sWorkitemID);

            int re_loaded_version = 0;

            if (!String.IsNullOrEmpty(versionId))
            {
                Int32.TryParse(versionId, out re_loaded_version);
            }
            else
            {
                m_reportVersionNumber = re_loaded_version;
            }
            IncreaseReportVersionNumber(re_loaded_version);
            //versionId is null when this is first draft save.
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("SetPrimaryReportTags versionId = '{0}'.", m_reportVersionNumber.ToString());
            report.SetTag("TAMAR_REPORT_VERSION_NUMBER", m_reportVersionNumber.ToString());
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), METHOD_NAME).Debug("SetPrimaryReportTags ended.");
        }

        /// <summary>
        /// Sets the report version number, starting from the version of the loaded draft.
        /// When the server supports report max versions, the highest max version among the linked procedures is taken if it is larger.
        /// Otherwise, if any linked procedure has a report, the number of linked procedures times 10 is added as buffer.
        /// </summary>
        /// <param name="currentVersion">The version of the drafts loaded is the backbone of this calculation</param>
        private void IncreaseReportVersionNumber(int currentVersion)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("IncreaceReportVersionNumber started.");
            m_reportVersionNumber = currentVersion;
            // Requires m_CurrentProcedure, which new_session_initialization takes from the report
            // storage.
            if (m_CurrentProcedure.LocationServerVersion >= m_ReportMaxVersionSupportedServerVersion)
            {            
                foreach (REPSTOR.Procedure linkedStudy in m_LinkedStudies)
                {
                    string linkedStudyReportMaxVersion = linkedStudy.ReportMaxVersion;

                    if (!string.IsNullOrWhiteSpace(linkedStudyReportMaxVersion))
                    {
                        // Parsed with the invariant culture, so "5.0" reads as 5 on any machine
                        // locale. Example: current version 3 with linked maxima "5.0" and "2"
                        // gives 5.
                        double maxVersionInLinkedStudyAsDouble = Convert.ToDouble(linkedStudyReportMaxVersion, System.Globalization.NumberFormatInfo.InvariantInfo);
                        if (maxVersionInLinkedStudyAsDouble > m_reportVersionNumber)
                        {
                            // Convert.ToInt32 rounds to the nearest integer, with halves going to
                            // the even neighbour. So 7.6 becomes 8 and 6.5 becomes 6.
                            m_reportVersionNumber = Convert.ToInt32(maxVersionInLinkedStudyAsDouble);
                        }
                    }
                }
            }
            else
            {
                // Example: current version 3 with two linked procedures, one of which has a
                // report, gives 3 + 10 × 2 = 23. With no linked reports the version stays 3.
                bool isThereAnyLinkedStudyWithReport = false;
                foreach (REPSTOR.Procedure linkedStudy in m_LinkedStudies)
                {
                    if (linkedStudy.StudyHasReport)
                    {
                        isThereAnyLinkedStudyWithReport = true;
                    }
                }
                if (isThereAnyLinkedStudyWithReport)
                {
                    m_reportVersionNumber = currentVersion + 10 * m_LinkedStudies.Count;
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("IncreaceReportVersionNumber calculate current version: {0} + number of linked studies: {1}*10 = newVersion: {2}.", currentVersion, m_LinkedStudies.Count, m_reportVersionNumber);
                }
            }
        }

        /// <summary>
        /// True when the loaded study has no workitem tag yet but its study instance UID belongs to
        /// one of the linked procedures. GetLinkedProcedureList returns null when multiple
        /// accessions are off, which gives false.
        /// </summary>
        public bool ShouldSetWorkitemId(IOD_MsgWrapper loadedStudy)
        {
            bool ShouldSetWorkitemId = false;

            if (string.IsNullOrEmpty(loadedStudy.GetTag("TAMAR_WORKITEM_ID").ToString()))
            {
                List<Procedure> l = GetLinkedProcedureList(false);
                if (l != null)
                {
                    foreach (Procedure p in l)
                    {
                        if (p.StudyInstanceUID == loadedStudy.GetTag("STUDY_INSTANCE_UID").ToString())
                        {
                            ShouldSetWorkitemId = true;
                            break;
                        }
                    }
                }
            }
            return ShouldSetWorkitemId;

        }//BBP-15690 End

        /// <summary>
        /// Builds a new list on each call: linked procedures in order with null entries skipped,
        /// then the current procedure last when requested. Returns null, not an empty list, when
        /// multiple accessions are disallowed.
        /// </summary>
        public List<Procedure> GetLinkedProcedureList(bool includeCurrentProcedure)
        {
            List<Procedure> procedureList = null;
            if (AllowMultipleAccessions)
            {
                procedureList = new List<Procedure>();

                if (m_LinkedStudies != null)
                {
                    foreach (Procedure linkedStudy in m_LinkedStudies)
                    {
                        if (linkedStudy != null)
                        {
                            procedureList.Add(linkedStudy);
                        }
                        else
                        {
                            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("procedure in m_LinkedStudies list is null, ignoring.");
                        }
                    }
                }

                if (includeCurrentProcedure)
                {
                    if (m_CurrentProcedure != null)
                    {
                        procedureList.Add(m_CurrentProcedure);
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("m_CurrentProcedure is null, will not be included in the linkedProceduresList.");
                    }
                }
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Warning("Multiple accessions is not allowed, LinkedProcedureList will be null.");
            }

            return procedureList;
        }

        /// <summary>
        /// Linear search of the arrived procedure list by study instance UID; returns null when
        /// nothing matches. The list must have arrived, since m_procedureList is null before that.
        /// </summary>
        public Procedure GetProcedure(String studyInstanceUID)
        {
            Procedure procedure = null;
            foreach (Procedure p in m_procedureList)
            {
                if (p.StudyInstanceUID == studyInstanceUID)
                {
                    procedure = p;
                    break;
                }
            }
            return procedure;
        }

        /// <summary>
        /// With ShouldWaitForLatest, it blocks in WaitForFetching and throws FETCH_TIMEOUT if that
        /// returns false. Without it, a fetch still running throws FETCH_IN_PROGRESS at once
        /// instead of waiting. Any other state passes on to ValidateProcedureFetchingState.
        /// </summary>
        private void WaitForReportListFetching(Procedure procedure, bool ShouldWaitForLatest) {
            if (ShouldWaitForLatest)
            {
                if (!procedure.WaitForFetching())
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("Fetch timeout for linked StudyInstaceUID = '{0}'", procedure.StudyInstanceUID);
                    throw new CreatingLinkedReportException("Fetch timeout expired for this linked study", LinkedFetchStatus.FETCH_TIMEOUT);
                }
            }
            else if (procedure.State == ProcedureState.FETCHING)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("Fetch in progress for linked StudyInstaceUID = '{0}', throw exception without waiting to completion", procedure.StudyInstanceUID);
                throw new CreatingLinkedReportException("Fetch timeout expired for this linked study", LinkedFetchStatus.FETCH_IN_PROGRESS);
            }

        }

        /// <summary>
        /// Throws only for FETCH_FAILED. A completed fetch, and any other state, returns without
        /// error.
        /// </summary>
        private void ValidateProcedureFetchingState(Procedure procedure) {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ValidateProcedureFetchingState the procedure state for StudyInstaceUID '{0}' is '{1}'", procedure.StudyInstanceUID, procedure.State);
            if (procedure.State == ProcedureState.FETCH_COMPLETED)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Fetch completed for StudyInstaceUID = '{0}'", procedure.StudyInstanceUID);
                return;
            }
            else if (procedure.State == ProcedureState.FETCH_FAILED)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("Fetch failed for linked StudyInstaceUID = '{0}'", procedure.StudyInstanceUID);
                throw new CreatingLinkedReportException("Fetch failed for this linked study", LinkedFetchStatus.FETCH_FAILED);
            }
        }

        /// <summary>
        /// Waits or fails fast first, then checks the fetch outcome, so the report list is read
        /// only after fetching has ended or was not running. Returns null when the procedure has no
        /// report yet. CreatingLinkedReportException from the checks reaches the caller of
        /// CreateLinkedReport.
        /// </summary>
        private Report GetLatestReport(Procedure procedure, bool ShouldWaitForLatest){
        
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Started [StudyInstaceUID = {0}, ShouldWaitForLatest = {1}].",procedure.StudyInstanceUID, ShouldWaitForLatest);
            WaitForReportListFetching(procedure, ShouldWaitForLatest);
            ValidateProcedureFetchingState(procedure);
            int latestReportIndex = -1;
            Report latestReport = null;
            procedure.reportList.GetLatestReport(ref latestReport, ref latestReportIndex, true, false, string.Empty, true);
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Ended for StudyInstaceUID = '{0}'", procedure.StudyInstanceUID);
            return latestReport;
        }
        //BBP-17070
        private void SetSaveTokenForLinkedProcedure(Procedure linked_procedure, IntPtr primaryStudyPtr, Report Primary_report, Report linked_procedure_latest_report)
        {
            // Prefers a save token taken from the linked procedure's own latest report. If there
            // is no such report, or SetSaveTokenFromReport does not return SUCCESS, the token and
            // from-report flag of the primary report's procedure are copied instead.
            if (linked_procedure_latest_report != null) //will be null if this is first report for this order.
            {
                if ((Status)linked_procedure.SetSaveTokenFromReport(linked_procedure_latest_report, new IOD_MsgWrapper(primaryStudyPtr)) == Status.SUCCESS)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Set save token from existing report.");
                }
                else
                {
                    linked_procedure.SaveToken = Primary_report.parentProcedure.SaveToken;
                    linked_procedure.IsTokenSetFromReport = Primary_report.parentProcedure.IsTokenSetFromReport;
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Failed to set save token from existing report, will use parent study save token.");
                }
            }
            else
            {
                linked_procedure.SaveToken = Primary_report.parentProcedure.SaveToken;
                linked_procedure.IsTokenSetFromReport = Primary_report.parentProcedure.IsTokenSetFromReport;
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Set save token from parent study.");
            }
        }

        /// <summary>
        /// Applies the operation chosen by DetermineLinkedReportRequiredModification to the report
        /// cloned from the primary. The report is passed by ref because CREATE_NEW_VERSION replaces
        /// it with a new object, which is also appended to the linked procedure's report list.
        /// </summary>
        private void ModifyLinkedReport(LinkedReportOperation linked_report_required_operation, ref Report linked_report, Report linked_procedure_latest_report, Procedure procedure)
        {
            switch (linked_report_required_operation)
            {
                // Picked when no earlier linked report can supply identities, or when the study
                // was linked after the primary draft was saved.
                case LinkedReportOperation.EMPTY_IDENTITIES:
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Setting linked_report SOP_INSTANCE_UID and SERIES_INSTANCE_UID to empty string.");
                    linked_report.SetTag("SOP_INSTANCE_UID", "");
                    linked_report.SetTag("SERIES_INSTANCE_UID", "");
                    break;
                // Gives the linked report the SOP and series instance UIDs of the linked
                // procedure's latest report. The decision step picks this only when that report
                // exists.
                case LinkedReportOperation.COPY_LATEST_REPORT_IDENTITIES:
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Setting linked_report SOP_INSTANCE_UID and SERIES_INSTANCE_UID according to linked_procedure_latest_report.");
                    linked_report.SetTag("SOP_INSTANCE_UID", linked_procedure_latest_report.GetTag("SOP_INSTANCE_UID"));
                    linked_report.SetTag("SERIES_INSTANCE_UID", linked_procedure_latest_report.GetTag("SERIES_INSTANCE_UID"));
                    break;
                case LinkedReportOperation.CREATE_NEW_VERSION:
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("creating new linked report.");
                    linked_report = create_new_linked_report(linked_report, linked_procedure_latest_report);
                    procedure.reportList.Add(linked_report);
                    break;
                default:
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("There are no required operation on the linked_report that cloned from the primary");
                    break;
            }
        }

        /// <summary>
        /// Decides how the linked report cloned from the primary must be adjusted. A study whose
        /// status UpdateLinkedStudyStatus changed gets a new version if it has a latest report,
        /// else empty identities. Next, in edit or preview mode, for an empty primary study, or
        /// when either side is in the server grace period: a new primary version gives a new linked
        /// version, or NONE with an error when no latest report exists; otherwise a latest report
        /// gives copied identities and none gives empty identities. Everything else stays NONE.
        /// </summary>
        private LinkedReportOperation DetermineLinkedReportRequiredModification(String studyInstanceUID, Report linked_procedure_latest_report, Report primary_report, Procedure linked_procedure)
        {
            LinkedReportOperation requiredModification = LinkedReportOperation.NONE;
            if (m_ModifiedStatusLinkedStudyInstanceUID.Contains(studyInstanceUID))
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("The study's status was modified internally.");
                if (linked_procedure_latest_report != null)
                {
                    requiredModification = LinkedReportOperation.CREATE_NEW_VERSION;   //BBP-8711
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("There is no latest report.");
                    requiredModification = LinkedReportOperation.EMPTY_IDENTITIES;
                }
            }
            else if ( m_initMode == EditorMode.EditReport || m_initMode== EditorMode.Preview || primary_report.IsEmptyStudy || primary_report.IsInServerGracePeriod || linked_procedure.IsInServerGracePeriod)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("report.IsNewVersion = {0}.", primary_report.IsNewVersion);
                if (primary_report.IsNewVersion)
                {
                    if (linked_procedure_latest_report != null)
                    {
                        requiredModification = LinkedReportOperation.CREATE_NEW_VERSION;
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("Both primary and linked study were opened for editing and creating new version. It is not valid that there is no latest report.");
                    }
                }
                else
                {
                    if (linked_procedure_latest_report != null)
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Both primary and linked study had a draft report");
                        requiredModification = LinkedReportOperation.COPY_LATEST_REPORT_IDENTITIES;
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("The study was linked after a draft was already saved for the primary study");
                        requiredModification = LinkedReportOperation.EMPTY_IDENTITIES;
                    }
                }
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Creating new report for both primary and linked study");
            }
            return requiredModification;
        }

        /// <summary>
        /// Builds the linked procedure's copy of the primary report for the same workitem. Steps:
        /// find the procedure; get its latest report, which may block or throw
        /// CreatingLinkedReportException; clone the primary onto the procedure; choose and apply
        /// the identity operation; tag the copy as LINKED with the workitem and version; set its
        /// save token. The study instance UID must belong to a procedure in the arrived list.
        /// </summary>
        public Report CreateLinkedReport(String studyInstanceUID, String WorkItemID, Report report, IntPtr primaryStudyPtr, Boolean ShouldWaitForLatest = true)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport started, StudyInstaceUID = '{0}', WorkItemID = '{1}'.", studyInstanceUID, WorkItemID);

            Procedure linked_procedure = GetProcedure(studyInstanceUID);

            Report linked_procedure_latest_report = GetLatestReport(linked_procedure, ShouldWaitForLatest);
            
            Report new_report = new Report(linked_procedure, report, m_reportStorage.Configuration);

            // Diagnostic dump; it runs only when debug logging for this package is active.
            if (Logger.IsLevelActive(PkgID.REP, Qualerex.Infra.Log.LogLevel.Debug))
            {
                if (report != null)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: input report:");
                    report.Print();
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: input report is null.");
                }
                if (linked_procedure != null)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: procedure:");
                    linked_procedure.IODMsg.Print();
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: procedure is null.");
                }
                if (new_report != null)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: new_report on creation:");
                    new_report.Print();
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: new_report is null on creation.");
                }
                if (linked_procedure_latest_report != null)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: latest_report:");
                    linked_procedure_latest_report.Print();
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: latest_report is null.");
                }
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: m_initMode = {0}, report.IsEmptyStudy = {1}, report.IsInServerGracePeriod = {2}", m_initMode, report.IsEmptyStudy, report.IsInServerGracePeriod);


			//BBP-16250 start
            LinkedReportOperation requiredModification = DetermineLinkedReportRequiredModification(studyInstanceUID, linked_procedure_latest_report, report, linked_procedure);
			//BBP-16250 end

            ModifyLinkedReport(requiredModification, ref new_report, linked_procedure_latest_report, linked_procedure);

            // Takes the higher of the primary report's version and the computed number, so 3 and
            // 23 give 23. A linked report therefore never carries a lower version than
            // SetPrimaryReportTags computed.
            int current_report_version = Math.Max(report.Version, m_reportVersionNumber);

            new_report.SetTag("TAMAR_LINKED_STUDY_TYPE", "LINKED");
            new_report.SetTag("TAMAR_IS_LINKED_STUDY", "Y");
            new_report.SetTag("TAMAR_WORKITEM_ID", WorkItemID);
            new_report.SetTag("TAMAR_REPORT_VERSION_NUMBER", current_report_version.ToString());

            // Runs after the identity step, so the token is set on whichever report object that
            // step left in new_report.
            SetSaveTokenForLinkedProcedure(new_report.parentProcedure ,primaryStudyPtr, report, linked_procedure_latest_report);

            if (Logger.IsLevelActive(PkgID.REP, Qualerex.Infra.Log.LogLevel.Debug))
            {
                if (new_report != null)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: new_report on exit:");
                    new_report.Print();
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: new_report identities on exit:STUDY_INSTANCE_UID = ({0}), SOP_INSTANCE_UID = ({1}), SERIES_INSTANCE_UID = ({2})"
                        , new_report.GetTag("STUDY_INSTANCE_UID")
                        , new_report.GetTag("SOP_INSTANCE_UID")
                        , new_report.GetTag("SERIES_INSTANCE_UID"));
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: original report identities on exit:STUDY_INSTANCE_UID = ({0}), SOP_INSTANCE_UID = ({1}), SERIES_INSTANCE_UID = ({2})"
                        , report.GetTag("STUDY_INSTANCE_UID")
                        , report.GetTag("SOP_INSTANCE_UID")
                        , report.GetTag("SERIES_INSTANCE_UID"));
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport: new_report is null on exit.");
                }
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("CreateLinkedReport ended.");
            return new_report;
        }

        
        /// <summary>
        /// Pushes the primary study's state onto one linked study through a context created for
        /// that study, commits it, hands the result to the main context, and records the study UID
        /// for DetermineLinkedReportRequiredModification. Returns false when no context can be
        /// created or any step throws; exceptions are logged, not rethrown.
        /// </summary>
        public bool UpdateLinkedStudyStatus(IOD_MsgWrapper linkedStudyIODMsg, IOD_MsgWrapper primaryStudyIODMsg, SessionContextWrapper context)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("UpdateLinkedStudyStatus started.");
            bool success = true;
            try
            {
                String linkedStudyInstanceUID = linkedStudyIODMsg.GetTag("STUDY_INSTANCE_UID");
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("UpdateLinkedStudyStatus: linkedStudyInstanceUID = '{0}'.", linkedStudyInstanceUID);
                SessionContextWrapper linkedStudyContextWrapper = context.CreateContextFromLinkedStudy(linkedStudyInstanceUID);
                if (linkedStudyContextWrapper != null)
                {
                    // Wrapped with CopyFlag.COPY before the update. The same object is printed
                    // before and after the update and is later passed to UpdateLinkedStudyContext.
                    IOD_MsgWrapper modifiedStudy = new IOD_MsgWrapper(linkedStudyContextWrapper.PrimaryStudy, CopyFlag.COPY);
                    if (Logger.IsLevelActive(PkgID.REP, Qualerex.Infra.Log.LogLevel.Debug))
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("UpdateLinkedStudyStatus: Linked study before update:");
                        modifiedStudy.Print();
                    }
                    linkedStudyContextWrapper.Update(primaryStudyIODMsg);
                    if (Logger.IsLevelActive(PkgID.REP, Qualerex.Infra.Log.LogLevel.Debug))
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("UpdateLinkedStudyStatus: Linked study after update:");
                        modifiedStudy.Print();
                    }
                    linkedStudyContextWrapper.Commit();
                    context.UpdateLinkedStudyContext(linkedStudyInstanceUID, modifiedStudy);
                    // Recorded only after Commit has returned, so a failed update does not change
                    // how the linked report is created.
                    m_ModifiedStatusLinkedStudyInstanceUID.Add(linkedStudyInstanceUID);
                    linkedStudyContextWrapper.Uninitialize();
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("UpdateLinkedStudyStatus: CreateContextFromLinkedStudy returned null.");
                    success = false;
                }
            }
            catch (System.Exception exc)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("UpdateLinkedStudyStatus failed.", exc);
                success = false;
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("UpdateLinkedStudyStatus ended, returning {0}.", success);
            return success;
        }

        /// <summary>
        /// Entry point for the RIS to add accessions, given as one backslash-separated string.
        /// Returns false, with a user-facing message in sResultText, when linking is not possible
        /// or fails.
        /// </summary>
        public bool ExternalLinkStudies(string sAccessionList, string sExternalWorkitemId, out string sResultText)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ExternalLinkStudies started, sAccessionList = '{0}' sExternalWorkitemId = '{1}'.", sAccessionList, sExternalWorkitemId);
            bool res = external_study_linking(sAccessionList, sExternalWorkitemId, true, out sResultText);
            if (res)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ExternalLinkStudies ended.");
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("ExternalLinkStudies failed: '{0}'.", sResultText);
            }
            return res;
        }

        /// <summary>
        /// Takes the same path as ExternalLinkStudies with linking off, so the named accessions are
        /// marked for removal from the group.
        /// </summary>
        public bool ExternalUnlinkStudies(string sAccessionList, string sExternalWorkitemId, out string sResultText)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ExternalUnlinkStudies started, sAccessionList = '{0}' sExternalWorkitemId = '{1}'.", sAccessionList, sExternalWorkitemId);
            bool res = external_study_linking(sAccessionList, sExternalWorkitemId, false, out sResultText);
            if (res)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ExternalUnlinkStudies ended.");
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("ExternalUnlinkStudies failed: '{0}'.", sResultText);
            }
            return res;
        }

        /// <summary>
        /// Compares the RIS link group with the PACS one. If the procedure list has not arrived
        /// yet, the request is stored and procedure_arrived_handler runs it later. A second early
        /// request replaces the first.
        /// </summary>
        public void ExternalSynchronizeLinkedStudies(string sAccessionList, string sExternalWorkitemId)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ExternalSynchronizeLinkedStudies started, sAccessionList = '{0}' sExternalWorkitemId = '{1}'.", sAccessionList, sExternalWorkitemId);

            //Waiting for procedures extraction to be completed.
            if (m_procedureList != null)
            {
                synchronize_linked_studies(new SynchronizeLinkedStudiesInfo(sAccessionList, sExternalWorkitemId));
            }
            else
            {
                m_bShouldSynchronizeLinkedStudies = true;
                m_SynchronizeLinkedStudiesInfo = new SynchronizeLinkedStudiesInfo(sAccessionList, sExternalWorkitemId);
            }
            
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ExternalSynchronizeLinkedStudies ended.");
        }

        /// <summary>
        /// Returns the link group to the last saved snapshot using set differences. Example: saved
        /// {A, B} and current {B, C} give one group edit that adds A and removes C. With no current
        /// links but a saved group, the saved procedures are linked again as a new group. The
        /// modified flag is cleared even when the edit fails.
        /// </summary>
        public void RevertLinkedStudiesChanges()
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("RevertLinkedStudiesChanges started.");
            if (m_LinkedStudies.Count > 0)
            {
                if (m_LastSavedLinkedStudies.Count > 0)
                {
                    List<Procedure> lstStudiesToAdd = new List<Procedure>();
                    foreach (Procedure lastSaved in m_LastSavedLinkedStudies)
                    {
                        if (!m_LinkedStudies.Contains(lastSaved))
                        {
                            lstStudiesToAdd.Add(lastSaved);
                        }
                    }

                    List<Procedure> lstStudiesToRemove = new List<Procedure>();
                    foreach (Procedure current in m_LinkedStudies)
                    {
                        if (!m_LastSavedLinkedStudies.Contains(current))
                        {
                            lstStudiesToRemove.Add(current);
                        }
                    }

                    if (lstStudiesToAdd.Count > 0 || lstStudiesToRemove.Count > 0)
                    {
                        if (!edit_linked_studies_group(lstStudiesToAdd, lstStudiesToRemove))
                        {
                            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("RevertLinkedStudiesChanges: Failed to edit linked studies group.");
                        }
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Warning("RevertLinkedStudiesChanges: No changes to revert, method should not have been invoked.");
                    }
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Warning("RevertLinkedStudiesChanges: Last saved linked studies group is empty, method should not have been invoked.");
                }
            }
            else
            {
                if (m_LastSavedLinkedStudies.Count > 0)
                {
                    if (!link_studies(m_LastSavedLinkedStudies))
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("RevertLinkedStudiesChanges: Failed to link studies.");
                    }
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Warning("RevertLinkedStudiesChanges: No linked studies, method should not have been invoked.");
                }
            }

            m_bLinkedStudiesModifiedSinceLastSave = false;
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("RevertLinkedStudiesChanges ended.");
        }

        /// <summary>
        /// Call after a successful save. The current group becomes the new revert baseline, a group
        /// linked in this session now counts as saved, and m_bDraftWasSaved is set.
        /// </summary>
        public void HandleSaveCompleteSuccessfully()
        {
            m_bLinkedInCurrentSession = false;
            m_bLinkedStudiesModifiedSinceLastSave = false;
            m_bDraftWasSaved = true;
            if (m_LastSavedLinkedStudies != null)
            {
                m_LastSavedLinkedStudies.Clear();
                foreach (Procedure procedure in m_LinkedStudies)
                {
                    m_LastSavedLinkedStudies.Add(procedure);
                }
            }
        }
        #endregion

        #region protected methods
        /// <summary>
        /// Overrides the BaseHandler hook with no action.
        /// </summary>
        protected override void init_button_manager()
        {

        }
        #endregion
        
        #region private methods
        /// <summary>
        /// Requests the procedure list for the current study. Session setup continues in
        /// procedures_arrived_handler_for_new_session when the storage delivers the list.
        /// </summary>
        private void new_session_query_for_procedures()
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("new_session_query_for_procedures: started.");

            m_reportStorage.LoadProcedureList(m_currentStudy, procedures_arrived_handler_for_new_session);
        }

        /// <summary>
        /// Session-start callback; it passes false for forceShowDialog.
        /// </summary>
        private void procedures_arrived_handler_for_new_session(object sender, EventArgs e)
        {
            procedure_arrived_handler(sender, e, false);
        }

        /// <summary>
        /// Handles a delivered procedure list: stores it, sorts procedures into linkable and
        /// non-linkable, rebuilds or offers the link group, runs any deferred RIS synchronization,
        /// then notifies the caller. It is protected so that derived handlers can call it with
        /// forceShowDialog set.
        /// </summary>
        protected void procedure_arrived_handler(object sender, EventArgs e, bool forceShowDialog)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("procedure_arrived_handler was called.");

            ProceduresArrivedEventArgs args = e as ProceduresArrivedEventArgs;

            // With missing args or a missing list, m_procedureList keeps its earlier value, which
            // is null at session start. Deferred synchronization then stays pending and external
            // linking keeps waiting, but the caller is still notified.
            if (args == null)
            {
                if (m_LinkedStudiesArrivedHandler != null)
                {
                    m_LinkedStudiesArrivedHandler(sender, e);
                }
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("procedure_arrived_handler got null args.");
                return;
            }

            if (args.listOfProcedures == null)
            {
                if (m_LinkedStudiesArrivedHandler != null)
                {
                    m_LinkedStudiesArrivedHandler(sender, e);
                }
                //BBP-3831 
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("procedure_arrived_handler got null procedure list.");
                return;
            }

            m_procedureList = args.listOfProcedures;

            // An empty list skips classification and handle_linked_studies, so
            // m_LinkableProcedureList keeps its earlier value and no referencing procedures are
            // collected.
            if (m_procedureList.Count == 0)
            {
                //BBP-3831 this function is added for the case of linked studies without priors 
                //         in this case we suppose that the linking belongs to current order 
                handle_linked_studies_no_priors(false);

                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: No procedures exist.");
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: There are {0} procedures.", m_procedureList.Count);
                // Instance-level UIDs are removed from every procedure message, so the check
                // reports built below and the messages later sent for linking lack SOP, series and
                // class UIDs.
                foreach (Procedure procedure in m_procedureList)
                {
                    procedure.IODMsg.RemoveTag("SOP_INSTANCE_UID");
                    procedure.IODMsg.RemoveTag("SERIES_INSTANCE_UID");
                    procedure.IODMsg.RemoveTag("SOP_CLASS_UID");
                }
                initialize_linkable_procedures();
                handle_linked_studies(forceShowDialog);
            }

            // Runs after handle_linked_studies, so m_LinkedStudies and m_LinkableProcedureList
            // reflect the new list. A queued link request counts only when waiting operations are
            // enabled. The flags are cleared before the call and the info after it.
            if (m_bShouldSynchronizeLinkedStudies || (m_bShouldEditListAndSynchronizeLinkedStudies && m_bEnableWaitingLinksOperations))
            {
                m_bShouldSynchronizeLinkedStudies = false;
                m_bShouldEditListAndSynchronizeLinkedStudies = false;
                synchronize_linked_studies(m_SynchronizeLinkedStudiesInfo);
                m_SynchronizeLinkedStudiesInfo = null;
            }

            // The caller is notified last, once linking and synchronization state are settled.
            if (m_LinkedStudiesArrivedHandler != null)
            {
                m_LinkedStudiesArrivedHandler(sender, e);
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("procedure_arrived_handler ended.");
        }

        /// <summary>
        /// Stores the session objects and decides whether linking is allowed. Both conditions must
        /// hold. The status condition holds for an UNREAD status type, when after-sign linking is
        /// on, or in an administration session with the administration setting on. The RIS
        /// condition uses enable_pacs_linking when the RIS does PACS reporting, and the backend
        /// setting otherwise.
        /// </summary>
        private void new_session_initialization(Workflow.WorkflowEngine workflowEngine, IOD_MsgWrapper currentStudy, SessionContextWrapper sessionContextWrapper, ReportStorage reportStorage, EventHandler LinkedStudiesArrivedHandler, bool bDisableLinkingInSession, EditorMode initMode, WL_IExternalContext externalContext, bool statusReverted)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("new_session started, bDisableLinkingInSession = {0}.", bDisableLinkingInSession);

            m_currentStudy = currentStudy;

            m_StatusType = workflowEngine.GetStateType(sessionContextWrapper.CurrentStatus);

            m_SessionContextWrapper = sessionContextWrapper;
            m_reportStorage = reportStorage;
            // Built from this session's storage, so each session gets its own builder.
            m_ReportWithoutStudyBuilder = new ReportWithoutStudyBuilder(m_reportStorage);
            m_LinkedStudiesArrivedHandler = LinkedStudiesArrivedHandler;
            m_initMode = initMode;
            m_externalContext = externalContext;
            m_bStatusReverted = statusReverted;
            
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("new_session_initialization: m_initMode = '{0}'  m_WorkitemID = '{1}' m_ExternalWorkitemID = '{2}'", m_initMode, m_WorkitemID, m_ExternalWorkitemID);

            if (m_externalContext != null)
            {
                m_bRISWithPACSReporting = Convert.ToBoolean(m_externalContext.IsPacsReporting);
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Warning("Init() external context is null.");
                m_bRISWithPACSReporting = false;
            }

            if (bDisableLinkingInSession)
            {
                m_bAllowLinkingInSession = false;
            }
            else
            {
                bool bAllowLinkingConsideringStatus = m_StatusType == "UNREAD" || m_bAllowLinkingAfterSign || (m_bIsAdministrationSession && m_bAllowLinkingAfterSignForAdministration);
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("new_session: mStatusType = '{0}' m_bAllowLinkingAfterSign = {1} bAllowLinkingConsideringStatus = {2}", m_StatusType, m_bAllowLinkingAfterSign, bAllowLinkingConsideringStatus);
                bool bAllowLinkingConsideringRIS = m_bRISWithPACSReporting ? m_bEnablePACSLinkingWhenRISDrivesPACS : m_bAllowLinkingConsideringRISBackendMode;
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("new_session: m_bRISWithPACSReporting = {0} m_bEnablePACSLinkingWhenRISDrivesPACS = {1} m_bAllowLinkingConsideringRISBackendMode = {2} bAllowLinkingConsideringRIS = {3}", m_bRISWithPACSReporting, m_bEnablePACSLinkingWhenRISDrivesPACS, m_bAllowLinkingConsideringRISBackendMode, bAllowLinkingConsideringRIS);
                m_bAllowLinkingInSession = bAllowLinkingConsideringStatus && bAllowLinkingConsideringRIS;
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("new_session: m_bAllowLinkingInSession = {0}", m_bAllowLinkingInSession);

            // The current procedure comes from the storage, so the storage must already hold it
            // when NewSession is called.
            m_CurrentProcedure = m_reportStorage.currentProcedure;

            // An empty workitem tag means the study is not linked; IsLinkedStudy and
            // handle_linked_studies branch on it.
            m_WorkitemID = m_currentStudy.GetTag("TAMAR_WORKITEM_ID");
            m_ExternalWorkitemID = m_currentStudy.GetTag("TAMAR_WORKITEM_EXTERNAL_ID");
        }

        /// <summary>
        /// Sorts every arrived procedure into the linkable list or the non-linkable map, with a
        /// reason. The checks run in a fixed order and the first failing one supplies the reason:
        /// current study, already reported, linked elsewhere, status, site, time range, order
        /// status, studies-only or orders-only, then department. Some reasons are localized
        /// messages and others are fixed English text.
        /// </summary>
        private void initialize_linkable_procedures()
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures started.");

            m_LinkableProcedureList = new List<Procedure>();
            m_NonLinkableProcedureMap = new Dictionary<Procedure, string>();

            foreach (Procedure procedure in m_procedureList)
            {
                String unlinkableReason = string.Empty;
                // Built only to read IsEmptyStudy, so a procedure flagged as having a report but
                // whose study is empty stays linkable.
                Report checkReport = new Report(procedure, procedure.IODMsg, m_reportStorage.Configuration);
                if (m_currentStudy != null && procedure.StudyInstanceUID == m_currentStudy.GetTag("STUDY_INSTANCE_UID"))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} is the current study.", create_procedure_description(procedure));
                    m_NonLinkableProcedureMap[procedure] = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_UNLINKABLE_CURRENT_STUDY);
                }
                else if (m_bFilterStudiesWithReport && procedure.StudyHasReport && !checkReport.IsEmptyStudy)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} already has a report.", create_procedure_description(procedure));
                    m_NonLinkableProcedureMap[procedure] = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_UNLINKABLE_ALREADY_HAS_REPORT);
                }
                else if (m_bFilterStudiesAlreadyLinked && is_iod_msg_linked(procedure.IODMsg) && !is_same_external_workitem_id(procedure.IODMsg))
                {
                    // Procedures already linked to a group stay linkable when their external
                    // workitem ID matches a pending RIS request, so synchronization can link them
                    // again.
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} is already linked.", create_procedure_description(procedure));
                    m_NonLinkableProcedureMap[procedure] = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_UNLINKABLE_ALREADY_LINKED);
                }
                else if (!is_valid_status(procedure.Status))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} has invalid status '{1}'.", create_procedure_description(procedure), procedure.Status);
                    m_NonLinkableProcedureMap[procedure] = String.Format(LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_UNLINKABLE_INVALID_STATUS), procedure.Status);
                }
                else if (!IsValidSiteId(procedure.SiteID))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} has invalid site ID.", create_procedure_description(procedure));
                    m_NonLinkableProcedureMap[procedure] = "has other site ID";
                }
                else if (!IsValidTimeRange(procedure.StudyTime))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} has study time that is out of the time range.", create_procedure_description(procedure));
                    m_NonLinkableProcedureMap[procedure] = "has study time that is out of the time range";
                }
                else if (!IsValidOrderStatus(procedure.OrderStatus))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} has invalid order status.", create_procedure_description(procedure));
                    m_NonLinkableProcedureMap[procedure] = "has invalid order status";
                }
                else if (FilterStudiesOnlyOrOrdersOnly(procedure, out unlinkableReason))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} {1}.", create_procedure_description(procedure), unlinkableReason);
                    m_NonLinkableProcedureMap[procedure] = unlinkableReason;
                }
                else if (!FilterByDepartment(procedure))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0}", create_procedure_description(procedure));
                    m_NonLinkableProcedureMap[procedure] = "has different department";
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures: {0} is linkable.", create_procedure_description(procedure));
                    m_LinkableProcedureList.Add(procedure);
                }
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_linkable_procedures ended.");
        }

        /// <summary>
        /// The procedure's LoggingInfo serves as its description in log lines.
        /// </summary>
        protected String create_procedure_description(Procedure procedure)
        {
            return procedure.LoggingInfo;
        }

        /// <summary>
        /// True only while a RIS request is pending and its external workitem ID equals the
        /// message's. With no pending request, every message gives false.
        /// </summary>
        private bool is_same_external_workitem_id(IOD_MsgWrapper iod_msg)
        {
            string extWorkItemID = iod_msg.GetTag("TAMAR_WORKITEM_EXTERNAL_ID");
            return m_SynchronizeLinkedStudiesInfo != null && m_SynchronizeLinkedStudiesInfo.ExternalWorkitemID == extWorkItemID;
        }

        /// <summary>
        /// A message counts as linked when its workitem tag is non-empty, whatever group that tag
        /// names.
        /// </summary>
        private bool is_iod_msg_linked(IOD_MsgWrapper iod_msg)
        {
            return iod_msg != null && !String.IsNullOrEmpty(iod_msg.GetTag("TAMAR_WORKITEM_ID"));
        }

        /// <summary>
        /// A null or empty status passes, and every status passes when the filter is off. Otherwise
        /// the match ignores case, so "UNREAD" matches "Unread"; list entries are not trimmed.
        /// </summary>
        private bool is_valid_status(String status)
        {
            bool isValidStatus = true;
            if (m_bFilterByStatus && status != null && status != String.Empty)
            {
                isValidStatus = false;
                foreach (string st in m_lstStatusFilterList)
                {
                    if (String.Compare(status, st, true) == 0)
                    {
                        isValidStatus = true;
                        break;
                    }
                }                
            }
            return isValidStatus;
        }

        /// <summary>
        /// With the filter on, a non-blank status must equal an entry ignoring case, so "cm"
        /// matches "CM". A blank status passes unless filter_empty_order_status is set.
        /// </summary>
        private bool IsValidOrderStatus(String orderStatus)
        {
            bool isValid = true;
            if (m_bFilterByOrderStatus)
            {
                if (!String.IsNullOrWhiteSpace(orderStatus))
                {
                    isValid = m_lstOrderStatusFilterList.Any(s => s.Equals(orderStatus, StringComparison.CurrentCultureIgnoreCase));
                }
                else if (m_bFilterEmptyOrderStatus)
                {
                    isValid = false;
                }
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("IsValidOrderStatus(): m_bFilterEmptyOrderStatus({0}), orderStatus({1}), returning {2}", m_bFilterEmptyOrderStatus, orderStatus ?? "NULL", isValid);
            }
            return isValid;
        }

        /// <summary>
        /// Rejects only when both site IDs are present and differ; a blank site ID on either side
        /// passes. The comparison is case-sensitive.
        /// </summary>
        private bool IsValidSiteId(String siteId)
        {
            bool validSiteId = true;

            if (m_bFilterBySiteId)
            {
                string currentSiteId = m_currentStudy.GetTag("TAMAR_SITE_ID");
                if (!String.IsNullOrWhiteSpace(currentSiteId) && !String.IsNullOrWhiteSpace(siteId))
                {
                    validSiteId = currentSiteId == siteId;
                }
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("IsValidSiteId(): currentSiteId({0}), siteId({1}) - returning {2}", currentSiteId ?? "NULL", siteId ?? "NULL", validSiteId);
            }
            
            return validSiteId;
        }

        /// <summary>
        /// Passes every procedure when the filter is off or the configured list is empty. Otherwise
        /// the department must equal one of the trimmed entries exactly, including case.
        /// </summary>
        private bool FilterByDepartment(Procedure procedure) {
            bool isValidDepartment = true;
            if (m_bFilterByDepartments 
                && m_lstDepartmentFilterList.Count() > 0) {
                    isValidDepartment = m_lstDepartmentFilterList.Contains(procedure.Department);
            }
            return isValidDepartment;
        }

        /// <summary>
        /// Rejects only procedures earlier than the window before the current study; later
        /// procedures pass however far ahead they are. Example: a range of 7 days with the current
        /// study on day 10 puts the cutoff at day 3, so a procedure on day 2 fails and one on day 3
        /// passes. DateTime.MinValue on either side counts as unknown and passes.
        /// </summary>
        private bool IsValidTimeRange(DateTime procedureTime)
        {
            bool validTime = true;

            if (m_bFilterByTimeRange && m_CurrentProcedure != null)
            {
                DateTime currentStudyTime = m_CurrentProcedure.StudyTime;
                //if current study time and procedure time are not empty and currentStudyTime-DaysInTimeRange is after the procedure time
                if (procedureTime > DateTime.MinValue && currentStudyTime > DateTime.MinValue && currentStudyTime.AddDays(-1 * m_TimeRangeInDays) > procedureTime)
                {
                    validTime = false;
                }

                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("IsValidTimeRange: currentStudyTime({0}), procedureTime({1}), m_TimeRangeInDays({2}) - returning {3}", currentStudyTime, procedureTime, m_TimeRangeInDays, validTime);
            }
            return validTime;
        }

        /// <summary>
        /// Returns true to filter the procedure out. With both flags on, nothing is filtered.
        /// filter_only_studies alone drops procedures without a study. filter_only_orders alone
        /// keeps only procedures that have an order and no study, and uses its one reason text for
        /// both failing cases.
        /// </summary>
        private bool FilterStudiesOnlyOrOrdersOnly(Procedure procedure, out String reason)
        {
            bool filterOut = false;
            reason = String.Empty;
            if (m_bFilterProcedureWithoutOrdersOnly && m_bFilterProcedureWithoutStudies)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("FilterStudiesOnlyOrOrdersOnly - both 'filter_only_orders' and 'filter_only_studies'. Show all.");
            }
            else if (m_bFilterProcedureWithoutStudies && !procedure.HasStudy)
            {
                reason = "has no study (only order)";
                filterOut = true;
            }
            else if (m_bFilterProcedureWithoutOrdersOnly && (!procedure.HasOrder || procedure.HasStudy))
            {
                reason = "has no order (only study)";
                filterOut = true;
            }
            return filterOut;
        }

        /// <summary>
        /// For a linked study, it rebuilds the group from the list and raises the linked-study
        /// event. For an unlinked study where linking is allowed, it may first auto-link procedures
        /// with the same accession, then raises the not-linked event. Referencing studies are
        /// collected afterwards, and the completion event fires in every case.
        /// </summary>
        private void handle_linked_studies(bool forceShowDialog)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_linked_studies started.");

            if (IsLinkedStudy())
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_linked_studies: The study is linked.");
                create_linked_studies_data();

                if (OnHandleLinkedStudiesOfLinkedStudy != null)
                {
                    OnHandleLinkedStudiesOfLinkedStudy(forceShowDialog);
                }
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_linked_studies: The study is not linked.");
                if (m_bAllowLinkingInSession)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_linked_studies: Linking is allowed in this session.");
                    if (m_bLinkStudiesWithSameAccession)
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("OnHandleLinkedStudiesOfNotLinkedStudy: Attempting to link studies with the same accession number.");
                        link_studies_with_same_accession(m_LinkableProcedureList, m_currentStudy);
                    }

                    if (OnHandleLinkedStudiesOfNotLinkedStudy != null)
                    {
                        OnHandleLinkedStudiesOfNotLinkedStudy(forceShowDialog);
                    }
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_linked_studies: Linking is not allowed in this session.");
                }
            }
            referencing_studies_procedures_arrived_handler();

            if (OnHandleLinkedStudiesComplete != null)
            {
                OnHandleLinkedStudiesComplete(null, null);
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_linked_studies ended.");
        }

        /// <summary>
        /// Raised when the arrived procedure list is empty; nothing else happens here.
        /// </summary>
        private void handle_linked_studies_no_priors(bool forceShowDialog)
        {
            if (OnHandleLinkedStudiesWithoutPriors != null)
            {
                OnHandleLinkedStudiesWithoutPriors(forceShowDialog);
            }
        }

        /// <summary>
        /// Rebuilds m_LinkedStudies from the list by workitem ID, leaving out the current study.
        /// The current study and the linked messages are registered in the session context under
        /// the workitem, current study first. Linked report lists are fetched unless the editor
        /// mode is NoReport.
        /// </summary>
        private void create_linked_studies_data()
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_linked_studies_data started.");

            m_LinkedStudies.Clear();
            foreach (Procedure procedure in m_procedureList)
            {
                if (is_iod_msg_linked_to_current_study(procedure.IODMsg) && procedure.StudyInstanceUID != m_currentStudy.GetTag("STUDY_INSTANCE_UID"))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_linked_studies_data: {0} is linked to the current study.", create_procedure_description(procedure));
                    m_LinkedStudies.Add(procedure);
                }
            }

            // Set only when no baseline exists yet, so a later arrival in the same session does
            // not replace the saved snapshot.
            if (m_LastSavedLinkedStudies.Count == 0 && m_LinkedStudies.Count > 0)
            {
                m_LastSavedLinkedStudies = m_LinkedStudies.ToList();
            }

            if (m_LinkedStudies.Count > 0)
            {
                IOD_MsgWrapperList studyArray = new IOD_MsgWrapperList();
                studyArray.Add(m_currentStudy);
                foreach (Procedure linkedProcedure in m_LinkedStudies)
                {
                    studyArray.Add(linkedProcedure.IODMsg);
                    if (m_initMode != EditorMode.NoReport)
                    {
                        m_reportStorage.FetchReports(linkedProcedure.IODMsg, reports_arrived_handler);
                    }
                    
                    // After a status revert, a linked procedure whose status differs takes the
                    // current procedure's status, so the group ends up with one status.
                    if (m_bStatusReverted && m_CurrentProcedure.Status != linkedProcedure.Status)
                    {
                        linkedProcedure.IODMsg.SetTag("TAMAR_STUDY_STATUS", m_CurrentProcedure.Status);
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_linked_studies_data: status was updated for linked procedure: {0}", create_procedure_description(linkedProcedure));
                    }
                }
                m_SessionContextWrapper.AddLinkedStudiesToContext(m_WorkitemID, studyArray.GetNativeList());
            }
            FireLinkedStudiesChanged();
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_linked_studies_data ended.");
        }

        /// <summary>
        /// True only for a non-empty workitem ID that equals the message's workitem tag.
        /// </summary>
        private bool is_iod_msg_linked_to_current_study(IOD_MsgWrapper iod_msg)
        {
            bool linked = false;
            if (iod_msg != null && !string.IsNullOrEmpty(m_WorkitemID) &&
                m_WorkitemID == iod_msg.GetTag("TAMAR_WORKITEM_ID"))
            {
                linked = true;
            }
            return linked;
        }

        /// <summary>
        /// Copies a fetched report list onto the matching procedure in the arrived list, matched by
        /// study instance UID. A failed fetch, or any exception such as an unexpected args type or
        /// a list emptied by EndSession, is only logged.
        /// </summary>
        private void reports_arrived_handler(object sender, EventArgs e)
        {
            try
            {
                ReportsFetchedEventArgs args = (ReportsFetchedEventArgs)e;
                if (args.FetchResult == Status.SUCCESS)
                {
                    foreach (Procedure procedure in m_procedureList)
                    {
                        if (procedure.StudyInstanceUID == args.FetchedProcedure.StudyInstanceUID)
                        {
                            procedure.reportList = args.FetchedProcedure.reportList;
                            break;
                        }
                    }
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("ReportsArrivedHandler() Fetch Failed");
                }
            }
            catch (Exception exc)
            {

                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("ReportsArrivedHandler() Failed", exc);
            }
        }

        /// <summary>
        /// Brings the PACS link group in line with a RIS request and reports the outcome through
        /// events. For a linked study, the external workitem IDs must match before the accession
        /// sets are compared. For an unlinked study, a non-empty RIS list is linked now and an
        /// empty one counts as in sync. SynchronizeLinkedStudiesEnded fires on every path,
        /// including null input.
        /// </summary>
        private void synchronize_linked_studies(SynchronizeLinkedStudiesInfo info)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies started.");
            if (info != null && info.AccessionList != null && info.ExternalWorkitemID != null)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: AccessionList = '{0}' ExternalWorkitemId = '{1}'.", info.AccessionList, info.ExternalWorkitemID);

                if (IsLinkedStudy())
                {
                    // A different external ID means the two sides disagree on the group itself. It
                    // is reported as a mismatch without comparing accessions.
                    if (info.ExternalWorkitemID == m_ExternalWorkitemID)
                    {
                        HashSet<string> linkedAccessionsInPACS = new HashSet<string>();
                        foreach (Procedure linkedProcedure in m_LinkedStudies)
                        {
                            linkedAccessionsInPACS.Add(linkedProcedure.Accession);
                        }
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: linkedAccessionsInPACS({0}).", create_accession_string(linkedAccessionsInPACS));

                        // RIS accessions arrive backslash-separated, so "A1\B2" gives { "A1", "B2"
                        // }.
                        string[] linkedAccessionsInRIS = info.AccessionList.Split('\\');

                        if (linkedAccessionsInPACS.SetEquals(linkedAccessionsInRIS))
                        {
                            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: The same procedures are linked to the study in both PACS and RIS.");
                            // Set equality ignores order and duplicates, so PACS {A1, B2} agrees
                            // with RIS "B2\A1".
                            m_bExternalLinkedStudiesSynchronized = true;
                        }
                        else
                        {
                            bool bLinkedAccessionsMissmatch = true;
                            // Only one case can be repaired: the RIS holds everything PACS holds
                            // plus more. Example: PACS {A1} and RIS {A1, B2}; B2 is linked only if
                            // it is a linkable order without a study. Any accession that PACS
                            // holds and the RIS does not is a mismatch.
                            if (linkedAccessionsInPACS.IsProperSubsetOf(linkedAccessionsInRIS))
                            {
                                HashSet<string> linkedAccessionsOnlyInRIS = new HashSet<string>(linkedAccessionsInRIS);
                                linkedAccessionsOnlyInRIS.ExceptWith(linkedAccessionsInPACS);
                                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: linkedAccessionsOnlyInRIS({0}).", create_accession_string(linkedAccessionsOnlyInRIS));
                                bool bLinkedAccessionsOnlyInRIS_AreOrders = true;
                                foreach (string accessionOnlyInRIS in linkedAccessionsOnlyInRIS)
                                {
                                    Procedure linkableProcedure = null;
                                    // If several linkable procedures share the accession, the last
                                    // one found is kept.
                                    foreach (Procedure possibleLinkableProcedure in m_LinkableProcedureList)
                                    {
                                        if (accessionOnlyInRIS == possibleLinkableProcedure.Accession)
                                        {
                                            linkableProcedure = possibleLinkableProcedure;
                                        }
                                    }

                                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: A linkable procedure with accession number '{0}' {1}.", accessionOnlyInRIS, linkableProcedure == null ? "was not found" : String.Format("exists, HasOrder({0}) HasStudy({1})", linkableProcedure.HasOrder, linkableProcedure.HasStudy));

                                    // One accession that is missing, already has a study, or has
                                    // no order turns the whole repair into a mismatch.
                                    bLinkedAccessionsOnlyInRIS_AreOrders &= linkableProcedure != null && linkableProcedure.HasOrder && !linkableProcedure.HasStudy;
                                }
                                if (bLinkedAccessionsOnlyInRIS_AreOrders)
                                {
                                    bLinkedAccessionsMissmatch = false;
                                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: All the remaining linked accessions in the RIS are orders, link them to the study.");
                                    string sResultTextFromLinkingReattempt;
                                    // If this fails, the failure event fires instead of the
                                    // mismatch event, since the sets were judged repairable.
                                    if (perform_study_linking(linkedAccessionsOnlyInRIS, info.ExternalWorkitemID, true, out sResultTextFromLinkingReattempt))
                                    {
                                        m_bExternalLinkedStudiesSynchronized = true;
                                    }
                                    else
                                    {
                                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("synchronize_linked_studies: Failed linking the study to the remaining order accession numbers linked in the RIS ({0}) with error '{1}'.", create_accession_string(linkedAccessionsOnlyInRIS), sResultTextFromLinkingReattempt);

                                        if (OnSynchronizeLinkedStudiesFailure != null)
                                        {
                                            OnSynchronizeLinkedStudiesFailure(null, null);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: There are accessions linked to the study in the PACS but not in the RIS.");
                            }
                            if (bLinkedAccessionsMissmatch)
                            {
                                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("synchronize_linked_studies: The linked accession numbers in the RIS ({0}) are different than the linked accession numbers in the PACS ({1}).", info.AccessionList, create_accession_string(linkedAccessionsInPACS));
                                if (OnSynchronizeLinkedStudiesMissmatch != null)
                                {
                                    OnSynchronizeLinkedStudiesMissmatch(null, null);
                                }
                            }
                        }
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("synchronize_linked_studies: The RIS external workitem ID ({0}) is different than the saved PACS external workitem ID ({1}).", info.ExternalWorkitemID, m_ExternalWorkitemID);
                        if (OnSynchronizeLinkedStudiesMissmatch != null)
                        {
                            OnSynchronizeLinkedStudiesMissmatch(null, null);
                        }
                    }
                }
                else if (info.AccessionList.Length > 0)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: The study is not linked in the PACS, link it to the given accession numbers.");
                    string sResultText;
                    if (perform_study_linking(info.AccessionList, info.ExternalWorkitemID, true, out sResultText))
                    {
                        m_bExternalLinkedStudiesSynchronized = true;
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("synchronize_linked_studies: Failed linking the study to the accession numbers linked in the RIS with error '{0}'.", sResultText);

                        if (OnSynchronizeLinkedStudiesFailure != null)
                        {
                            OnSynchronizeLinkedStudiesFailure(null, null);
                        }
                    }
                }
                else
                {
                    // Reached with an empty RIS list. The length test above keeps Split from
                    // turning "" into one empty accession.
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies: The study is not linked in the PACS nor in the RIS.");
                    m_bExternalLinkedStudiesSynchronized = true;
                }
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("synchronize_linked_studies got null input{0}.", info == null ? String.Empty : String.Format(": AccessionList = '{0}' ExternalWorkitemId = '{1}'", info.AccessionList, info.ExternalWorkitemID));
            }

            if (SynchronizeLinkedStudiesEnded != null)
            {
                SynchronizeLinkedStudiesEnded(this, new EventArgs());
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("synchronize_linked_studies ended, m_bExternalLinkedStudiesSynchronized = {0}.", m_bExternalLinkedStudiesSynchronized);
        }

        /// <summary>
        /// Joins accessions with backslashes, so { A1, B2 } becomes "A1\B2" and an empty set gives
        /// an empty string. Every use in this class is in log or error text.
        /// </summary>
        private string create_accession_string(IEnumerable<string> lstAccessions)
        {
            string strLstAccessions = String.Empty;
            foreach (string accession in lstAccessions)
            {
                strLstAccessions += accession;
                strLstAccessions += "\\";
            }
            if (strLstAccessions.Length > 0)
            {
                strLstAccessions = strLstAccessions.Substring(0, strLstAccessions.Length - 1);
            }
            return strLstAccessions;
        }

        /// <summary>
        /// Splits the backslash-separated list and delegates, so "A1\B2" becomes two accessions.
        /// </summary>
        private bool perform_study_linking(String sAccessionList, String sExternalWorkitemId, bool bLink, out String sResultText)
        {
            string[] lstAccessions = sAccessionList.Split('\\');
            return perform_study_linking(lstAccessions, sExternalWorkitemId, bLink, out sResultText);
        }

        /// <summary>
        /// Marks the requested accessions in the per-procedure info. If every accession is found,
        /// it records the external workitem ID and applies the changes through
        /// handle_study_linking. The info list is built on first use from the linked and linkable
        /// lists and then reused, so procedures arriving later are not in it until EndSession drops
        /// it.
        /// </summary>
        private bool perform_study_linking(IEnumerable<String> lstAccessions, String sExternalWorkitemId, bool bLink, out String sResultText)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("perform_study_linking started.");
            sResultText = String.Empty;

            if (m_lstMultipleProcedureInfo == null)
            {
                m_lstMultipleProcedureInfo = initialize_procedure_info(m_LinkedStudies, m_LinkableProcedureList);
            }

            bool success = mark_accessions(m_lstMultipleProcedureInfo, lstAccessions, bLink, out sResultText);
            if (success)
            {
                // Stored before the group change, so link_studies passes the new external ID when
                // it creates a group.
                m_ExternalWorkitemID = sExternalWorkitemId;
                success = handle_study_linking(out sResultText, m_lstMultipleProcedureInfo);
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("perform_study_linking ended {0}.", success ? "successfully" : String.Format("with failure: '{0}'", sResultText));
            return success;
        }

        /// <summary>
        /// Sets Dictate and Load for each accession to the requested state. Linked is left for
        /// update_procedure_info after the change succeeds. An unknown accession fails the whole
        /// request. When linking, the message gives the filter reason if the accession was filtered
        /// out.
        /// </summary>
        private bool mark_accessions(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo, IEnumerable<String> lstAccessions, bool bLink, out String sResultText)
        {

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("mark_accessions started.");

            sResultText = string.Empty;
            // The entries as they were before this request, to put back if it names an unknown accession.
            Dictionary<ReportMultipleProcedureInfo, ReportMultipleProcedureInfo> previousInfo = new Dictionary<ReportMultipleProcedureInfo, ReportMultipleProcedureInfo>();

            foreach (string accession in lstAccessions)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("mark_accessions: Trying to {0} accession number {1}", bLink ? "add" : "remove", accession);
                ReportMultipleProcedureInfo procedureInfo = locate_procedure_info(lstMultipleProcedureInfo, accession);
                if (procedureInfo != null)
                {
                    if (!previousInfo.ContainsKey(procedureInfo))
                    {
                        previousInfo.Add(procedureInfo, procedureInfo.Clone());
                    }
                    // An accession already in the requested state is still marked; only a warning
                    // is logged.
                    if (procedureInfo.Linked == bLink)
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Warning("mark_accessions: Accession number {0} is already {1}.", accession, bLink ? "linked" : "unlinked");
                    }
                    procedureInfo.Dictate = bLink;
                    procedureInfo.Load = bLink;
                }
                else
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("mark_accessions: Accession number {0} was not found.", accession);
                    sResultText = string.Empty;
                    if (bLink)
                    {
                        // Searches all arrived procedures, not just the linkable ones, so a
                        // filtered-out accession can report why it was rejected.
                        foreach (Procedure procedure in m_procedureList)
                        {
                            if (procedure.Accession == accession)
                            {
                                String nonLinkableReason;
                                if (m_NonLinkableProcedureMap.TryGetValue(procedure, out nonLinkableReason))
                                {
                                    sResultText = String.Format(LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_PROCEDURE_WITH_ACCESSION), accession) + nonLinkableReason;
                                    break;
                                }
                                else
                                {
                                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("mark_accessions: {0} is not in the non-linkable procedure map.", create_procedure_description(procedure));
                                }
                                break;
                            }
                        }
                    }
                    // Falls back to the not-found message when the accession matched no procedure,
                    // or no filter reason was recorded for it.
                    if (sResultText == String.Empty)
                    {
                        sResultText = String.Format(LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_ACCESSION_NOT_FOUND), accession);
                    }

                    // The first unknown accession stops the loop; accessions marked before it get
                    // their earlier flags back.
                    foreach (KeyValuePair<ReportMultipleProcedureInfo, ReportMultipleProcedureInfo> previous in previousInfo)
                    {
                        previous.Key.Dictate = previous.Value.Dictate;
                        previous.Key.Load = previous.Value.Load;
                    }
                    return false;
                }
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("mark_accessions ended.");
            return true;
        }

        /// <summary>
        /// Returns the first entry whose procedure has the accession, or null.
        /// </summary>
        private ReportMultipleProcedureInfo locate_procedure_info(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo, string accession)
        {
            foreach (ReportMultipleProcedureInfo procedureInfo in lstMultipleProcedureInfo)
            {
                if (procedureInfo.Procedure.Accession == accession)
                {
                    return procedureInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Linked procedures come first with all three constructor flags true, then linkable ones
        /// with all three false. Example: two linked and three linkable procedures give five
        /// entries. Null inputs count as empty.
        /// </summary>
        protected List<ReportMultipleProcedureInfo> initialize_procedure_info(List<Procedure> lstLinkedProcedures, List<Procedure> lstLinkableProcedures)
        {
            int nProcedures = (lstLinkedProcedures == null ? 0 : lstLinkedProcedures.Count) +
                (lstLinkableProcedures == null ? 0 : lstLinkableProcedures.Count);

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("initialize_procedure_info: initializing {0} procedures.", nProcedures);

            List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo = new List<ReportMultipleProcedureInfo>(nProcedures);
            if (lstLinkedProcedures != null)
            {
                foreach (Procedure procedure in lstLinkedProcedures)
                {
                    lstMultipleProcedureInfo.Add(new ReportMultipleProcedureInfo(procedure, true, true, true));
                }
            }
            if (lstLinkableProcedures != null)
            {
                foreach (Procedure procedure in lstLinkableProcedures)
                {
                    lstMultipleProcedureInfo.Add(new ReportMultipleProcedureInfo(procedure, false, false, false));
                }
            }
            return lstMultipleProcedureInfo;
        }

        /// <summary>
        /// Applies the dictate flags: loads the selected studies, creates studies for selected
        /// orders, then edits, creates or removes the link group. For a linked study, dictated but
        /// unlinked studies are added and linked but undictated ones removed. For an unlinked
        /// study, the dictated studies form a new group. Exceptions are logged and give false.
        /// </summary>
        protected bool handle_study_linking(out String sResultText, List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_study_linking started.");
            sResultText = String.Empty;
            bool bRetVal = false;
            bool bLinkingActionDone = false;
            try
            {
                LinkingInProgress = true;
                load_additional_studies(get_studies_for_loading(lstMultipleProcedureInfo));

                // A failed study creation stops here, before any group change; studies already
                // created for earlier orders are kept.
                if (m_bCreateStudiesForOrders && !create_studies_for_orders(lstMultipleProcedureInfo, out sResultText))
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_study_linking failed: '{0}'.", sResultText);
                    LinkingInProgress = false;
                    return false;
                }

                List<Procedure> lstUpdatedProcedures = new List<Procedure>();
                List<Procedure> lstStudiesSelectedForDictation = get_studies_for_dictation(lstMultipleProcedureInfo);

                if (this.IsLinkedStudy())
                {
                    if (lstStudiesSelectedForDictation != null && lstStudiesSelectedForDictation.Count > 0)
                    {
                        List<Procedure> lstStudiesToAdd = new List<Procedure>();
                        List<Procedure> lstStudiesToRemove = new List<Procedure>();
                        foreach (ReportMultipleProcedureInfo procedureInfo in lstMultipleProcedureInfo)
                        {
                            if (procedureInfo.Dictate && !procedureInfo.Linked && procedureInfo.Procedure.HasStudy)
                            {
                                lstStudiesToAdd.Add(procedureInfo.Procedure);
                            }
                            if (!procedureInfo.Dictate && procedureInfo.Linked && procedureInfo.Procedure.HasStudy)
                            {
                                lstStudiesToRemove.Add(procedureInfo.Procedure);
                            }
                        }
                        if (lstStudiesToAdd.Count > 0 || lstStudiesToRemove.Count > 0)
                        {
                            bRetVal = edit_linked_studies_group(lstStudiesToAdd, lstStudiesToRemove, lstUpdatedProcedures);
                            if (!bRetVal)
                            {
                                sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_EDIT_LINKED_STUDIES_GROUP_FAILURE);
                            }
                            bLinkingActionDone = true;
                        }
                        else
                        {
                            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_study_linking: No changes were made to the linked studies list.");
                            bRetVal = true;
                        }
                    }
                    else
                    {
                        // The group exists but nothing is selected, so every link is dropped.
                        bRetVal = unlink_studies(lstUpdatedProcedures);
                        if (!bRetVal)
                        {
                            sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_UNLINK_STUDIES_FAILURE);
                        }
                        bLinkingActionDone = true;
                    }
                }
                else
                {
                    if (lstStudiesSelectedForDictation != null && lstStudiesSelectedForDictation.Count > 0)
                    {
                        bRetVal = link_studies(lstStudiesSelectedForDictation, lstUpdatedProcedures);
                        if (!bRetVal)
                        {
                            sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_LINK_STUDIES_FAILURE);
                        }
                        bLinkingActionDone = true;
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_study_linking: No studies selected for linking.");
                        bRetVal = true;
                    }
                }

                // Runs only after an actual change. Linked flags are refreshed from
                // m_LinkedStudies, and the completion event reports the procedures whose link
                // state changed.
                if (bRetVal && bLinkingActionDone)
                {
                    update_procedure_info(lstMultipleProcedureInfo, m_LinkedStudies);
                    LinkingInProgress = false;
                    FireLinkStudiesProcessCompleted(lstUpdatedProcedures);
                }
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("handle_study_linking - Error occured", ex);
            }
            finally
            {
                // Also reached after the early return and after exceptions, so the flag cannot
                // stay set.
                LinkingInProgress = false;
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("handle_study_linking ended {0}.", bRetVal ? "successfully" : String.Format("with failure: '{0}'", sResultText));
            return bRetVal;
        }

        /// <summary>
        /// Raises OnLoadAdditionalStudies with the study instance UIDs; no event fires for a null
        /// or empty list.
        /// </summary>
        protected void load_additional_studies(IList<Procedure> lstStudiesSelectedForLoading)
        {
            List<String> studyInstanceUIDList = new List<string>();
            if (lstStudiesSelectedForLoading != null)
            {
                foreach (Procedure procedure in lstStudiesSelectedForLoading)
                {
                    studyInstanceUIDList.Add(procedure.StudyInstanceUID);
                }
            }

            if (studyInstanceUIDList.Count > 0 && OnLoadAdditionalStudies != null)
            {
                OnLoadAdditionalStudies(new LoadAdditionalStudiesEventArgs(studyInstanceUIDList));
            }
        }

        /// <summary>
        /// Entries marked Load whose procedure already has a study. Null input gives null.
        /// </summary>
        protected List<Procedure> get_studies_for_loading(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            List<Procedure> lstStudiesSelectedForLoading = null;
            if (lstMultipleProcedureInfo != null)
            {
                lstStudiesSelectedForLoading = new List<Procedure>();
                foreach (ReportMultipleProcedureInfo procedureInfo in lstMultipleProcedureInfo)
                {
                    if (procedureInfo.Load && procedureInfo.Procedure.HasStudy)
                    {
                        lstStudiesSelectedForLoading.Add(procedureInfo.Procedure);
                    }
                }
            }
            return lstStudiesSelectedForLoading;
        }

        /// <summary>
        /// For each dictated order without a study, it builds a report without a study, updates the
        /// procedure message from it and fetches its reports through ReportStorage.Instance. It
        /// stops at the first failure and returns a message naming that accession.
        /// </summary>
        private bool create_studies_for_orders(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo,out String sResultText)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_studies_for_orders started.");
            sResultText = string.Empty;
            bool success = true;
            foreach (ReportMultipleProcedureInfo procedureInfo in lstMultipleProcedureInfo)
            {
                Procedure procedure = procedureInfo.Procedure;
                if (procedureInfo.Dictate && !procedure.HasStudy)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_studies_for_orders: Creating a study for {0}.", create_procedure_description(procedure));
                    Report r = create_study_for_order(procedure);
                    if (r == null)
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("create_studies_for_orders: create_study_for_order failed for {0}.", create_procedure_description(procedure));
                        sResultText =  string.Format(LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_CREATE_STUDY_FOR_PROCEDURE_FAILED), procedure.Accession);
                        success = false;
                        break;
                    }
                    procedure.UpdateMessage(r, false);
                    ReportStorage.Instance.FetchReports(procedure.IODMsg, reports_arrived_handler);
                }
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_studies_for_orders ended {0}.", success ? "successfully" : String.Format("with failure: '{0}'", sResultText));
            return success;
        }

        /// <summary>
        /// With create_linked_order_according_to_curr_proc_location on, the current procedure is
        /// passed to the builder; otherwise null is passed.
        /// </summary>
        private Report create_study_for_order(Procedure procedure)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_study_for_order started for {0}.", create_procedure_description(procedure));

            Report retVal = m_ReportWithoutStudyBuilder.CreateReportWithoutStudy(procedure,
                m_bCreateLinkedOrderAccordingToCurrProcLocation ? m_CurrentProcedure : null);

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_study_for_order ended {0}.", retVal != null ? "successfully" : "with failure");
            return retVal;
        }

        /// <summary>
        /// Dictated entries whose procedure has a study; orders still without a study are left out.
        /// </summary>
        private List<Procedure> get_studies_for_dictation(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            List<Procedure> lstStudiesSelectedForDictation = null;
            if (lstMultipleProcedureInfo != null)
            {
                lstStudiesSelectedForDictation = new List<Procedure>();
                foreach (ReportMultipleProcedureInfo procedureInfo in lstMultipleProcedureInfo)
                {
                    if (procedureInfo.Dictate && procedureInfo.Procedure.HasStudy)
                    {
                        lstStudiesSelectedForDictation.Add(procedureInfo.Procedure);
                    }
                }
            }
            return lstStudiesSelectedForDictation;
        }

        /// <summary>
        /// Overload for callers that do not need the list of changed procedures.
        /// </summary>
        private bool edit_linked_studies_group(IList<Procedure> lstStudiesToAdd, IList<Procedure> lstStudiesToRemove)
        {
            return edit_linked_studies_group(lstStudiesToAdd, lstStudiesToRemove, new List<Procedure>());
        }

        /// <summary>
        /// Sends a single group edit to the session context, with the removed list passed before
        /// the added list. On success, added procedures join m_LinkedStudies, fetch their reports
        /// and take the workitem ID; removed ones leave and lose it. Both kinds are appended to
        /// updatedProceduresList. LinkedStudiesChanged fires whether or not anything changed.
        /// </summary>
        private bool edit_linked_studies_group(IList<Procedure> lstStudiesToAdd, IList<Procedure> lstStudiesToRemove, IList<Procedure> updatedProceduresList)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("edit_linked_studies_group started.");
            bool retVal = false;

            IOD_MsgWrapperList modifiedStudiesList = new IOD_MsgWrapperList();
            if (lstStudiesToAdd != null)
            {
                foreach (Procedure procedure in lstStudiesToAdd)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("edit_linked_studies_group: Going to add {0} to the linked studies group.", create_procedure_description(procedure));
                    modifiedStudiesList.Add(procedure.IODMsg);
                }
            }

            IOD_MsgWrapperList RemovedStudiesList = new IOD_MsgWrapperList();
            if (lstStudiesToRemove != null)
            {
                foreach (Procedure procedure in lstStudiesToRemove)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("edit_linked_studies_group: Going to remove {0} from the linked studies group.", create_procedure_description(procedure));
                    RemovedStudiesList.Add(procedure.IODMsg);
                }
            }

            if (modifiedStudiesList.Count > 0 || RemovedStudiesList.Count > 0)
            {
                try
                {
                    retVal = m_SessionContextWrapper.EditLinkedStudiesGroup(m_WorkitemID,
                                                                    RemovedStudiesList.GetNativeList(),
                                                                    modifiedStudiesList.GetNativeList());
                    if (retVal)
                    {
                        // Any successful edit counts as an unsaved change, even in the session
                        // that created the group.
                        m_bLinkedStudiesModifiedSinceLastSave = true;

                        foreach (Procedure studyToAdd in lstStudiesToAdd)
                        {
                            m_LinkedStudies.Add(studyToAdd);
                            m_reportStorage.FetchReports(studyToAdd.IODMsg, reports_arrived_handler);
                            studyToAdd.WorkItemID = m_WorkitemID;
                            studyToAdd.IsLinkedStudy = "Y";
                            updatedProceduresList.Add(studyToAdd);
                        }

                        foreach (Procedure studyToRemove in lstStudiesToRemove)
                        {
                            m_LinkedStudies.Remove(studyToRemove);
                            studyToRemove.WorkItemID = string.Empty;
                            studyToRemove.IsLinkedStudy = string.Empty;
                            updatedProceduresList.Add(studyToRemove);
                        }
                    }
                }
                catch (Exception exc)
                {
                    retVal = false;
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("edit_linked_studies_group: Failed to edit linked studies.", exc);
                }
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("edit_linked_studies_group: No studies were given for adding to or removing from the linked studies group.");
            }

            FireLinkedStudiesChanged();
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("edit_linked_studies_group ended. result({0}).", retVal);
            return retVal;
        }

        /// <summary>
        /// Overload for callers that do not need the list of changed procedures.
        /// </summary>
        private bool link_studies(IList<Procedure> lstStudiesSelectedForDictation)
        {
            return link_studies(lstStudiesSelectedForDictation, new List<Procedure>());
        }

        /// <summary>
        /// Creates a new group for the current study and the given procedures, using the external
        /// workitem ID, and stores the returned workitem ID. With a non-empty ID, m_LinkedStudies
        /// is replaced by the given procedures, which fetch their reports and take the ID. An empty
        /// ID or an exception returns false; LinkedStudiesChanged fires either way.
        /// </summary>
        private bool link_studies(IList<Procedure> lstStudiesSelectedForDictation, IList<Procedure> updatedProceduresList)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies started.");

            IOD_MsgWrapperList studiesToLinkList = new IOD_MsgWrapperList();
            if (lstStudiesSelectedForDictation != null)
            {
                foreach (Procedure procedure in lstStudiesSelectedForDictation)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies: Going to link {0}.", create_procedure_description(procedure));
                    studiesToLinkList.Add(procedure.IODMsg);
                }
            }

            bool retVal = false;
            if (studiesToLinkList.Count > 0)
            {
                try
                {
                    m_WorkitemID = m_SessionContextWrapper.LinkStudies(studiesToLinkList.GetNativeList(), m_ExternalWorkitemID);

                    if (m_CurrentProcedure != null)
                    {
                        m_CurrentProcedure.WorkItemID = m_WorkitemID;
                        m_CurrentProcedure.IsLinkedStudy = "Y";
                    }

                    if (!String.IsNullOrEmpty(m_WorkitemID))
                    {
                        // Marks the group as created in this session, so a later unlink does not
                        // count as a change.
                        m_bLinkedInCurrentSession = true;
                        m_LinkedStudies.Clear();
                        foreach (Procedure studyToLink in lstStudiesSelectedForDictation)
                        {
                            m_LinkedStudies.Add(studyToLink);
                            m_reportStorage.FetchReports(studyToLink.IODMsg, reports_arrived_handler);
                            studyToLink.WorkItemID = m_WorkitemID;
                            studyToLink.IsLinkedStudy = "Y";
                            updatedProceduresList.Add(studyToLink);
                        }
                        retVal = true;
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("link_studies: Returned work item ID is null or empty.");
                    }
                }
                catch (Exception exc)
                {
                    Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("link_studies: Failed to link studies.", exc);
                }
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies: No studies were given for linking.");
            }

            FireLinkedStudiesChanged();
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies ended.");
            return retVal;
        }

        /// <summary>
        /// Overload used by UnlinkStudies; the changed procedures are discarded.
        /// </summary>
        private bool unlink_studies()
        {
            return unlink_studies(new List<Procedure>());
        }

        /// <summary>
        /// Dissolves the group named by m_WorkitemID, clears the linkage tags on the current study
        /// and the workitem on each linked procedure, and empties m_LinkedStudies.
        /// </summary>
        private bool unlink_studies(IList<Procedure> updatedProceduresList)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("unlink_studies started.");

            bool retVal = false;
            try
            {
                // If this throws, nothing below runs: the workitem, tags and flags stay as they
                // were and false is returned.
                m_SessionContextWrapper.UnLinkStudies(m_WorkitemID);
                m_WorkitemID = string.Empty;

                // Unlinking a group created in this session returns to the saved state, so there
                // is nothing left to save. Unlinking a group that existed before makes the change
                // unsaved.
                if (m_bLinkedInCurrentSession)
                {
                    m_bLinkedInCurrentSession = false;
                    m_bLinkedStudiesModifiedSinceLastSave = false;
                }
                else
                {
                    m_bLinkedStudiesModifiedSinceLastSave = true;
                }

                m_currentStudy.SetTag("TAMAR_IS_LINKED_STUDY", "");
                m_currentStudy.SetTag("TAMAR_WORKITEM_ID", "");
                m_currentStudy.SetTag("TAMAR_LINKED_STUDY_TYPE", "");

                foreach (Procedure linkedProcdure in m_LinkedStudies)
                {
                    linkedProcdure.WorkItemID = string.Empty;
                    linkedProcdure.IsLinkedStudy = string.Empty;
                    updatedProceduresList.Add(linkedProcdure);
                }

                m_LinkedStudies.Clear();
                retVal = true;

            }
            catch (Exception exc)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Error("unlink_studies: Failed to unlink studies.", exc);
            }

            FireLinkedStudiesChanged();
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("unlink_studies ended.");
            return retVal;
        }

        /// <summary>
        /// Refreshes Linked from the actual group. For example, after A is removed its entry turns
        /// false, so a later request sees A as unlinked.
        /// </summary>
        private void update_procedure_info(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo, List<Procedure> lstLinkedProcedures)
        {
            foreach (ReportMultipleProcedureInfo procedureInfo in lstMultipleProcedureInfo)
            {
                procedureInfo.Linked = lstLinkedProcedures.Contains(procedureInfo.Procedure);
            }
        }

        /// <summary>
        /// Unlike get_studies_for_dictation, this keeps dictated procedures that have no study.
        /// </summary>
        private List<Procedure> get_procedures_for_dictation(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            List<Procedure> lstProceduresSelectedForDictation = null;
            if (lstMultipleProcedureInfo != null)
            {
                lstProceduresSelectedForDictation = new List<Procedure>();
                foreach (ReportMultipleProcedureInfo procedureInfo in lstMultipleProcedureInfo)
                {
                    if (procedureInfo.Dictate)
                    {
                        lstProceduresSelectedForDictation.Add(procedureInfo.Procedure);
                    }
                }
            }
            return lstProceduresSelectedForDictation;
        }

        /// <summary>
        /// When a latest linked report exists, its image number, series instance UID and master
        /// template are copied before the new version is created.
        /// </summary>
        private Report create_new_linked_report(Report new_report, Report latest_report)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_new_linked_report started.");

            if (latest_report != null)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_new_linked_report: Setting new_report IMAGE_NUMBER according to latest_report.");
                new_report.SetTag("IMAGE_NUMBER", latest_report.GetTag("IMAGE_NUMBER"));

                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_new_linked_report: Setting new_report SERIES_INSTANCE_UID according to latest_report.");
                new_report.SetTag("SERIES_INSTANCE_UID", latest_report.GetTag("SERIES_INSTANCE_UID"));

                new_report.MasterTemplate = latest_report.MasterTemplate;
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_new_linked_report: Creating a new report version.");
            new_report = new_report.CreateNewVersion(m_reportStorage.Configuration); // will create empty draft from new_report structure (produces new report IDs)

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("create_new_linked_report ended.");
            return new_report;
        }

        /// <summary>
        /// Gate for RIS link and unlink requests, allowed only with RIS PACS reporting or
        /// allow_external_linking. A request is applied at once when already synchronized, or when
        /// the list has arrived and PACS linking is enabled. Otherwise, with waiting operations on,
        /// it is queued and reported as success. Failing both, a not-initialized message is
        /// returned.
        /// </summary>
        private bool external_study_linking(String sAccessionList, String sExternalWorkitemId, bool bLink, out String sResultText)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("external_study_linking started.");
            sResultText = String.Empty;
            bool retVal = false;

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug(String.Format("m_bRISWithPACSReporting = {0},  m_bAllowExternalLinking = {1}", m_bRISWithPACSReporting, m_bAllowExternalLinking));
            if (m_bRISWithPACSReporting || m_bAllowExternalLinking)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug(String.Format("m_bExternalLinkedStudiesSynchronized = {0},  m_bEnablePACSLinkingWhenRISDrivesPACS = {1}, m_procedureList.Count = {2}",
                                                                                                                                                            m_bExternalLinkedStudiesSynchronized, m_bEnablePACSLinkingWhenRISDrivesPACS, m_procedureList == null ? "null" : m_procedureList.Count.ToString()));
                if (m_bExternalLinkedStudiesSynchronized || (m_procedureList != null && m_bEnablePACSLinkingWhenRISDrivesPACS))
                {
                    retVal = perform_study_linking(sAccessionList, sExternalWorkitemId, bLink, out sResultText);
                }
                else if (m_bEnableWaitingLinksOperations)
                {
                    // An existing pending request takes in the new accessions through
                    // LinkStudiesInfo or UnLinkStudiesInfo.
                    if (m_SynchronizeLinkedStudiesInfo != null)
                    {
                        if (bLink)
                        {
                            m_SynchronizeLinkedStudiesInfo.LinkStudiesInfo(sAccessionList, sExternalWorkitemId);
                            retVal = true;
                            sResultText = "";
                        }
                        else
                        {
                            m_SynchronizeLinkedStudiesInfo.UnLinkStudiesInfo(sAccessionList, sExternalWorkitemId);
                            retVal = true;
                            sResultText = "";
                        }
                    }
                    else
                    {
                        // Starts a new pending request, which procedure_arrived_handler runs once
                        // the list arrives, because waiting operations are enabled on this path.
                        m_bShouldEditListAndSynchronizeLinkedStudies = true;
                        m_SynchronizeLinkedStudiesInfo = new SynchronizeLinkedStudiesInfo(sAccessionList, sExternalWorkitemId);
                        retVal = true;
                        sResultText = "";
                    }
                }
                else
                {
                    sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_LINKING_NOT_INITIALIZED);
                }
            }
            else
            {
                sResultText = LanguageSupport.Instance.GetMsgString(GuiMessages.IDS_REP_NOT_RIS_WITH_PACS_REPORTING);
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("external_study_linking ended {0}.", retVal ? "successfully" : String.Format("with failure: '{0}'", sResultText));
            return retVal;
        }

        /// <summary>
        /// Starts the referencing list for the session. When the current study names a referenced
        /// imaging study, the current procedure goes in first and the study is marked as
        /// referencing.
        /// </summary>
        private void referencing_studies_new_session()
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("NewSession was called.");
            m_referencingStudiesList.Clear();

            if (is_referencing_study(m_currentStudy))
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Study is referencing other study. This session is multiple report for study session.");
                m_referencingStudiesList.Add(m_CurrentProcedure);
                m_currentStudyIsReferencing = true;
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("Study is not referencing other study.");
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("NewSession ended.");
        }

        private bool is_referencing_study(IOD_MsgWrapper study)
        {
            return !string.IsNullOrEmpty(study.GetTag(IOD_MsgWrapper.GetTamarReferencedImagingStudy().Name));
        }

        /// <summary>
        /// Works in two modes. When the current study references another study, procedures that
        /// reference the same study, and the referenced study itself, join the list once each.
        /// Otherwise procedures that reference the current study join, and on the first such match
        /// the current procedure is added first and marked as referenced.
        /// </summary>
        private void referencing_studies_procedures_arrived_handler()
        {
            foreach (Procedure procedure in m_procedureList)
            {
                if (m_currentStudyIsReferencing)
                {
                    if (is_study_referincing_as_current_study(procedure.IODMsg))
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: Procedure was added to referencing procedure list: {0}", procedure.LoggingInfo);
                        if (!m_referencingStudiesList.Contains(procedure))
                        {
                            m_referencingStudiesList.Add(procedure);
                        }
                    }
                    else if (is_study_referenced_by_current_study(procedure.IODMsg))
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: Procedure is referenced by current study: {0}", procedure.LoggingInfo);
                        m_referencedProcedure = procedure;
                        if (!m_referencingStudiesList.Contains(procedure))
                        {
                            m_referencingStudiesList.Add(procedure);
                        }
                    }
                    else
                    {
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: Procedure is not referenced by current study nor referencing the same study as current study: {0}", procedure.LoggingInfo);
                    }
                }
                else
                {
                    if (is_study_referencing_current_study(procedure.IODMsg))
                    {
                        if (!m_currentStudyIsReferenced)
                        {
                            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: current study is referenced by other study(s). This session is multiple report for study session.");
                            m_currentStudyIsReferenced = true;
                            m_referencedProcedure = m_CurrentProcedure;
                            m_referencingStudiesList.Add(m_CurrentProcedure);
                        }
                        Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: Procedure was added to referencing procedure list: {0}", procedure.LoggingInfo);
                        m_referencingStudiesList.Add(procedure);
                    }
                    else
                    {
                       Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler: Procedure is not referenced by current study nor referencing the same study as current study: {0}", procedure.LoggingInfo);
                    }
                }
            }

            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("ProceduresArrivedHandler ended.");
        }

        /// <summary>
        /// True when the procedure's own study instance UID is the study that the current study
        /// references.
        /// </summary>
        private bool is_study_referenced_by_current_study(IOD_MsgWrapper study)
        {
            return study.GetTag(IOD_MsgWrapper.GetStudyInstanceUIDTag().Name) == m_currentStudy.GetTag(IOD_MsgWrapper.GetTamarReferencedImagingStudy().Name);
        }

        /// <summary>
        /// Matches when both tags name the same referenced study. It is only called while the
        /// current study's tag is non-empty, so two empty tags do not reach it.
        /// </summary>
        private bool is_study_referincing_as_current_study(IOD_MsgWrapper study)
        {
            return study.GetTag(IOD_MsgWrapper.GetTamarReferencedImagingStudy().Name) == m_currentStudy.GetTag(IOD_MsgWrapper.GetTamarReferencedImagingStudy().Name);
        }

        /// <summary>
        /// True when the procedure's referenced-study tag equals the current study's instance UID.
        /// </summary>
        private bool is_study_referencing_current_study(IOD_MsgWrapper study)
        {
            return m_currentStudy.GetTag(IOD_MsgWrapper.GetStudyInstanceUIDTag().Name) == study.GetTag(IOD_MsgWrapper.GetTamarReferencedImagingStudy().Name);
        }

        /// <summary>
        /// Links the current study with every linkable procedure that has the same accession, and
        /// reports the result through OnLinkSameAccessionComplete. A blank accession, or no match,
        /// links nothing and raises no event.
        /// </summary>
        private void link_studies_with_same_accession(IList<Procedure> lstProcedures, IOD_MsgWrapper currentStudy)
        {
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies_with_same_accession started.");

            List<Procedure> lstStudiesWithSameAccession = new List<Procedure>();
            
            String currentAccession = currentStudy.GetTag("ACCESSION_NUMBER");
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies_with_same_accession: Current study accession number is '{0}'.", currentAccession);
            if (currentAccession != null && currentAccession != String.Empty)
            {
                foreach (Procedure procedure in lstProcedures)
                {
                    if (procedure.Accession == currentAccession)
                    {
                        lstStudiesWithSameAccession.Add(procedure);
                    }
                }
            }

            if (lstStudiesWithSameAccession.Count > 0)
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies_with_same_accession: {0} studies were found for linking.", lstStudiesWithSameAccession.Count);
                bool bLinkedSuccessfully = link_studies(lstStudiesWithSameAccession);
                if (OnLinkSameAccessionComplete != null)
                {
                    OnLinkSameAccessionComplete(bLinkedSuccessfully);
                }
            }
            else
            {
                Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies_with_same_accession: No studies with the same accession number were found.");
            }
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("link_studies_with_same_accession ended.");
        }

        protected string[] get_mp_ris_cfg_search_paths(string userName, string groupName)
        {
            const string pathFormat = "imaginet\\{0}\\applications\\mediprime\\ris";

            List<string> cfgList = new List<string>();
            UTL_IntegrationHelperM sysMonHelper = new UTL_IntegrationHelperM();

            if (sysMonHelper.IsUsingSEM())
            {
                string sProduct = sysMonHelper.GetProduct();
                cfgList.Add(string.Format(pathFormat, string.Format("system\\applications\\session_manager\\products\\{0}\\override_cfg", sProduct)));
                cfgList.Add(string.Format(pathFormat, @"system\applications\session_manager\general\override_cfg"));
            }

            cfgList.Add(string.Format(pathFormat, string.Format(@"users\{0}", userName)));
            cfgList.Add(string.Format(pathFormat, string.Format(@"groups\{0}", groupName)));
            cfgList.Add(string.Format(pathFormat, @"system"));

            // Joined only for the log line, with each path followed by ", ".
            string cfg = cfgList.Aggregate(new StringBuilder(), (sb, item) => sb.AppendFormat("{0}, ", item)).ToString();
            Logger.CreateMessage(PkgID.REP, Logger.GetCurrentFileName(), AopUtils.GetCurrentLineNumber(), Logger.GetCurrentMemberName()).Debug("mp ris search paths: {0}", cfg);

            return cfgList.ToArray();
        }
        #endregion
    }
}
