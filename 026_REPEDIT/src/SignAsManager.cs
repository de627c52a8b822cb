using System;
using REPCORE;
using Infra;
using WLLib;
using REPINFRA;
using UTL2Lib;
using Workflow;
using Talredex;
using WNDM;
using REPUI;
using LogMinfra = Qualerex.Infra.LogMinfra.Replacement;

namespace REPEDIT {
	/// <summary>
	/// Runs a "sign as" operation: caches the current workflow configuration and study assignees,
	/// switches to the secondary SECMB interface and the chosen configuration, then raises
	/// OnSignAsOperationStarted with the click for the chosen transition. SignAsOperationComplete
	/// undoes these steps.
	/// </summary>
	public class SignAsManager {
		private ReportingForm m_ReportingForm;
		private WL_IContext m_SessionContext;
		private SECMBManager m_SECMBManager;
		public delegate void SignAsStartEventHandler(WNDM_UiEventArgs clickArgs);
		public event SignAsStartEventHandler OnSignAsOperationStarted;
		public delegate void SignAsCompleteEventHandler();
		public event SignAsCompleteEventHandler OnSignAsOperationComplete;

		private string m_sOriginalConfigurationName = string.Empty;
		private string m_sOriginalAssigneesList = string.Empty;

		private bool m_bIsOnSignAsOperation = false;
		public bool IsOnSignAsOperation { get { return m_bIsOnSignAsOperation; } }

		private enSigningMode m_eCurrentSignAsOperationSigningMode = enSigningMode.INVALID_SIGNING_MODE;
		public enSigningMode CurrentSignAsOperationSigningMode { get { return m_eCurrentSignAsOperationSigningMode; } }

		public SignAsManager(ReportingForm reportingForm, WL_IContext sessionContext, SECMBManager secmbManager) {
			m_ReportingForm = reportingForm;
			m_SessionContext = sessionContext;
			m_SECMBManager = secmbManager;
			m_bIsOnSignAsOperation = false;
		}

		/// <summary>
		/// Returns true only when the configuration was switched and the start event raised. On any
		/// failure it calls SignAsOperationComplete itself, so callers must not roll back again.
		/// bShouldShowErrorMessage is false only on success and on user cancel.
		/// </summary>
		public bool InitiateSignAsOperation(enSigningMode currentSignAsOperationSigningMode, out string errorMessage, out bool bShouldShowErrorMessage) {
			LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
				"InitiateSignAsOperation() - entered");

			m_eCurrentSignAsOperationSigningMode = currentSignAsOperationSigningMode;

			bShouldShowErrorMessage = false;
			errorMessage = string.Empty;
			bool resultVal = true;

