using System.Windows.Forms;
using UTILINFRA;
using UTL2Lib;
using UTL2Lib.Applications;
using UTL2Lib.Interop.Audio;

namespace REPINFRA
{
  /// <summary>
  /// Undefined means no recorder type has been chosen yet.
  /// </summary>
  public enum RecorderType
  {
      Undefined,
      SpeechRecorder,
      NativeRecorder
  }
}
