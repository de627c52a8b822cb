/*
 * Runs the editor for typed reports. Session start brings up the spooler, then the spooler process
 * for the typing configuration, then the first document, and completes initialization once no
 * first-document close is pending. The editor builds the docking panes, shows sign buttons in
 * place of transcribe buttons, and hides the audio and playback ribbon bars. It enables workflow
 * buttons from transition availability and picks sign or save as the allowed transition. Reports
 * load from a folder's serialized text file into the edited report. Document work goes to a
 * DocumentTyping manager, whose document decides whether unsaved data exists.
 */
using System;
using System.IO;
using System.Windows.Forms;
using REPUI;
using DevExpress.XtraBars.Docking;
using Infra;
using UPLib;
using REPINFRA;
using Workflow;
using WLLib;
using REPSTOR;
using LNGM;

namespace REPEDIT {
   /***** definition *****/

   class EditorTyping : EditorBase
   {
      #region Methods

      /// <summary>
      /// The steps run in a fixed order: spooler, spooler process, then the first document. A
      /// failure at any step shows an error and returns early, so init_completed is not reached on
      /// that path.
      /// </summary>
      protected override void open_session()
      {
         string errorMessage = string.Empty;

         Status stat = Spooler.Instance.Init();
         if (stat != Status.SUCCESS)
         {
            errorMessage = LanguageSupport.Instance.GetMsgString("IDS_REP_SPOOLER_START_FAILED");
            Log.Error(PackageID.REPEDIT, "open_session Spooler.Instance.Init() failed.");
            show_init_error_message(errorMessage);
            return;
         }

         // The spooler process gets the same typing extension that create_document_manager passes
         // to the document manager, so both work from one configuration.
         stat = SpoolerProcess.Instance.Init("None", GetCFGPathExtension());
         if (stat != Status.SUCCESS)
         {
            errorMessage = LanguageSupport.Instance.GetMsgString("IDS_REP_SPOOLER_INIT_FAILED");
            Log.Error(PackageID.REPEDIT, "open_session m_SpoolerProcess.Init failed.");
            show_init_error_message(errorMessage);
            return;
         }

         bool bAsync = false;
         try
         {
            // If this throws, errorMessage is set below and the method returns before bAsync is
            // read.
            first_time_document_init(out bAsync);
         }
         catch (DocException exc)
         {
            // A DocException's own message is shown to the user as it is. Its inner exception,
            // when present, is only logged.
            errorMessage = exc.Message;
            if (exc.InnerException != null)
            {
               Log.Error(PackageID.REPEDIT, "initialize_speech failed.", exc.InnerException);
            }
         }
         catch (Exception err)
         {
            // Other exceptions are replaced by a general localized message, and the full exception
            // goes to the log.
            errorMessage = LanguageSupport.Instance.GetGeneralString("IDS_REP_EDITOR_INIT_FAILED");
            Log.Error(PackageID.REPEDIT, "initialize_speech failed.", err);
         }

         if (errorMessage != string.Empty)
         {
            show_init_error_message(errorMessage);
            return;
         }

         // When no close of the first document is left pending, no closed event will follow, so
         // its handler is called here directly.
         if (!bAsync)
         {
            OnFirstTimeDocumentClosedEvent();
         }
      }

      protected override void OnFirstTimeDocumentClosedEvent()
      {
         // Set before init_completed, so dictation is already Uninitialized while completion runs.
         RepContext.Instance.dictationState = DictationState.Uninitialized;
         // init_completed runs either from here directly or later, when the first document's close
         // event arrives.
         init_completed();
      }

