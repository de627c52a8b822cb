/*
 * Recorder kinds; Undefined is 0, so it is the default value.
 */
using System.Windows.Forms;
using UTL2Lib;

namespace REPINFRA
{
  public enum RecorderType
  {
      Undefined,
      SpeechRecorder,
      NativeRecorder
  }
}
