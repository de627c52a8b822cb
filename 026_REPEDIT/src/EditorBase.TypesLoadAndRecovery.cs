using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using WNDM;
using AWINLib;
using Workflow;
using UILib;
using WLLib;
using UPLib;
using LNGM;
using REPINFRA;
using REPSTOR;
using Infra;
using REPEDIT;
using IGALib;
using System.Runtime.CompilerServices;
using System.Text;


namespace REPEDIT
{
    public abstract partial class EditorBase : AbstractExecuter, IEditorApplication, WL_IUIStatesListener, IBaseHandler, IBaseProducer, IHistoryBrowser, WL_ISessionContextListener
    {
        private const Infra.PackageID LOG_PACKAGE_ID = (Infra.PackageID)4810000;

        #region Events
        protected delegate void ProduceCommandHandler(object sender, BaseEventArgs e);

        /// <summary>
        /// Carries the workflow status and reason when the resume step fails.
        /// </summary>
        private class ResumeErrorEventArgs : BaseEventArgs
        {
            private Status m_status;
            private WorkflowReason m_reason;
            public ResumeErrorEventArgs(Status status,WorkflowReason reason)
                : base("reporting.tools.resume.error.stage")
            {
                m_status = status;
                m_reason = reason;
            }

            public Status Status
            {
                get { return m_status; }
            }

            public WorkflowReason Reason
            {
                get { return m_reason; }
            }
        }


        public class DocumentLoadedArgs : EventArgs
        {
            private Status m_status;
            private WorkflowReason m_reason;
            public DocumentLoadedArgs(Status _status, WorkflowReason _reason)
            {
                m_status = _status;
                m_reason = _reason;
            }

            public Status status { get { return m_status; } }
            public WorkflowReason reason { get { return m_reason; } }
        }

        public class NewReportArgs : BaseEventArgs
        {
            public NewReportArgs() : base("reporting.new.report")
            {
            }
        }

        public class EditReportArgs : BaseEventArgs
        {
            public EditReportArgs() : base("reporting.edit.report")
            {
            }
        }

        #endregion

        #region Workflow Callback Class Support

        /// <summary>
        /// Forwards async workflow completion to the owning editor.
        /// </summary>
        private class EditorBaseWorkflowCallback : WorkflowCallback
        {
            EditorBase m_editor;
            public EditorBaseWorkflowCallback(EditorBase editor)
            {
                m_editor = editor;
            }

            public override void PerformWorkflowAsyncCallback(Infra.Status WorkflowCompletionCode, WorkflowReason reason)
            {
                m_editor.PerformWorkflowAsyncCallback(WorkflowCompletionCode, reason);
            }

        }

        #endregion

        #region Support Classes

        protected class AsyncStageArgs : BaseEventArgs
        {
            private bool m_bFailed = false;
            private string m_ErrorMessage = string.Empty;

            public AsyncStageArgs()
                : base("reporting.tools.resume.template.stage")
            {
                m_bFailed = false;
                m_ErrorMessage = string.Empty;
            }

            public AsyncStageArgs(bool bFailed, string errorMessage)
                : base("reporting.tools.resume.template.stage")
            {
                m_bFailed = bFailed;
                m_ErrorMessage = errorMessage;
            }

            public bool Failed
            {
                get { return m_bFailed; }
            }
            public string ErrorMessage
            {
                get { return m_ErrorMessage; }
            }
        }

        // ErrorEventArgs that is send when the reporting.tools.resume is async and fails
        protected class ResumeAsyncStageArgs : BaseEventArgs
        {
            private WorkflowStage m_stage;
            private bool m_bFailed;
            private string m_ErrorMessage;

            public ResumeAsyncStageArgs(WorkflowStage stage, bool bFailed, string errorMessage)
                : base("reporting.tools.resume.async.stage")
            {
                m_stage = stage;
                m_bFailed = bFailed;
                m_ErrorMessage = errorMessage;
            }

            public WorkflowStage Stage
            {
                get { return m_stage; }
            }

            public bool Failed
            {
                get { return m_bFailed; }
            }
            public string ErrorMessage
            {
                get { return m_ErrorMessage; }
            }
        }

        #endregion

