namespace REPINFRA
{

    /// <summary>
    /// Represent the speed slider event arguments.
    /// </summary>
    public class SpeedSliderArgs : BaseEventArgs
    {
        /// <summary>
        /// Fixed at construction; the event id passed to the base is "reporting.speed.slider".
        /// </summary>
        private int m_position;
        /// <summary>
        /// Construct SpeedliderArgs with position.
        /// </summary>
        /// <param name="position"></param>
        public SpeedSliderArgs(int position)
            : base("reporting.speed.slider")
        {
            m_position = position;
        }
        /// <summary>
        /// Retrieve the speed position.
        /// </summary>
        public int Position { get { return m_position; } }
    }
}
