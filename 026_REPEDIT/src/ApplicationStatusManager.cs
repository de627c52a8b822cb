/*
 * Keeps the status bar in step with speech recognition, recording and background operations. The
 * enStatusGroup flags passed to the constructor choose what is active. Microphone drives the
 * volume bar and the record indicator, VoiceCommands shows command text and the recognizer
 * drop-down, and ApplicationFocus listens for operation start and finish notices from
 * WL_UIStatesClass. Events from the speech engine and the recorder are not acted on where they
 * arrive: they are reposted through Producer as commands, and HandleCommand dispatches them by
 * command id to the private methods that update BarModel. InitHandler subscribes to the speech
 * events, and Dispose removes them along with the volume and listener subscriptions.
 */
namespace REPEDIT
{
    using DevComponents.DotNetBar;
    using Infra;
    using LNGM;
    using REPINFRA;
    using Talredex;
    using WLLib;
    using UILib;
    using WLLib;
    using System;
    using System.Collections.Generic;

    public class ApplicationStatusManager : BaseHandler, WLLib.WL_IUIStatesListener, IDisposable
    {
        /// <summary>
        /// Maps each recognizer type to the id of its drop-down item. RecognizerChangedEvent uses
        /// it both to check the active item and to show or hide each item by availability.
        /// </summary>
        private Dictionary<RecognizerType, string> m_RcgUiMap = new Dictionary<RecognizerType, string>();

        /// <summary>
        /// Bit flags combined with |. All = 15 is the OR of the four values, so Microphone |
        /// VoiceCommands = 3, for example, enables microphone and voice-command handling but not
        /// ApplicationFocus.
        /// </summary>
        public enum enStatusGroup
        {
            Microphone = 1,
            VoiceCommands = 2,
            ApplicationFocus = 4,
            GlobalStatus = 8,
            All = 15
        }


        private enStatusGroup m_statusGroup;

        private WLLib.WL_IUIStates m_uiStates;
        /// <summary>
        /// True while Recorder_VolumeEvent is subscribed, so repeated Recording notifications add
        /// the handler only once.
        /// </summary>
        private bool m_bRegisteredVolumeEvent;
        private UI_IUI m_UI;

        public override void HandleCommand(object o, BaseEventArgs e)
        {
            // Each case acts only when its group bit is set. With only Microphone (1), for
            // example, speech.command.text stays unhandled.
            switch (e.cmdId)
            {
                case "speech.state.changed":

                    if ((m_statusGroup & enStatusGroup.Microphone) != 0)
                    {
                        RepContext_StateChanged(o, e as DictationStateEventArgs);
                        e.handled = true;
                    }
                    break;
                case "speech.command.text":
                    if ((m_statusGroup & enStatusGroup.VoiceCommands) != 0)
                    {
                        CommandTextEvent(o, e as CommandTextEventArgs);
                        e.handled = true;
                    }
                    break;
                case "speech.volume.changed":
                    if ((m_statusGroup & enStatusGroup.Microphone) != 0)
                    {
                        VolumeEvent(o, e as VolumeEventArgs);
                        e.handled = true;
                    }
                    break;
                case "speech.recognizer.changed":
                    if ((m_statusGroup & enStatusGroup.VoiceCommands) != 0)
                    {
                        RecognizerChangedEvent(o, e as RecognizerEventArgs);
                        e.handled = true;
                    }
                    break;
                default:
                    break;
            }

            // Commands this class did not handle, and broadcasts even after it handled them, are
            // still passed on to BaseHandler.HandleCommand.
            if (!e.handled || e.IsBroadcast)
            {
                base.HandleCommand(o, e);
            }
        }


