using System.Collections.Generic;
using System.Windows.Forms;
using Infra;

namespace REPINFRA
{
    /// <summary>
    /// Dictation recording control.
    /// </summary>
    public interface IRecorder
    {
        #region Init/Terminate
        /// <summary>
        /// Call this first; the other members need the context, the user and the owning form.
        /// </summary>
        void InitRecorder(IRepContext context, string userId, Form form);
        void Close();
        #endregion

        /// <summary> 
		/// Create a new audio buffer. Format types are: "celp"|"wav_C16_16S_L"|"wav_C08_08U_L"|"wav_A01_08S_L"|"wav_P10_08S_L"|"wav_U01_08S_L", 
		/// otherwise "celp" (default). 
        /// </summary>
        void CreateBuffer(string format);

        /// <summary> 
        /// Create audio buffer from wav Raw Data.
        /// </summary>
        void CreateBuffer(RawData buffer, bool readOnly);

        /// <summary> 
        /// Create audio buffer from wav file (.ul format).
        /// </summary>
        void CreateBuffer(string filename, bool readOnly);

        /// <summary> 
        /// Retrieve ISpeechAudioBuffer's ByteBuffer to dataBuffer.
        /// </summary>
        RawData GetBuffer();

        /// <summary>
        /// Writes the current buffer to a file.
        /// </summary>
        void SaveBuffer(string filename);

        /// <summary>
        /// Releases the current buffer; create a new one before Play or Record.
        /// </summary>
        void CloseBuffer();

        /// <summary> Current format of the audio buffer. </summary>
        string BufferFormat { get; }

        /// <summary> Supported formats. </summary>
        System.Collections.Generic.ICollection<string> Formats { get; }

        /// <summary> Current audio buffer read-only state. </summary>
        bool BufferReadOnly { get; }
        /// <summary>
        /// True between Hold and Resume.
        /// </summary>
        bool IsOnHold { get; }

        void Play();
        /// <summary>
        /// Plays the part of the buffer between the two positions.
        /// </summary>
        void PlayFromTo(int from, int to);
        void FastForward();
        void FastRewind();
        void Stop();
        void Record();
        void Hold();
        void Resume();

        /// <summary>
        /// The speed used by FastForward and FastRewind.
        /// </summary>
        float WindingSpeed
        {
            get;

            set;
        }

        /// <summary>
        /// The interval at which BufferEvent is raised.
        /// </summary>
        int BufferLengthPositionInterval
        {
            get;

            set;
        }

        /// <summary>
        /// Read only; it grows as recording goes on.
        /// </summary>
        int BufferLength
        {
            get;
        }

        /// <summary>
        /// Setting this moves the play or record position.
        /// </summary>
        int BufferPosition
        {
            get;

            set;
        }

        /// <remarks> Use StartBufferEvents and StopBufferEvents to stop and start as needed.  </remarks>
        event BufferEventHandler BufferEvent;

        /// <summary>
        /// Raised after a Resume that follows Hold.
        /// </summary>
        event ResumeEventHandler ResumeEvent;

        void StartBufferEvents();

        void StopBufferEvents();

        /// <summary>
        /// The interval at which VolumeEvent is raised.
        /// </summary>
        int VolumeInterval
        {
            get;

            set;
        }

        int Volume
        {
            get;
        }

        /// <remarks> Use StartVolumeEvents and StopVolumeEvents to stop and start as needed.  </remarks>
        event VolumeEventHandler VolumeEvent;

        void StartVolumeEvents();

        void StopVolumeEvents();

        /// <summary>
        /// Insert puts new audio in at the position; Overwrite replaces the audio from there on.
        /// </summary>
        RecordingMode RecordingMode
        {
            get;

            set;
        }

        /// <summary>
        /// Raised whenever State changes.
        /// </summary>
        event StateEventHandler StateEvent;

        RecorderState State
        {
            get;
        }

        /// <summary>
        /// Errors from recording arrive through this event and not as exceptions.
        /// </summary>
        event ErrorEventHandler ErrorEvent;

        IAudioWizard AudioWizard {get;}

        /// <summary>
        /// Gets or sets the flag indicating that currently loaded data in the Recorder was not yet saved.
        /// If this flag is set and a LoadingStudy API is called without a prior call to SaveAudio exception 
        /// will be thrown. If one does not supply a preceding call to SaveAudio, the data currently loaded 
        /// in REP COM will be freed and replaced by the data obtained by the new Load API.
        /// </summary>
        bool HasUnsavedData
        {
            get;

            set;
        }
    }
}
