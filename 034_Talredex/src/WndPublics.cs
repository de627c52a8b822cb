/*
 * Shared delegate signatures for events: mostly parameterless notifications, plus a click handler
 * taking UI event arguments and one taking an external session number.
 */
using System.Windows.Forms;
using UILib;
using AWINLib;
using UPLib;
using WNDM;

namespace Talredex
{
    /**
     * Declaring a global delegate called BaseEventHandler.
     */
    public delegate void BaseEventHandler();
    public delegate void ClickHandler(WNDM_UiEventArgs e);
    /// <summary>
    /// This signature carries the session number passed by the share-session dialog's
    /// external-session event.
    /// </summary>
    public delegate void ExternalSessionEventHandler(string sExternalSessionNo);
    public delegate void CloseBtnClickedEventHandler();
    public delegate void CancelEventBtnClickedHandler();
    public delegate void AddToFolderSuccessEventHandler();
    public delegate void AlertClosedHandler();

}
