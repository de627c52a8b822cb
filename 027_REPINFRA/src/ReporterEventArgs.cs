/*
 * Provides event data for the recorder and volume controls, most of which fix their own command id
 * in BaseEventArgs, plus recorder error data and a recorder exception. Each payload is set once in
 * the constructor and exposed read-only.
 */
using System;

namespace REPINFRA
{
    #region BufferEventArgs Class

    public class BufferEventArgs : BaseEventArgs
    {
        private int m_bufferLength;
        private int m_bufferPosition;

        /// <summary>
        /// Uses the fixed id "recorder.buffer.event". The next constructor lets the caller name the
        /// command instead and carries the same length and position payload.
        /// </summary>
        public BufferEventArgs(int bufferLength, int bufferPosition)
            : base("recorder.buffer.event")
        {
            m_bufferLength = bufferLength;
            m_bufferPosition = bufferPosition;
        }

        public BufferEventArgs(string cmdId, int bufferLength, int bufferPosition)
            : base(cmdId)
        {
            m_bufferLength = bufferLength;
            m_bufferPosition = bufferPosition;
        }

        public int NewbufferLength
        {
            get
            {
                return (m_bufferLength);
            }
        }

        public int NewbufferPosition
        {
            get
            {
                return (m_bufferPosition);
            }
        }
    }

    #endregion

    #region VolumeSliderArgs Class

    /// <summary>
    /// The slider position is stored as given and is not range-checked here.
    /// </summary>
    public class VolumeSliderArgs : BaseEventArgs
    {
        private int m_position;

        public VolumeSliderArgs(int position) : base("reporting.slider")
        {
            m_position = position;
        }

        public int Position
        {
            get
            {
                return (m_position);
            }
        }
    }

    #endregion

    #region VolumeEventArgs Class

    public class VolumeEventArgs : BaseEventArgs
    {
        private int m_iVolumeLevel;

        public VolumeEventArgs(int volumeLevel) : base("speech.volume.changed")
        {
            m_iVolumeLevel = volumeLevel;
        }

        public int NewVolume
        {
            get
            {
                return (m_iVolumeLevel);
            }
        }
    }

    #endregion

    #region ResumeDictateEventArgs Class

    /// <summary>
    /// Carries no payload, so the command id alone identifies the event.
    /// </summary>
    public class ResumeDictateEventArgs : BaseEventArgs
    {
        public ResumeDictateEventArgs() : base("reporting.delayed.dictate") { }
    }

    #endregion

    #region RecorderStateEventArgs Class

    public class RecorderStateEventArgs : BaseEventArgs
    {
        private RecorderState m_NewState;

        /// <summary>
        /// Passes an extra true to BaseEventArgs, as DictationStateEventArgs does. The other events
        /// in this file that derive from BaseEventArgs use the one-argument base constructor.
        /// </summary>
        public RecorderStateEventArgs(RecorderState newState) : base("recorder.state.changed", true)
        {
            m_NewState = newState;
        }

        public RecorderState NewState
        {
            get
            {
                return (m_NewState);
            }
        }
    }

    #endregion

    #region RecorderErrorEventArgs Class

    /// <summary>
    /// Derives from Infra.MessageEventArgs rather than BaseEventArgs, so it carries an error number
    /// and, optionally, a message.
    /// </summary>
    public class RecorderErrorEventArgs : Infra.MessageEventArgs
    {
        public RecorderErrorEventArgs(int errorID, string message) : base(errorID, message) { }
        public RecorderErrorEventArgs(int errorID) : base(errorID) { }
    }

    #endregion

    #region RecorderException Class

    /// <summary>
    /// Keeps the inner exception when one is given, so the original failure stays reachable.
    /// </summary>
    public class RecorderException : System.ApplicationException
    {
        public RecorderException(string message) : base(message) { }
        public RecorderException(string message, Exception innerException)
            : base(message, innerException) { }
    }
    #endregion
}
