using System.Windows.Forms;
using UTL2Lib;

namespace REPINFRA
{
  /// <summary>
  /// Plays short notification tones, such as the recording start and end sounds.
  /// </summary>
  public interface ITonePlayer
  {
    /// <summary>
    /// Initialize registers the start and end sounds; their IDs are read through the two properties
    /// below.
    /// </summary>
    void Initialize(string startSoundPath, string endSoundPath);

    int RecordingStartSoundID { get; }
    int RecordingEndSoundID { get; }
    /// <summary>
    /// Plays the sound indicated by the toneID.
    /// </summary>
    /// <param name="toneID">The ID of the tone (which was obtained by using the AddTone function).</param>
    void PlayTone(int toneID);
    /// <summary>
    /// Add a tone object to the Sound Player, which can be used later.
    /// </summary>
    /// <param name="fileName">The file name of the tone to add. It must be a valid existing file.</param>
    /// <returns>The tone ID.</returns>
    int AddTone(string fileName);
    /// <summary>
    /// Explicitly named initialize entry with no sound paths, separate from Initialize.
    /// </summary>
    void ITonePlayer_Initialize();

  }
}
