/*
 * Provides event data for speech recognition. A base type for asynchronous operations reports a
 * result code, an error text and a full-message flag, and most of its subtypes each fix their own
 * command id. The completion events for the audio wizard, synchronization, training, adaptation
 * and profile export add only that id. The serialize and export events add raw text and audio plus
 * sync or XML data. Other types carry state, lengths, command text, recognizer changes or extra
 * words.
 */
using System.Collections.Generic;

namespace REPINFRA
{
    #region SpeechAsyncEventArgs Class

    public class SpeechAsyncEventArgs : BaseEventArgs
    {
        /// <summary>
        /// SUCCESS is 0 and the rest follow as 1 to 4, so a default-initialised result reads as
        /// SUCCESS.
        /// </summary>
        public enum enOperationResult
        {
            SUCCESS = 0,
            FAILURE,
            TIMED_OUT,
            CANCEL,
            SYNC_REQUIRED,
        }

        private enOperationResult m_result;
        private string m_error_message;
        private bool m_full_error_message;

        /// <summary>
        /// Starts as SUCCESS with no error message and the full-message flag false. Every
        /// parameterless constructor in this file goes through here.
        /// </summary>
        public SpeechAsyncEventArgs(string commandId)
            : base(commandId)
        {
            m_result = enOperationResult.SUCCESS;
        }

        public SpeechAsyncEventArgs()
            : this("speech.async.event") { }

        /// <summary>
        /// Uses the generic id "speech.async.event". SerializeEventArgs and ExportEventArgs reach
        /// their base through this chain, so they share that id and must be told apart by type.
        /// </summary>
        public SpeechAsyncEventArgs(enOperationResult result, string error_message)
            : this("speech.async.event", result, error_message) { }

        public SpeechAsyncEventArgs(string commandId, enOperationResult result, string error_message)
            : this(commandId, result, error_message, false) { }

        /// <summary>
        /// Only the overloads that take a result end here, and they pass false for
        /// full_error_message unless it is given.
        /// </summary>
        public SpeechAsyncEventArgs(string commandId, enOperationResult result, string error_message, bool full_error_message)
            : base(commandId)
        {
            m_result = result;
            m_error_message = error_message;
            m_full_error_message = full_error_message;
        }

        /// <summary>
        /// Settable, so a handler or sender can change the outcome after the object is built, for
        /// example from SUCCESS to CANCEL.
        /// </summary>
        public enOperationResult Result
        {
            get { return m_result; }
            set { m_result = value; }
        }

        public string ErrorMessage
        {
            get { return(m_error_message);}
            set { m_error_message = value; }
        }

        /// <summary>
        /// Only stored here, and the code reading it decides what a true value changes about how
        /// ErrorMessage is shown.
        /// </summary>
        public bool IsFullErrorMessage
        {
            get { return (m_full_error_message); }
            set { m_full_error_message = value; }
        }
    }

    #endregion

    #region AudioWizardEventArgs Class

    /// <summary>
    /// Completion event with the id "speech.audio.wizard.complete". The completion classes below
    /// follow the same three-constructor shape with their own ids.
    /// </summary>
    public class AudioWizardEventArgs : SpeechAsyncEventArgs
    {
        public AudioWizardEventArgs() : base("speech.audio.wizard.complete") { }
        
        public AudioWizardEventArgs(enOperationResult result, string error_message)
            : this(result, error_message, false) { }

        public AudioWizardEventArgs(enOperationResult result, string error_message, bool full_error_message)
            : base("speech.audio.wizard.complete", result, error_message, full_error_message) { }
    }

    #endregion

    #region DictationStateEventArgs Class

    public class DictationStateEventArgs : BaseEventArgs
    {
        private DictationState m_NewState;

        /// <summary>
        /// Passes true as a second argument to BaseEventArgs, the same as RecorderStateEventArgs.
        /// </summary>
        public DictationStateEventArgs(DictationState newState)
            : base("speech.state.changed", true)
        {
            m_NewState = newState;
        }

        public DictationState NewState
        {
            get
            {
                return (m_NewState);
            }
        }
    }

    #endregion

    #region UnprocessedAudioLengthEventArgs Class

    public class UnprocessedAudioLengthEventArgs : BaseEventArgs
    {
        private int m_iLength;

        /// <summary>
        /// The length is stored as given, and the sender sets its unit.
        /// </summary>
        public UnprocessedAudioLengthEventArgs(int newLength) : base("speech.unprocessed.audio.length")
        {
            m_iLength = newLength;
        }

        public int Length
        {
            get {return (m_iLength);}
        }
    }

    #endregion

    #region CommandTextEventArgs Class

