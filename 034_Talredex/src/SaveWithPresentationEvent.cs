using UPLib;
using AWINLib;
using WNDM;

namespace Talredex
{
    /// <summary>
    /// This handler is invoked when we need to save with presentation of the resident.
    /// </summary>
    public delegate void SaveWithPresentationEventHandler();
}
