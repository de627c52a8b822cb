using System;
using System.Runtime.Serialization;
using Infra;
using REPINFRA;
using REPSTOR;

namespace REPEDIT
{
    /// <summary>
    /// Document manager of the speech recognition editor: the report's text document, dictated
    /// into through a speech document that the speech engine creates for it.
    /// </summary>
    [Serializable]
    class DocumentSpeechRecognition : DocumentTyping
    {
        [NonSerialized]
        private ISpeechDocument m_speechDocument;

        public DocumentSpeechRecognition(EditorMode initMode,
                            IEditor editor,
                            Report report,
                            ReportingForm form,
                            IAutoTextTemplateContainer autoTextContainer,
                            string LoadLocalPath,
                            RecoveryHelper recoveryHelper,
                            MultipleAccessionsManager multipleAccessionsManager,
                            IMasterTemplate masterTemplate,
                            IAddendumMasterTemplate addendumMasterTemplate,
                            IPreliminaryMasterTemplate preliminaryMasterTemplate,
                            IMasterTemplateContainer MasterTemplateContainer,
                            enReportingApplicationType applicationType)
            : base(initMode, editor, report, form, autoTextContainer, LoadLocalPath, recoveryHelper,
                   multipleAccessionsManager, masterTemplate, addendumMasterTemplate,
                   preliminaryMasterTemplate, MasterTemplateContainer, applicationType)
        {
            // the editor is told through the handler when the speech document is ready
            m_bAsyncAudioInitialization = true;
        }

        protected DocumentSpeechRecognition(SerializationInfo info, StreamingContext ctxt)
            : base(info, ctxt)
        { }

        /// <summary>The text document's request for the accuracy trainer.</summary>
        public event AccuracyTrainerCalledHandler AccuracyTrainerCalled
        {
            add { if (m_document != null) m_document.AccuracyTrainerCalled += value; }
            remove { if (m_document != null) m_document.AccuracyTrainerCalled -= value; }
        }

        [NonSerialized]
        private InitAudioDocumentHandler m_initAudioDocumentHandler;

        /// <summary>
        /// Asks the engine for the speech document of the text document and makes it the engine's
        /// active document; the engine reports its creation later (CreateDocumentCompleteEvent), and a
        /// failure is reported to the handler.
        /// </summary>
        public override void InitAudioDocument(InitAudioDocumentHandler initAudioDocumentHandler)
        {
            m_initAudioDocumentHandler = initAudioDocumentHandler;
            AudioFactory.Instance.Speech.CreateDocumentCompleteEvent += Speech_CreateDocumentCompleteEvent;
            try
            {
                m_speechDocument = AudioFactory.Instance.Speech.CreateDocument(m_document);
                AudioFactory.Instance.Speech.ActiveDocument = m_speechDocument;
            }
            catch (Exception ex)
            {
                Log.Error(PackageID.REPEDIT, "InitAudioDocument failed to create the speech document.", ex);
                AudioFactory.Instance.Speech.CreateDocumentCompleteEvent -= Speech_CreateDocumentCompleteEvent;
                initAudioDocumentHandler(this, new InitAudioDocumentEventArgs(ex));
            }
        }

        private void Speech_CreateDocumentCompleteEvent(object sender, SpeechAsyncEventArgs args)
        {
            AudioFactory.Instance.Speech.CreateDocumentCompleteEvent -= Speech_CreateDocumentCompleteEvent;
            if (args.Result != SpeechAsyncEventArgs.enOperationResult.SUCCESS)
            {
                m_initAudioDocumentHandler(this, new InitAudioDocumentEventArgs(new SpeechException(args.ErrorMessage)));
                return;
            }
            initialized_handler(m_initAudioDocumentHandler);
        }

        /// <summary>Tells the editor that the speech document is ready.</summary>
        protected virtual void initialized_handler(InitAudioDocumentHandler initAudioDocumentHandler)
        {
            initAudioDocumentHandler(this, new InitAudioDocumentEventArgs());
        }

        public override Status CloseAudioDocument()
        {
            // a creation not reported yet no longer concerns this document
            AudioFactory.Instance.Speech.CreateDocumentCompleteEvent -= Speech_CreateDocumentCompleteEvent;
            if (m_speechDocument != null)
            {
                try
                {
                    m_speechDocument.Close();
                }
                catch (Exception ex)
                {
                    Log.Error(PackageID.REPEDIT, "CloseAudioDocument failed.", ex);
                }
                if (AudioFactory.Instance.Speech.ActiveDocument == m_speechDocument)
                {
                    AudioFactory.Instance.Speech.ActiveDocument = null;
                }
                m_speechDocument = null;
            }
            return Status.SUCCESS;
        }
    }
}