        protected override void init_button_manager()
        {
            // Registers the progress bar, the record indicator and the recognizer-mode drop-down
            // with its four items before any Set call is made on them.
            BarModel.RegisterProgressBar("status.progress.bar", 0, 100, 1, 0);
            BarModel.RegisterLabelElement("status.record.indicator");
            BarModel.SetEnabled("status.record.indicator", false);
            BarModel.RegisterDropDownButton("reporting.recognizer.mode.dropdownbase");
            BarModel.RegisterDropDownItemButton("reporting.switch.to.command.dropdownitem", "reporting.recognizer.mode.dropdownbase");
            BarModel.RegisterDropDownItemButton("reporting.switch.to.dictation.dropdownitem", "reporting.recognizer.mode.dropdownbase");
            BarModel.RegisterDropDownItemButton("reporting.switch.to.spelling.dropdownitem", "reporting.recognizer.mode.dropdownbase");
            BarModel.RegisterDropDownItemButton("reporting.switch.to.pacs.command.dropdownitem", "reporting.recognizer.mode.dropdownbase");

            // Temporarily set the voice command button as active, so that the ribbon default recognizer will be in Command mode.  Once Speech Manager is 
            // connected, the recognizer mode drop down button will be changed accordingly.
            BarModel.SetChecked("reporting.switch.to.command.dropdownitem", true);

            // Specify which buttons represents which recognizer type.  This will be later used to set the drop down button's menu item 
            // enabled view state.
            initialize_recognizer_ui_map();

            // All mode items start disabled; RecognizerChangedEvent later enables those whose
            // recognizer reports IsAvailable.
            BarModel.SetEnabled("reporting.switch.to.command.dropdownitem", false);
            BarModel.SetEnabled("reporting.switch.to.dictation.dropdownitem", false);
            BarModel.SetEnabled("reporting.switch.to.spelling.dropdownitem", false);
            BarModel.SetEnabled("reporting.switch.to.combined.dropdownitem", false);
            BarModel.SetEnabled("reporting.switch.to.template.command.dropdownitem", false);
            BarModel.SetEnabled("reporting.switch.to.pacs.command.dropdownitem", false);
        }

