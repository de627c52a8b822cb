using REPINFRA;

namespace PMUI
{
    /// <summary>
    /// Event, defined for indicating that visual view must stop to load more studies from DS
    /// </summary>
    public class StopLoadStudiesEventArgs : BaseEventArgs
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public StopLoadStudiesEventArgs() : base("pmui.stopload")
        {
        }
    }   
}
