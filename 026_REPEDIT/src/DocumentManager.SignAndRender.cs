namespace REPEDIT
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Threading;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using WLLib;
	using Infra;
	using REPINFRA;
	using REPSTOR;
	using REPCORE;
	using LNGM;
	using UILib;
	using REPUI;
	using Qualerex.Infra.LogMinfra.Replacement;
	using Log = Qualerex.Infra.LogMinfra.Replacement.Log;
	using PackageID = Qualerex.Infra.LogMinfra.Replacement.PackageID;
	using LogLevel = Qualerex.Infra.LogMinfra.Replacement.LogLevel;
	using CFGLib;
	using UPLib;
	using Workflow;

	public partial class DocumentManager : REPCORE.DocumentManagerBase
	{
		public override void PerformApprovedSign(bool state_type_final, ref bool bPending)
		{
			Log.Debug(PackageID.REPEDIT, "PerformApprovedSign started.");

			perform_generic_sign(state_type_final, ref bPending);

			Log.Debug(PackageID.REPEDIT, "PerformApprovedSign ended.");
		}

		/// <summary>
		/// Marshalling target: the form when there is one, otherwise the editor's UI control.
		/// </summary>
		protected Control ThreadHelper
		{
			get
			{
				if (m_form != null)
				{
					return m_form;
				}

				return Editor.UiControl;
			}
		}

		private void update_replacers(Report report)
		{
			if (Editor.ActiveDocument == null)
			{
				return;
			}

			// In background mode, or when already on the UI thread, the replacer is updated
			// directly without marshalling.
			if (m_bIsInBackground || !ThreadHelper.InvokeRequired)
			{
				update_dicom_tag_replacer_imp(report);
				return;
			}

			// The report core is deep-copied before it is marshalled to the UI thread, so that
			// thread works on its own copy. The copy is disposed once Invoke returns.
			using (IOD_MsgWrapper wrapper = new IOD_MsgWrapper(report.GetCore(), CopyFlag.COPY))
			{
				update_dicom_tag_replacer_params p = new update_dicom_tag_replacer_params(wrapper.GetCore());

				// Invoke does not pass the callee's exception back here, so
				// update_dicom_tag_replacer stores it in p.Ex and it is rethrown on this thread.
				ThreadHelper.Invoke(new update_dicom_tag_replacer_delegate(update_dicom_tag_replacer), new object[] { p });
				if (p.Ex != null)
				{
					throw p.Ex;
				}
			}
		}

		private void update_dicom_tag_replacer(update_dicom_tag_replacer_params p)
		{
			try
			{
				IOD_MsgWrapper wrapper = new IOD_MsgWrapper(p.MsgCore);
				update_dicom_tag_replacer_imp(wrapper);
			}
			catch (Exception x)
			{
				Log.Error(PackageID.REPEDIT, "update_dicom_tag_replacer failed.", x);
				p.Ex = x;
			}
		}

		/// <summary>
		/// Signs the report: prepares a new Report from the current one, fills tags, serializes,
		/// exports and saves it. Any failure is audited and rethrown as a generic "Sign Failed."
		/// exception, with the original exception kept in m_workflowException.
		/// </summary>
		protected void perform_generic_sign(bool state_type_final, ref bool bPending)
		{
			Log.Notice(PackageID.REPEDIT, "perform_generic_sign started.");

			Status status = Status.SUCCESS;
			Report newReport = null;
			try
			{
				// Cleared first so that a failure path never leaves the caller thinking the sign
				// is pending.
				bPending = false;

				// TransactionStage records how far the sign got (PrepareForSign, ReplaceTags,
				// Export, Save, UpdateStudy) for whoever inspects a failure.
				TransactionStage = enTransactionStage.PrepareForSign;
				string sNextStatus = m_workflowEngine.GetNextStatus();
				newReport = new Report(m_report.parentProcedure, ReportStorageConfigurationImp.Instance);

				status = (Status)m_report.PrepareForSign(new SignReportParam(m_backgroundContext.User,
										sNextStatus,
										m_workflowEngine.GetStateType(sNextStatus),
										m_initMode == EditorMode.AppendReport,
										false, false, false, -1,
										newReport,
										m_workflowEngine.GetCurrentTransitionID(),
										m_workflowEngine.DoesTransitionRequiresUpdateTags(m_workflowEngine.GetCurrentTransitionID()),
										m_workflowEngine.GetCurrentRoleType(),
										m_workflowEngine.GetPendingIndicator(sNextStatus), m_bIsSetVoiceUsed,
										ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedTag,
										ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportVoiceRecUsedValue,
										ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.ReportFirstVoiceRecUsedTimeTag,
										ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableVoiceRecordingUsed,
										ComponentInfra.Instance.IEditorConfiguration.DictationConfiguration.EnableFirstTimeTagAfterRecordingUsed));

				Log.Debug(PackageID.REPEDIT, "perform_generic_sign after PrepareForSign status = " + status.ToString());
				if (status == Status.SUCCESS)
				{
					UpdateSignWithIntegrationTag(newReport);
					SetFirstSignByTag(newReport, m_backgroundContext.User, sNextStatus);
					update_replacers(newReport);

					// Everything from clearing marks to export runs between StartSerialization and
					// EndSerialization. The finally at EndSerialization closes that bracket even
					// when export throws.
					m_document.StartSerialization();

					try
					{
						try
						{
							try
							{
								// Marks and temporary colours are removed before fields are
								// protected and tags replaced, so that they do not end up in the
								// serialized report.
								m_document.ClearSpecialWordsMarks();
								m_document.ClearSelectionRestoreMarks();
								m_document.RestoreOriginalColors(ComponentInfra.Instance.IEditorConfiguration.ColorCodingConfiguration.AlwaysRemoveColorsOnSign, false, true);

								m_document.ProtectFields();
								TransactionStage = enTransactionStage.ReplaceTags;
								LateReplaceTags(newReport);

								if (ComponentInfra.Instance.IEditorConfiguration.StructuredFieldsConfiguration.EnableStructuredFields)
								{
									m_document.PrepareStructuredFieldsOnClosing();
								}
								else
								{
									m_document.ProcessDefaultFields();
								}

								serialize_report(newReport, true);
							}
							finally
							{
								// The audio document is closed right after serialization, whether
								// or not it succeeded, and before the master template is saved and
								// the report exported.
								CloseAudioDocument();
							}

							HandleSavingOfMasterTemplate(newReport);

							TransactionStage = enTransactionStage.Export;
							IProcessingDocument procDoc = m_document.CreateProcessingDocument();
							export_report(procDoc, newReport, IsLinkedStudyInSpooler, IsMultipleReportForStudyInSpooler);
							procDoc.Dispose();
						}
						finally
						{
							m_document.EndSerialization();
						}

						bool bIsLinkedStudies = m_linkedStudiesInfo != null && m_linkedStudiesInfo.IsLinkedStudies;
						// The commit type depends on whether this is a linked-studies sign and
						// whether it is the last transaction.
						WL_CommitType commitType = CalculateCommitType(bIsLinkedStudies, m_linkedStudiesInfo == null || m_linkedStudiesInfo.IsLastTransaction);

						TransactionStage = enTransactionStage.Save;

						status = SaveReport(newReport, m_report.parentProcedure.SaveToken, m_report.parentProcedure.IsTokenSetFromReport, m_workflowEngine.GetNextStatus(),
												new SessionContextWrapper(m_backgroundContext as WL_ISessionContext), TransitionID.SIGN_TRNS, commitType, TransitionID.SIGN_TRNS);

						if (status == Status.SUCCESS)
						{
							// Finalization runs only after a successful save.
							finalize_document(newReport);
						}
					}
					finally
					{
						// The audio document is removed after the save attempt, whether or not it
						// succeeded.
						RemoveAudioDocument();
					}
				}
			}
			catch (Exception x)
			{
				m_workflowException = x;
				status = Status.FAILURE;
			}
			finally
			{
				// The text, addendum and context documents are closed on every path, including
				// failure and the case where PrepareForSign returned a non-OK status.
				CloseTextDocument();
			}

			if (status != Status.SUCCESS)
			{
				String msg;
				if (m_bIsOnSignAsOperation)
				{
					msg = String.Format("{0} Failed (In Sign As Mode)", ConvertTransitionIDToMethod(m_workflowEngine.GetCurrentTransitionID()));
				}
				else
				{
					msg = String.Format("{0} Failed", ConvertTransitionIDToMethod(m_workflowEngine.GetCurrentTransitionID()));
				}
				// newReport is null only if the failure came before it was constructed. In that
				// case the failure is audited against the current report.
				if (newReport == null)
				{
					Audit.NotifyAudit(msg, m_report, Infra.AuditStatus.Failure, string.Empty, UserLoginName);
				}
				else
				{
					Audit.NotifyAudit(msg, newReport, Infra.AuditStatus.Failure, string.Empty, UserLoginName);
				}
				throw new Exception("Sign Failed.");
			}

			String msg2;
			if (m_bIsOnSignAsOperation)
			{
				msg2 = String.Format("{0} Completed (In Sign As Mode)", ConvertTransitionIDToMethod(m_workflowEngine.GetCurrentTransitionID()));
			}
			else
			{
				msg2 = String.Format("{0} Completed", ConvertTransitionIDToMethod(m_workflowEngine.GetCurrentTransitionID()));
			}
			// Normally newReport. The current report is used as a fallback if newReport was never
			// created.
			Report AuditOrJointMRReport = newReport ?? m_report;

			Audit.NotifyAudit(msg2, AuditOrJointMRReport, Infra.AuditStatus.Success, string.Empty, UserLoginName);

			// Set only after the completion audit, so UpdateStudy means signing fully succeeded.
			TransactionStage = enTransactionStage.UpdateStudy;

			Log.Notice(PackageID.REPEDIT, "perform_generic_sign exit.");
		}

		public void RenderReportsAsync(WL_ISessionContext context, String sUserId, String sNextStatus, Boolean bPrepareForSign,TransitionID transitionID
			, WorkflowStage workflowStage)
		{
			Log.Debug(PackageID.REPEDIT, "RenderReportsAsync entered.");

			SessionContextWrapper wrapper = SessionContextWrapper.CreateWrapper(context, m_form);

			ServerGracePeriodParam serverGracePeriodParam;
			calculate_server_grace_period_param(transitionID, (WL_IContext)context, out serverGracePeriodParam);

			RenderReportsParams p = new RenderReportsParams(wrapper, sUserId, sNextStatus, bPrepareForSign, serverGracePeriodParam, workflowStage);

			// Rendering runs on a thread-pool thread. The outcome is reported through the
			// rendition-finished event, not through a return value.
			ThreadPool.QueueUserWorkItem(new WaitCallback(T_RenderReports), p);

			Log.Debug(PackageID.REPEDIT, "RenderReportsAsync exit.");
		}

		private void T_RenderReports(object o)
		{
			Log.Debug(PackageID.REPEDIT, "T_RenderReports entered.");

			RenderReportsParams p = o as RenderReportsParams;

			Status status = Status.SUCCESS;
			WorkflowReasonCode reasonCode = WorkflowReasonCode.SUCCESS;
			try
			{
				// Runs on the thread-pool thread. Any exception is caught below, so the finished
				// event is always raised.
				status = RenderReports(p.context, p.sUserId, p.sNextStatus, p.bPrepareForSign, false, p.serverGracePeriodParam, out reasonCode);
			}
			catch (Exception x)
			{
				Log.Error(PackageID.REPEDIT, "T_RenderReports failed.", x);
				status = Status.FAILURE;
				// An exception is reported as SaveReportNotSucceeded, so the user gets the
				// render-failed text just as for a failed save.
				reasonCode = WorkflowReasonCode.SaveReportNotSucceeded;
			}

			string ReasonText = string.Empty;
			if (status != Status.SUCCESS && reasonCode == WorkflowReasonCode.SaveReportNotSucceeded)
			{
				ReasonText = LanguageSupport.Instance.GetGeneralString("IDS_REP_RENDER_FAILED");
			}

			fireRenditionFinishedEvent(status, ReasonText, reasonCode, p.WorkflowStage);

			Log.Debug(PackageID.REPEDIT, "T_RenderReports exit.");
		}

		public virtual Status RenderReports(SessionContextWrapper context, String sUserId, String sNextStatus, Boolean bPrepareForSign, Boolean bIsRegeneratedReport,
			ServerGracePeriodParam serverGracePeriodParam, out WorkflowReasonCode ReasonCode)
		{
			// Navigation events are blocked while the processing document renders and are
			// re-enabled in the finally even if rendering throws.
			m_document.BlockNavigationEvents = true;
			Status status = Infra.Status.FAILURE;
			try
			{
				IProcessingDocument procDoc = m_document.CreateProcessingDocument();
				status = RenderReports(procDoc, context, sUserId, sNextStatus, bPrepareForSign, bIsRegeneratedReport, serverGracePeriodParam, out ReasonCode);
			}
			finally
			{
				m_document.BlockNavigationEvents = false;
			}

			return status;
		}

		public override Status DigitalSign(Boolean openTransaction)
		{
			Status status = Status.SUCCESS;

			// When digital signing is required, an empty or missing rendered-report container
			// counts as a failure. When it is not required, the result is always S_OK.
			if (ShouldSignDigitally)
			{
				status = Status.FAILURE;
				if (m_RenderedReportContainer != null && m_RenderedReportContainer.Count > 0
					&& m_digitalSignatureManager.Sign(m_RenderedReportContainer, openTransaction))
				{
					status = Status.SUCCESS;
				}
			}

			return status;
		}

		/// <summary>
		/// Checks each linked study's status against the primary study. It stops at the first
		/// mismatch that cannot be resolved, and any exception yields false.
		/// </summary>
		public override Boolean VerifyLinkedStudiesStatus(WL_ISessionContext context, WorkflowEngine workflowEngine)
		{
			Log.Debug(PackageID.REPEDIT, "VerifyLinkedStudiesStatus started.");
			Boolean bRet = true;
			try
			{
				SessionContextWrapper wrapper = SessionContextWrapper.CreateWrapper(context, m_form);
				if (wrapper != null)
				{
					int iStudyCount = wrapper.LinkedStudyCount;
					Log.Debug(PackageID.REPEDIT, $"VerifyLinkedStudiesStatus: iStudyCount = {iStudyCount}.");
					if (iStudyCount >= 1)
					{
						string sPrimaryStudyStatus = wrapper.CurrentStatus;
						string sPrimaryStudyStatusType = workflowEngine.GetStateType(sPrimaryStudyStatus);
						Log.Debug(PackageID.REPEDIT, $"VerifyLinkedStudiesStatus: CurrentStatus = '{sPrimaryStudyStatus}' StatusType = '{sPrimaryStudyStatusType}'.");
						IntPtr msgPrimaryStudy = wrapper.PrimaryStudy;
						IOD_MsgWrapper primaryStudyWrapper = new IOD_MsgWrapper(msgPrimaryStudy, CopyFlag.COPY);
						if (Log.CheckMsgLevel(PackageID.REPEDIT, LogLevel.Debug))
						{
							Log.Debug(PackageID.REPEDIT, "VerifyLinkedStudiesStatus: Primary study:");
							primaryStudyWrapper.Print();
						}

						foreach (IOD_MsgWrapper studyWrapper in (List<IOD_MsgWrapper>)wrapper.LinkedStudiesList)
						{
							string sLinkedStudyStatus = studyWrapper.GetTag("TAMAR_STUDY_STATUS");
							string sLinkedStudyUID = studyWrapper.GetTag("STUDY_INSTANCE_UID");
							Log.Debug(PackageID.REPEDIT, $"VerifyLinkedStudiesStatus: Study {sLinkedStudyUID} Status = '{sLinkedStudyStatus}'.");
							if (!IsEquivalentLinkedStudyStatus(sPrimaryStudyStatus, sLinkedStudyStatus))
							{
								string sLinkedStudyStatusType = workflowEngine.GetStateType(sLinkedStudyStatus);
								// An unread primary study with a linked study that is past unread
								// is a hard failure. Any other mismatch is handed to the
								// multiple-accessions manager to bring the linked study in line.
								if (sPrimaryStudyStatusType == workflowEngine.StateTypeUnread && sLinkedStudyStatusType != workflowEngine.StateTypeUnread)
								{
									Log.Error(PackageID.REPEDIT, $"VerifyLinkedStudiesStatus: Linked study {sLinkedStudyUID} has status '{sLinkedStudyStatus}' while primary study status is '{sPrimaryStudyStatus}'.");
									bRet = false;
								}
								else
								{
									if (!m_multipleAccessionsManager.UpdateLinkedStudyStatus(studyWrapper, primaryStudyWrapper, wrapper))
									{
										bRet = false;
									}
								}
							}
							if (!bRet)
							{
								break;
							}
						}
					}
				}
				else
				{
					Log.Error(PackageID.REPEDIT, "VerifyLinkedStudiesStatus: Failed to create session context wrapper.");
					bRet = false;
				}
			}
			catch (Exception x)
			{
				Log.Error(PackageID.REPEDIT, "VerifyLinkedStudiesStatus failed.", x);
				bRet = false;
			}

			Log.Debug(PackageID.REPEDIT, $"VerifyLinkedStudiesStatus ended, returning {bRet}.");
			return bRet;
		}

		// Returns whether sLinkedStudyStatus is identical or a suffixed version of sPrimaryStudyStatus.
		protected Boolean IsEquivalentLinkedStudyStatus(string sPrimaryStudyStatus, string sLinkedStudyStatus)
		{
			// EndsWith also covers the equal case. For example, a primary status "Read" matches
			// the linked statuses "Read" and "XRead".
			return sLinkedStudyStatus == sPrimaryStudyStatus || sLinkedStudyStatus.EndsWith(sPrimaryStudyStatus);
		}

		protected override bool IsLoadedFromLocalFile
		{
			get { return (m_LoadLocalPath != String.Empty); }
		}

		protected override Boolean ScreenUpdating
		{
			set
			{
				if (m_document != null)
				{
					Log.Debug(PackageID.REPEDIT, $"ScreenUpdating ({value})");
					m_document.ScreenUpdating = value;
				}
			}
		}

		protected override IProcessingDocumentBase RenderingDocument
		{
			get
			{
				return m_document;
			}
		}

		protected override IProcessingDocument ExportProcessingDocument
		{
			// Each access creates a new processing document, which the caller owns.
			get { return m_document.CreateProcessingDocument(); }
		}

		protected virtual void intermediate_export_report(Report report)
		{
		}

		protected bool IsLinkedStudyInSpooler
		{
			get
			{
				bool bIsLinkedStudyInSpooler = false;

				if (m_linkedStudiesInfo != null)
				{
					bIsLinkedStudyInSpooler = m_linkedStudiesInfo.IsLinkedStudies;
				}

				return bIsLinkedStudyInSpooler;
			}
		}

		protected bool IsMultipleReportForStudyInSpooler
		{
			get
			{
				return m_bIsMultipleReportForStudyInSpooler;
			}
		}
		public Status LastSaveStatus
		{
			get { return m_LastSaveStatus; }
		}

		public virtual void ExportTemplate()
		{
		}

		protected virtual Status finalize_document(Report report)
		{
			return Status.SUCCESS;
		}
		#region Handle Render Reports Result
		/// <summary>
		/// The audit is written on the calling thread. Context adjustment and the completion
		/// callback run through SynchronizedInvoke.
		/// </summary>
		public override void HandleRenderedReportsResult(Status status, SessionContextWrapper sessionContext, bool isLinkedStudies, TransitionID transitionId, EventHandler completionHandler, Stopwatch stopwatch, TransitionID handleReportOperationType)
		{
			m_LastSaveStatus = status;

			String ErrorMessage = String.Empty;
			string sActionString = ConvertTransitionIDToMethod(transitionId);
			if (status != Status.SUCCESS)
			{
				ErrorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_FAILED");
				Audit.NotifyAudit(sActionString + " Failed", m_report, Infra.AuditStatus.Failure, string.Empty, UserLoginName);
			}
			else
			{
				Audit.NotifyAudit(sActionString + " Complete", m_report, Infra.AuditStatus.Success, string.Empty, UserLoginName);
			}

			sessionContext.SynchronizedInvoke(new Action(() =>
			{
				AdjustContextPostSaving(sessionContext, status, isLinkedStudies);

				// notify handle report subscribers
				if (completionHandler != null)
				{
					CompletionEventArgs completionEventArgs = ConvertHandleReportOperationTypeToCompletionEventArgs(handleReportOperationType, status, ErrorMessage);
					// If no event args can be built for the operation type, the completion handler
					// is not called at all.
					if (completionEventArgs == null)
					{
						Log.Error(PackageID.REPEDIT, $"Failed to create completionEventArgs for handleReportOperationType: {handleReportOperationType}");
						return;
					}

					completionHandler(this, completionEventArgs);
				}
				else
				{
					Log.Warning(PackageID.REPEDIT, "HandleRenderedReportsResult 'completionHandler' is null");
				}
			}));
			Log.Notice(PackageID.REPEDIT, $"HandleRenderedReportsResult (SaveRenderedReports, T_SaveReportsToStorage) exiting. Elapsed: {stopwatch.ElapsedMilliseconds} ms");
		}

		/// <summary>
		/// Always reports pending with S_OK. Errors from SaveRenderedReports are only logged here;
		/// the real outcome arrives later through completionHandler.
		/// </summary>
		private Status HandleRenderedReports(TransitionID transitionId, String nextStatus, EventHandler completionHandler, out bool bPending, TransitionID handleReportOperationType)
		{
			SessionContextWrapper context = new SessionContextWrapper(new WL_ContextManager().SessionContext as WL_ISessionContext, m_form);
			try
			{
				SaveRenderedReports(nextStatus, context, transitionId, completionHandler, handleReportOperationType, true);
			}
			catch (Exception x)
			{
				Log.Error(PackageID.REPEDIT, "SaveRenderedReports failed.", x);
			}

			bPending = true;
			return Status.SUCCESS;
		}



		#endregion Handle Render Reports Result

		public virtual Status CloseAudioDocument()
		{
			return Status.SUCCESS;
		}

		public virtual Status RemoveAudioDocument()
		{
			return Status.SUCCESS;
		}
		private void debug_print_document_bar(string method)
		{
			if (Log.GetMsgLevel(PackageID.REPEDIT) == LogLevel.Debug)
			{

				if (m_DocumentBar != null)
				{
					Log.Debug(PackageID.REPEDIT, "CloseTextDocument method = " + method + " m_DocumentBar.Name = " +
						m_DocumentBar.Name);

				}
				else
				{
					Log.Debug(PackageID.REPEDIT, "CloseTextDocument m_DocumentBar is now null!!! method = " + method);

				}
			}
		}

		#region Keyboard Event
		[field: NonSerialized]
		public event ReportingEventHandler keyboardEvent;
		#endregion Keyboard Event

		#region Hyperlink Event
		[field: NonSerialized]
		public event HyperlinkEventHandler HyperlinkEvent;
		#endregion Hyperlink Event
		#region Priorlink Event

		public event PriorlinkEventHandler PriorlinkEvent;
		#endregion Priorlink Event
		#region Semantic Search Event

		public event SemanticSearchEventHandler SemanticSearchEvent;
		#endregion Semantic Search Event
		#region Structured Field Event

		public event StructuredFieldEnteredEventHandler StructuredFieldEnteredEvent;
		#endregion Structured Field Event

		#region Update Event

		public event EventHandler UpdateHyperlinksEvent;
		#endregion Update Event

		public virtual Status CloseTextDocument()
		{
			return CloseTextDocument(false);
		}

		public virtual Status CloseTextDocument(Boolean bReplaceTemplate)
		{
			// Marshals synchronously onto the form's thread unless running in background mode,
			// where the close happens on the current thread.
			if (m_form != null && m_form.InvokeRequired && !m_bIsInBackground)
			{
				return (Status)m_form.Invoke(new CloseTextDocumentDelegate(CloseTextDocument), bReplaceTemplate);
			}

			Status status = Status.SUCCESS;

			Log.Notice(PackageID.REPEDIT, "CloseTextDocument started.");
			if (m_document != null)
			{
				debug_print_document_bar("CloseTextDoument 1");
				try
				{
					m_document.Close(bReplaceTemplate);
				}
				catch (Exception x)
				{
					Log.Error(PackageID.REPEDIT, "CloseTextDocument failed to close document.", x);
					status = Status.FAILURE;
				}

				// The document reference is removed even if Close threw.
				remove_document();
				debug_print_document_bar("CloseTextDoument 2");

			}
			else
			{
				Log.Debug(PackageID.REPEDIT, "CloseTextDocument already uninitialized.");
				// Closing when no text document is open is reported as E_FAILED. The addendum and
				// context documents are still closed.
				status = Status.FAILURE;
			}

			if (m_addendum_document != null)
			{
				try
				{
					m_addendum_document.Close(bReplaceTemplate);
				}
				catch (Exception x)
				{
					Log.Error(PackageID.REPEDIT, "CloseTextDocument failed to close document.", x);
					status = Status.FAILURE;
				}
				remove_addendum_document();
			}

			Status statusClosePane = CloseContextDocument(bReplaceTemplate);
			// The context-pane result is used only when everything before it succeeded, so the
			// first failure wins.
			if (status == Status.SUCCESS)
			{
				status = statusClosePane;
			}

			Log.Notice(PackageID.REPEDIT, "CloseTextDocument exit.");

			return status;
		}

		private Status CloseContextDocument(Boolean bReplaceTemplate)
		{
			Status status = Status.SUCCESS;
			if (m_contextPaneDocument != null)
			{
				try
				{
					m_contextPaneDocument.Close(bReplaceTemplate);
				}
				catch (Exception x)
				{
					Log.Error(PackageID.REPEDIT, "CloseTextDocument failed to close document.", x);
					status = Status.FAILURE;
				}
				removeContextPaneDocument();
				// Unsubscribed together with closing the pane, so RecreateContextPane is not
				// triggered for a closed pane.
				m_multipleAccessionsManager.LinkedStudiesChanged -= new MultipleAccessionsManagerBase.LinkedStudiesChangedHandler(RecreateContextPane);
			}
			return status;
		}

		private void hide_document_bar()
		{
			if (m_form != null && m_form.InvokeRequired)
			{
				// BeginInvoke queues the hide without waiting for the UI thread.
				m_form.BeginInvoke(new hide_document_bar_delegate(hide_document_bar));
				return;
			}

			if (m_DocumentBar != null)
			{
				m_DocumentBar.Hide();
			}
		}
	}
}