      protected override void init_layout()
      {
         // The priors browser is docked at the bottom. The auto-text and template panes that
         // follow are both docked on the right, placed relative to the order panel.
         m_form.dockingForm.Add(LayoutManager.PANEL_ID_BROWSER,
                                BrowserControl.GUID,
                                m_form.browserControl,
                                DockingStyle.Bottom,
                                LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_PRIORS"),
                                334, 800, false);
         m_form.dockingForm.Add(LayoutManager.PANEL_ID_AUTO_TEXT,
                                ReportingForm.AutoTextGUID,
                                LayoutManager.PANEL_ID_ORDER,
                                m_form.AutoTextsControl,
                                DockingStyle.Right,
                                LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_AUTOTEXTS"),
                                1000,
                                300,
                                true);
         m_form.dockingForm.Add(LayoutManager.PANEL_ID_TEMPLATES,
                                ReportingForm.TemplatesGUID,
                                LayoutManager.PANEL_ID_ORDER,
                                m_form.TemplateControl,
                                DockingStyle.Right,
                                LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_TEMPLATES"),
                                1000,
                                300,
                                true);


         m_form.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_REPORTING_TITLE");
         
      }


      /// <summary>
      /// Sign is used when it is available for this context. Otherwise SAVE_TRNS is returned.
      /// </summary>
      protected override TransitionID get_allowed_workflow_operation(WL_IContext context)
      {
         // Example: if SIGN_TRNS is available for the context's ID, that ID is converted to an
         // integer and SIGN_TRNS is returned. Otherwise the fallback is SAVE_TRNS.
         if (Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS, Convert.ToInt32(context.ID)))
         {
            return TransitionID.SIGN_TRNS;
         }

         return TransitionID.SAVE_TRNS;
      }

      protected override void handle_layout_changed(LayoutManager.LayoutChangedEventArgs e)
      {
         // The training tab is hidden again after every layout change, so a layout switch cannot
         // make it visible.
         BarModel.SetVisible("reporting.tab.training", false);
      }

