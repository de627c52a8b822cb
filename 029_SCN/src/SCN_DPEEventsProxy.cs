/*
 * Bridges a managed editor host form to a native wrapper. Constructing the proxy subscribes
 * host_WebMessageRecieved to the form's WebMessageRecieved event and stores the native
 * SCN_DPEditorHostWrapper pointer for use when messages arrive.
 */
using msclr.interop;

using Talredex;
using WNDM;
using System.Windows.Forms;

internal partial class SCN_DPEEventsProxy
{
    private unsafe SCN_DPEditorHostWrapper* wrapper;

    public unsafe SCN_DPEEventsProxy(SCN_DPEditorHostWrapper* wrapper, WND_DPEditorHostFrm host)
    {
        // The event's delegate references this proxy, so the proxy stays reachable while the host
        // form is.
        host.WebMessageRecieved += new WND_DPEditorHostFrm.DPEEventHandler(host_WebMessageRecieved);
        this.wrapper = wrapper;
    }
}