        #region Event Handler Class
        protected class EditorBaseHandler : BaseHandler
        {
            protected WNDM.WNDM_DefaultBarModel m_WorkflowBarModel;
            private bool m_bPlaybackControlsVisible;
            public EditorBaseHandler(EditorBase editor)
            {
                // Get Cfg playback controls visible value
                CFGLib.CFG_ITree user_profile = new UPLib.UP_ManagerClass();
                // The profile key depends on the derived editor's CFG path extension. It defaults
                // to 1 (visible) when the key is not set.
                m_bPlaybackControlsVisible = Convert.ToBoolean(user_profile.get_DefaultIntValue(string.Format("reports\\layout\\{0}\\show_playback_controls", editor.GetCFGPathExtension()), 1));
            }
            protected bool PlaybackControlsVisible
            {
                get { return m_bPlaybackControlsVisible; }
            }
            public WNDM_DefaultBarModel WorkflowBarModel { set { m_WorkflowBarModel = value; } }
            protected override void init_button_manager()
            {
                BarModel.RegisterPushButton("reporting.menu");
                BarModel.RegisterTab("reporting.tab.dictate");
                BarModel.RegisterTab("reporting.tab.distribute");
                BarModel.RegisterTab("reporting.tab.training");
                BarModel.RegisterTab("reporting.tab.layout");
                BarModel.RegisterTab("reporting.tab");

                BarModel.RegisterPushButton("reporting.save");
                BarModel.RegisterPushButton("reporting.insert.normal.template");
                BarModel.RegisterPushButton("reporting.default.template");
                BarModel.RegisterPushButton("reporting.clear.report");
                BarModel.RegisterPushButton("reporting.load.study");
                BarModel.RegisterPushButton("reporting.insert.macro");
                BarModel.RegisterPushButton("reporting.copy.key.images");
                BarModel.RegisterPushButton("reporting.remove.key.images");
                BarModel.RegisterPushButton("reporting.copy.vessel.report");
                BarModel.RegisterPushButton("reporting.remove.vessel.report");
                BarModel.SetVisible("reporting.remove.vessel.report", false);
                BarModel.RegisterPushButton("reporting.tools.save.local");
                BarModel.RegisterPushButton("reporting.load.local");
                BarModel.RegisterPushButton("reporting.toggle.protection");
                BarModel.RegisterPushButton("reporting.application.settings");
                BarModel.RegisterPushButton("reporting.failed.reports.monitor");

                // Load local follows the security setting. The other report actions stay disabled
                // until a document enables them.
                BarModel.SetEnabled("reporting.load.local", SecurityInterface.Instance.AllowLoadLocal);
                BarModel.SetEnabled("reporting.save", false);
                BarModel.SetEnabled("reporting.insert.normal.template", false);
                BarModel.SetEnabled("reporting.default.template", false);
                BarModel.SetEnabled("reporting.clear.report", false);
                BarModel.SetEnabled("reporting.copy.key.images", false);
                BarModel.SetEnabled("reporting.remove.key.images", false);
                BarModel.SetEnabled("reporting.copy.vessel.report", false);
                BarModel.SetEnabled("reporting.remove.vessel.report", false);
                // This relies on WorkflowBarModel having been set before init_button_manager runs,
                // because it is dereferenced with no null check.
                this.m_WorkflowBarModel.SetEnabled("scn.load.and.dictate", false);

                BarModel.RegisterRibbonBar("reporting.bar.report");
                BarModel.RegisterRibbonBar("reporting.bar.crn");
                BarModel.RegisterPushButton("reporting.add.reporting.crn.notification");
                // With CRN disabled, both the bar and its button are hidden rather than just
                // disabled.
                if (ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.EnableReportingCRN)
                {
                    BarModel.SetEnabled("reporting.add.reporting.crn.notification", SecurityInterface.Instance.AllowCreateCRN);
                }
                else
                {
                    BarModel.SetVisible("reporting.bar.crn", false);
                    BarModel.SetVisible("reporting.add.reporting.crn.notification", false);
                }

                BarModel.RegisterCheckButton("reporting.sign.immediate");
                BarModel.SetChecked("reporting.sign.immediate", false);
                // Immediate signing is shown only when there is a grace period to skip. It always
                // starts unchecked.
                if (ComponentInfra.Instance.IEditorConfiguration.WorkflowConfiguration.GracePeriod > 0)
                {
                    BarModel.SetVisible("reporting.sign.immediate", true);
                }
                else
                {
                    BarModel.SetVisible("reporting.sign.immediate", false);
                }


                // Raised last, so subscribers can override any state set above.
                if (InitButtonsEvent != null)
                    InitButtonsEvent(this, null);
            }