			#region "cache current Configuration name, study assignees and switch to secondary SECMB interface if not active already"
			try {
				// The original name must be cached before the switch so SignAsOperationComplete
				// can restore it. An empty name aborts the operation, because rollback skips an
				// empty name.
				m_sOriginalConfigurationName = Workflow.Workflow.Instance.CurrentConfigurationName;
				if (string.IsNullOrEmpty(m_sOriginalConfigurationName)) {
					errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_FAILED_TO_RETRIEVE_CURRENT_WORKFLOW_CONFIGURATION");
					LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
						"InitiateSignAsOperation() - failed to retrieve current workflow configuration name.");
					bShouldShowErrorMessage = true;
					return false;
				}
				else {
					LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
						String.Concat("InitiateSignAsOperation() - current workflow configuration name is ",
						m_sOriginalConfigurationName));
				}
			} catch (Exception ex) {
				m_sOriginalConfigurationName = string.Empty;
				errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_FAILED_TO_RETRIEVE_CURRENT_WORKFLOW_CONFIGURATION");
				LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
					"InitiateSignAsOperation() - failed to retrieve current workflow configuration name.", ex);
				bShouldShowErrorMessage = true;
				return false;
			}
			try {
				m_sOriginalAssigneesList = String.Empty;
				// A return value of zero is treated as failure here. The list is later handed to
				// ReleaseSecondarySECMB to restore the assignees.
				int iErr = ((WL_ISessionContext)m_SessionContext).GetStudyAssignees(ref m_sOriginalAssigneesList);
				if (iErr == 0) {
					errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_FAILED_TO_RETRIEVE_CURRENT_ASSIGNEES");
					LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
						"InitiateSignAsOperation() - failed to get study current assignees ... aborting operation.");
					bShouldShowErrorMessage = true;
					return false;
				}
				else {
					LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
						String.Concat("InitiateSignAsOperation() - current study assignees ",
						m_sOriginalAssigneesList));
				}
			} catch (Exception ex) {
				m_sOriginalAssigneesList = String.Empty;
				// Unlike the other failure paths, this one leaves errorMessage empty while still
				// asking for it to be shown.
				errorMessage = "";
				LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
					"InitiateSignAsOperation() - failed to get study current assignees ... aborting operation.", ex);
				bShouldShowErrorMessage = true;
				return false;
			}

			try {
				// This local has an m_ prefix but is not a field. It is disposed at the end of the
				// try block and is not disposed if an exception is thrown before that.
				SignAsDialog m_oSignAsDialog = new SignAsDialog(m_ReportingForm, (WL_ISessionContext)m_SessionContext, m_SECMBManager);
				if (m_oSignAsDialog.ShowDialog(false) == System.Windows.Forms.DialogResult.OK) {
					if (m_SECMBManager.SwitchToSecondarySECMB(m_SessionContext, true, true, false, "", true)) {
						bool isTransitionSupported = true;
						WNDM_UiEventArgs clickArgs = new WNDM_UiEventArgs();
						// Maps the transition chosen in the dialog to the tool ID of the command
						// that the start event handler will click. Any transition not listed here
						// aborts the operation, after the secondary SECMB switch has already been
						// made.
						switch (m_oSignAsDialog.TransitionID) {
							case Infra.TransitionID.ApprovedSign:
								clickArgs.ToolID = "scn.approve";
								break;
							case Infra.TransitionID.CORRECT:
								clickArgs.ToolID = "scn.correct";
								break;
							case Infra.TransitionID.DONE_CORRECT:
								clickArgs.ToolID = "scn.done.correct";
								break;
							case Infra.TransitionID.PRELIMINARY_SIGN_TRNS:
								clickArgs.ToolID = "scn.preliminary.sign";
								break;
							case Infra.TransitionID.RETURN:
								clickArgs.ToolID = "scn.return";
								break;
							case Infra.TransitionID.REVIEWED:
								clickArgs.ToolID = "scn.reviewed";
								break;
							case Infra.TransitionID.SIGN_TRNS:
								clickArgs.ToolID = "scn.sign";
								break;
							case Infra.TransitionID.TRANSCRIBE_TRNS:
								clickArgs.ToolID = "scn.transcribe";
								break;
							case Infra.TransitionID.DONETRANSCRIBE_TRNS:
								clickArgs.ToolID = "scn.done.transcribe";
								break;
							case Infra.TransitionID.WET_READ:
								clickArgs.ToolID = "scn.wet.read";
								break;
							default:
								isTransitionSupported = false;
								break;
						}
						if (isTransitionSupported) {
							// The flag is set before the configuration switch so that, if the
							// switch fails, SignAsOperationComplete still restores the original
							// configuration and releases the secondary SECMB. That method does
							// nothing while the flag is false.
							m_bIsOnSignAsOperation = true;
							LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
								String.Concat("InitiateSignAsOperation() - producing click for command id ",
								clickArgs.ToolID));

							if (!Workflow.Workflow.Instance.SwitchConfiguration(m_oSignAsDialog.ConfigurationName)) {
								errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_FAILED_TO_SWITCH_WORKFLOW_CONFIGURATION");
								LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
									String.Concat("InitiateSignAsOperation() - failed to switch workflow configuration to ",
									m_oSignAsDialog.ConfigurationName));
								bShouldShowErrorMessage = true;
								resultVal = false;
							}
							else {
								LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
									String.Concat("InitiateSignAsOperation() - switched workflow to configuration name ",
									m_oSignAsDialog.ConfigurationName));
								// sync session context to new workflow configuration
								m_SessionContext.ActiveDefaultOrSecondaryPath = m_oSignAsDialog.ConfigurationName;

								// set the flag right after setting the alternative current path and before switch to Primary SECMB interface
								if (OnSignAsOperationStarted != null) {
									OnSignAsOperationStarted(clickArgs);
								}
							}
						}
						else {
							// The secondary SECMB switch has been made, so the rollback must run.
							m_bIsOnSignAsOperation = true;
							errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_TRANSITION_IS_NOT_SUPPORTED");
							LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
								"InitiateSignAsOperation() - transition " + m_oSignAsDialog.TransitionID + " is not supported.");
							bShouldShowErrorMessage = true;
							resultVal = false;
						}
					}
					else {
						errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_FAILED_TO_SWITCH_SECONDARY_SECMB");
						LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
							"InitiateSignAsOperation() - failed switching to secondary SECMB interface.");
						bShouldShowErrorMessage = true;
						resultVal = false;
					}
				}
				else {
					errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_USER_CANCELED");
					LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
						"InitiateSignAsOperation() - user canceled operation.");
					bShouldShowErrorMessage = false;
					resultVal = false;
				}
				m_oSignAsDialog.Dispose();
				m_oSignAsDialog = null;
			}
			catch (Exception ex) {
				errorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SIGN_AS_GENERAL_ERROR");
				LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
					"InitiateSignAsOperation() - failed to perform sign as.", ex);
				bShouldShowErrorMessage = true;
				resultVal = false;
			}

			// On every failure path, including cancel, rollback runs with assignee restore and
			// both context unlock and lock enabled.
			if (!resultVal) {
				SignAsOperationComplete(true, true, true);
			}
			return resultVal;
			#endregion
		}

		/// <summary>
		/// Rolls back everything only while a sign-as operation is active, so calling it twice is
		/// harmless; the second call just logs. The cached assignees are kept when
		/// restoreStudyAssignTo is false, so a later call with true can still restore them.
		/// </summary>
		public void SignAsOperationComplete(bool restoreStudyAssignTo, bool shouldUnlockContextBefore, bool shouldLockContextAfter) {
			LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
				"SignAsOperationComplete() - entered.");

			if (m_bIsOnSignAsOperation) {
				// The flag is cleared first, so a re-entrant call from the completion event or
				// from the SECMB release does nothing.
				m_bIsOnSignAsOperation = false;

				// switch back workflow to original configuration
				if (!string.IsNullOrEmpty(m_sOriginalConfigurationName)) {
					if (!Workflow.Workflow.Instance.SwitchConfiguration(m_sOriginalConfigurationName)) {
						LogMinfra.Log.Error(LogMinfra.PackageID.REPEDIT,
							"SignAsOperationComplete() - failed to roll back the original workflow configuration.");
					}
					else {
						LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
							"SignAsOperationComplete() - rolled back to the original workflow configuration.");
						// sync session context to original workflow configuration
						m_SessionContext.ActiveDefaultOrSecondaryPath = m_sOriginalConfigurationName;
					}
				}
				else {
					LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
						"SignAsOperationComplete() - original workflow configuration is empty, current workflow configuration will be preserved.");
			}
				m_sOriginalConfigurationName = string.Empty;

				// Runs even if the configuration rollback failed.
				m_SECMBManager.ReleaseSecondarySECMB(m_SessionContext, shouldUnlockContextBefore, false, restoreStudyAssignTo, m_sOriginalAssigneesList, shouldLockContextAfter);
				LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
					"SignAsOperationComplete() - released secondary SECMB.");
				if (restoreStudyAssignTo) {
					m_sOriginalAssigneesList = String.Empty;
				}
				if (OnSignAsOperationComplete != null) {
					OnSignAsOperationComplete();
				}
			}
			LogMinfra.Log.Debug(LogMinfra.PackageID.REPEDIT,
				"SignAsOperationComplete() - complete.");
	}
}
}
