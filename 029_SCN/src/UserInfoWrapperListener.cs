/*
 * Passes UI click events to a native SCN_UserInfoHandler. Each click's tool ID is converted into a
 * native string, and that string plus the monitor ID go to Module1.imw.
 */
using System;
using msclr.interop;

public class UserInfoWrapperListener 
{
    public unsafe SCN_UserInfoHandler* m_pUserInfoHandler;

    public unsafe UserInfoWrapperListener(SCN_UserInfoHandler* pHandler)
    {
        m_pUserInfoHandler = pHandler;
    }

    /// <summary>
    /// Leaves m_pUserInfoHandler null, so a later click passes a null handler pointer.
    /// </summary>
    public UserInfoWrapperListener()
    {
    }

    public unsafe void OnClick(WNDM.WNDM_UiEventArgs e)
    {
        // The using block disposes the converted string as soon as imw returns, even if the call
        // throws.
        using (Infra.NonManagedString nativetoolID = new Infra.NonManagedString(e.ToolID))
        {
            Module1.imw(m_pUserInfoHandler, nativetoolID, e.MonitorID);
        }
        GC.KeepAlive(this);
    }
}
