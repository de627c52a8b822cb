/*
 * Starts and closes an audio wizard, reports whether audio settings are initialized, and exposes a
 * completion event.
 */
using System.Windows.Forms;

namespace REPINFRA
{
    public interface IAudioWizard
    {
        void StartAudioWizard();
        void CloseAudioWizard();
        bool AudioSettingsInitialized { get; }
        event AudioWizardEventHandler AudioWizardCompleteEvent;
    }
}
