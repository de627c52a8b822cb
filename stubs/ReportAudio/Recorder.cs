// Stand-in for the audio recorder (REPINFRA.IRecorder) found through REPINFRA.AudioFactory: there is
// no sound device, so it records nothing; it keeps the buffer (as loaded), the position and the state,
// and reports state changes through StateEvent as the recorder would.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Infra;
using REPINFRA;

namespace ReportAudio
{
    /// <summary>
    /// Keeps either a loaded or an empty RawData buffer, with a position held between 0 and
    /// BufferLength. The state changes only through SetState, which ignores every state but
    /// NoSoundBuffer while no buffer is loaded, so Play, Record or Stop before a CreateBuffer raise
    /// no StateEvent. Each CreateBuffer overload resets the position and the unsaved flag and
    /// enters Stop. Play, FastForward, FastRewind and PlayFromTo raise their state and then Stop
    /// within the same call, leaving the position at the end, at 0 or at the clamped to.
    /// </summary>
    public class Recorder : IRecorder
    {
        private RawData m_buffer;
        private RecorderState m_state = RecorderState.NoSoundBuffer;
        private int m_position;

        public string BufferFormat { get; private set; }
        public ICollection<string> Formats { get { return new List<string> { "wav" }; } }
        public bool BufferReadOnly { get; private set; }
        public bool IsOnHold { get; private set; }
        public float WindingSpeed { get; set; }
        public int BufferLengthPositionInterval { get; set; }
        public int VolumeInterval { get; set; }
        public int Volume { get; set; }
        public RecordingMode RecordingMode { get; set; }
        public IAudioWizard AudioWizard { get; } = new AudioWizard();
        public bool HasUnsavedData { get; set; }

        public event BufferEventHandler BufferEvent;
        public event ResumeEventHandler ResumeEvent;
        public event VolumeEventHandler VolumeEvent;
        public event StateEventHandler StateEvent;
        public event REPINFRA.ErrorEventHandler ErrorEvent;

        /// <summary>The buffer's length in bytes: nothing recorded adds to it.</summary>
        public int BufferLength
        {
            get { return m_buffer == null ? 0 : m_buffer.length; }
        }

        public int BufferPosition
        {
            get { return m_position; }
            set { m_position = System.Math.Max(0, System.Math.Min(value, BufferLength)); }
        }

        public RecorderState State
        {
            get { return m_state; }
        }

        private void SetState(RecorderState state)
        {
            if (m_buffer == null && state != RecorderState.NoSoundBuffer)
            {
                return;
            }
            m_state = state;
            StateEventHandler handler = StateEvent;
            if (handler != null)
            {
                handler(this, new RecorderStateEventArgs(state));
            }
        }

        public void InitRecorder(IRepContext context, string userId, Form form) { }

        public void Close()
        {
            CloseBuffer();
        }

        public void CreateBuffer(string format)
        {
            m_buffer = new RawData(new byte[0], string.IsNullOrEmpty(format) ? "wav" : format);
            BufferFormat = m_buffer.FileType;
            BufferReadOnly = false;
            HasUnsavedData = false;
            m_position = 0;
            SetState(RecorderState.Stop);
        }

        public void CreateBuffer(RawData buffer, bool readOnly)
        {
            m_buffer = buffer ?? new RawData(new byte[0], "wav");
            BufferFormat = m_buffer.FileType;
            BufferReadOnly = readOnly;
            HasUnsavedData = false;
            m_position = 0;
            SetState(RecorderState.Stop);
        }

        public void CreateBuffer(string filename, bool readOnly)
        {
            CreateBuffer(RawData.Load(filename, Path.GetExtension(filename).TrimStart('.')), readOnly);
        }

        public RawData GetBuffer()
        {
            return m_buffer;
        }

        public void SaveBuffer(string filename)
        {
            if (m_buffer != null)
            {
                File.WriteAllBytes(filename, m_buffer.GetBytes());
                HasUnsavedData = false;
            }
        }

        public void CloseBuffer()
        {
            m_buffer = null;
            m_position = 0;
            SetState(RecorderState.NoSoundBuffer);
        }

        /// <summary>Playing an empty buffer ends at once, at its end.</summary>
        public void Play()
        {
            SetState(RecorderState.Playback);
            m_position = BufferLength;
            SetState(RecorderState.Stop);
        }

        public void PlayFromTo(int from, int to)
        {
            BufferPosition = from;
            SetState(RecorderState.Playback);
            BufferPosition = to;
            SetState(RecorderState.Stop);
        }

        public void FastForward()
        {
            SetState(RecorderState.FastForward);
            m_position = BufferLength;
            SetState(RecorderState.Stop);
        }

        public void FastRewind()
        {
            SetState(RecorderState.FastRewind);
            m_position = 0;
            SetState(RecorderState.Stop);
        }

        public void Stop()
        {
            IsOnHold = false;
            SetState(RecorderState.Stop);
        }

        /// <summary>Recording starts but no sound comes in: the buffer stays as it was.</summary>
        public void Record()
        {
            if (!BufferReadOnly)
            {
                SetState(RecorderState.Record);
            }
        }

        public void Hold() { IsOnHold = true; }
        public void Resume() { IsOnHold = false; }

        public void StartBufferEvents()
        {
            BufferEventHandler handler = BufferEvent;
            if (handler != null)
            {
                handler(this, new BufferEventArgs(BufferLength, BufferPosition));
            }
        }

        public void StopBufferEvents() { }
        public void StartVolumeEvents() { }
        public void StopVolumeEvents() { }
    }
}
