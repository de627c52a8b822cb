// Stand-in for the recorder's audio wizard (REPINFRA.IAudioWizard), which sets the microphone's levels:
// no microphone is attached, so there is nothing to set up; the settings count as made and a wizard
// started anyway completes, reported once the call has returned.
using REPINFRA;

namespace ReportAudio
{
    public class AudioWizard : IAudioWizard
    {
        public bool AudioSettingsInitialized { get { return true; } }

        public event AudioWizardEventHandler AudioWizardCompleteEvent;

        public void StartAudioWizard()
        {
            Completion.Post(delegate
            {
                AudioWizardEventHandler handler = AudioWizardCompleteEvent;
                if (handler != null)
                {
                    handler(this, new AudioWizardEventArgs(SpeechAsyncEventArgs.enOperationResult.SUCCESS, string.Empty));
                }
            });
        }

        public void CloseAudioWizard() { }
    }
}
