using System.Windows.Forms;
using System.Xml.Serialization;

namespace REPINFRA
{
    /// <summary>
    /// Defines an option about how to handle blocked messages.
    /// </summary>
    public enum MessageFilterOptions
    {
        /// <summary>
        /// Chosen action for a blocked message, from ignoring it to logging it and blocking it.
        /// </summary>
        DoNothing,
        LogOnly,
        LogAndBlock
    }

}
