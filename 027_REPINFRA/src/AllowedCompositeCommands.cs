using System.Collections.Generic;

namespace REPINFRA
{
    /// <summary>
    /// Valid buttons when CompositeMicCommand was mapped.
    /// </summary>
    public class AllowedCompositeCommands : Dictionary<int, enCompositeMicCommandType[]>
    {
    }
}
