/*
 * Decides what the report editor may do for a context, and whether a batch transition may run. It
 * bases this on workflow state, UI state, configuration and the user's security rights. The
 * constructor reads the session user and three configuration values once.
 * GetAllowedEditorOperation walks an ordered chain of checks and returns an EditorMode, setting
 * error_code when it refuses. IsAllowedBatchTransition calls it for each study in the context and
 * succeeds only if every study would open in CreateNewReport mode.
 */
using System;
using CFGLib;
using Infra;
using REPSTOR;
using REPUI;
using REPINFRA;
using WLLib;
using Workflow;

namespace REPEDIT
{
	/// <summary>
	/// Summary description for WorkflowHelper.
	/// </summary>
	public class WorkflowHelper
	{
		bool m_bSupportBatchSign;
		bool m_bForceReportingSession;
    bool m_bAllowReportCreationWithoutImages;
    string m_UserId;
    WL_UIStates m_uiStates;

    public WorkflowHelper()
		{
			WL_IContextManager contextManager = new WL_ContextManagerClass();
			m_UserId = contextManager.SessionContext.User;
			m_uiStates = new WL_UIStatesClass();

      CFG_ITree cfgTree = new UPLib.UP_ManagerClass();
      // Convert.ToBoolean maps 0 to false and any other integer to true. The 0 passed with each
      // key is the default value.
      m_bSupportBatchSign = Convert.ToBoolean(cfgTree.get_DefaultIntValue("reports\\editor\\support_batch_sign", 0));
      m_bForceReportingSession = Convert.ToBoolean(cfgTree.get_DefaultIntValue("workflow\\force_enable_dictation_button", 0));
	    m_bAllowReportCreationWithoutImages = Convert.ToBoolean(cfgTree.get_DefaultIntValue("reports\\editor\\allow_report_creation_without_images", 0));
    }

