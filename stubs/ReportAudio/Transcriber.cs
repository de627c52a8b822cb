// Stand-in for the transcriber (REPINFRA.ITranscriber) found through REPINFRA.AudioFactory: without
// the speech engine's vocabulary it transcribes nothing.
using System.Collections.Specialized;
using REPINFRA;

namespace ReportAudio
{
    public class Transcriber : ITranscriber
    {
        public void InitTranscriber() { }
        public void Close() { }
        public StringCollection Transcribe(string text) { return new StringCollection(); }
        public bool CanTranscribe(string text) { return false; }
        public string ConvertForTranscription(string text) { return text; }
    }
}
