namespace REPINFRA
{
    /// <summary>
    /// Interface for Microphone manipulation.
    /// </summary>
    public interface IMic
    {
        /// <summary>
        /// Initialize the microphone.
        /// </summary>
        void InitMic();

        /// <summary>
        /// Activate microphone.
        /// </summary>
        void Activate();

        /// <summary>
        /// Deactivate microphone.
        /// </summary>
        void Deactivate();

        /// <summary>
        /// Close microphone.
        /// </summary>
        void Close(); // release internal resources

        /// <summary>
        /// Set the LED to a specified state.
        /// </summary>
        /// <param name="isOn">True to turn on LED; false to turn off LED.</param>
        /// <param name="color">A <see cref="MicLedColor"/> describing the LED color.</param>
        void SetLed(bool isOn, MicLedColor color);

        /// <summary>
        /// Microphone events available to the caller
        /// </summary>
        event MicEventHandler MicEvent;
    }

    /// <summary>
    /// LED color
    /// </summary>
    public enum MicLedColor
    {
        /// <summary>
        /// The color is passed with the on or off flag in SetLed, so a device may ignore colors it
        /// lacks.
        /// </summary>
        Red,
        Green,
        Blue
    }
}
