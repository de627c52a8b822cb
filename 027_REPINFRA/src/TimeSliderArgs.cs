namespace REPINFRA
{

    /// <summary>
    /// Represent the time slider event arguments.
    /// </summary>
    public class TimeSliderArgs : BaseEventArgs
    {
        /// <summary>
        /// Fixed at construction; the event id passed to the base is "reporting.slider".
        /// </summary>
        private int m_position;
        /// <summary>
        /// Construct TimeSliderArgs with position.
        /// </summary>
        /// <param name="position"></param>
        public TimeSliderArgs(int position)
            : base("reporting.slider")
        {
            m_position = position;
        }
        /// <summary>
        /// Retrieve the time position.
        /// </summary>
        public int Position { get { return m_position; } }
    }
}
