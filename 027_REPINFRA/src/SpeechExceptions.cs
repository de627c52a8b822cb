using System;

namespace REPINFRA
{
    public class SpeechException : ApplicationException
    {
        public SpeechException(string message) : base(message)
        {
        }
        
        public SpeechException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
    
    /// <summary>
    ///   InvalidStateException is raised if a command is invalid
    ///   in the current dictation state.
    /// </summary>
    public class InvalidStateException : SpeechException
    {
        private DictationState m_state;

        /// <summary>
        /// The default message is the type name; the rejected state is available through the state
        /// property.
        /// </summary>
        public InvalidStateException(DictationState _state) : base("InvalidStateException")
        {
            m_state = _state;
        }

        public InvalidStateException(string message, DictationState _state) : base(message)
        {
            m_state = _state;
        }

        public InvalidStateException(string message, Exception innerException, DictationState _state) : base(message, innerException)
        {
            m_state = _state;
        }

        public DictationState state
        {
            get
            {
                return m_state;
            }
        }
    }

    /// <summary>
    ///   InvalidCursorPositionException is reaised if a command is invalid
    ///   due to specialized cursor positions.
    /// </summary>
    public class InvalidCursorPositionException : SpeechException
    {
        public InvalidCursorPositionException() : base("InvalidCursorPositionException")
        {
        }

        public InvalidCursorPositionException(string message) : base(message)
        {
        }

        public InvalidCursorPositionException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    ///   InvalidDocumentException is raised if a command is invalid
    ///   in the current document context.
    /// </summary>
    public class InvalidDocumentException : SpeechException
    {
        public InvalidDocumentException()
            : base("Unknown document")
        {
        }

        public InvalidDocumentException(string message)
            : base(message)
        {
        }

        public InvalidDocumentException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    ///   PlaybackActionsHeldException is raised if a playback action is invoked while 
    ///   playback actions were suspended.
    /// </summary>
    public class PlaybackActionsHeldException : SpeechException
    {
        public PlaybackActionsHeldException()
            : base("Playback actions are currently not allowed.")
        {
        }

        public PlaybackActionsHeldException(string message)
            : base(message)
        {
        }

        public PlaybackActionsHeldException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

}
