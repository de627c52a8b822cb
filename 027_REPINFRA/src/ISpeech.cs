/*
 * Defines the speech engine contract. It covers initialization for a user and a form, and a
 * session opened with template and auto-text containers. It also covers recognizer switching and
 * the creation or deserialization of speech documents that tie text to audio, sync and meta data.
 * Training, field navigation and access to network and offline synchronization managers complete
 * the set. Opening and closing a session and creating a document each have a completion event, and
 * session opening also has a progress event.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infra;

namespace REPINFRA
{
    /// <summary>
    /// Passed to CreateDocument together with stored audio, sync and meta data to open the document
    /// either for dictation or for editing.
    /// </summary>
    public enum DocumentOpenMode
    {
        Dictate,
        Edit
    }
    /// <summary>
    /// Summary description for ISpeech.
    /// </summary>
    public interface ISpeech
    {
        #region Init / Terminate

        void InitSpeech(IRepContext context, string user_id, Form form);

        /// <summary>
        /// The extra flag asks for in-process operation; IsOutProcess is the matching read-only
        /// property.
        /// </summary>
        void InitSpeech(IRepContext context, string user_id, Form form, bool bForceInProcess);

        /// <summary>
        /// Unlike InitSpeech, this overload takes no form and takes a preferred processor number
        /// instead.
        /// </summary>
        void InitInBackground(IRepContext context, string user_id, int preferredProcessor);

        void Close();
        #endregion

        #region Session Management

        /// <summary>
        /// Takes two containers, one for report templates and one for auto-texts;
        /// OpenSessionCompleteEvent and OpenSessionProgressEvent are the events named for this
        /// step.
        /// </summary>
        void OpenSession(ITemplateContainer templates, ITemplateContainer autoTexts);

        void CloseSession();
        #endregion

        #region Recognizers

        /// <summary>
        /// Chooses the recognizer by type; DeactivateRecognizer takes no type, so it applies to
        /// whichever recognizer is active.
        /// </summary>
        void ActivateRecognizer(RecognizerType recognizer_type);
        void DeactivateRecognizer();

        ICollection<IRecognizer> Recognizers { get; }

        void ActivateDefaultDictationRecognizer();

        void ActivateDefaultCommandRecognizer();
        #endregion

        #region Processing
        void SetReplaceTemplateCompleted(bool bSuccess);
        #endregion

        #region Documents

        // text_document == null - create a new speech document (the default document), otherwise associte speech document to the text document.
        ISpeechDocument CreateDocument(IDocument text_document);

        /// <summary>
        /// This overload takes the same kinds of raw data that ISpeechDocument.Serialize writes out
        /// (audio, sync and meta), along with the mode to open the document in.
        /// </summary>
        ISpeechDocument CreateDocument(IDocument text_document, RawData wav_data, RawData sync_data, RawData meta_data, DocumentOpenMode openMode);
        /// <summary>
        /// Reads a stored document from a path, with tag replacers keyed by TagReplacerType. It
        /// hands back both the speech document and the text document through out parameters, and
        /// reports the outcome in the returned Status.
        /// </summary>
        Status Deserialize(IEditor document_editor, string path, System.Collections.Generic.Dictionary<TagReplacerType, ITagReplacer> tagReplacers, out ISpeechDocument speech_document, out IDocument document, bool documentEncrypted);
        /// <summary>
        /// Lower-level overload that yields the four raw data parts instead of document objects;
        /// the flag states whether the stored transaction is encrypted.
        /// </summary>
        Status Deserialize(string from_path, out RawData textData, out RawData audioData, out RawData syncData, out RawData metaData, bool bTransactionEncrypted);

        /// <summary>
        /// GetTextFileName and the next two methods derive the text, audio and sync file names from
        /// one stored document path.
        /// </summary>
        string GetTextFileName(string path);
        string GetAudioFileName(string path);
        string GetSyncFileName(string path);

        ISpeechDocument ActiveDocument
        {
            set;

            get;
        }

        IRecognizer ActiveRecognizer
        {
            set;

            get;
        }

        bool InitialTrainingPerformed
        {
            set;

            get;
        }

        bool IsTrainingPossible
        {
			get;
        }

        /// <summary>
        /// The parent window is passed as an integer handle, not as a Form.
        /// </summary>
        void Train(int parnetWindowHandle);

        string AccuracyTrainerWindowTitle
        {
			get;
        }


        bool IsAccuracyTrainingEnabled
        {
			get;
        }


		/// <summary>
		/// Returns the event-args type directly; InitialTrainingEnded later carries the same
		/// InitialTrainingEventArgs type.
		/// </summary>
		InitialTrainingEventArgs StartInitialTraining(string userId, int ParentWindow);

        void NextField();
        void PreviousField();
        void ToggleField();
        void ScratchThat();

        IUnprocessedAudio UnprocessedAudio
        {
            get;
        }

        INetworkSynchronizationManager SynchronizationManager
        {
            get;
        }

        IOfflineSynchronizationManager OfflineSynchronizationManager
        {
			get;
        }

        #endregion

        #region Properties
        string User
        {
            get;
        }

        bool ProtectWindowDuringDictation    // Useful for preventing inter dictation accidental sabotage
        {
			get;
        }

        int PreferredProcesser
        {
            get;
        }

        bool IsOutProcess
        {
            get;
        }

        bool IsInitialized
        {
            get;
        }
        #endregion

        #region Utilities
        string[] GetSupportedLanguages();
        /// <summary>
        /// TranslateLanguageID and TranslateToLanguageID convert between numeric and string
        /// language identifiers in opposite directions.
        /// </summary>
        string TranslateLanguageID(int language_id);
        int TranslateToLanguageID(string language_id);
        #endregion

        #region Events
        event CommandTextHandler OnCommandText;

        event RecognizerTypeHandler RecognizerChangedEvent;

        event ReportingEventHandler OnCommand;

        event ErrorHandler OnError;

        event WarningHandler OnWarning;

        event InitialTrainingEndedHandler InitialTrainingEnded;

        event OpenSessionEventHandler OpenSessionCompleteEvent;

        event SpeechAsyncEventHandler CloseSessionCompleteEvent;

        event SpeechAsyncEventHandler CreateDocumentCompleteEvent;

        event SynchronizationProgressHandler OpenSessionProgressEvent;

        #endregion
    }
}
