/*
 * Links several studies or orders into one report when multiple accessions are allowed. Init reads
 * the configuration switches once and builds the dialogs. NewSession then requests the procedure
 * list for the current study, and the asynchronous ProceduresArrivedHandler sorts it into linkable
 * candidates. From there the code either rebuilds an existing linked group, recognised by a
 * non-empty workitem ID tag, or offers the linking dialog or links studies with the same accession
 * automatically. Linking, editing and unlinking go through the WL session context. m_LinkedStudies
 * holds the current group and m_LastSavedLinkedStudies holds the group as of the last save, so
 * changes can be reverted. EndSession resets the per-session state, and PrepareForSign adds the
 * selected procedures to the report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using UILib;
using REPINFRA;
using REPSTOR;
using CFGLib;
using UPLib;
using ICN;
using Talredex;
using Infra;
using LNGM;

namespace REPEDIT
{
	/// <summary>
	/// Manager for multiple accessions.
	/// </summary>
	public class MultipleAccessionsManager : BaseHandler, IDisposable
	{

#region Settings

        /// <summary>
        /// Fallbacks passed to the configuration reads in Init. Each bool goes through
        /// Convert.ToInt32 (false 0, true 1), and the stored integer comes back through
        /// Convert.ToBoolean, so any non-zero configured value means true.
        /// </summary>
        private const bool DEFAULT_ALLOW_MULTIPLE_ACCESSIONS = false;
        private const bool DEFAULT_FILTER_ONLY_ORDERS = false;
        private const bool DEFAULT_FILTER_BY_STATUS = true;
        private const string DEFAULT_FILTER_BY_STATUS_VALS = "Unread";
        private const bool DEFAULT_FILTER_BY_TIME = true;
        /// <summary>
        /// Passed to TimeSpan.FromHours in Init, so 168 gives a window of 7 days either side of the
        /// current study's time.
        /// </summary>
        private const double DEFAULT_FILTER_BY_TIME_DIFFERENCE_HOURS = 168; // 7 days
        private const bool DEFAULT_ALWAYS_LOAD_LINKED_STUDIES = true;
        private const bool DEFAULT_LAUNCH_DIALOG_DURING_LOADING = true;
        private const bool DEFAULT_SELECT_STUDIES_WITH_SAME_ACCESSION_IN_DIALOG = true;
        private const bool DEFAULT_LINK_STUDIES_WITH_SAME_ACCESSION = false;
        private const bool DEFAULT_SHOW_LINKED_STUDIES_LOAD_DIALOG = true;
        private const bool DEFAULT_FILTER_STUDIES_WITH_REPORT = true;
        private const bool DEFAULT_FILTER_STUDIES_ALREADY_LINKED = true;
        private const bool DEFAULT_ALLOW_EDITING_LINKED_STUDIES_GROUP = true;
        private const bool DEFAULT_NOTIFY_ON_LINKED_STUDIES_GROUP_CHANGES = true;
        private const bool DEFAULT_PREVENT_REMOVAL_FROM_LINKED_STUDIES_GROUP_WITH_DRAFT = true;

        /// <summary>
        /// Built in Init only when multiple accessions are allowed, and stays null otherwise.
        /// </summary>
        private MultipleAccessionsDialog m_dialog = null;
        /// <summary>
        /// Master switch. Every public session method returns early while it is false, and it stays
        /// false if Init stops before reading the configuration.
        /// </summary>
        private bool m_bAllowMultipleAccessions = false;
        private bool m_bFilterOnlyOrders = false;
        private bool m_bFilterByStatus = DEFAULT_FILTER_BY_STATUS;
        /// <summary>
        /// Allowed status values from a comma-separated setting. It is null whenever status
        /// filtering is off, and is_valid_status checks the flag before reading it.
        /// </summary>
        private string[] m_lstStatusFilterList = null;
        private bool m_bFilterByTime = DEFAULT_FILTER_BY_TIME;
        /// <summary>
        /// Stays zero until Init reads a value. It is only compared when m_bFilterByTime is true.
        /// </summary>
        private TimeSpan m_FilterTimeDifference;
        private bool m_bAlwaysLoadLinkedStudies = DEFAULT_ALWAYS_LOAD_LINKED_STUDIES;
        private bool m_bLaunchDialogDuringLoading = DEFAULT_LAUNCH_DIALOG_DURING_LOADING;
        private bool m_bSelectStudiesWithSameAccessionInDialog = DEFAULT_SELECT_STUDIES_WITH_SAME_ACCESSION_IN_DIALOG;
        private bool m_bLinkStudiesWithSameAccession = DEFAULT_LINK_STUDIES_WITH_SAME_ACCESSION;
        private bool m_bShowLinkedStudiesLoadDialog = DEFAULT_SHOW_LINKED_STUDIES_LOAD_DIALOG;
        private bool m_bFilterStudiesWithReport = DEFAULT_FILTER_STUDIES_WITH_REPORT;
        private bool m_bFilterStudiesAlreadyLinked = DEFAULT_FILTER_STUDIES_ALREADY_LINKED;
        private bool m_bPreventRemovalFromLinkedStudiesGroupWithDraft = DEFAULT_PREVENT_REMOVAL_FROM_LINKED_STUDIES_GROUP_WITH_DRAFT;

#endregion

        /// <summary>
        /// Dialog for choosing which linked studies to load when an existing group is opened and
        /// automatic loading is off.
        /// </summary>
        private MultipleAccessionsLoadDialog m_LoadDialog = null;
        /// <summary>
        /// Every procedure returned for the current study. It is null until a non-empty list
        /// arrives, and again after EndSession.
        /// </summary>
        private ProcedureList m_procedureList = null;
        /// <summary>
        /// Subset of m_procedureList that passed the filters in initialize_linkable_procedures.
        /// These are the candidates for a new link.
        /// </summary>
        private ProcedureList m_LinkableProcedureList = null;
        /// <summary>
        /// Rows shown in the linking dialog. Built on the first dialog show of a session and kept
        /// so reopening keeps earlier choices. Null means the dialog has not been shown in this
        /// session.
        /// </summary>
        private List<ReportMultipleProcedureInfo> m_lstMultipleProcedureInfo = null;
        /// <summary>
        /// Current study message. Its workitem, accession and UID tags drive the linking decisions,
        /// and unlink_studies clears its link tags.
        /// </summary>
        private IOD_MsgWrapper m_currentStudy = null;
        /// <summary>
        /// Procedure of the current study. It gives the reference time for the time filter and is
        /// appended to the dictated procedures at sign time.
        /// </summary>
        private Procedure m_CurrentProcedure = null;
        /// <summary>
        /// Non-empty exactly when the current study belongs to a linked group. Set from the study
        /// tag in NewSession, replaced by link_studies, emptied by unlink_studies.
        /// </summary>
        private string m_WorkitemID = string.Empty;
        /// <summary>
        /// True after a new group is created by link_studies. Cleared by a successful save or by
        /// unlinking that group.
        /// </summary>
        private bool m_bLinkedInCurrentSession = false;
        /// <summary>
        /// Editor mode given to NewSession. It decides whether reports of linked studies are
        /// fetched, whether a draft exists, and whether the command may be enabled.
        /// </summary>
        private EditorMode m_initMode;
        /// <summary>
        /// Session context from the WL library. Every link, edit and unlink call goes through it.
        /// </summary>
        private WLLib.WL_ISessionContext m_SessionContext = null;
        /// <summary>
        /// Procedures in the current linked group, excluding the current study. Created once in
        /// Init and only cleared or edited afterwards.
        /// </summary>
        private ProcedureList m_LinkedStudies = null;
        /// <summary>
        /// Group membership as of the last save, or as loaded at session start.
        /// RevertLinkedStudiesChanges restores to this baseline.
        /// </summary>
        private ProcedureList m_LastSavedLinkedStudies = null;
        /// <summary>
        /// Raised by group edits and by unlinking a group that was not created in this session.
        /// Cleared by save, revert, EndSession, or unlinking a group linked in this session.
        /// </summary>
        private bool m_bLinkedStudiesModifiedSinceLastSave = false;
        /// <summary>
        /// Set by a successful save. handle_show_dialog then treats the session as having a draft,
        /// which can block removals from the group.
        /// </summary>
        private bool m_bDraftWasSaved = false;
        /// <summary>
        /// True only when the workflow state at NewSession maps to the unread report type. It gates
        /// both automatic linking and the toolbar command.
        /// </summary>
        private bool m_bAllowLinkingInSession = false;

		public MultipleAccessionsManager()
		{
		}

        /// <summary>
        /// Initialize anything that has to be initialized before NewSession() is called.
        /// </summary>
        /// <param name="parentForm">Form.</param>
        public void Init(Form parentForm)
        {
            // The context manager is created only to obtain its session context, which is kept for
            // the rest of this object's life.
            WLLib.WL_IContextManager sessionContext = new WLLib.WL_ContextManagerClass();
            m_SessionContext = sessionContext.SessionContext as WLLib.WL_ISessionContext;
            // Created before the null check below, so EndSession and the revert logic always have
            // non-null lists to clear or compare.
            m_LinkedStudies = new ProcedureList();
            m_LastSavedLinkedStudies = new ProcedureList();

            // Without a session context, none of the settings are read and the master switch keeps
            // its previous value (false on a first call), so the feature stays inert.
            if (m_SessionContext == null)
            {
                Log.Error(REPConstants.REP_PACKAGE_ID, "Init() error initializing session context.");
                return;
            }

            // Configuration tree. Each get_Default* call returns the fallback given when the key
            // has no value.
            CFG_ITree ITree = new UP_ManagerClass();

            m_bAllowMultipleAccessions = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_ALLOW_MULTIPLE_ACCESSIONS, Convert.ToInt32(DEFAULT_ALLOW_MULTIPLE_ACCESSIONS)));

            // Returning here leaves both dialogs unbuilt. This is acceptable because every session
            // entry point checks m_bAllowMultipleAccessions first.
            if (!m_bAllowMultipleAccessions)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "Init() multiple accessions not allowed.");
                return;
            }
            Log.Debug(REPConstants.REP_PACKAGE_ID, "Init() multiple accessions allowed.");

            m_bFilterOnlyOrders = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_FILTER_ONLY_ORDERS, Convert.ToInt32(DEFAULT_FILTER_ONLY_ORDERS)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bFilterOnlyOrders({0})", m_bFilterOnlyOrders));

            m_bFilterByStatus = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_FILTER_BY_STATUS, Convert.ToInt32(DEFAULT_FILTER_BY_STATUS)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bFilterByStatus({0})", m_bFilterByStatus));

            // Reset before the conditional read so a list from an earlier Init cannot survive
            // after status filtering has been turned off.
            m_lstStatusFilterList = null;

            if (m_bFilterByStatus)
            {
                string strFilterByStatusVals = ITree.get_DefaultValue(REPSTOR.REPConstants.REP_FILTER_BY_STATUS_VALS, DEFAULT_FILTER_BY_STATUS_VALS);
                Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() filter_by_status_vals({0})", strFilterByStatusVals));
                // Split on commas without trimming. For example, "Unread,Read" gives two entries,
                // but "Unread, Read" gives " Read" with a leading space, which will not match
                // "Read" even though the later comparison ignores case.
                m_lstStatusFilterList = strFilterByStatusVals.Split(',');
            }

            m_bFilterByTime = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_FILTER_BY_TIME, Convert.ToInt32(DEFAULT_FILTER_BY_TIME)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bFilterByTime({0})", m_bFilterByTime));

            if (m_bFilterByTime)
            {
                double dblHours = ITree.get_DefaultDoubleValue(REPSTOR.REPConstants.REP_FILTER_BY_TIME_DIFFERENCE_HOURS, DEFAULT_FILTER_BY_TIME_DIFFERENCE_HOURS);
                // TimeSpan.FromHours throws for NaN or for values beyond the TimeSpan range.
                try
                {
                    m_FilterTimeDifference = TimeSpan.FromHours(dblHours);
                }
                catch (Exception ee)
                {
                    Log.Error(REPConstants.REP_PACKAGE_ID, string.Format("Init() error converting hours difference {0} to TimeSpan.", dblHours), ee);
                    // On a conversion failure, MaxValue makes the window so wide that every study
                    // time passes is_valid_procedure_time.
                    m_FilterTimeDifference = TimeSpan.MaxValue;
                }
                Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_FilterTimeDifference({0})", m_FilterTimeDifference));
            }

            m_bAlwaysLoadLinkedStudies = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_ALWAYS_LOAD_LINKED_STUDIES, Convert.ToInt32(DEFAULT_ALWAYS_LOAD_LINKED_STUDIES)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bAlwaysLoadLinkedStudies({0})", m_bAlwaysLoadLinkedStudies));

            m_bLaunchDialogDuringLoading = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_LAUNCH_DIALOG_DURING_LOADING, Convert.ToInt32(DEFAULT_LAUNCH_DIALOG_DURING_LOADING)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bLaunchDialogDuringLoading({0})", m_bLaunchDialogDuringLoading));

            m_bSelectStudiesWithSameAccessionInDialog = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_SELECT_STUDIES_WITH_SAME_ACCESSION_IN_DIALOG, Convert.ToInt32(DEFAULT_SELECT_STUDIES_WITH_SAME_ACCESSION_IN_DIALOG)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bSelectStudiesWithSameAccessionInDialog({0})", m_bSelectStudiesWithSameAccessionInDialog));

            m_bLinkStudiesWithSameAccession = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_LINK_STUDIES_WITH_SAME_ACCESSION, Convert.ToInt32(DEFAULT_LINK_STUDIES_WITH_SAME_ACCESSION)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bLinkStudiesWithSameAccession({0})", m_bLinkStudiesWithSameAccession));

            m_bShowLinkedStudiesLoadDialog = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_SHOW_LINKED_STUDIES_LOAD_DIALOG, Convert.ToInt32(DEFAULT_SHOW_LINKED_STUDIES_LOAD_DIALOG)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bShowLinkedStudiesLoadDialog({0})", m_bShowLinkedStudiesLoadDialog));

            m_bFilterStudiesWithReport = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_FILTER_STUDIES_WITH_REPORT, Convert.ToInt32(DEFAULT_FILTER_STUDIES_WITH_REPORT)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bFilterStudiesWithReport({0})", m_bFilterStudiesWithReport));

            m_bFilterStudiesAlreadyLinked = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_FILTER_STUDIES_ALREADY_LINKED, Convert.ToInt32(DEFAULT_FILTER_STUDIES_ALREADY_LINKED)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bFilterStudiesAlreadyLinked({0})", m_bFilterStudiesAlreadyLinked));

            // Read into a local only because it is passed straight to the dialog constructor below
            // and is not used anywhere else here.
            bool bAllowEditingLinkedStudiesGroup = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_ALLOW_EDITING_LINKED_STUDIES_GROUP, Convert.ToInt32(DEFAULT_ALLOW_EDITING_LINKED_STUDIES_GROUP)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() bAllowEditingLinkedStudiesGroup({0})", bAllowEditingLinkedStudiesGroup));

            bool bNotifyOnLinkedStudiesGroupChanges = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_NOTIFY_ON_LINKED_STUDIES_GROUP_CHANGES, Convert.ToInt32(DEFAULT_NOTIFY_ON_LINKED_STUDIES_GROUP_CHANGES)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() bNotifyOnLinkedStudiesGroupChanges({0})", bNotifyOnLinkedStudiesGroupChanges));

            m_bPreventRemovalFromLinkedStudiesGroupWithDraft = Convert.ToBoolean(ITree.get_DefaultIntValue(REPSTOR.REPConstants.REP_PREVENT_REMOVAL_FROM_LINKED_STUDIES_GROUP_WITH_DRAFT, Convert.ToInt32(DEFAULT_PREVENT_REMOVAL_FROM_LINKED_STUDIES_GROUP_WITH_DRAFT)));
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("Init() m_bPreventRemovalFromLinkedStudiesGroupWithDraft({0})", m_bPreventRemovalFromLinkedStudiesGroupWithDraft));

            // The dialog gets the order and status filter settings and the two group-editing
            // switches. The time filter is applied only by should_launch_dialog.
            m_dialog = new MultipleAccessionsDialog(m_bFilterOnlyOrders, m_bFilterByStatus, m_lstStatusFilterList, bAllowEditingLinkedStudiesGroup, bNotifyOnLinkedStudiesGroupChanges, parentForm);
            m_LoadDialog = new MultipleAccessionsLoadDialog(parentForm);
        }

        /// <summary>
        /// Called when the entire module is disposed of.
        /// </summary>
        public void Dispose()
        {
            // Only logs. The dialogs and lists are not released here.
            Log.Debug(REPConstants.REP_PACKAGE_ID, "Dispose()");
        }

        /// <summary>
        /// Called when a new "session" is opened in the editor.
        /// </summary>
        /// <param name="current_study">Current study.</param>
        /// <param name="initMode">Editor mode.</param>
        public void NewSession(IOD_MsgWrapper current_study, EditorMode initMode)
        {
            // With the feature off, the session fields stay empty, so later calls such as
            // IsLinkedStudy report an unlinked study.
            if (!m_bAllowMultipleAccessions)
            {
                return;
            }

            m_initMode = initMode;
            m_currentStudy = current_study;
            // Taken from the shared ReportStorage at session start, so it has to be the procedure
            // of the study being opened.
            m_CurrentProcedure = ReportStorage.Instance.currentProcedure;
            // A non-empty workitem tag on the opened study means it already belongs to a linked
            // group. handle_linked_studies branches on this.
            m_WorkitemID = m_currentStudy.GetTag(REPConstants.REP_TAMAR_WORKITEM_ID);

            WLLib.WL_IContext oCurrentContext = m_SessionContext as WLLib.WL_IContext;
            // Maps the workflow's current status to a state type. Only the unread type permits
            // linking, so other states still restore an existing group but never offer a new link.
            string strCurrentState = Workflow.Workflow.Instance.GetStateType(oCurrentContext.CurrentStatus);
            m_bAllowLinkingInSession = strCurrentState == REPConstants.REP_REPORT_TYPE_UNREAD;

            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("NewSession() m_initMode = {0} m_WorkitemID = {1}", m_initMode, m_WorkitemID));
            Log.Debug(REPConstants.REP_PACKAGE_ID, "NewSession() query for procedures...");
            // The procedure query is asynchronous. All further session setup happens in
            // ProceduresArrivedHandler when the list arrives.
            ReportStorage.Instance.LoadProcedureList(m_currentStudy, new EventHandler(ProceduresArrivedHandler));
        }

        /// <summary>
        /// Called when a "session" ends, usually when the study is closed.
        /// </summary>
        public void EndSession()
        {
            // m_dialog is null when the feature is off, so this early return also keeps
            // m_dialog.EndSession from being reached.
            if (!m_bAllowMultipleAccessions)
            {
                return;
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "EndSession()");

            // Clearing m_lstMultipleProcedureInfo makes the next session rebuild the dialog rows
            // instead of reusing this session's choices.
            m_procedureList = null;
            m_LinkableProcedureList = null;
            m_lstMultipleProcedureInfo = null;
            m_currentStudy = null;
            m_CurrentProcedure = null;
            m_bLinkedInCurrentSession = false;
            m_WorkitemID = string.Empty;
            m_bLinkedStudiesModifiedSinceLastSave = false;
            m_bDraftWasSaved = false;
            m_bAllowLinkingInSession = false;
            // The two group lists are cleared, not replaced, because they were created once in
            // Init.
            m_LinkedStudies.Clear();
            m_LastSavedLinkedStudies.Clear();
            m_dialog.EndSession();

            // Passing false disables the command regardless of the other conditions in
            // enable_multiple_accession_command.
            enable_multiple_accession_command(false);
        }

        /// <summary>
        /// Called when StartSignScenario() is invoked, before any validations and message boxes are displayed.
        /// </summary>
        /// <param name="report">Report being signed.</param>
        /// <returns>Status indicating success or failure.</returns>
        public Status PrepareForSign(Report report)
        {
            if (!m_bAllowMultipleAccessions)
            {
                return Status.SUCCESS;
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "PrepareForSign() started.");

            // Null here means the linking dialog was never shown in this session, so the report
            // keeps its existing procedures. A non-null list includes ticked orders as well as
            // studies.
            List<Procedure> lstProceduresForDictation = get_procedures_for_dictation(m_lstMultipleProcedureInfo);
            if (lstProceduresForDictation == null)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "PrepareForSign() exit, Multiple Accessions Dialog not shown.");
                return Status.SUCCESS;
            }

            // The current procedure is appended after the ticked ones. For example, two ticked
            // rows give three procedures passed to AddProcedures.
            lstProceduresForDictation.Add(m_CurrentProcedure);

            int nNumberOfProceduresToAdd = lstProceduresForDictation.Count;
            if (nNumberOfProceduresToAdd > 0)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("PrepareForSign() found {0} procedures to add.", nNumberOfProceduresToAdd));
                // The report's status is returned as-is, so a failure to add procedures reaches
                // the sign flow.
                return report.AddProcedures(lstProceduresForDictation);
            }
            
            Log.Debug(REPConstants.REP_PACKAGE_ID, "PrepareForSign() there are no procedures to add.");
            return Status.SUCCESS;
        }

        /// <summary>
        /// Determines whether the studies were linked at some point.
        /// </summary>
        /// <returns>Indicates whether the studies were linked.</returns>
        public bool IsLinkedStudy()
        {
            // Depends only on the workitem ID, so it turns true right after a successful
            // link_studies and false after unlink_studies.
            return !string.IsNullOrEmpty(m_WorkitemID);
        }

        /// <summary>
        /// Get a procedure from the procedure list.
        /// </summary>
        /// <param name="studyInstanceUID">Study instance UID.</param>
        /// <returns>Procedure with the specified study instance UID.</returns>
        public Procedure GetProcedure(string studyInstanceUID)
        {
            Procedure procedure = null;

            // m_procedureList is null until a non-empty list arrives and again after EndSession,
            // and enumerating null throws. Call this only during a session whose procedures have
            // arrived.
            foreach (Procedure p in m_procedureList)
            {
                // Returns the first procedure with an exactly matching study instance UID, or null
                // if none matches.
                if (p.StudyInstanceUID == studyInstanceUID)
                {
                    procedure = p;
                    break;
                }
            }

            return procedure;
        }

        /// <summary>
        /// Unlinks the studies.
        /// </summary>
        public void UnlinkStudies()
        {
            // Public entry point for unlinking. It gives no result, so a failure shows up only in
            // the log.
            unlink_studies();
        }

        /// <summary>
        /// Reverts changes made to the linked studies group.
        /// </summary>
        public void RevertLinkedStudiesChanges()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "RevertLinkedStudiesChanges started.");
            // Three cases. If a group exists now, the set differences against the saved baseline
            // are computed. If no group exists but one was saved, the saved group is linked again.
            // If neither exists, nothing happens.
            if (m_LinkedStudies.Count > 0)
            {
                if (m_LastSavedLinkedStudies.Count > 0)
                {
                    // Example: saved {A, B} and current {B, C} give A to add and C to remove, so
                    // one edit call restores {A, B}.
                    List<Procedure> lstStudiesToAdd = new List<Procedure>();
                    foreach (Procedure p in m_LastSavedLinkedStudies)
                    {
                        if (!m_LinkedStudies.Contains(p))
                        {
                            lstStudiesToAdd.Add(p);
                        }
                    }

                    List<Procedure> lstStudiesToRemove = new List<Procedure>();
                    foreach (Procedure p in m_LinkedStudies)
                    {
                        if (!m_LastSavedLinkedStudies.Contains(p))
                        {
                            lstStudiesToRemove.Add(p);
                        }
                    }

                    if (lstStudiesToAdd.Count > 0 || lstStudiesToRemove.Count > 0)
                    {
                        bool bSuccess = edit_linked_studies_group(lstStudiesToAdd, lstStudiesToRemove);
                        if (!bSuccess)
                        {
                            Log.Error(REPConstants.REP_PACKAGE_ID, "RevertLinkedStudiesChanges: Failed to edit linked studies group.");
                        }
                    }
                    else
                    {
                        Log.Warning(REPConstants.REP_PACKAGE_ID, "RevertLinkedStudiesChanges: No changes to revert, method should not have been invoked.");
                    }
                }
                else
                {
                    Log.Warning(REPConstants.REP_PACKAGE_ID, "RevertLinkedStudiesChanges: Last saved linked studies group is empty, method should not have been invoked.");
                }
            }
            else if (m_LastSavedLinkedStudies.Count > 0)
            {
                bool bSuccess = link_studies(m_LastSavedLinkedStudies);
                if (!bSuccess)
                {
                    Log.Error(REPConstants.REP_PACKAGE_ID, "RevertLinkedStudiesChanges: Failed to link studies.");
                }
            }
            else
            {
                Log.Warning(REPConstants.REP_PACKAGE_ID, "RevertLinkedStudiesChanges: No linked studies, method should not have been invoked.");
            }

            // Cleared even when the edit or link above failed, so a failed revert is not retried
            // through this flag.
            m_bLinkedStudiesModifiedSinceLastSave = false;

            Log.Debug(REPConstants.REP_PACKAGE_ID, "RevertLinkedStudiesChanges ended.");
        }

        /// <summary>
        /// Handles saving the report successfully.
        /// </summary>
        public void HandleSaveCompleteSuccessfully()
        {
            // After a save, the current group is the committed state, so the session-link and
            // modification flags no longer apply.
            m_bLinkedInCurrentSession = false;
            m_bLinkedStudiesModifiedSinceLastSave = false;
            m_bDraftWasSaved = true;
            // Copies the current membership into the baseline that RevertLinkedStudiesChanges
            // restores. The same Procedure references are shared, and Contains compares them in
            // that method.
            m_LastSavedLinkedStudies.Clear();
            foreach (Procedure p in m_LinkedStudies)
            {
                m_LastSavedLinkedStudies.Add(p);
            }
        }

        /// <summary>
        /// Indicates whether there are linked studies that were linked in the current session.
        /// </summary>
        public bool LinkedInCurrentSession
        {
            get { return m_bLinkedInCurrentSession; }
        }

        /// <summary>
        /// Indicates whether there are linked studies that were changed since the last save.
        /// </summary>
        public bool LinkedStudiesModifiedSinceLastSave
        {
            get { return m_bLinkedStudiesModifiedSinceLastSave; }
        }
        
        /// <summary>
        /// Gets the workitem ID of the linked studies.
        /// </summary>
        public string WorkitemID
        {
            get { return m_WorkitemID; }
        }

        /// <summary>
        /// Gets the list of linked studies.
        /// </summary>
        public ProcedureList LinkedProcedureList
        {
            get { return m_LinkedStudies; }
        }

        private void ProceduresArrivedHandler(object sender, EventArgs e)
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "ProceduresArrivedHandler() was called.");
            // The as-cast gives null for any other argument type, which is then logged as null
            // arguments.
            ProceduresArrivedEventArgs tmp = e as ProceduresArrivedEventArgs;
            if (tmp == null)
            {
                Log.Error(REPConstants.REP_PACKAGE_ID, "ProceduresArrivedHandler got null args.");
                return;
            }

            // With no list, or an empty one, m_procedureList stays null and the command stays
            // disabled.
            if (tmp.listOfProcedures == null)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "ProceduresArrivedHandler got null procedure list.");
                return;
            }

            if (tmp.listOfProcedures.Count == 0)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "ProceduresArrivedHandler no procedures exist.");
                return;
            }

            m_procedureList = tmp.listOfProcedures;

            int nNumberOfProcedures = m_procedureList.Count;
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("ProceduresArrivedHandler() there are {0} procedures.", nNumberOfProcedures));

            // Must run first, because both the dialog check and automatic linking in
            // handle_linked_studies read m_LinkableProcedureList.
            initialize_linkable_procedures();
            handle_linked_studies();

            // Enabled only after procedures exist. enable_multiple_accession_command also requires
            // linking to be allowed and a supported editor mode.
            enable_multiple_accession_command(true);
        }

        private void initialize_linkable_procedures()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "initialize_linkable_procedures started.");
            // Rebuilt from scratch on each arrival. The checks below are applied in order, and the
            // first one that rejects a procedure skips it.
            m_LinkableProcedureList = new ProcedureList();

            foreach (Procedure p in m_procedureList)
            {
                // The current study is never a candidate for linking to itself.
                if (m_currentStudy != null && p.StudyInstanceUID == m_currentStudy.GetTag(REPConstants.REP_STUDY_INSTANCE_UID))
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("initialize_linkable_procedures: {0} is the current study.", create_procedure_description(p)));
                    continue;
                }

                if (m_bFilterStudiesWithReport && p.StudyHasReport)
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("initialize_linkable_procedures: {0} already has a report.", create_procedure_description(p)));
                    continue;
                }

                // Any workitem tag counts, including the current group's. Existing members
                // therefore appear in the dialog only through m_LinkedStudies, not as fresh
                // candidates.
                if (m_bFilterStudiesAlreadyLinked && is_iod_msg_linked(p.IODMsg))
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("initialize_linkable_procedures: {0} is already linked.", create_procedure_description(p)));
                    continue;
                }

                // The time window is not applied here. It only decides in should_launch_dialog
                // whether the dialog opens automatically.
                if (!is_valid_status(p.Status))
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("initialize_linkable_procedures: {0} has invalid status '{1}'.", create_procedure_description(p), p.Status));
                    continue;
                }

                Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("initialize_linkable_procedures: {0} is linkable.", create_procedure_description(p)));
                m_LinkableProcedureList.Add(p);
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "initialize_linkable_procedures ended.");
        }

        private void handle_linked_studies()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies started.");

            // An existing group is always rebuilt and loaded, even when linking is not allowed in
            // this state.
            if (IsLinkedStudy())
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies: The study is linked.");
                create_linked_studies_data();
                handle_linked_studies_loading();
            }
            else
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies: The study is not linked.");
                if (m_bAllowLinkingInSession)
                {
                    // If the dialog opens, automatic linking is not done here. handle_show_dialog
                    // pre-ticks same-accession rows instead, according to its own settings.
                    if (should_launch_dialog(m_LinkableProcedureList))
                    {
                        Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies: Launching the dialog.");
                        handle_show_dialog();
                    }
                    else if (m_bLinkStudiesWithSameAccession)
                    {
                        Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies: Attempting to link studies with the same accession number.");
                        link_studies_with_same_accession(m_LinkableProcedureList, m_currentStudy);
                    }
                }
                else
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies: Linking is not allowed in session.");
                }
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies ended.");
        }

        private void create_linked_studies_data()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "create_linked_studies_data started.");
            // Both lists are refilled together, so the revert baseline equals the group as it was
            // when the study opened.
            m_LinkedStudies.Clear();
            m_LastSavedLinkedStudies.Clear();
            foreach (Procedure p in m_procedureList)
            {
                // A member is any procedure whose workitem tag equals the current workitem ID,
                // other than the current study itself.
                if (is_iod_msg_linked_to_current_study(p.IODMsg) && p.StudyInstanceUID != m_currentStudy.GetTag(REPConstants.REP_STUDY_INSTANCE_UID))
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("create_linked_studies_data: {0} is linked to the current study.", create_procedure_description(p)));
                    m_LinkedStudies.Add(p);
                    m_LastSavedLinkedStudies.Add(p);
                }
            }

            if (m_LinkedStudies.Count > 0)
            {
                IOD_MsgWrapperList iod_msg_wrapper_list = new IOD_MsgWrapperList();
                foreach (Procedure p in m_LinkedStudies)
                {
                    iod_msg_wrapper_list.Add(p.IODMsg);
                    // Reports of linked studies are fetched only when an existing report is being
                    // edited or appended to. Each fetch is asynchronous and completes in
                    // ReportsArrivedHandler.
                    if (m_initMode == EditorMode.AppendReport ||
                        m_initMode == EditorMode.EditReport)
                    {
                        ReportStorage.Instance.FetchReports(p.IODMsg, new EventHandler(ReportsArrivedHandler));
                    }
                }
                // Registers the rebuilt group with the session context under the existing workitem
                // ID. It is skipped when no other member was found.
                m_SessionContext.AddLinkedStudiesToContext(m_WorkitemID, iod_msg_wrapper_list.GetNativeList());
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "create_linked_studies_data ended.");
        }

        private void ReportsArrivedHandler(object sender, EventArgs e)
        {
            try
            {
                // A direct cast, so an unexpected argument type throws and is caught below
                // together with any other failure.
                ReportsFetchedEventArgs reportArgs = (ReportsFetchedEventArgs)e;
                if (reportArgs.FetchResult == Status.SUCCESS)
                {
                    // Copies the fetched reports onto the matching procedure in m_procedureList,
                    // matched by study UID. If the session has already ended, the list is null and
                    // the catch logs the failure.
                    foreach (Procedure p in m_procedureList)
                    {
                        if (p.StudyInstanceUID == reportArgs.FetchedProcedure.StudyInstanceUID)
                        {
                            p.reportList = reportArgs.FetchedProcedure.reportList;
                            break;
                        }
                    }
                }
                else
                {
                    Log.Error(REPConstants.REP_PACKAGE_ID, "ReportsArrivedHandler() Fetch Failed");
                }
            }
            catch (Exception ex)
            {
                Log.Error(REPConstants.REP_PACKAGE_ID, "ReportsArrivedHandler() Failed", ex);
            }
        }

        private void handle_linked_studies_loading()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies_loading started.");

            // Automatic loading takes precedence over the load dialog. With both switches off,
            // linked studies are not loaded at all.
            if (m_bAlwaysLoadLinkedStudies)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies_loading: Loading linked studies.");
                load_additional_studies(m_LinkedStudies);
            }
            else if (m_bShowLinkedStudiesLoadDialog)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies_loading: Displaying the dialog for loading the linked studies.");
                handle_linked_studies_load_dialog();
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies_loading ended.");
        }

        private void handle_linked_studies_load_dialog()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies_load_dialog() started.");

            // Only the linked studies are offered, with all three flags set, so every one is
            // pre-selected for loading until the user clears it.
            List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo = initialize_procedure_info(m_LinkedStudies, null);

            DialogResult result = m_LoadDialog.ShowDialog(lstMultipleProcedureInfo);
            if (result == DialogResult.OK)
            {
                lstMultipleProcedureInfo = m_LoadDialog.MultipleProcedureInfo;
                if (Log.GetMsgLevel(REPConstants.REP_PACKAGE_ID) == LogLevel.Debug)
                {
                    print_selected_procedures(lstMultipleProcedureInfo, "handle_linked_studies_load_dialog()");
                }
                // Only rows still marked for loading that have a study are loaded. A null or empty
                // result sends no load command.
                load_additional_studies(get_studies_for_loading(lstMultipleProcedureInfo));
            }
            else
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_linked_studies_load_dialog() dialog was cancelled.");
            }
        }

        private void handle_show_dialog()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_show_dialog() started.");

            // Rows are built on the first show of a session. Later shows, such as from the toolbar
            // command, reuse the list as last returned by the dialog, so earlier choices are kept.
            if (m_lstMultipleProcedureInfo == null)
            {
                m_lstMultipleProcedureInfo = initialize_procedure_info(m_LinkedStudies, m_LinkableProcedureList);
                if (!IsLinkedStudy())
                {
                    // Same-accession rows are pre-ticked only for an unlinked study. This happens
                    // when pre-selection is configured, or when automatic same-accession linking
                    // would otherwise have applied.
                    if (m_bSelectStudiesWithSameAccessionInDialog || (m_bLaunchDialogDuringLoading && m_bLinkStudiesWithSameAccession))
                    {
                        select_studies_with_same_accession(m_lstMultipleProcedureInfo, m_currentStudy);
                    }
                }
            }

            // A draft exists if the editor opened an existing report for appending or a save
            // succeeded in this session. With the prevention setting on, the dialog is told to
            // block removals.
            bool bHasDraft = m_initMode == EditorMode.AppendReport || m_bDraftWasSaved;
            bool bPreventRemovalFromLinkedStudiesGroup = bHasDraft && m_bPreventRemovalFromLinkedStudiesGroupWithDraft;
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("handle_show_dialog() m_bDraftWasSaved={0} bHasDraft={1} bPreventRemovalFromLinkedStudiesGroup={2}", m_bDraftWasSaved, bHasDraft, bPreventRemovalFromLinkedStudiesGroup));

            DialogResult result = m_dialog.ShowDialog(m_lstMultipleProcedureInfo, bPreventRemovalFromLinkedStudiesGroup);
            if (result == DialogResult.OK)
            {
                // The dialog's returned list replaces the stored one, so cancelling keeps the
                // previous choices and OK keeps the new ones.
                m_lstMultipleProcedureInfo = m_dialog.MultipleProcedureInfo;
                if (Log.GetMsgLevel(REPConstants.REP_PACKAGE_ID) == LogLevel.Debug)
                {
                    print_selected_procedures(m_lstMultipleProcedureInfo, "handle_show_dialog()");
                }
                // Studies ticked for loading are requested before any link change is attempted,
                // and are loaded even if the link change then fails.
                load_additional_studies(get_studies_for_loading(m_lstMultipleProcedureInfo));
                List<Procedure> studiesForDictation = get_studies_for_dictation(m_lstMultipleProcedureInfo);
                // Holds the success result of the group operation below, so true means the link
                // change worked.
                bool bAlreadyIsNotAbleToProceed = false;
                if (IsLinkedStudy())
                {
                    // Only rows with a study take part in group changes. Ticked orders without a
                    // study are left out of linking.
                    if (studiesForDictation != null && studiesForDictation.Count > 0)
                    {
                        List<Procedure> lstStudiesToAdd = new List<Procedure>();
                        List<Procedure> lstStudiesToRemove = new List<Procedure>();
                        // Example: row A is linked but no longer ticked, and row B is ticked but
                        // not linked. A goes to the removal list and B to the addition list, and
                        // both are sent in one edit.
                        foreach (ReportMultipleProcedureInfo p in m_lstMultipleProcedureInfo)
                        {
                            if (p.Dictate && !p.Linked && p.Procedure.HasStudy)
                            {
                                lstStudiesToAdd.Add(p.Procedure);
                            }
                            if (!p.Dictate && p.Linked && p.Procedure.HasStudy)
                            {
                                lstStudiesToRemove.Add(p.Procedure);
                            }
                        }

                        // If ticks match the current group exactly, nothing is sent and no message
                        // appears.
                        if (lstStudiesToAdd.Count > 0 || lstStudiesToRemove.Count > 0)
                        {
                            bAlreadyIsNotAbleToProceed = edit_linked_studies_group(lstStudiesToAdd, lstStudiesToRemove);
                            if (!bAlreadyIsNotAbleToProceed)
                            {
                                display_error_message(LanguageSupport.Instance.GetMsgString("IDS_REP_EDIT_LINKED_STUDIES_GROUP_FAILURE"));
                            }
                        }
                    }
                    else
                    {
                        // Unticking every study of an existing group dissolves the whole group.
                        bAlreadyIsNotAbleToProceed = unlink_studies();
                        if (!bAlreadyIsNotAbleToProceed)
                        {
                            display_error_message(LanguageSupport.Instance.GetMsgString("IDS_REP_UNLINK_STUDIES_FAILURE"));
                        }
                    }
                }
                else if (studiesForDictation != null && studiesForDictation.Count > 0)
                {
                    // For an unlinked study, the ticked studies form a new group with a new
                    // workitem ID.
                    bAlreadyIsNotAbleToProceed = link_studies(studiesForDictation);
                    if (!bAlreadyIsNotAbleToProceed)
                    {
                        display_error_message(LanguageSupport.Instance.GetMsgString("IDS_REP_LINK_STUDIES_FAILURE"));
                    }
                }
                else
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_show_dialog() no studies selected for linking.");
                }

                // After a successful change, each row's Linked flag is refreshed from
                // m_LinkedStudies so the next show computes additions and removals against the new
                // group.
                if (bAlreadyIsNotAbleToProceed)
                {
                    update_procedure_info(m_lstMultipleProcedureInfo, m_LinkedStudies);
                }
            }
            else
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "handle_show_dialog() dialog was cancelled.");
            }
        }

        private List<ReportMultipleProcedureInfo> initialize_procedure_info(ProcedureList lstLinkedProcedures, ProcedureList lstLinkableProcedures)
        {
            // Pre-sizes the result to the combined count, treating a null list as zero.
            int nNumberOfProcedures = (lstLinkedProcedures == null ? 0 : lstLinkedProcedures.Count) + (lstLinkableProcedures == null ? 0 : lstLinkableProcedures.Count);
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("initialize_procedure_info: initializing {0} procedures.", nNumberOfProcedures));
            // Linked rows come first with all three flags set, followed by linkable rows with all
            // flags cleared.
            List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo = new List<ReportMultipleProcedureInfo>(nNumberOfProcedures);

            if (lstLinkedProcedures != null)
            {
                foreach (Procedure p in lstLinkedProcedures)
                {
                    lstMultipleProcedureInfo.Add(new ReportMultipleProcedureInfo(p, true, true, true));
                }
            }

            if (lstLinkableProcedures != null)
            {
                foreach (Procedure p in lstLinkableProcedures)
                {
                    lstMultipleProcedureInfo.Add(new ReportMultipleProcedureInfo(p, false, false, false));
                }
            }

            return lstMultipleProcedureInfo;
        }

        private void update_procedure_info(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo, ProcedureList lstLinkedProcedures)
        {
            // Sets each row's Linked flag to whether its procedure is in the given list, compared
            // with ProcedureList.Contains. Rows leaving the group become unlinked and rows joining
            // it become linked.
            foreach (ReportMultipleProcedureInfo p in m_lstMultipleProcedureInfo)
            {
                p.Linked = lstLinkedProcedures.Contains(p.Procedure);
            }
        }

        private void print_selected_procedures(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo, string method)
        {
            // Logs only rows ticked for dictation. Callers invoke this only at debug level.
            foreach (ReportMultipleProcedureInfo p in lstMultipleProcedureInfo)
            {
                if (p.Dictate)
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("{0} selected {1} for dictation{2}", method, create_procedure_description(p.Procedure), (p.Load ? " and for loading" : string.Empty)));
                }
            }
        }

        private string create_procedure_description(Procedure procedure)
        {
            string order_study_or_procedure;
            // An order label takes precedence over a study label when a procedure has both.
            if (procedure.HasOrder)
            {
                order_study_or_procedure = REPConstants.REP_ORDER;
            }
            else if (procedure.HasStudy)
            {
                order_study_or_procedure = REPConstants.REP_STUDY;
            }
            else
            {
                order_study_or_procedure = REPConstants.REP_PROCEDURE;
            }

            // The body-part value is read from the message by a literal tag name, not a
            // REPConstants entry.
            return order_study_or_procedure + string.Format(" accession_number({0}) date({1}) modality({2}) body part({3}) description({4})", procedure.Accession, procedure.StudyDate, procedure.IODMsg.GetTag(REPConstants.REP_MODALITIES_IN_STUDY), procedure.IODMsg.GetTag("TAMAR_STUDY_BODY_PART"), procedure.Description);
        }

        private void select_studies_with_same_accession(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo, IOD_MsgWrapper currentStudy)
        {
            string strAccession = currentStudy.GetTag(REPConstants.REP_ACCESSION_NUMBER);
            // A null or empty accession selects nothing, because an empty accession would match
            // every row that lacks one.
            if (strAccession != null && strAccession != string.Empty)
            {
                foreach (ReportMultipleProcedureInfo p in lstMultipleProcedureInfo)
                {
                    // Uses exact string equality, so case or whitespace differences prevent a
                    // match. Rows already linked are ticked again without any change.
                    if (p.Procedure.Accession == strAccession)
                    {
                        p.Dictate = true;
                        p.Load = true;
                    }
                }
            }
        }

        private bool link_studies(IList<Procedure> lstStudiesSelectedForDictation)
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "link_studies started.");

            // The study messages are collected first. An empty or null input makes no call and
            // returns false.
            IOD_MsgWrapperList iod_msg_wrapper_list = new IOD_MsgWrapperList();
            if (lstStudiesSelectedForDictation != null)
            {
                foreach (Procedure p in lstStudiesSelectedForDictation)
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("link_studies: Going to link {0}.", create_procedure_description(p)));
                    iod_msg_wrapper_list.Add(p.IODMsg);
                }
            }

            bool bSuccess = false;
            if (iod_msg_wrapper_list.Count > 0)
            {
                try
                {
                    // The second argument is passed as an empty string. The returned ID replaces
                    // m_WorkitemID even when empty, and an empty ID counts as failure.
                    m_WorkitemID = m_SessionContext.LinkStudies(iod_msg_wrapper_list.GetNativeList(), string.Empty);
                    if (!string.IsNullOrEmpty(m_WorkitemID))
                    {
                        m_bLinkedInCurrentSession = true;

                        // On success, the group is exactly the given list, replacing any earlier
                        // contents.
                        m_LinkedStudies.Clear();
                        foreach (Procedure p in lstStudiesSelectedForDictation)
                        {
                            m_LinkedStudies.Add(p);
                        }

                        // If LinkStudies throws, m_WorkitemID and m_LinkedStudies keep their
                        // previous values and false is returned.
                        bSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(REPConstants.REP_PACKAGE_ID, "link_studies: Failed to link studies.", ex);
                }
            }
            else
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "link_studies: No studies were given for linking.");
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "link_studies ended.");
            return bSuccess;
        }

        private bool edit_linked_studies_group(IList<Procedure> lstStudiesToAdd, IList<Procedure> lstStudiesToRemove)
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "edit_linked_studies_group started.");

            bool bSuccess = false;

            // Both message lists are built before the call so a single EditLinkedStudiesGroup
            // request carries all changes.
            IOD_MsgWrapperList iod_msg_wrapper_list_add = new IOD_MsgWrapperList();
            if (lstStudiesToAdd != null)
            {
                foreach (Procedure p in lstStudiesToAdd)
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("edit_linked_studies_group: Going to add {0} to the linked studies group.", create_procedure_description(p)));
                    iod_msg_wrapper_list_add.Add(p.IODMsg);
                }
            }

            IOD_MsgWrapperList iod_msg_wrapper_list_remove = new IOD_MsgWrapperList();
            if (lstStudiesToRemove != null)
            {
                foreach (Procedure p in lstStudiesToRemove)
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("edit_linked_studies_group: Going to remove {0} from the linked studies group.", create_procedure_description(p)));
                    iod_msg_wrapper_list_remove.Add(p.IODMsg);
                }
            }

            // With nothing to add or remove, no call is made and false is returned, which callers
            // report as a failure.
            if (iod_msg_wrapper_list_add.Count > 0 || iod_msg_wrapper_list_remove.Count > 0)
            {
                try
                {
                    // Removals are passed before additions in this call. The local group is
                    // updated only after the call returns without an exception, so a failure
                    // leaves m_LinkedStudies unchanged.
                    m_SessionContext.EditLinkedStudiesGroup(m_WorkitemID, iod_msg_wrapper_list_remove.GetNativeList(), iod_msg_wrapper_list_add.GetNativeList());
                    // Marks the group as differing from the saved baseline, so
                    // RevertLinkedStudiesChanges can restore it.
                    m_bLinkedStudiesModifiedSinceLastSave = true;
                    foreach (Procedure p in lstStudiesToAdd)
                    {
                        m_LinkedStudies.Add(p);
                    }
                    foreach (Procedure p in lstStudiesToRemove)
                    {
                        m_LinkedStudies.Remove(p);
                    }
                    bSuccess = true;
                }
                catch (Exception ex)
                {
                    Log.Error(REPConstants.REP_PACKAGE_ID, "edit_linked_studies_group: Failed to edit linked studies.", ex);
                }
            }
            else
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "edit_linked_studies_group: No studies were given for adding to or removing from the linked studies group.");
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "edit_linked_studies_group ended.");
            return bSuccess;
        }

        private bool unlink_studies()
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "unlink_studies started.");
            bool bSuccess = false;
            try
            {
                // Dissolves the group under the current workitem ID. If this throws, no local
                // state changes and false is returned.
                m_SessionContext.UnLinkStudies(m_WorkitemID);
                m_WorkitemID = string.Empty;
                // A group created in this session and not yet saved leaves nothing saved to differ
                // from. Dissolving a saved or pre-existing group is a change that revert can undo.
                if (m_bLinkedInCurrentSession)
                {
                    m_bLinkedInCurrentSession = false;
                    m_bLinkedStudiesModifiedSinceLastSave = false;
                }
                else
                {
                    m_bLinkedStudiesModifiedSinceLastSave = true;
                }

                // Clearing the link tags on the current study makes tag-based checks in this class
                // treat it as unlinked for the rest of the session.
                m_currentStudy.SetTag(REPConstants.REP_TAMAR_IS_LINKED_STUDY, "");
                m_currentStudy.SetTag(REPConstants.REP_TAMAR_WORKITEM_ID, "");
                m_currentStudy.SetTag(REPConstants.REP_TAMAR_LINKED_STUDY_TYPE, "");
                m_LinkedStudies.Clear();

                bSuccess = true;
            }
            catch (Exception ex)
            {
                Log.Error(REPConstants.REP_PACKAGE_ID, "unlink_studies: Failed to unlink studies.", ex);
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "unlink_studies ended.");
            return bSuccess;
        }

        private void load_additional_studies(IList<Procedure> lstStudiesSelectedForLoading)
        {
            List<string> lstStudyUIDs = new List<string>();

            // Studies are requested by instance UID. A null or empty input raises no command.
            if (lstStudiesSelectedForLoading != null)
            {
                foreach (Procedure p in lstStudiesSelectedForLoading)
                {
                    lstStudyUIDs.Add(p.StudyInstanceUID);
                }
            }
            
            if (lstStudyUIDs.Count > 0)
            {
                // The load request is sent as a command event with this object as sender, not
                // loaded directly.
                Producer.ProduceCommand(this, new LoadAdditionalStudiesEventArgs(lstStudyUIDs));
            }
        }

        private List<Procedure> get_procedures_for_dictation(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            // Returns null when no dialog rows exist, so PrepareForSign can tell "never shown"
            // apart from "shown with nothing ticked" (an empty list).
            List<Procedure> proceduresForDictation = null;

            if (lstMultipleProcedureInfo != null)
            {
                proceduresForDictation = new List<Procedure>();
                foreach (ReportMultipleProcedureInfo p in lstMultipleProcedureInfo)
                {
                    if (p.Dictate)
                    {
                        proceduresForDictation.Add(p.Procedure);
                    }
                }
            }

            return proceduresForDictation;
        }

        /// <summary>
        /// Like get_procedures_for_dictation but keeps only rows with a study, because linking
        /// works on study messages. Ticked orders are excluded.
        /// </summary>
        private List<Procedure> get_studies_for_dictation(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            List<Procedure> studiesForDictation = null;

            if (lstMultipleProcedureInfo != null)
            {
                studiesForDictation = new List<Procedure>();
                foreach (ReportMultipleProcedureInfo p in lstMultipleProcedureInfo)
                {
                    if (p.Dictate && p.Procedure.HasStudy)
                    {
                        studiesForDictation.Add(p.Procedure);
                    }
                }
            }

            return studiesForDictation;
        }

        /// <summary>
        /// Keeps rows marked for loading that also have a study, since only studies can be loaded
        /// by UID.
        /// </summary>
        private List<Procedure> get_studies_for_loading(List<ReportMultipleProcedureInfo> lstMultipleProcedureInfo)
        {
            List<Procedure> studiesForLoading = null;

            if (lstMultipleProcedureInfo != null)
            {
                studiesForLoading = new List<Procedure>();
                foreach (ReportMultipleProcedureInfo p in lstMultipleProcedureInfo)
                {
                    if (p.Load && p.Procedure.HasStudy)
                    {
                        studiesForLoading.Add(p.Procedure);
                    }
                }
            }

            return studiesForLoading;
        }

        private bool is_iod_msg_linked(IOD_MsgWrapper iod_msg)
        {
            // True for any non-empty workitem tag, whichever group it belongs to. A null message
            // counts as not linked.
            return iod_msg != null && !string.IsNullOrEmpty(iod_msg.GetTag(REPConstants.REP_TAMAR_WORKITEM_ID));
        }

        private bool is_iod_msg_linked_to_current_study(IOD_MsgWrapper iod_msg)
        {
            bool bLinked = false;
            // Always false while the current study is unlinked, so no procedure can match an empty
            // workitem ID.
            if (iod_msg != null && !string.IsNullOrEmpty(m_WorkitemID))
            {
                if (m_WorkitemID == iod_msg.GetTag(REPConstants.REP_TAMAR_WORKITEM_ID))
                {
                    bLinked = true;
                }
            }

            return bLinked;
        }

        private bool is_valid_status(string status)
        {
            bool bIsValid = true;

            // A null or empty status is always accepted, as is any status when filtering is off.
            if (m_bFilterByStatus && (status != null) && (status != string.Empty))
            {
                bIsValid = false;
                foreach (string s in m_lstStatusFilterList)
                {
                    // Compared case-insensitively, so with the default list "Unread", a status of
                    // "UNREAD" passes and "Read" fails.
                    if (string.Compare(status, s, true) == 0)
                    {
                        bIsValid = true;
                        break;
                    }
                }
            }

            return bIsValid;
        }

        private bool is_valid_procedure_time(DateTime time)
        {
            bool bIsValid = true;

            // Without a current procedure or with time filtering off, every time is accepted.
            if (m_bFilterByTime && m_CurrentProcedure != null)
            {
                DateTime currentTime = m_CurrentProcedure.StudyTime;
                TimeSpan diff = currentTime.Subtract(time);
                Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("is_valid_procedure_time: time({0}) CurrentProcedure.StudyTime({1}) timeDiff({2}) FilterTimeDifference({3})", time, currentTime, diff, m_FilterTimeDifference));

                // Duration gives the absolute difference, so earlier and later studies are treated
                // alike. For example, differences of -30 and +30 hours are both 30 hours, which
                // passes the 168-hour default, while 200 hours fails.
                bIsValid = diff.Duration() <= m_FilterTimeDifference;
            }

            return bIsValid;
        }

        private bool should_launch_dialog(ProcedureList lstLinkableProcedures)
        {
            bool bLaunchDialog = false;

            // With automatic launch off, this returns false, which lets handle_linked_studies fall
            // through to automatic same-accession linking.
            if (m_bLaunchDialogDuringLoading)
            {
                if (m_bFilterByTime)
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, "should_launch_dialog: Filtering by time.");
                    // The dialog opens if at least one candidate lies within the time window. An
                    // empty candidate list never opens it.
                    foreach (Procedure p in lstLinkableProcedures)
                    {
                        if (is_valid_procedure_time(p.StudyTime))
                        {
                            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("should_launch_dialog: {0} is within the permitted time difference.", create_procedure_description(p)));
                            bLaunchDialog = true;
                            break;
                        }
                    }
                }
                else
                {
                    Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("should_launch_dialog: Number of linkable procedures is {0}.", lstLinkableProcedures.Count));
                    bLaunchDialog = lstLinkableProcedures.Count > 0;
                }
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("should_launch_dialog: returning {0}.", bLaunchDialog));
            return bLaunchDialog;
        }

        private void link_studies_with_same_accession(IList<Procedure> lstProcedures, IOD_MsgWrapper currentStudy)
        {
            Log.Debug(REPConstants.REP_PACKAGE_ID, "link_studies_with_same_accession started.");

            // Candidates come from the already filtered linkable list, so studies with reports or
            // in other groups are not linked even with a matching accession.
            ProcedureList lstStudiesWithSameAccession = new ProcedureList();
            string strAccession = currentStudy.GetTag(REPConstants.REP_ACCESSION_NUMBER);
            Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("link_studies_with_same_accession: Current study accession number is '{0}'.", strAccession));
            if (strAccession != null && strAccession != string.Empty)
            {
                foreach (Procedure procedure in lstProcedures)
                {
                    if (procedure.Accession == strAccession)
                    {
                        lstStudiesWithSameAccession.Add(procedure);
                    }
                }
            }

            if (lstStudiesWithSameAccession.Count > 0)
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, string.Format("link_studies_with_same_accession: {0} studies were found for linking.", lstStudiesWithSameAccession.Count));
                // The matching studies become a new group. The current study is not passed in this
                // list.
                bool bSuccess = link_studies(lstStudiesWithSameAccession);

                try
                {
                    if (bSuccess)
                    {
                        // A short alert reports the outcome. Failures to show it are caught so
                        // they do not affect the link result.
                        Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_INFO, "IDS_REP_LINK_STUDIES_WITH_SAME_ACCESSION_SUCCESS", LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_STUDIES_TITLE"), LanguageSupport.Instance.GetMsgString("IDS_REP_LINK_STUDIES_WITH_SAME_ACCESSION_SUCCESS"), 5);
                    }
                    else
                    {
                        Wnd_UiServices.Instance.ShowMessageAlert(WND_ALERT_MSG_TYPE.WND_AM_WARNING, "IDS_REP_LINK_STUDIES_WITH_SAME_ACCESSION_FAILURE", LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_STUDIES_TITLE"), LanguageSupport.Instance.GetMsgString("IDS_REP_LINK_STUDIES_WITH_SAME_ACCESSION_FAILURE"), 5);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(REPConstants.REP_PACKAGE_ID, "link_studies_with_same_accession: Error displaying balloon message.", ex);
                }
            }
            else
            {
                Log.Debug(REPConstants.REP_PACKAGE_ID, "link_studies_with_same_accession: No studies with the same accession number were found.");
            }

            Log.Debug(REPConstants.REP_PACKAGE_ID, "link_studies_with_same_accession ended.");
        }

        private void enable_multiple_accession_command(bool enable)
        {
            // The command is enabled only when enable is true, the feature is on, linking is
            // allowed in this workflow state, and the editor is creating, editing or appending a
            // report. Any other mode disables it.
            bool bShouldEnable = enable && m_bAllowMultipleAccessions && m_bAllowLinkingInSession && ((m_initMode == EditorMode.CreateNewReport || m_initMode == EditorMode.EditReport) || m_initMode == EditorMode.AppendReport);
            BarModel.SetEnabled(REPConstants.REP_MULTIPLE_ACCESSIONS_COMMAND, bShouldEnable);
        }

        private void display_error_message(string msg)
        {
            try
            {
                int nRet = 0;
                // Any exception from showing the warning box is swallowed, so callers continue
                // whether or not the message appeared.
                UIHelper.Instance.MessageBox(
                    LanguageSupport.Instance.GetMsgString("IDS_REP_LINKED_STUDIES_TITLE"),
                    0, msg, 1, SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref nRet);
            }
            catch
            {}

        }

#region BaseHandler

        protected override void init_button_manager()
        {
            // The command is registered disabled. It becomes usable only once
            // ProceduresArrivedHandler calls enable_multiple_accession_command(true).
            BarModel.RegisterPushButton(REPConstants.REP_MULTIPLE_ACCESSIONS_COMMAND);
            BarModel.SetEnabled(REPConstants.REP_MULTIPLE_ACCESSIONS_COMMAND, false);
        }

		public override void HandleCommand(object o, BaseEventArgs e)
		{
            switch (e.cmdId)
            {
                // The toolbar command reopens the linking dialog with the session's stored rows.
                case REPConstants.REP_MULTIPLE_ACCESSIONS_COMMAND:
                    {
                        handle_show_dialog();
                        e.handled = true;
                        break;
                    }
            }

            // Commands not handled here, and every broadcast even if handled, are passed on to the
            // base handler.
            if (!e.handled || e.IsBroadcast)
            {
                base.HandleCommand(o,e);
            }
		}

        public override void InitHandler()
        {
            // No setup of its own; all handler initialisation is left to the base class.
            base.InitHandler();
        }

#endregion

    }
}
