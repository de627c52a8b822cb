using System;
using UPLib;
using AWINLib;

namespace Talredex
{
    /// <summary>
    /// This event handler is invoked in the WND layer when a document is selected in the XDS control.
    /// </summary>
    public delegate void HandleSelectionHandler(String docId, String repId, String communityId, String regId, String mimeType);



    /// <summary>
    /// This event handler is invoked in the WND layer when the XDS control is closed without a selection.
    /// </summary>
    public delegate void HandleCloseEventHandler();
}
