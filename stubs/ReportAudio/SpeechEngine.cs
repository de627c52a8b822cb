// Stand-in for the speech recognition engine (REPINFRA.ISpeech) found through REPINFRA.AudioFactory:
// no engine is installed, so it recognises nothing. Sessions open and close at once (a session's opening
// and a document's creation are reported once the call has returned), documents get an empty speech
// document, training is not possible and there is no voice profile to synchronise.
using System.Collections.Generic;
using System.Windows.Forms;
using Infra;
using REPINFRA;

namespace ReportAudio
{
    /// <summary>
    /// All three initialisation calls end in the same InitSpeech, which stores the user id and
    /// marks the engine initialised. OpenSession and CreateDocument report through Completion.Post,
    /// while CloseSession raises its event before returning. Every CreateDocument overload replaces
    /// ActiveDocument with a new SilentSpeechDocument, whatever wav, sync or meta data is passed.
    /// Both Deserialize overloads look for speech_doc.rtf inside the given folder: one reads it
    /// through the editor, the other loads it as rtf RawData and gives FAILURE when that file is
    /// absent. One SynchronizationManager instance serves as both the network and the offline
    /// synchronisation manager.
    /// </summary>
    public class SpeechEngine : ISpeech
    {
        private readonly List<IRecognizer> m_recognizers = new List<IRecognizer>();

        public ICollection<IRecognizer> Recognizers { get { return m_recognizers; } }
        public ISpeechDocument ActiveDocument { get; set; }
        public IRecognizer ActiveRecognizer { get; set; }
        public RecognizerType ActiveRecognizerType { get; private set; }
        public bool InitialTrainingPerformed { get; set; } = true;
        public bool IsTrainingPossible { get { return false; } }
        public string AccuracyTrainerWindowTitle { get { return string.Empty; } }
        public bool IsAccuracyTrainingEnabled { get { return false; } }
        public IUnprocessedAudio UnprocessedAudio { get { return null; } }
        private readonly SynchronizationManager m_synchronizationManager = new SynchronizationManager();
        public INetworkSynchronizationManager SynchronizationManager { get { return m_synchronizationManager; } }
        public IOfflineSynchronizationManager OfflineSynchronizationManager { get { return m_synchronizationManager; } }
        public string User { get; private set; }
        public bool ProtectWindowDuringDictation { get { return false; } }
        public int PreferredProcesser { get; set; }
        public bool IsOutProcess { get { return false; } }
        public bool IsInitialized { get; private set; }
        public bool IsSessionOpen { get; private set; }

        public event CommandTextHandler OnCommandText;
        public event RecognizerTypeHandler RecognizerChangedEvent;
        public event ReportingEventHandler OnCommand;
        public event ErrorHandler OnError;
        public event WarningHandler OnWarning;
        public event InitialTrainingEndedHandler InitialTrainingEnded;
        public event OpenSessionEventHandler OpenSessionCompleteEvent;
        public event SpeechAsyncEventHandler CloseSessionCompleteEvent;
        public event SpeechAsyncEventHandler CreateDocumentCompleteEvent;
        public event SynchronizationProgressHandler OpenSessionProgressEvent;

        public void InitSpeech(IRepContext context, string user_id, Form form)
        {
            User = user_id;
            IsInitialized = true;
        }

        public void InitSpeech(IRepContext context, string user_id, Form form, bool bForceInProcess)
        {
            InitSpeech(context, user_id, form);
        }

        public void InitInBackground(IRepContext context, string user_id, int preferredProcessor)
        {
            PreferredProcesser = preferredProcessor;
            InitSpeech(context, user_id, null);
        }

        public void Close()
        {
            IsInitialized = false;
        }