    public class CommandTextEventArgs : BaseEventArgs
    {
        private string m_CommandText;

        /// <summary>
        /// The text is stored as passed, including null or empty.
        /// </summary>
        public CommandTextEventArgs(string commandText) : base("speech.command.text")
        {
            m_CommandText = commandText;
        }

        public string CommandText
        {
            get { return (m_CommandText); }
        }
    }

    #endregion

    #region RecognizerEventArgs Class

    public class RecognizerEventArgs : BaseEventArgs
    {
        private RecognizerType m_old_type;
        private RecognizerType m_type;

        /// <summary>
        /// The new type comes first and the old one second. Both are RecognizerType, so swapped
        /// arguments compile and silently invert the change.
        /// </summary>
        public RecognizerEventArgs(RecognizerType type, RecognizerType old_type) : base("speech.recognizer.changed")
        {
            m_type = type;
            m_old_type = old_type;
        }

        public RecognizerType recognizerType
        {
            get
            {
                return (m_type);
            }
        }

        public RecognizerType oldRecognizerType
        {
            get
            {
                return (m_old_type);
            }
        }
    }

    #endregion

    #region SpeechEventArgs Class

    public class SpeechEventArgs : BaseEventArgs
    {
        private string[] m_additionalText;

        /// <summary>
        /// The array reference is stored as is, so later changes by the sender show through
        /// AdditionalText, and null is kept as null.
        /// </summary>
        public SpeechEventArgs(string cmdId, string[] additional_text)
            : base(cmdId)
        {
            m_additionalText = additional_text;
        }

        public string[] AdditionalText
        {
            get
            {
                return (m_additionalText);
            }
        }
    }


    #endregion

    #region SpeechErrorEventArgs Class

    /// <summary>
    /// Like the recorder error data, this is built on Infra.MessageEventArgs with an optional
    /// message. SpeechWarningEventArgs below has the same shape for warnings.
    /// </summary>
    public class SpeechErrorEventArgs : Infra.MessageEventArgs
    {
        public SpeechErrorEventArgs(int errorID, string message) : base(errorID, message) { }
        public SpeechErrorEventArgs(int errorID) : base(errorID) { }
    }

    #endregion

    #region SpeechWarningEventArgs Class

    public class SpeechWarningEventArgs : Infra.MessageEventArgs
    {
        public SpeechWarningEventArgs(int errorID, string message) : base(errorID, message) { }
        public SpeechWarningEventArgs(int errorID) : base(errorID) { }
    }

    #endregion

    #region SerializeEventArgs Class

    public class SerializeEventArgs : SpeechAsyncEventArgs
    {
        private Infra.RawData m_TextData;
        private Infra.RawData m_AudioData;
        private Infra.RawData m_SyncData;

        /// <summary>
        /// Goes through the generic parameterless chain, giving SUCCESS, no error text and all
        /// three data fields at their default.
        /// </summary>
        public SerializeEventArgs() : base() { }

        /// <summary>
        /// The data is stored even when the result is not SUCCESS, so readers should check Result
        /// first.
        /// </summary>
        public SerializeEventArgs(enOperationResult result, string error_message, 
                                  Infra.RawData text_data, Infra.RawData audio_data, Infra.RawData sync_data)
            : base(result, error_message)
        {
            m_TextData = text_data;
            m_AudioData = audio_data;
            m_SyncData = sync_data;
        }

        /// <summary>
        /// For the success case, the result stays SUCCESS and only the payload is set.
        /// </summary>
        public SerializeEventArgs(Infra.RawData text_data, Infra.RawData audio_data, Infra.RawData sync_data)
            : base()
        {
            m_TextData = text_data;
            m_AudioData = audio_data;
            m_SyncData = sync_data;
        }

        /// <summary>
        /// Read-only, so the payload can only be set through a constructor, unlike Result and
        /// ErrorMessage.
        /// </summary>
        public Infra.RawData TextData
        {
            get {return (m_TextData);}
        }

        public Infra.RawData AudioData
        {
            get {return (m_AudioData);}
        }

        public Infra.RawData SyncData
        {
            get {return (m_SyncData);}
        }
    }

    #endregion

    #region ExportEventArgs Class

    public class ExportEventArgs : SpeechAsyncEventArgs
    {
        private Infra.RawData m_TextData;
        private Infra.RawData m_AudioData;
        private Infra.RawData m_XmlData;

        /// <summary>
        /// Same layout as SerializeEventArgs, but the third payload is XML data instead of sync
        /// data, and there is no parameterless constructor.
        /// </summary>
        public ExportEventArgs(enOperationResult result, string error_message,
                                  Infra.RawData text_data, Infra.RawData audio_data, Infra.RawData xml_data)
            : base(result, error_message)
        {
            m_TextData = text_data;
            m_AudioData = audio_data;
            m_XmlData = xml_data;
        }

