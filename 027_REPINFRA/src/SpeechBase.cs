using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace REPINFRA
{
    /// <summary>
    ///   All speech classes must derive from 
    ///   this class
    /// </summary>
    public abstract class SpeechBase : MarshalByRefObject, ISpeech, IRecorder
    {
        #region Variables

        /// <summary>
        /// Shared with the host; SetState writes the dictation state into it, and Record, Stop,
        /// Play and the winding methods read it back to decide whether a call is allowed.
        /// </summary>
        protected IRepContext m_context;

        protected string m_userId;

        protected ITemplateContainer m_templateContainer;

        protected ITemplateContainer m_autoTextsContainer;

        protected bool m_bProtectedWindowDuringDictation = false;

        /// <summary>
        /// Marshalling target for every fire* method and for Hold and Resume. It is the form passed
        /// to Init, or a hidden control created by InitInBackground, and it must be set before any
        /// event is raised from a worker thread.
        /// </summary>
        private Control m_control;

        protected bool m_bBackgroundSession = false;

        /// <summary>
        /// While true, Record, Play, FastForward and FastRewind throw PlaybackActionsHeldException.
        /// Stop is not blocked by it. Only Hold and Resume change it, and both do so on the
        /// control's thread.
        /// </summary>
        protected bool m_bHoldPlaybackActions;

        /// <summary>
        /// Set only after init has returned, so an init that throws leaves the object uninitialized
        /// and a later Init call tries again. InitInBackground never sets it.
        /// </summary>
        private bool m_bInitialized = false;

        /// <summary>
        /// Stays -1 unless InitInBackground supplies a value.
        /// </summary>
        protected int m_iPreferredProcessor = -1;

        #endregion //Variables

        #region Abstracts

        public abstract int PreferredProcesser
        {
            get;
        }

        /// <summary>
        ///     Inits the speech recognition engine.
        /// </summary>
        public abstract void init(bool bForceInProcess);


        public abstract void init_in_background();

        /// <summary>
        ///    Used to close the current speech engine session.
        /// </summary>
        ///
        /// <remarks>
        ///    This should not be used in the main thread, if the 
        ///    application shouldn't wain until the speech engine
        ///    is closed.
        /// </remarks>
        public abstract void Close();


        /// <summary>
        ///    Used to load templates in dictation mode.
        /// </summary>
        protected abstract void load_templates();

        /// <summary>
        ///    Used to load templates in dictation mode.
        /// </summary>
        /// 
        /// <remarks>
        ///    Called when a template container has been loaded.
        /// </remarks>
        protected abstract void load_templates(ITemplateContainer container);

        /// <summary>
        ///   Used to add new templates.
        /// </summary>
        protected abstract void TemplateAdded(ITemplateContainer template_container, ITemplate template_obj);

        /// <summary>
        ///   Used to delete templates.
        /// </summary>
        protected abstract void TemplateDeleted(ITemplateContainer template_container, ITemplate template_obj);

        /// <summary>
        ///   Used to move templates.
        /// </summary>
        protected abstract void TemplateMoved(ITemplateContainer template_container, ITemplate template_obj, ITemplate old_template);

        /// <summary>
        ///   Creates an ISpeechDocument
        /// </summary>
        /**
        * @param text_document
        *    The returned ISpeechDocument instance will be attached to this IDocument
        * @return 
        *    Returns the created ISpeechDocument.
        */ 
        public abstract ISpeechDocument CreateDocument(IDocument text_document);

        /// <summary>
        ///   Creates an ISpeechDocument with existing data attached.
        /// </summary>
        /**
        * @param text_document
        *    A IDocument instance that the returned ISpeechDocument instance will be attached to.
        * @param wav_data
        *    Audio data. 
        * @param sync_data
        *    Synchonization data.
        * @param meta_data 
        *    Metadata packet.
        * @param openMode
        *    The mode in which the document is opened.
        * @return 
        *    Returns the created ISpeechDocument.
        */ 
        public abstract ISpeechDocument CreateDocument(IDocument text_document, Infra.RawData wav_data,
                                                Infra.RawData sync_data, Infra.RawData meta_data,
                                                DocumentOpenMode openMode);

        /// <summary>
        ///   Deserializes a report transaction into a speech document and a text document.
        /// </summary>
        /**
        * @param document_editor
        *    the current IEditor instance that contains the IDocument instance.
        * @param path 
        *    the path and filename of the report transaction.
        * @param tagReplacers
        *    the tag replacers to apply.
        * @param speech_document
        *    the out"ed ISpeechDocument instance.
        * @param document
        *    the out"ed IDocument instance.
        * @param documentEncrypted
        *    Whether the document is encrypted.
        */ 
        public abstract Infra.Status Deserialize(IEditor document_editor,
                                                 string path,
                                                 Dictionary<TagReplacerType, ITagReplacer> tagReplacers,
                                                 out ISpeechDocument speech_document,
                                                 out IDocument document,
                                                 bool documentEncrypted);

        /// <summary>
        ///   Deserializes the report transaction from the given location.
        /// </summary>
        /**
        *  @param from_path 
        *    The path of the location for the report transaction
        */ 
        public abstract  Infra.Status Deserialize(string from_path, out Infra.RawData textData, out Infra.RawData audioData, out Infra.RawData syncData, out Infra.RawData metaData, bool bTransactionEncrypted);



        /// <summary>
        ///   Retrieves the name of the text file.
        /// </summary>
        /**
        * @param path 
        *    The path of the location for the report transaction as a string
        */
        public abstract string GetTextFileName(string path);

        /// <summary>
        ///   Retrieves the name of the audio file
        /// </summary>
        /**
        * @param path 
        *    The path of the location for the report transaction as a string
        */
        public abstract string GetAudioFileName(string path);

        /// <summary>
        ///   Retrieves the name of the synchronization file
        /// </summary>
        /**
        * @param path 
        *    The path of the location for the report transaction as a string
        */
        public abstract string GetSyncFileName(string path);

        #region Properties

        /// <summary>
        ///   Gets or sets the active ISpeechDocument instance.
        /// </summary>
        public abstract ISpeechDocument ActiveDocument {get; set;}

        /// <summary>
        ///   Gets or sets the active IRecognizer instance.
        /// </summary>
        public abstract IRecognizer ActiveRecognizer {get; set;}


        public abstract bool InitialTrainingPerformed {get; set;}
        public abstract InitialTrainingEventArgs StartInitialTraining(string userId, int ParentWindow);

        /// <summary>
        ///   Move cursor to the next field
        /// </summary>
        public abstract void NextField();

        /// <summary>
        ///   Move cursor to the previous field
        /// </summary>
        public abstract void PreviousField();

        /// <summary>
        ///   Move cursor alternately between field start and end.
        /// </summary>
        public abstract void ToggleField();

        /// <summary>
        ///   Reset the current replace selection.
        /// </summary>
        public abstract void ScratchThat();

        public abstract IUnprocessedAudio UnprocessedAudio
        {
            get;
        }

        #endregion //Properties

        #region Methods

        /// <summary>
        ///   Gets the supported languages.
        /// </summary>
        /**
        * @return 
        *    An array of strings or null
        */ 
        public abstract string[] GetSupportedLanguages();

        /// <summary>
        ///   Translates a language id to a language name.
        /// </summary>
        /**
        * @param language_id
        *    A language id as integer
        * @return 
        *    A language name as string 
        */ 
        public abstract string TranslateLanguageID(int language_id);

        /// <summary>
        ///   Translates a language name to a language id
        /// </summary>
        /**
        * @param language_id
        *    A language name as string
        * @return 
        *    A language id as integer
        */
        public abstract int TranslateToLanguageID(string language_id);

        /// <summary>
        ///   Indicates if training is possible.
        /// </summary>
        public abstract bool IsTrainingPossible
        {
            get;
        }

        /// <summary>
        ///   Shows the train window.
        /// </summary>
        /**
        * @param parentWindowHandle
        *    Handle of the parent window, can be 0.
        */ 
        public abstract void Train(int parentWindowHandle);

        /// <summary>
        /// Title of the Accuracy Training Dialog
        /// </summary>
        public abstract string AccuracyTrainerWindowTitle
        {
            get;
        }

        /// <summary>
        /// Flag for if accuracy training has been enabled for this Reporting installation
        /// </summary>
        public abstract bool IsAccuracyTrainingEnabled
        {
            get;
        }

        /// <summary>
        /// Network Synchronization manager
        /// </summary>
        public abstract INetworkSynchronizationManager SynchronizationManager
        {
            get;
        }

        /// <summary>
        /// Offline Synchronization manager
        /// </summary>
        public abstract IOfflineSynchronizationManager OfflineSynchronizationManager
        {
            get;
        }

        protected abstract void open_session();

        protected abstract void close_session();

        public abstract void ActivateRecognizer(RecognizerType recognizer_type);

        public abstract ICollection<IRecognizer> Recognizers
        {
            get;
        }

        public abstract void ActivateDefaultDictationRecognizer();

        public abstract void ActivateDefaultCommandRecognizer();

        public abstract void SetReplaceTemplateCompleted(bool bSuccess);

        protected abstract void deactivate_recognizer();

        public abstract bool ProtectWindowDuringDictation
        {
            get;
        }
        #endregion //Methods

        #endregion //Abstracts

        #region Listeners and connections to abstracts

        /// <summary>
        /// Adds and in-place changes both go to TemplateAdded, so TemplateAdded has to work as an
        /// upsert. A failure in the derived handler is logged and swallowed, so the container's
        /// event sender never sees it. Other ListChangedType values are ignored.
        /// </summary>
        private void templateContainer_ContainerChanged(object sender, TemplateContainerChangedArgs e)
        {
            // The sender must be the ITemplateContainer that raised the event; any other sender
            // fails this cast.
            ITemplateContainer container = (ITemplateContainer) sender;    
  
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                case ListChangedType.ItemChanged:
                    try
                    {
                        TemplateAdded(container, (ITemplate)e.Template);
                    }
                    catch (Exception ex)
                    {
                        Infra.Log.Error(Infra.PackageID.SPEECH, "templateContainer_ListChanged failed to update added template.", ex);
                    }
                    break;
                case ListChangedType.ItemDeleted:
                    try
                    {
                        TemplateDeleted(container, (ITemplate)e.Template);
                    }
                    catch (Exception ex)
                    {
                        Infra.Log.Error(Infra.PackageID.SPEECH, "templateContainer_ListChanged failed to update delete template.", ex);
                    }
                    break;
                case ListChangedType.ItemMoved:
                    try
                    {
                        TemplateMoved(container, (ITemplate)e.Template, (ITemplate)e.OldTemplate);
                    }
                    catch (Exception ex)
                    {
                        Infra.Log.Error(Infra.PackageID.SPEECH, "templateContainer_ListChanged failed to update move template.", ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Raised by either container once it has loaded, and hands that specific container to the
        /// derived loader.
        /// </summary>
        private void templateContainer_containerLoaded(object sender, EventArgs e)
        {
            load_templates((ITemplateContainer)sender);
        }

        #endregion //Listeners and connections to abstracts

        #region Events and Delegate

        protected enum enCommandTarget { Internal, Document, Application };
        
        public event CommandTextHandler OnCommandText;

        public event ReportingEventHandler OnCommand;

        public event RecognizerTypeHandler RecognizerChangedEvent;

        public event ErrorHandler OnError;

        public event WarningHandler OnWarning;
       
        public event InitialTrainingEndedHandler InitialTrainingEnded;

        public event OpenSessionEventHandler OpenSessionCompleteEvent;

        public event SpeechAsyncEventHandler CloseSessionCompleteEvent;

        public event SpeechAsyncEventHandler CreateDocumentCompleteEvent;

        public event SynchronizationProgressHandler OpenSessionProgressEvent;
       

        #endregion

        #region Implements ISpeech

        /// <summary>
        /// Runs only once; later calls, even with a different context or form, are ignored. The
        /// context has to be stored before SetState, because SetState writes through m_context.
        /// </summary>
        public void Init(IRepContext context, string userId, Form form, bool bForceInProcess)
        {
            if (!m_bInitialized)
            {
                m_context = context;

                SetState(DictationState.Uninitialized);

                m_userId = userId;

                // The cast means form must be a Control. A null form is stored as null, and
                // InvokeRequired would then throw on first use.
                m_control = (Control)form;

                // The derived init runs after context, user and control are set, so it can raise
                // events and change state.
                this.init(bForceInProcess);

                m_bInitialized = true;
            }
        }

        public void InitSpeech(IRepContext context, string userId, Form form)
        {
            Init(context, userId, form, false);
        }

        public void InitSpeech(IRepContext context, string user_id, Form form, bool bForceInProcess)
        {
            Init(context, user_id, form, bForceInProcess);
        }

        /// <summary>
        ///   Init the speech engine in background
        /// </summary>
        /// 
        /// <remarks> 
        ///    The method is most like the previous method, but also creates a
        ///    invisible background control.
        /// </remarks> 
        /**
        * @param context
        *    The runtime context of the reporting engine instance.
        * @param userId 
        *    An identifier to store user and user profile specific information.
        * @param preferredProcessor
        *    An integer to indicate which processor to attempt to use for recognition
        */ 
        public void InitInBackground(IRepContext context, string userId, int preferredProcessor)
        {
            // Unlike Init, this does not check or set m_bInitialized, so every call reinitializes,
            // and IsInitialized stays false afterwards.
            m_context = context;

            SetState(DictationState.Uninitialized);

            m_userId = userId;

            m_bBackgroundSession = true;

            m_iPreferredProcessor = preferredProcessor;

            // A hidden control replaces the form. CreateControl forces its handle to be created on
            // the calling thread, so that BeginInvoke and InvokeRequired have a thread to marshal
            // to.
            m_control = new Control();

            m_control.CreateControl();

            this.init_in_background();
        }

        /// <summary>
        ///   Returns the active user
        /// </summary>
        public string User
        {
            get
            {
                return m_userId;
            }
        }

        /// <summary>
        ///   Opens a speech session and listens to changes of the template containers.
        /// </summary>
        public void OpenSession(ITemplateContainer templates, ITemplateContainer autoTexts)
        {
            // Both containers must be non-null. They are dereferenced after open_session has
            // already run.
            Infra.Log.Debug(Infra.PackageID.SPEECH, "OpenSession() started.");

            m_autoTextsContainer = autoTexts;

            m_templateContainer = templates;

            // The session is opened before the handlers are subscribed, so load or change events
            // raised during open_session are not forwarded. Each call adds the handlers again and
            // never removes them, so reopening on the same containers delivers every event more
            // than once.
            open_session();

            m_autoTextsContainer.containerLoaded += new EventHandler(templateContainer_containerLoaded);
            m_templateContainer.containerLoaded += new EventHandler(templateContainer_containerLoaded);

            m_autoTextsContainer.ContainerChanged += new ContainerChangedEventHandler(templateContainer_ContainerChanged);
            m_templateContainer.ContainerChanged += new ContainerChangedEventHandler(templateContainer_ContainerChanged);

            Infra.Log.Debug(Infra.PackageID.SPEECH, "Open Session() exit");
        }

        public void CloseSession()
        {
            Infra.Log.Debug(Infra.PackageID.SPEECH, "CloseSession() entered");

            // The state is reset to Uninitialized only after close_session returns. If
            // close_session throws, the previous state stays in place.
            close_session();

            SetState(DictationState.Uninitialized);

            Infra.Log.Debug(Infra.PackageID.SPEECH, "CloseSession() exit");
        }

        public void DeactivateRecognizer()
        {
            Infra.Log.Debug(Infra.PackageID.SPEECH, "DeactivateRecognizer() entry");

            deactivate_recognizer();

            Infra.Log.Debug(Infra.PackageID.SPEECH, "DeactivateRecognizer() exit");
        }

        #endregion //Implements ISpeech

        #region Private Methods

        /// <summary>
        /// m_context must be set first; it is null until Init or InitInBackground has run.
        /// </summary>
        protected void SetState(DictationState newState)
        {
            this.m_context.dictationState = newState;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        ///     Fires the command text events to the registered listeners.
        /// </summary>
        protected void fireCommandTextEvent(CommandTextEventArgs args)
        {
            // Returns early when nobody is listening, before any marshalling. Calls from other
            // threads are re-posted to the control's thread with BeginInvoke and do not wait, so
            // args must stay valid until that thread handles them.
            if (this.OnCommandText == null) return;

            if (this.InvokeRequired)
            {
                fireCommandTextEventDelegate d = new fireCommandTextEventDelegate(this.fireCommandTextEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.OnCommandText(this, args);
            }
        }

        /// <summary>
        ///     Fires the command events to the registered listeners.
        /// </summary>
        protected void fireCommandEvent(BaseEventArgs args)  
        {
            if (this.OnCommand == null) return; 

            if (this.InvokeRequired)
            {
                fireCommandEventDelegate d = new fireCommandEventDelegate(this.fireCommandEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                // Listeners are not called directly here; Commands.HandleCommand dispatches them.
                Commands.HandleCommand(this.OnCommand, this, args);
            }
        }

        /// <summary>
        ///     Fires the recognizer events to the registered listeners.
        /// </summary>
        protected void fireRecognizerEvent(RecognizerEventArgs args)
        {
            if (this.RecognizerChangedEvent == null) return;

            if (this.InvokeRequired)
            {
                fireRecognizerEventDelegate d = new fireRecognizerEventDelegate(this.fireRecognizerEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.RecognizerChangedEvent(this, args);
            }
        }

        /// <summary>
        ///     Fires the error events to the registered listeners.
        /// </summary>
        protected void fireErrorEvent(SpeechErrorEventArgs args)
        {
            if (this.OnError == null) return;

            if (this.InvokeRequired)
            {
                fireErrorEventDelegate d = new fireErrorEventDelegate(this.fireErrorEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.OnError(this, args);
            }
        }

        /// <summary>
        ///     Fires the warning events to the registered listeners.
        /// </summary>
        protected void fireWarningEvent(SpeechWarningEventArgs args)
        {
            if (this.OnWarning == null) return;

            if (this.InvokeRequired)
            {
                fireWarningEventDelegate d = new fireWarningEventDelegate(this.fireWarningEvent);
                BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.OnWarning(this, args);
            }
        }

        /// <summary>
        ///     Fires the initial training ended events to the registered listeners.
        /// </summary>
        protected void fireInitialTrainingEnded(InitialTrainingEventArgs args)
        {
            // This one is always raised on the caller's thread and never marshalled, unlike the
            // other fire* methods.
            if (this.InitialTrainingEnded != null)
            {
                this.InitialTrainingEnded(this, args);
            }
        }

        /// <summary>
        ///     Fires the buffer events to the registered listeners.
        /// </summary>
        protected void fireBufferEvent(BufferEventArgs args)
        {
            if (this.BufferEvent == null) return;

            if (this.InvokeRequired)
            {
                fireBufferEventDelegate d = new fireBufferEventDelegate(this.fireBufferEvent);
                BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.BufferEvent(this, args);
            }
        }

        /// <summary>
        ///     Fires the recorded volume events to the registered listeners.
        /// </summary>
        protected void fireVolumeEvent(VolumeEventArgs args)
        {
            if (this.VolumeEvent == null) return;

            if (this.InvokeRequired)
            {
                fireVolumeEventDelegate d = new fireVolumeEventDelegate(this.fireVolumeEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.VolumeEvent(this, args);
            }
        }

        /// <summary>
        ///     Fires the recorder state events to the registered listeners.
        /// </summary>
        protected void fireStateEvent(RecorderStateEventArgs args)
        {
            if (this.StateEvent == null) return;

            if (this.InvokeRequired)
            {
                fireStateEventDelegate d = new fireStateEventDelegate(this.fireStateEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.StateEvent(this, args);
            }
        }

        /// <summary>
        ///     Fires the recorder error events to the registered listeners.
        /// </summary>
        protected void fireRecorderErrorEvent(RecorderErrorEventArgs args)
        {
            if (this.ErrorEvent == null) return;

            if (this.InvokeRequired)
            {
                fireRecorderErrorEventDelegate d = new fireRecorderErrorEventDelegate(this.fireRecorderErrorEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.ErrorEvent(this, args);
            }
        }

        protected void fireOpenSessionCompleteEvent(OpenSessionEventArgs args)
        {
            if (this.OpenSessionCompleteEvent == null) return;

            if (this.InvokeRequired)
            {
                // fireSpeechEventArgsDelegate is declared with OpenSessionEventArgs; the close and
                // create-document methods are posted through fireSpeechAsyncEventArgsDelegate.
                fireSpeechEventArgsDelegate d = new fireSpeechEventArgsDelegate(this.fireOpenSessionCompleteEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.OpenSessionCompleteEvent(this, args);
            }
        }

        protected void fireOpenSessionProgressEvent(int progress_counter)
        {
            if (this.OpenSessionProgressEvent == null) return;

            if (this.InvokeRequired)
            {
                // Progress counters are posted without waiting, so listeners can get them after
                // the completion event if that one is raised synchronously.
                SynchronizationProgressHandler d = new SynchronizationProgressHandler(this.fireOpenSessionProgressEvent);
                this.BeginInvoke(d, new object[] { progress_counter });
                return;
            }
            else
            {
                OpenSessionProgressEvent(progress_counter);
            }
        }

        protected void fireCloseSessionCompleteEvent(SpeechAsyncEventArgs args)
        {
            if (this.CloseSessionCompleteEvent == null) return;

            if (this.InvokeRequired)
            {
                fireSpeechAsyncEventArgsDelegate d = new fireSpeechAsyncEventArgsDelegate(this.fireCloseSessionCompleteEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.CloseSessionCompleteEvent(this, args);
            }
        }

        protected void fireCreateDocumentCompleteEvent(SpeechAsyncEventArgs args)
        {
            if (this.CreateDocumentCompleteEvent == null) return;

            if (this.InvokeRequired)
            {
                fireSpeechAsyncEventArgsDelegate d = new fireSpeechAsyncEventArgsDelegate(this.fireCreateDocumentCompleteEvent);
                this.BeginInvoke(d, new object[] { args });
                return;
            }
            else
            {
                this.CreateDocumentCompleteEvent(this, args);
            }
        }

        /// <summary>
        /// Callback used to close the document; does nothing by default.
        /// </summary>
        protected virtual void CloseDocumentAsyncCallback()
        {
        }

        #endregion

        #region Distinct windows thread handling (InvokeRequired, Invoke, BeginInvoke)

        /// <summary>
        /// Throws if no control has been set up by Init or InitInBackground.
        /// </summary>
        protected bool InvokeRequired
        {
            get
            {
                return m_control.InvokeRequired;
            }
        }

        protected IAsyncResult BeginInvoke(Delegate method)
        {
            return m_control.BeginInvoke(method);
        }

        protected IAsyncResult BeginInvoke(Delegate method, params object[] args)
        {
            return m_control.BeginInvoke(method, args);
        }

        protected object Invoke(Delegate method)
        {
            return m_control.Invoke(method);
        }

        protected object Invoke(Delegate method, params object[] args)
        {
            return m_control.Invoke(method, args);
        }

        protected int Handle
        {
            get
            {
                // ToInt32 throws OverflowException in a 64-bit process when the handle value does
                // not fit in 32 bits.
                return m_control.Handle.ToInt32();
            }
        }

        #endregion
        
        #region Definition of infinite lifetime to ensure that the Object won't take a provided nap after 5 Minutes master session activity

        /// <summary>
        /// Overrides the implementation of obj's LifeTimeService to return null and
        /// therefore make the object infinitly lived
        /// </summary>
        /// <returns>null</returns>
        public override Object InitializeLifetimeService()
        {
            // A null lease makes the remoting object live forever, so remote clients can keep
            // using it across long idle gaps; it is never collected while the domain lives.
            return null;
        }

        #endregion

        #region Asynce Deleagtes

        private delegate void HoldResumeHandler();
        private delegate void fireCommandTextEventDelegate(CommandTextEventArgs  args);
        private delegate void fireCommandEventDelegate(BaseEventArgs  args);
        private delegate void fireRecognizerEventDelegate(RecognizerEventArgs args);
        private delegate void fireErrorEventDelegate(SpeechErrorEventArgs args);
        private delegate void fireWarningEventDelegate(SpeechWarningEventArgs args);
        private delegate void fireInitialTrainingEndedDelegate(InitialTrainingEventArgs args);
        private delegate void fireBufferEventDelegate(BufferEventArgs args);
        private delegate void fireVolumeEventDelegate(VolumeEventArgs args);
        private delegate void fireStateEventDelegate(RecorderStateEventArgs args);
        private delegate void fireRecorderErrorEventDelegate(RecorderErrorEventArgs args);
        private delegate void fireSpeechEventArgsDelegate(OpenSessionEventArgs args);
        private delegate void fireSpeechAsyncEventArgsDelegate(SpeechAsyncEventArgs args);

        #endregion

        #region IRecorder Implementation

        public void InitRecorder(IRepContext context, string userId, Form form)
        {
            Init(context, userId, form, false);
        }

        public void Hold()
        {
            Infra.Log.Debug(Infra.PackageID.SPEECH, "Hold() entered");
            
            if (this.InvokeRequired)
            {
                // Invoke is synchronous here, unlike the fire* methods, so the hold is in force
                // when Hold returns. The exit log line runs only on the control's thread.
                this.Invoke(new HoldResumeHandler(this.Hold));
                return;
            }
            else
            {
                m_bHoldPlaybackActions = true;
            }

            Infra.Log.Debug(Infra.PackageID.SPEECH, "Hold() exit");
        }

        public void Resume()
        {
            Infra.Log.Debug(Infra.PackageID.SPEECH, "Resume() entered");
            
            if (this.InvokeRequired)
            {
                this.Invoke(new HoldResumeHandler(this.Resume));
                return;
            }
            else
            {
                if (m_bHoldPlaybackActions)
                {
                    m_bHoldPlaybackActions = false;
                }
            }
            
            Infra.Log.Debug(Infra.PackageID.SPEECH, "Resume() exit");
        }

        public void Record()
        {
            // The hold is checked before the state, so a held recorder reports
            // PlaybackActionsHeldException whatever state it is in.
            if (m_bHoldPlaybackActions)
            {
                Infra.Log.Debug(Infra.PackageID.SPEECH, "Record() on hold");
                throw (new PlaybackActionsHeldException());
            }

            // Recording may start only from Idle or Initialized; any other state, Uninitialized
            // included, throws.
            if (m_context.dictationState != DictationState.Idle &&
                m_context.dictationState != DictationState.Initialized)
            {
                throw (new InvalidStateException(m_context.dictationState));
            }

            record();
        }

        protected abstract void record();

        public void Stop()
        {
            Infra.Log.Debug(Infra.PackageID.SPEECH, "Stop() entered");

            // The state check only applies when intermediateState is Initialized; otherwise stop()
            // is called in any state.
            if (m_context.intermediateState == DictationState.Initialized)
            {
                if (m_context.dictationState != DictationState.Playing &&
                    m_context.dictationState != DictationState.Winding &&
                    m_context.dictationState != DictationState.Recording)
                {
                    Infra.Log.Debug(Infra.PackageID.SPEECH, "Stop() was entered in invalid state " + m_context.dictationState);
                    throw (new InvalidStateException(m_context.dictationState));
                }
            }

            stop();

            Infra.Log.Debug(Infra.PackageID.SPEECH, "Stop() exit");
        }

        protected abstract void stop();

        public void Play()
        {
            Infra.Log.Debug(Infra.PackageID.SPEECH, "Play() entered");

            if (m_bHoldPlaybackActions)
            {
                Infra.Log.Debug(Infra.PackageID.SPEECH, "Play() on hold");
                throw (new PlaybackActionsHeldException());
            }

            // Same rule as Stop: the state is only checked when intermediateState is Initialized.
            // Play is refused while the recorder is already moving or stopping.
            if (m_context.intermediateState == DictationState.Initialized)
            {
                if (m_context.dictationState == DictationState.Stopping ||
                    m_context.dictationState == DictationState.Winding ||
                    m_context.dictationState == DictationState.Playing ||
                    m_context.dictationState == DictationState.Recording)
                {
                    throw (new InvalidStateException(m_context.dictationState));
                }
            }

            play();

            Infra.Log.Debug(Infra.PackageID.SPEECH, "Play() exit");
        }

        protected abstract void play();

        /// <summary>
        /// Fast forwards the current recording, if required bring to functioning state if state is not active
        /// </summary>
        /// <exception cref="PlaybackActionsHeldException">Thrown if Playback Held Status is Held</exception>
        /// <exception cref="InvalidStateException">Thrown if intermediate state is initialized and state is Stopping, Winding, Playing or Recording</exception>
        public void FastForward()
        {
            if (m_bHoldPlaybackActions)
            {
                Infra.Log.Debug(Infra.PackageID.SPEECH, "FastForward() on hold");
                throw (new PlaybackActionsHeldException());
            }

            // The hold check comes before the entry log line, so a held call logs only "on hold".
            Infra.Log.Debug(Infra.PackageID.SPEECH, "Fwd() entered");

            if (m_context.intermediateState == DictationState.Initialized)
            {
                if (m_context.dictationState == DictationState.Stopping ||
                    m_context.dictationState == DictationState.Winding ||
                    m_context.dictationState == DictationState.Playing ||
                    m_context.dictationState == DictationState.Recording)
                {
                    throw (new InvalidStateException(m_context.dictationState));
                }
            }

            fast_forward();

            Infra.Log.Debug(Infra.PackageID.SPEECH, "Fwd() exit");
        }

        protected abstract void fast_forward();

        /// <summary>
        /// Fast rewinds the current recording, if required bring to functioning state if state is not active
        /// </summary>
        /// <exception cref="PlaybackActionsHeldException">Thrown if Playback Held Status is Held</exception>
        /// <exception cref="InvalidStateException">Thrown if intermediate state is initialized and state is Stopping, Winding, Playing or Recording</exception>
        public void FastRewind()
        {
            if (m_bHoldPlaybackActions)
            {
                Infra.Log.Debug(Infra.PackageID.SPEECH, "FastRewind() on hold");
                throw (new PlaybackActionsHeldException());
            }

            Infra.Log.Debug(Infra.PackageID.SPEECH, "Rwd() entered");

            if (m_context.intermediateState == DictationState.Initialized)
            {
                if (m_context.dictationState == DictationState.Stopping ||
                    m_context.dictationState == DictationState.Winding ||
                    m_context.dictationState == DictationState.Playing ||
                    m_context.dictationState == DictationState.Recording)
                {
                    throw (new InvalidStateException(m_context.dictationState));
                }
            }

            fast_rewind();

            Infra.Log.Debug(Infra.PackageID.SPEECH, "Rwd() exit");
        }

        protected abstract void fast_rewind();

        public abstract void CreateBuffer(string format);

        public abstract void CreateBuffer(Infra.RawData buffer, bool readOnly);

        public abstract void CreateBuffer(string filename, bool readOnly);

        public abstract Infra.RawData GetBuffer();

        public abstract void SaveBuffer(string filename);

        public abstract void CloseBuffer();

        public bool IsOnHold
        {
            get
            {
                return m_bHoldPlaybackActions;
            }
        }

        public abstract string BufferFormat
        {
            get;
        }

        public abstract ICollection<string> Formats
        {
            get;
        }

        public abstract bool BufferReadOnly
        {
            get;
        }

        public abstract void PlayFromTo(int from, int to);

        /// <summary>
        ///     Beginns and StopsBuffer playback, decoding and encoding process.
        /// </summary>
        public event BufferEventHandler BufferEvent;

        public abstract float WindingSpeed
        {
            get;
            set;
        }

        public abstract int BufferLengthPositionInterval
        {
            get;
            set;
        }

        public abstract int BufferLength
        {
            get;
        }

        public abstract int BufferPosition
        {
            get;
            set;
        }

        public abstract void StartBufferEvents();

        public abstract void StopBufferEvents();                

        /// <summary>
        ///     Starts and stops volume processing
        /// </summary>
        public event VolumeEventHandler VolumeEvent;

        public abstract int VolumeInterval
        {
            get;
            set;
        }

        public abstract int Volume
        {
            get;
        }

        public abstract void StartVolumeEvents();

        public abstract void StopVolumeEvents();

        /// <summary>
        /// Indicates whether or not the speech objects is in a usable context
        /// </summary>
        /// 
        /// <remarks>
        ///     The condition expected to be true is that the base object implementing the SpeechBase has called Init()
        /// </remarks>
        public bool IsInitialized
        {
            get
            {
                return m_bInitialized;
            }
        }

        public event StateEventHandler StateEvent;

        public event ResumeEventHandler ResumeEvent;

        public event ErrorEventHandler ErrorEvent;

        public abstract RecordingMode RecordingMode
        {
            get;
            set;
        }

        public abstract bool IsOutProcess
        {
            get;
        }

        public abstract RecorderState State
        {
            get;
        }

        public abstract IAudioWizard AudioWizard
        {
            get;
        }
        #region Unsaved Data
        public abstract bool HasUnsavedData
        {
            get;
            set;
        }
        #endregion

        #endregion //IRecorder Implementation
    }
}