    /// <summary>
    /// GetAllowedEditorOperation
    /// </summary>
    /// <remarks>
    /// returns mode that editor should use, output param error_code is the action that should be 
    /// taken by caller when mode returned is EditorMode.NoReport, possible error codes are:
    /// EditorErrorCode.InvalidState (When in a state that doesn't support creating a report)
    /// EditorErrorCode.NotAllowedEdit
    /// EditorErrorCode.NotAllowedDraftByOtherUser
    /// EditorErrorCode.NotAllowedEdit
    /// </remarks>
    ///
    public EditorMode GetAllowedEditorOperation(Report report, WL_IContext context, out EditorErrorCode error_code)
    {
			// Each branch below sets at most one of mode or error code. A refusal therefore
			// returns NoReport with an error code, while NoReport with OK means the report cannot
			// be opened but no error is reported.
			EditorMode eAllowedMode = EditorMode.NoReport;
			error_code = EditorErrorCode.OK;

      string state_type = Workflow.Workflow.Instance.GetStateType(context.CurrentStatus);

      // Pending and progress indicators on the status win over every other check, including the
      // UI-state check, and force read-only View.
      if (Workflow.Workflow.Instance.HasPendingIndicator(context.CurrentStatus))
      {
        eAllowedMode = EditorMode.View;
      }
      else if (Workflow.Workflow.Instance.HasProgressIndicator(context.CurrentStatus))
      {
        eAllowedMode = EditorMode.View;
      }
      else if (!IsAllowedInUIState(context))
      {
        error_code = EditorErrorCode.InvalidState;
      }
      else if (!report.HasReport)
      {
        // With no report yet, creating one needs allowedit in the current state and the
        // allow-without-images setting. With allowedit alone the user can only view.
        if (Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowedit", ContextID(context)))
        {
			if(m_bAllowReportCreationWithoutImages)
			{
				eAllowedMode = EditorMode.CreateNewReport;
			}
			else
			{
				eAllowedMode = EditorMode.View;
			}	
        }
        else
        {
          eAllowedMode = EditorMode.NoReport;
        }
      }
      else
      {
        // code below is dependent on the report status primarily, because of 
        // dependancy on the state's allowedit role check, which has to de done
        // on the current state
        if (!report.IsDictationReport && !report.IsModified)
        {
	        // An unmodified, non-dictation report: clinical reports stay read-only and others can
	        // only take an addendum. For example, a non-clinical report where the user has
	        // AllowAddendum and the state allows allowaddendum gives AppendReport.
	        Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation not dictation report");
	        // Clinical reports are shown read-only.
	        if (report.IsClinicalReport)
	        {
		        Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation: Obveza clinical report");
		        eAllowedMode = EditorMode.View;
	        }
	        else
	        {
		        if (IsAllowedAddendum(context))
		        {
			        eAllowedMode = EditorMode.AppendReport;
		        }
		        else  
		        {
			        eAllowedMode = EditorMode.NoReport;
		        }
	        }
        }
        else if (report.IsModified)
        {
          // A modified report can only be touched by its drafting user, a proxy signer, a
          // transcriptionist, or when the study is empty. Then FINAL allows only an addendum,
          // ShouldPreventReportEditing gives View, and anything else allows editing.
          Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation report not sealed");
          if (IsAllowedModification(report))
          {
            if (state_type == "FINAL")
            {
              if (IsAllowedAddendum(context))
              {
                eAllowedMode = EditorMode.AppendReport;
              }
              else
              {
                error_code = EditorErrorCode.NotAllowedEdit;
              }
            }
            else if (ShouldPreventReportEditing(state_type))
            {
              eAllowedMode = EditorMode.View;
            }
            else
            {
              eAllowedMode = EditorMode.CreateNewReport;
            }
          }
          else
          {
            error_code = EditorErrorCode.NotAllowedDraftByOtherUser;
          }
        }
        else if (Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowedit", ContextID(context)))
        {
          // This branch is checked before FINAL, so a FINAL state that still grants allowedit
          // gives CreateNewReport rather than AppendReport.
          Log.Debug(PackageID.REPEDIT, "GetAllowedEditorOperation report sealed, edit allowed.");
          // Make changes to a decided report.
          eAllowedMode = EditorMode.CreateNewReport;
		    }
        else if (state_type == "FINAL")
        {
          if (IsAllowedAddendum(context))
          {
            eAllowedMode = EditorMode.AppendReport;
          }
          else
          {
            error_code = EditorErrorCode.NotAllowedEdit;
          }
        }
        else
        {
          // An unmodified dictation report in a non-FINAL state without allowedit ends up here.
          error_code = EditorErrorCode.NotAllowedEdit;
        }
      }
	    return eAllowedMode;
    }

		/// <summary>
		/// Any one of the four conditions suffices. The user comparison is against the session user
		/// read in the constructor.
		/// </summary>
		public bool IsAllowedModification(Report report)
		{
      return ((Infra.SecurityInterface.Instance.AllowProxySign) ||
              (report.IsEmptyStudy) || 
              (report.DraftByID == m_UserId) ||
              (Infra.SecurityInterface.Instance.IsTranscriptionistRole));
    }

    /// <summary>The workflow's id of the context (its ID once the workflow registered it), -1 before.</summary>
    internal static int ContextID(WL_IContext context)
    {
      // A non-numeric or null ID yields -1. For example "42" gives 42 and "abc" gives -1.
      int id;
      return int.TryParse(context.ID, out id) ? id : -1;
    }

    public bool IsAllowedAddendum(WL_IContext context)
    {
      // The && stops before asking the workflow when the user lacks the addendum right.
      return ((Infra.SecurityInterface.Instance.AllowAddendum) &&
              (Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowaddendum", ContextID(context))));
    }

    /// <summary>
    /// IsAllowedBatchTransition
    /// </summary>
    /// <remarks>
    /// returns wether transition is allowed, output param error_code is the action that should be taken by
    /// caller possible error codes are:
    /// EditorErrorCode.NotAllowedBatchSign (if the user is not allowed to batch sign)
    /// EditorErrorCode.NotAllowedBatchSign (if some studies are already final)
    /// or any error code returned by GetAllowedEditorOperation
    /// </remarks>
    ///
    public bool IsAllowedBatchTransition(Infra.TransitionID transition_id, WL_IContext context, out EditorErrorCode error_code)
		{
      error_code = EditorErrorCode.OK;
      bool bAllowed = true;

      // The feature flag is checked first. When it is off the result is false with error_code
      // still OK, so callers must not rely on the code alone.
      if (!m_bSupportBatchSign)
      {
				bAllowed = false;
				Log.Debug(PackageID.REPEDIT, "IsAllowedBatchTransition batch sign feature is not supported.");
      }
      else if (transition_id == Infra.TransitionID.SIGN_TRNS && !Infra.SecurityInterface.Instance.AllowBatchSign)
      {
				Log.Debug(PackageID.REPEDIT, "IsAllowedBatchTransition batch sign user not allowed.");
				error_code = EditorErrorCode.NotAllowedBatchSign;
				bAllowed = false; 
      }
      else
      {
        // With zero studies the loop does not run and the result is true with OK.
        int nNumStudies = context.StudyCount;
        for (int i = 0; i < nNumStudies; ++i)
        {
          // The using block disposes each Report at the end of its pass, including when the loop
          // breaks.
          using (Report report = new Report(context.GetStudy(i), ReportStorageConfigurationImp.Instance))
          {
            string state_type = Workflow.Workflow.Instance.GetStateType(report.ReportStatus);

			      // For a sign transition, a study already in a FINAL state stops the loop with
			      // NotAllowedBatchSign before the editor check.
			      if ((transition_id == Infra.TransitionID.SIGN_TRNS) && (state_type == "FINAL"))
			      {
                error_code = EditorErrorCode.NotAllowedBatchSign;
                bAllowed = false;
                break;
			      }

            // error_code is overwritten for each study. On a refusal it holds that study's code,
            // which may be OK if the mode was View. When all studies pass it holds OK.
            EditorMode mode = GetAllowedEditorOperation(report, context, out error_code);
            if (mode != EditorMode.CreateNewReport)
            {
              bAllowed = false;
              break;
            }
          }
        }
      }
      return bAllowed;
		}
		private bool IsAllowedInUIState(WL_IContext context)
		{
			// Any one of three things allows editing: the RIS application state, the
			// force-enable-dictation setting, or an online-dictation session.
			if (( m_uiStates.state != WL_ApplicationState.WL_APP_RIS) && 
			  (!m_bForceReportingSession) &&
			  (context.SessionMode != WL_SessionMode.WL_SESSION_ONLINE_DICTATION))
			{
				return false;
			}
			return true;
		}

		private bool ShouldPreventReportEditing(string StateType)
		{
			// True only for attending or resident users, when the state type is DICTATED or is
			// empty during a dictation-only session. For example, a resident with a DICTATED
			// report gets View instead of CreateNewReport.
			return ((Infra.SecurityInterface.Instance.IsAttendingRole || 
			         Infra.SecurityInterface.Instance.IsResidentRole) &&
			          (StateType == "DICTATED" || 
			           (StateType == string.Empty && Infra.SecurityInterface.Instance.IsDictationOnlySession)));
		}
  }
}
