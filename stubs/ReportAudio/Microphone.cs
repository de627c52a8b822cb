// Stand-in for the dictation microphone (REPINFRA.IMic) found through REPINFRA.AudioFactory: no
// device is attached, so it never raises a button event; it keeps whether it is active and its LED.
using REPINFRA;

namespace ReportAudio
{
    public class Microphone : IMic
    {
        public event MicEventHandler MicEvent;

        public bool IsActive { get; private set; }
        public bool LedOn { get; private set; }
        public MicLedColor LedColor { get; private set; }

        public void InitMic() { }
        public void Activate() { IsActive = true; }
        public void Deactivate() { IsActive = false; }
        public void Close() { IsActive = false; }

        public void SetLed(bool isOn, MicLedColor color)
        {
            LedOn = isOn;
            LedColor = color;
        }
    }
}