            public event EventHandler InitButtonsEvent;
        }
        #endregion

        #region Enumerates
        protected enum EditorInitState { UNINITIALIZED, INITIALIZED, FAILED };

        protected enum WorkflowStage { INITIAL, STOP_RECORDING, EXPORT, SAVE, CLOSE_DOCUMENT, FINAL };

        protected enum ReplaceStage { INITIAL, STOP_RECORDING, AUDIO_DOCUMENT_INITIALIZED, CLOSE_DOCUMENT, OPEN_DOCUMENT, FINAL };
        #endregion

        #region Properties

        // Dictionary<string custom_tag, string custom_tag_value>
        protected Dictionary<string, string> m_CustomTagCollection = new Dictionary<string, string>();

        protected delegate void perform_async_delegate(bool bFailed, string ErrorMessage);

        protected TransitionID m_closeFinalTransition = TransitionID.UNKNOWN_TRNS;

        protected TransitionID m_signFinalTransition = TransitionID.UNKNOWN_TRNS;

        protected string m_LoadLocalPath = string.Empty;

        protected string m_bInitFailedErrorMessage = string.Empty;

        protected List<DocumentManagerBase> m_lstDocumentManagers = new List<DocumentManagerBase>();
        #endregion

        #region Data Members
        private bool m_bAlwaysSave = true;

        /// <summary>
        /// {0} is filled with the message shown in place of a report when there is no order.
        /// </summary>
        private string m_NoOrderHtmlTemplate = @"<html><meta http-equiv='content-Type' content='text/html; charset=utf-8' /><body><span style='font-size:12.0pt;font-family:Arial'><b>{0}</b></span></body></html>";

        // Cfg variables
        private bool m_bReplaceTags = true;              // Replace custom tags at runtime
        private bool m_bApplyColorCoding = true;         // Enable color coded tags
        private bool m_bShowTransactionsNotifications = true;      // Show transactions notifications
        private int m_iTransactionsAlertsTimeIntervalInSec = 5;     // Check for transactions every X secs
        private bool m_bEnableAdvancedObjectsInEditor = true;    // Enable advanced objects in editor


        #endregion

        #region REPAPP Handlers