      protected override void update_workflow_buttons(bool bEnable, bool bIsWorklist)
      {
         // When bEnable is false or the mode is View, the buttons keep their current state.
         // They are not disabled.
         if ((bEnable) && (m_initMode != EditorMode.View))
         {
            // Here availability is checked without a context, unlike in
            // get_allowed_workflow_operation.
            bool isTranscribeAvailable = Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.SIGN_TRNS);
            // Preliminary sign requires both transitions. The ".end" buttons below also require a
            // worklist. Example: with sign available, preliminary not available and no worklist,
            // only sign and confirm are enabled.
            bool isTranscribeFinAvailable = (isTranscribeAvailable && Workflow.Workflow.Instance.IsTransitionAvailable(TransitionID.PRELIMINARY_SIGN_TRNS));

            m_WorkflowBarModel.SetEnabled("scn.sign", isTranscribeAvailable);
            m_WorkflowBarModel.SetEnabled("scn.confirm", isTranscribeAvailable);
            m_WorkflowBarModel.SetEnabled("scn.preliminary.sign", isTranscribeFinAvailable);
            m_WorkflowBarModel.SetEnabled("scn.sign.end", isTranscribeAvailable && bIsWorklist);
            m_WorkflowBarModel.SetEnabled("scn.confirm.end", isTranscribeAvailable && bIsWorklist);
         }
      }


      protected override void choose_template_if_empty_report()
      {
         // The RawData is disposed when this block ends. An empty report is either RawData.Empty
         // or data of length zero (the report storage gives null for a report without text).
         using (RawData data = m_editedReport.TextData)
         {
            // The null test comes first, so the comparison and the length read never touch a null
            // object.
            if ((data == null) || (data == RawData.Empty) || (data.length == 0))
            {
               // The mode is switched to CreateNewReport before the template chooser runs.
               m_initMode = EditorMode.CreateNewReport;
               // choose_template then sees CreateNewReport, not the mode the editor was opened
               // with.
               choose_template();
            }
         }
      }


      protected override DocumentManagerBase create_document_manager()
      {
         // The manager receives the current mode, the report, the form, the template containers,
         // the recovery and multiple-accessions helpers, and all three master templates. It is
         // built at the point of the call, so these fields must already be set.
         return new DocumentTyping(m_initMode, m_IEditor, m_editedReport, m_form, m_TemplateManager.AutoTextContainer, m_LoadLocalPath, m_recoveryHelper, m_MultipleAccessionsManager, CurrentMasterTemplate, CurrentAddendumMasterTemplate, CurrentPreliminaryMasterTemplate, m_TemplateManager.MasterTemplateContainer, GetCFGPathExtension());
      }

      public override enReportingApplicationType GetCFGPathExtension()
      {
         return enReportingApplicationType.typing;
      }
      protected override Status load_from_path(string path, bool bTransactionEncrypted)
      {
         Log.Debug(PackageID.REPEDIT, string.Format("load_from_path path({0}) bTransactionEncrypted({1})", path, bTransactionEncrypted));
         // Only the serialized text document is read from the folder. If it is missing, the method
         // returns FAILURE at once and the report's TextData is left unchanged.
         string textFullPath = Path.Combine(path, DocumentTyping.SerializedTextDocumentName);
         if (!File.Exists(textFullPath))
         {
            Log.Error(PackageID.REPEDIT, "load_from_path failed - cannot find text data");
            return Status.FAILURE;
         }

         RawData rawDoc;

         try
         {
            string rawExtension = Path.GetExtension(textFullPath);
            // The extension without its dot is passed to RawData.Load. For example, ".abc" becomes
            // "abc".
            rawExtension = rawExtension.Replace(".", "");
            rawDoc = RawData.Load(textFullPath, rawExtension, bTransactionEncrypted);
         }
         catch (Exception ex)
         {
            Log.Error(PackageID.REPEDIT, "load_from_path failed.", ex);
            return Status.FAILURE;
         }

         // The report's text is replaced only after a successful load, so a failed load keeps the
         // previous TextData.
         m_editedReport.TextData = rawDoc;

         return Status.SUCCESS;
      }
      
      private class EditorTypingHandler : EditorBaseHandler
      {
         public EditorTypingHandler(EditorBase editor)
            : base(editor)
         {
         }
         protected override void init_button_manager()
         {
            // Base setup runs first. The visibility settings below then override the defaults it
            // applied.
            base.init_button_manager();

            m_WorkflowBarModel.SetVisible("scn.sign", true);
            m_WorkflowBarModel.SetVisible("scn.sign.end", true);
            m_WorkflowBarModel.SetVisible("scn.preliminary.sign", true);
            m_WorkflowBarModel.SetVisible("scn.transcribe", false);
            m_WorkflowBarModel.SetVisible("scn.transcribe.end", false);
            m_WorkflowBarModel.SetVisible("scn.done.transcribe", false);
            m_WorkflowBarModel.SetVisible("scn.done.transcribe.end", false);

            // Each ribbon bar is registered before it is hidden, which leaves the tools, modes,
            // playback and audio bars hidden in this editor.
            BarModel.RegisterRibbonBar("reporting.bar.tools");
            BarModel.SetVisible("reporting.bar.tools", false);
            BarModel.RegisterRibbonBar("reporting.bar.modes");
            BarModel.SetVisible("reporting.bar.modes", false);
            BarModel.RegisterRibbonBar("reporting.bar.playback");
            BarModel.SetVisible("reporting.bar.playback", false);
            BarModel.RegisterRibbonBar("reporting.bar.audio");
            BarModel.SetVisible("reporting.bar.audio", false);
         }
      }

      #endregion Methods

      #region Properties

      public override bool EnableWriteRecoveryTimer
      {
         get { return true; }
      }

      protected override bool has_unsaved_data
      {
         get
         {
            // With no manager or no document, this returns false, meaning there is nothing to
            // save. Otherwise it returns true only when the document reports changed data.
            if ((m_DocumentManager != null) &&
                 (m_DocumentManager.Document != null) &&
                 (!m_DocumentManager.Document.IsUnchangedData()))
            {
               return true;
            }
            return false;
         }

      }

      protected override EditorBaseHandler create_handler()
      {
         // The handler is bound to this editor instance, which gives the editor its
         // typing-specific button setup.
         return new EditorTypingHandler(this);
      }



      #endregion Properties
   }

}
