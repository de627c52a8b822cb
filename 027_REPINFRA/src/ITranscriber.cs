using System.Collections.Specialized;

namespace REPINFRA
{
    /// <summary>
    /// Summary description for ITranscriber.
    /// </summary>
    public interface ITranscriber
    {
        /// <summary>
        /// Call this before Transcribe; Close releases it.
        /// </summary>
        void InitTranscriber();
        void Close();
        StringCollection Transcribe(string text); // monotone only for now
        /// <summary>
        /// Check this before Transcribe.
        /// </summary>
        bool CanTranscribe(string text);
        /// <summary>
        /// Converts text into the form that Transcribe takes.
        /// </summary>
        string ConvertForTranscription(string text);
    }
}