        /// <summary>
        /// Handles lazy loading of local files ( From the load local button )
        /// </summary>
        private void load_local(object sender, AsyncStageArgs args)
        {
            bool bFailed = args.Failed;         
            string ErrorMessage = args.ErrorMessage;
            Infra.Log.Notice(LOG_PACKAGE_ID, "load_local started, stage = " + m_LoadLocalStage);
            // State machine that can be left and re-entered. A stage advances m_LoadLocalStage
            // before its async work starts, so a callback that calls load_local again continues at
            // the next stage rather than repeating this one. The loop ends at FINAL or on the
            // first failure.
            while (this.m_LoadLocalStage != ReplaceStage.FINAL && !bFailed)
            {
                switch (m_LoadLocalStage)
                {
                    // Start of transition, stop recording if we are recording
                    case ReplaceStage.INITIAL:
                        // The stage moves forward before the stop is requested, so if stopping is
                        // async the re-entry goes straight to STOP_RECORDING.
                        this.m_LoadLocalStage = ReplaceStage.STOP_RECORDING;
                        bool bStopPending = stop_before_transition();
                        if (bStopPending)      // stop recording started ( async )
                        {
                            Infra.Log.Info(LOG_PACKAGE_ID, "load_local pending stop recording.");
                            return;
                        }
                        break;

                    case ReplaceStage.STOP_RECORDING:
                        this.m_LoadLocalStage = ReplaceStage.AUDIO_DOCUMENT_INITIALIZED;
                        // When audio initialization is async the method returns here, and the
                        // audio-initialized callback must re-enter load_local to go on.
                        if (m_DocumentManager.AsyncAudioInitialization) // Wait for audio document to initalize
                            return;

                        break;
                    // On this stage, we need to remove old document        
                    case ReplaceStage.AUDIO_DOCUMENT_INITIALIZED:
                        // Close audio
                        this.m_LoadLocalStage = ReplaceStage.CLOSE_DOCUMENT;

                        try
                        {
                            // Step 1: Close editor document
                            this.deactivate_document();
                            // close audio                         
                            this.close_audio();
                            // close audio document
                            this.close_audio_document();
                            this.m_DocumentManager.RemoveAudioDocument();
                            this.m_initMode = EditorMode.EditReport;

                            // The handler is attached before CloseTextDocument because an async
                            // close can raise ClosedTextDocumentEvent, and that event re-enters
                            // load_local at CLOSE_DOCUMENT.
                            if (m_IEditor.IsAsync)      // wait for doc close to be async
                                this.m_DocumentManager.ClosedTextDocumentEvent += new ClosedHandler(this.Document_closedEvent);

                            Infra.Status close_doc_status = CloseTextDocument(true);
                            // If the close fails, the handler is detached again so a later close
                            // does not re-enter this flow. A failed close is not marked as a
                            // failure here, so the loop goes on to open the new document.
                            if (close_doc_status != Infra.Status.SUCCESS)
                            {
                                if (m_IEditor.IsAsync)
                                    this.m_DocumentManager.ClosedTextDocumentEvent -= new ClosedHandler(this.Document_closedEvent);
                            }
                            else if (m_IEditor.IsAsync)
                                return;

                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(LOG_PACKAGE_ID, "load_local failed stage CLOSE_DOCUMENT.", e);
                            ErrorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_CLOSE_FAILED");
                            bFailed = true;
                        }
                        break;

                    // On this stage, we need to open new document
                    case ReplaceStage.CLOSE_DOCUMENT:
                        try
                        {                            
                            this.m_LoadLocalStage = ReplaceStage.OPEN_DOCUMENT;
                            this.m_DocumentManager.RemoveFromBar();
                            // The bar is taken before the manager is removed so it can be attached
                            // to the new document manager once the file is loaded.
                            DevComponents.DotNetBar.Bar document_bar = this.m_DocumentManager.DocumentBar;
                            this.remove_document_manager(false);
                            if (load_from_path(m_LoadLocalPath, false) == Infra.Status.SUCCESS)
                            {
                                create_report(false, true);
                                this.m_DocumentManager.AddBar(document_bar);
                                // A document that is still initializing is finished by
                                // Document_initializedEvent, which re-enters at OPEN_DOCUMENT. An
                                // initialized document falls through to that stage in this same
                                // loop.
                                if (!this.m_DocumentManager.Document.IsInitialized)
                                {
                                    this.m_DocumentManager.Document.initializedEvent += new InitializedHandler(this.Document_initializedEvent);
                                    return;
                                }
                            }
                            else
                            {
                                Infra.Log.Error(LOG_PACKAGE_ID, string.Format("load_local to load from folder {0}", this.m_LoadLocalPath));
                                ErrorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_OPEN_FAILED");
                                bFailed = true;
                            }
                           
                        } 
                        catch (DocException ex)
                        {
                            // The DocException message is shown to the user as it is. The
                            // exception is logged only when it has an inner exception.
                            ErrorMessage = ex.Message;

                            if (ex.InnerException!=null)
                            {
                                Infra.Log.Error(LOG_PACKAGE_ID, "load_local failed stage OPEN_DOCUMENT.", ex.InnerException);
                            }
                           
                            
                            bFailed = true;
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(LOG_PACKAGE_ID, "load_local failed stage OPEN_DOCUMENT.", e);
                            ErrorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_OPEN_FAILED");
                            bFailed = true;
                        }
                        break;

                    // Part of loading local
                    case ReplaceStage.OPEN_DOCUMENT:
                        try
                        {                            
                            this.m_LoadLocalStage = ReplaceStage.FINAL;
                            this.m_TemplateManager.SetInitialDocumentButtons(this.m_DocumentManager.Document);
                            this.register_document_events();
                            this.m_DocumentManager.Document.ScrollIntoView();
                            this.m_form.TemplateControl.Refresh();
                        }
                        catch (Exception e)
                        {
                            Infra.Log.Error(LOG_PACKAGE_ID, "load_local failed stage FINAL.", e);
                            ErrorMessage = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_REPLACE_TEMPLATE_OPEN_FAILED");
                            bFailed = true;
                        }
                        break;
                }
            }
            // Reset before any message box is shown, so the next load starts from INITIAL with no
            // stale path, whatever stage failed.
            this.m_LoadLocalStage = ReplaceStage.INITIAL;
            this.m_LoadLocalPath = string.Empty;
            this.resume_recorder();
            // Runs on success and failure alike, so recording resumes even when the swap fails
            // part-way.
            if (bFailed)
            {
                try
                {
                    // The failure message is best effort. Any exception from formatting or showing
                    // it is dropped so that the exit log still runs.
                    string strErrorMessage = string.Format(LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_LOAD_LOCAL_FAILED"), ErrorMessage);
                    int confirm_temp = 0;
                    UIHelper.Instance.MessageBox(string.Empty, 0, strErrorMessage, 1, SEVERITY_LEVEL_TYPE.SEVERITY_WARNING, ref confirm_temp);
                }
                catch
                {
                }
            }
            Infra.Log.Notice(LOG_PACKAGE_ID, "load_local exit.");
        }

          /// <summary>
          /// The base class cannot load anything and always reports ERROR, so load_local fails at
          /// CLOSE_DOCUMENT unless a derived class overrides this.
          /// </summary>
          protected virtual Status load_from_path(string path, bool bTransactionEncrypted)
          {
              return Infra.Status.FAILURE;
          }
        #endregion


        #region IAppRecovery Related

        /// <summary>
        /// Returns true if recovery is handled and false if not recoverable.
        /// </summary>
        /// <returns></returns>
        public bool HandleRecovery()
        {
            // Recovery is offered only for a valid context. Otherwise the caller treats the
            // session as not recoverable.
            if (!m_contextValidationHelper.ValidateContext())
                return false;
            return m_recoveryHelper.NewSession(RecoveryFileName);
        }

        protected virtual void LoadRecoveryData(RawData data)
        {
            this.m_editedReport.TextData = data;
        }
        /// <summary>
        /// Deriving class may override this property.
        /// </summary>
        protected virtual string RecoveryFileExt { get { return m_IEditor.RecoveryFileExt; } }

        /// <summary>
        /// Deriving class may override.
        /// </summary>
        public virtual string RecoveryFileName { get { return @"data." + RecoveryFileExt; } }

        /// <summary>
        /// Deriving class may override.  Must also override EnableWriteRecoveryTimer to indicate it
        /// should set to true.
        /// </summary>
        public virtual bool EnableWriteRecoveryTimer { get { return false; } }

        /// <summary>
        /// Subscribes the tick handler only when the derived class opts in and a recovery helper
        /// exists. Calling this twice adds the handler twice.
        /// </summary>
        protected void InitRecoveryTimer()
        {
            if (EnableWriteRecoveryTimer && m_recoveryHelper != null)
                m_recoveryHelper.WriteRecoveryTimer.Tick += WriteRecoveryTimer_Tick;
        }

        private void WriteRecoveryTimer_Tick(object sender, EventArgs e)
        {
            // Each tick writes the current init mode and document manager, so the recovery file
            // reflects the document as it is at that moment.
            if (m_recoveryHelper != null)
                m_recoveryHelper.WriteRecoveryOnTimer(this.m_initMode, this.m_DocumentManager);
        }

        /// <summary>
        /// Returns true when the report came from another dictation system and was handled here.
        /// bCanEdit is true only if it could be turned into editor data for an addendum. A native
        /// report returns false and is always editable.
        /// </summary>
        private bool handle_external_dictation_system(out bool bCanEdit)
        {
            Infra.Log.Debug(LOG_PACKAGE_ID, "handle_external_dictation_system entered.");
            bCanEdit = false;
            if (!m_editedReport.IsCurrentDictationReport)
            {
                Infra.Log.Debug(LOG_PACKAGE_ID, "handle_external_dictation_system detected external report.");
                if (m_editedReport.FixExternalSRForAddendum())
                {
                    Infra.Log.Debug(LOG_PACKAGE_ID, "handle_external_dictation_system export data.");
                    string plain_text = m_editedReport.PlainText;
                    if (plain_text != null)
                    {
                        // The plain text is wrapped in html tags so the processing document can
                        // import it as "htm". Example: "abc" becomes "<html>abc</html>".
                        plain_text = "<html>" + plain_text + "</html>";
                        RawData original_content_data = new RawData(plain_text, "htm");
                        IEditor editor = m_IEditor;
                        IProcessingDocument doc = editor.CreateProcessingDocument(original_content_data);
                        // The same export fills both EditorData and TextData, so the editor and
                        // the text view start from identical content.
                        m_editedReport.EditorData = doc.Export(DocumentManagerBase.InternalEditorFormat);
                        m_editedReport.TextData = doc.Export(DocumentManagerBase.InternalEditorFormat);
                        bCanEdit = true;
                        doc.Dispose();
                    }
                }
                Infra.Log.Debug(LOG_PACKAGE_ID, "handle_external_dictation_system was processed.");
                return true;
            }
            else
            {
                bCanEdit = true;
                Infra.Log.Debug(LOG_PACKAGE_ID, "handle_external_dictation_system was not processed.");
                return false;
            }
        }


        /// <summary>
        /// Returns true when the stored data is not in the internal editor format. Conversion is
        /// tried only for a sealed report that may not be edited in its current state but may take
        /// an addendum. In every other mismatched case bCanEdit stays false.
        /// </summary>
        private bool handle_incompatible_dictation_system(out bool bCanEdit)
        {
            Infra.Log.Debug(LOG_PACKAGE_ID, "handle_incompatible_dictation_system entered.");
            bCanEdit = false;
            if (!m_editedReport.IsDataTypeMatch(DocumentManagerBase.InternalEditorFormat))
            {
                Infra.Log.Debug(LOG_PACKAGE_ID, "handle_incompatible_dictation_system data types dont match.");
                if (m_editedReport.IsSealed && !Workflow.Workflow.Instance.IsCurrentStateActionAllowed("allowedit") && m_WorkflowHelper.IsAllowedAddendum(m_session_context))
                {
                    Infra.Log.Debug(LOG_PACKAGE_ID, "handle_incompatible_dictation_system export data to EditorData.");
                    RawData converted_data = convert_wordml_to_text();
                    // A reference comparison: convert_wordml_to_text returns the RawData.Empty
                    // instance itself on any failure, and this check relies on that.
                    if ((object)converted_data != (object)RawData.Empty)
                    {
                        IProcessingDocument doc = m_IEditor.CreateProcessingDocument(converted_data);
                        m_editedReport.EditorData = doc.Export(DocumentManagerBase.InternalEditorFormat);
                        bCanEdit = true;
                        doc.Dispose();
                    }
                }
                Infra.Log.Debug(LOG_PACKAGE_ID, "handle_incompatible_dictation_system was processed.");
                return true;
            }
            else
            {
                bCanEdit = true;
                Infra.Log.Debug(LOG_PACKAGE_ID, "handle_incompatible_dictation_system was not processed.");
                return false;
            }
        }


        /// <summary>
        /// Converts the report's WordML XML to plain text through wordml_to_text.xslt, which is
        /// loaded from the assembly's folder. Any exception, such as a missing file, an empty byte
        /// array or bad XML, is logged and yields RawData.Empty.
        /// </summary>
        private RawData convert_wordml_to_text()
        {
            try
            {
                byte[] xmlData = m_editedReport.XmlData.GetBytes();
                // A trailing NUL byte would make the XML reader fail, so it is replaced with a
                // space. An empty array throws here and ends in RawData.Empty.
                if (xmlData[xmlData.Length - 1] == 0) // this is to convert a \0 to space in the end
                {
                    char space = ' ';
                    xmlData[xmlData.Length - 1] = Convert.ToByte(space);
                }

                MemoryStream s = new MemoryStream(xmlData);
                StreamReader streamReader = new StreamReader(s);
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // The DTD is ignored and the resolver is null, so the report XML causes no
                // external fetches while it is parsed.
                readerSettings.DtdProcessing = DtdProcessing.Ignore;
                readerSettings.XmlResolver = null;
                XPathDocument wordMlDocument = new XPathDocument(XmlReader.Create(streamReader, readerSettings));

                XslCompiledTransform xcTransform = new XslCompiledTransform();
                string strExeFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string strXsltFile = Path.Combine(strExeFilePath, "wordml_to_text.xslt");
                xcTransform.Load(strXsltFile);

                MemoryStream outputStream = new MemoryStream();
                StreamWriter streamWriter = new StreamWriter(outputStream, System.Text.Encoding.UTF8);

                xcTransform.Transform(wordMlDocument, null, streamWriter);
                streamWriter.Flush();
                StreamReader strReader = new StreamReader(outputStream);
                strReader.BaseStream.Position = 0;
                string strResult = strReader.ReadToEnd();
                RawData newXML = new RawData(strResult, "txt");
                return newXML;
            }
            catch (Exception e)
            {
                Infra.Log.Error(LOG_PACKAGE_ID, "convert_old_doc_to_text failed.", e);
                return RawData.Empty;
            }
        }
        #endregion
        protected EditorBase()
        {
        }
    }
}