        public ExportEventArgs(Infra.RawData text_data, Infra.RawData audio_data, Infra.RawData xml_data)
            : base()
        {
            m_TextData = text_data;
            m_AudioData = audio_data;
            m_XmlData = xml_data;
        }

        public Infra.RawData TextData
        {
            get { return (m_TextData); }
        }

        public Infra.RawData AudioData
        {
            get { return (m_AudioData); }
        }

        public Infra.RawData XmlData
        {
            get { return (m_XmlData); }
        }
    }

    #endregion

    #region QuerySynchronizationEventArgs Class

    /// <summary>
    /// Also a SpeechAsyncEventArgs, so the same Result and ErrorMessage apply, and the list is only
    /// the extra payload.
    /// </summary>
    public class QuerySynchronizationEventArgs : SpeechAsyncEventArgs
    {
        private List<string> m_lstInputChannels;

        /// <summary>
        /// On the success path the result stays SUCCESS and the channel list reference is kept as
        /// given.
        /// </summary>
        public QuerySynchronizationEventArgs(List<string> lstInputChannels)
            : base("speech.query.synchronization.complete")
        {
            m_lstInputChannels = lstInputChannels;
        }

        /// <summary>
        /// The failure constructors never set the list, so InputChannels is null unless the list
        /// constructor was used.
        /// </summary>
        public QuerySynchronizationEventArgs(enOperationResult result, string error_message)
            : this(result, error_message, false) { }

        public QuerySynchronizationEventArgs(enOperationResult result, string error_message, bool full_error_message)
            : base("speech.query.synchronization.complete", result, error_message, full_error_message) { }

        public List<string> InputChannels
        {
            get { return (m_lstInputChannels); }
        }
    }

    #endregion

    #region SynchronizationEventArgs Class

    public class SynchronizationEventArgs : SpeechAsyncEventArgs
    {
        /// <summary>
        /// The parameterless form reports SUCCESS; pass a result and message for any other outcome.
        /// </summary>
        public SynchronizationEventArgs() : base("speech.synchronization.complete") { }

        public SynchronizationEventArgs(enOperationResult result, string error_message)
            : this(result, error_message, false) { }

        public SynchronizationEventArgs(enOperationResult result, string error_message, bool full_error_message)
            : base("speech.synchronization.complete", result, error_message, full_error_message) { }
    }
    #endregion

    #region UploadInitialTrainingEventArgs Class

    public class UploadInitialTrainingEventArgs : SpeechAsyncEventArgs
    {
        public UploadInitialTrainingEventArgs() : base("speech.upload.initial.training.complete") { }

        public UploadInitialTrainingEventArgs(enOperationResult result, string error_message)
            : this(result, error_message, false) { }

        public UploadInitialTrainingEventArgs(enOperationResult result, string error_message, bool full_error_message)
            : base("speech.upload.initial.training.complete", result, error_message, full_error_message) { }
    }

    #endregion

    #region ExportProfileEventArgs Class

    public class ExportProfileEventArgs : SpeechAsyncEventArgs
    {
        public ExportProfileEventArgs() : base("speech.export.complete") { }

        public ExportProfileEventArgs(enOperationResult result, string error_message)
            : this(result, error_message, false) { }

        public ExportProfileEventArgs(enOperationResult result, string error_message, bool full_error_message)
            : base("speech.export.complete", result, error_message, full_error_message) { }
    }

    #endregion

    #region SynchronizeAdaptationEventArgs Class

    public class SynchronizeAdaptationEventArgs : SpeechAsyncEventArgs
    {
        public SynchronizeAdaptationEventArgs() : base("speech.synchronize.adaptation.complete") { }

        public SynchronizeAdaptationEventArgs(enOperationResult result, string error_message)
            : this(result, error_message, false) { }

        public SynchronizeAdaptationEventArgs(enOperationResult result, string error_message, bool full_error_message)
            : base("speech.synchronize.adaptation.complete", result, error_message, full_error_message) { }
    }

    #endregion

    #region InitialTrainingEventArgs Class

    public class InitialTrainingEventArgs : SpeechAsyncEventArgs
    {
        public InitialTrainingEventArgs() : base("speech.initial.training.complete") { }

        public InitialTrainingEventArgs(enOperationResult result, string error_message)
            : this(result, error_message, false) { }

        public InitialTrainingEventArgs(enOperationResult result, string error_message, bool full_error_message)
            : base("speech.initial.training.complete", result, error_message, full_error_message) { }
    }

    #endregion
}