        public override void InitHandler()
        {
            Log.Notice(PackageID.REPEDIT, "InitHandler() started.");
            base.InitHandler();

            try
            {
                // First we hide all the status bar elements.
                BarModel.SetVisible("status.progress.bar", false);
                BarModel.SetVisible("status.record.indicator", false);
                // Then we resume to make visible the elements that should appear depending on the status group given by the constructor.
                if ((m_statusGroup & enStatusGroup.Microphone) != 0)
                {
                    BarModel.SetVisible("status.progress.bar", true);
                    BarModel.SetVisible("status.record.indicator", true);
                }
                if ((m_statusGroup & enStatusGroup.VoiceCommands) != 0)
                {
                    // If Speech is null at this point, the voice command events are not
                    // subscribed, and nothing in this class subscribes them later.
                    if (AudioFactory.Instance.Speech != null)
                    {
                        AudioFactory.Instance.Speech.OnCommandText += new CommandTextHandler(Speech_OnCommandText);
                        AudioFactory.Instance.Speech.RecognizerChangedEvent += new RecognizerTypeHandler(Speech_RecognizerChangedEvent);
                    }
                    else
                    {
                        Log.Warning(PackageID.REPEDIT, "Init AudioFactory.Instance.Speech un-initialized, cannot register voice command events");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and InitHandler returns early, so the rest of the setup
                // and the ended notice are skipped.
                Infra.Log.Error(PackageID.REPEDIT, "Init failed", ex);
                return;
            }

            Log.Notice(PackageID.REPEDIT, "InitHandler() ended.");
        }

        public ApplicationStatusManager(enStatusGroup statusGroup, UI_IUI ui)
        {
            m_UI = ui;
            m_statusGroup = statusGroup;

            // The listener is registered in the constructor, not in InitHandler, and StateChanged
            // is called once right away with the current state; StateChanged does nothing in this
            // class.
            m_uiStates = new WLLib.WL_UIStatesClass();
            if ((m_statusGroup & enStatusGroup.ApplicationFocus) != 0)
            {
                m_uiStates.RegisterListener(this);
                StateChanged(m_uiStates.state);
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the explicit path removes subscriptions. When the finalizer calls it with
        /// isExplicit false, nothing is touched.
        /// </summary>
        protected virtual void Dispose(bool isExplicit)
        {
            if (isExplicit)
            {
                try
                {
                    if ((m_statusGroup & enStatusGroup.Microphone) != 0)
                    {
                        if ((RepContext.Instance.dictationState == DictationState.Recording) && (AudioFactory.Instance != null))
                        {
                            AudioFactory.Instance.Recorder.VolumeEvent -= new VolumeEventHandler(Recorder_VolumeEvent);
                        }
                    }
                    if ((m_statusGroup & enStatusGroup.VoiceCommands) != 0)
                    {
                        if (AudioFactory.Instance.Speech != null)
                        {
                            AudioFactory.Instance.Speech.OnCommandText -= new CommandTextHandler(Speech_OnCommandText);
                            AudioFactory.Instance.Speech.RecognizerChangedEvent -= new RecognizerTypeHandler(Speech_RecognizerChangedEvent);
                        }
                    }
                    if ((m_statusGroup & enStatusGroup.ApplicationFocus) != 0)
                    {
                        m_uiStates.UnRegisterListener(this);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions raised during cleanup are logged and not rethrown.
                    Log.Error(PackageID.REPEDIT, "Dispose failed", ex);
                }
            }
        }

        ~ApplicationStatusManager()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Write-only: each assignment posts the text to the status bar through Wnd_UiServices, and
        /// there is no getter.
        /// </summary>
        public string applicationStatus
        {
            set 
            {
                Talredex.Wnd_UiServices.Instance.ShowStatusBarMsg(value, 5000);
            }
        }

        public void StateChanged(WL_ApplicationState state)
        {
        }

        public void OperationStarted(WL_OperationType op)
        {
            // WL_UIStates turns the operation type into display text, which is put into the
            // localized started-message format.
            string opName = m_uiStates.OperationTypeToString(op);
            this.applicationStatus = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_STATUS_STARTED_FORMAT"), opName);
        }

        public void OperationFinished(WL_OperationType op, int bSuccess, int reason_code, string reason_str)
        {
            // Only these six operation types report completion. On success the localized success
            // text is shown. On failure, only reason_code 5 shows reason_str, and any other code
            // leaves the status bar as it was.
            switch (op)
            {
                case WL_OperationType.WL_OP_BATCH_IMPORT:
                case WL_OperationType.WL_OP_IMPORT_THEN_GO:
                case WL_OperationType.WL_OP_SEND_FILE:
                case WL_OperationType.WL_OP_IMPORT:
                case WL_OperationType.WL_OP_VIEW_REPORT:
                case WL_OperationType.WL_OP_PRINT:
                {
                    string opName = m_uiStates.OperationTypeToString(op);
                    if (Convert.ToBoolean(bSuccess))
                    {
                        this.applicationStatus = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_OPERATION_SUCCESS"), opName);
                    }
                    else
                    {
                        if (reason_code == 5)
                            this.applicationStatus = reason_str;

                    }
                }
                break;

                default:
                    break;
            }
        }

        public void InitializationFinished()
        {
            // ignored
        }


        #region --  Speech Methods --

        /// <summary>
        /// Combined and TemplateCommand are mapped as well, so their items are checked, shown and
        /// hidden like the others.
        /// </summary>
        private void initialize_recognizer_ui_map()
        {
            m_RcgUiMap[RecognizerType.Command] = "reporting.switch.to.command.dropdownitem";
            m_RcgUiMap[RecognizerType.Dictation] = "reporting.switch.to.dictation.dropdownitem";
            m_RcgUiMap[RecognizerType.PACSCommand] = "reporting.switch.to.pacs.command.dropdownitem";
            m_RcgUiMap[RecognizerType.Spelling] = "reporting.switch.to.spelling.dropdownitem";
            m_RcgUiMap[RecognizerType.TemplateCommand] = "reporting.switch.to.template.command.dropdownitem";
            m_RcgUiMap[RecognizerType.Combined] = "reporting.switch.to.combined.dropdownitem";            
        }

        // -----------------------------------------------------------------------------
        // FUNCTION: RecognizerChangedEvent
        // PURPOSE : Called when speech manager changes the recognizer.
        // -----------------------------------------------------------------------------
        private void RecognizerChangedEvent(object sender, RecognizerEventArgs args)
        {
            Log.Debug(PackageID.REPEDIT, "RecognizerChangedEvent Started.");
            try
            {
                // Starts empty. TryGetValue sets it to null when the new type has no entry, which
                // is why the later check covers both null and empty.
                string activatedButton = string.Empty;
                if (m_RcgUiMap.TryGetValue(args.recognizerType, out activatedButton))
                {
                    Log.Debug(PackageID.REPEDIT, string.Format("RecognizerChangedEvent activate button = {0} rcg type = {1}", activatedButton, args.recognizerType));

                    // The status text uses the localized label behind the item's text key, not the
                    // raw item id.
                    string tag = LanguageSupport.Instance.GetTextKeyFromTag(activatedButton);
                    string tagText = LanguageSupport.Instance.GetString(tag);

                    applicationStatus = string.Format(LanguageSupport.Instance.GetGeneralString("IDS_REP_STATUS_SPEECH_MSG_FORMAT"),
                                                      tagText);

                }

                string currentlyVisibleButton;
                // Goes through every recognizer the engine reports, so the item of a recognizer
                // that became unavailable is both hidden and disabled. Types without an entry in
                // the map are skipped.
                foreach (IRecognizer rcg in AudioFactory.Instance.Speech.Recognizers)
                {
                    if (m_RcgUiMap.TryGetValue(rcg.Type, out currentlyVisibleButton))
                    {
                        Log.Debug(PackageID.REPEDIT, string.Format("RecognizerChangedEvent button = {0} rcg type = {1} available = {2}", currentlyVisibleButton, rcg.Type, rcg.IsAvailable));
                        // Attempt to show and  enable the current button.  If this recognizer is unavailable the items will both be hidden and disabled
                        BarModel.SetVisible(currentlyVisibleButton, rcg.IsAvailable);
                        BarModel.SetEnabled(currentlyVisibleButton, rcg.IsAvailable);
                    }
                }

                string deActivatedButton;
                // The old item is unchecked before the new one is checked. When the old and new
                // types are the same, for example Command to Command, the item therefore ends up
                // checked.
                if (m_RcgUiMap.TryGetValue(args.oldRecognizerType, out deActivatedButton))
                {
                    BarModel.SetChecked(deActivatedButton, false);
                }

                
                if(activatedButton != null && activatedButton != string.Empty)
                {
                    BarModel.SetChecked(activatedButton, true);
                }


            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Speech_RecognizerChangedEvent failed", ex);
            }
            Log.Debug(PackageID.REPEDIT, "RecognizerChangedEvent Finished.");
        }

        /// <summary>
        /// Event sink for the speech engine. The args are reposted through Producer instead of
        /// being handled here; HandleCommand is where they are routed to RecognizerChangedEvent.
        /// </summary>
        private void Speech_RecognizerChangedEvent(object sender, RecognizerEventArgs args)
        {
            this.Producer.ProduceCommand(sender, args);
        }

        private void CommandTextEvent(object sender, CommandTextEventArgs args)
        {
            try
            {
                applicationStatus = args.CommandText;
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Speech_OnCommandText failed to set command text", ex);
            }
        }

        /// <summary>
        /// Reposted the same way; the text reaches CommandTextEvent only through HandleCommand, and
        /// only when VoiceCommands is set.
        /// </summary>
        private void Speech_OnCommandText(object sender, CommandTextEventArgs args)
        {
            this.Producer.ProduceCommand(sender, args);
        }

        private void VolumeEvent(object sender, VolumeEventArgs args)
        {
            try
            {
                // NewVolume is passed to the bar as it is, with no scaling.
                BarModel.SetProgressBarValue("status.progress.bar", args.NewVolume);
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "Recorder_VolumeEvent failed to set volume", ex);
            }
        }
        /// <summary>
        /// Reposted through Producer; this sink is subscribed only while dictation is in the
        /// Recording state.
        /// </summary>
        private void Recorder_VolumeEvent(object sender, VolumeEventArgs args)
        {
            this.Producer.ProduceCommand(sender, args);
        }

        private void RepContext_StateChanged(object sender, DictationStateEventArgs args)
        {
            try
            {
                // Entering Recording subscribes to recorder volume and enables the indicator; any
                // other state unsubscribes, sets the bar to zero and disables the indicator. The
                // flag keeps subscribe and unsubscribe paired, so two Recording notices in a row
                // add the handler once. When Recorder is null, the subscription is skipped but the
                // indicator still changes.
                if (args.NewState == DictationState.Recording)
                {
                    if ((AudioFactory.Instance.Recorder != null) && !m_bRegisteredVolumeEvent)
                    {
                        AudioFactory.Instance.Recorder.VolumeEvent += new VolumeEventHandler(Recorder_VolumeEvent);
                        m_bRegisteredVolumeEvent = true;
                    }
                    BarModel.SetEnabled("status.record.indicator", true);
                }
                else
                {
                    if ((AudioFactory.Instance.Recorder != null) && m_bRegisteredVolumeEvent)
                    {
                        AudioFactory.Instance.Recorder.VolumeEvent -= new VolumeEventHandler(Recorder_VolumeEvent);
                        m_bRegisteredVolumeEvent = false;
                        // The bar is reset only when a subscription was actually removed, so it
                        // keeps its value when there was nothing to remove.
                        BarModel.SetProgressBarValue("status.progress.bar", 0);
                    }
                    BarModel.SetEnabled("status.record.indicator", false);
                }
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "RepContext_StateChanged failed to set state", ex);
            }
        }

        #endregion
    }
}