        public void OpenSession(ITemplateContainer templates, ITemplateContainer autoTexts)
        {
            IsSessionOpen = true;
            Completion.Post(delegate
            {
                OpenSessionEventHandler handler = OpenSessionCompleteEvent;
                if (handler != null)
                {
                    handler(this, new OpenSessionEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
                }
            });
        }

        public void CloseSession()
        {
            IsSessionOpen = false;
            SpeechAsyncEventHandler handler = CloseSessionCompleteEvent;
            if (handler != null)
            {
                handler(this, new SpeechAsyncEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
            }
        }

        public void ActivateRecognizer(RecognizerType recognizer_type)
        {
            ActiveRecognizerType = recognizer_type;
        }

        public void DeactivateRecognizer() { }
        public void ActivateDefaultDictationRecognizer() { }
        public void ActivateDefaultCommandRecognizer() { }
        public void SetReplaceTemplateCompleted(bool bSuccess) { }

        public ISpeechDocument CreateDocument(IDocument text_document)
        {
            ActiveDocument = new SilentSpeechDocument();
            Completion.Post(delegate
            {
                SpeechAsyncEventHandler handler = CreateDocumentCompleteEvent;
                if (handler != null)
                {
                    handler(this, new SpeechAsyncEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
                }
            });
            return ActiveDocument;
        }

        public ISpeechDocument CreateDocument(IDocument text_document, RawData wav_data, RawData sync_data, RawData meta_data, DocumentOpenMode openMode)
        {
            return CreateDocument(text_document);
        }

        /// <summary>Reads back the text saved in path through the editor; there is no speech data.</summary>
        public Status Deserialize(IEditor document_editor, string path, Dictionary<TagReplacerType, ITagReplacer> tagReplacers, out ISpeechDocument speech_document, out IDocument document, bool documentEncrypted)
        {
            document = document_editor.Deserialize(path, GetTextFileName(path), tagReplacers, documentEncrypted, false);
            speech_document = CreateDocument(document);
            return Status.SUCCESS;
        }

        public Status Deserialize(string from_path, out RawData textData, out RawData audioData, out RawData syncData, out RawData metaData, bool bTransactionEncrypted)
        {
            string text = GetTextFileName(from_path);
            textData = System.IO.File.Exists(text) ? RawData.Load(text, "rtf", bTransactionEncrypted) : null;
            audioData = null;
            syncData = null;
            metaData = null;
            return textData == null ? Status.FAILURE : Status.SUCCESS;
        }

        public string GetTextFileName(string path) { return System.IO.Path.Combine(path, "speech_doc.rtf"); }
        public string GetAudioFileName(string path) { return System.IO.Path.Combine(path, "speech_wav.wav"); }
        public string GetSyncFileName(string path) { return System.IO.Path.Combine(path, "speech_sync.srr"); }

        public void Train(int parnetWindowHandle) { }
        public InitialTrainingEventArgs StartInitialTraining(string userId, int ParentWindow) { return null; }
        public void NextField() { }
        public void PreviousField() { }
        public void ToggleField() { }
        public void ScratchThat() { }
        public string[] GetSupportedLanguages() { return new string[] { "English" }; }
        public string TranslateLanguageID(int language_id) { return "English"; }
        public int TranslateToLanguageID(string language_id) { return 0; }
    }

    /// <summary>The speech side of a document when nothing is recognised: no fields, no audio.</summary>
    public class SilentSpeechDocument : ISpeechDocument
    {
        public string ID { get { return string.Empty; } }
        public ISpeechField GetField(int fieldId) { return null; }
        public ISpeechField AddField() { return null; }
        public ISpeechField AddField(int pos) { return null; }
        public void DeleteField(int fieldId) { }
        public void DeleteSelection() { }
        public void RegisterForAdaptation() { }
        public void Serialize(string path) { }
        public void Serialize(List<string> paths) { }
        public void Serialize(out RawData textData, out RawData audioData, out RawData syncData, out RawData metaData) { textData = null; audioData = null; syncData = null; metaData = null; }
        public void PrepareForExport() { }
        public void SaveLocal(string fileName) { }
        public void Close() { }
        public void Remove() { }
        public void ExportTemplate() { }
    }
}
