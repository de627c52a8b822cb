using System;

internal partial class SCN_ManagedAppFilterMsg
{
    /// <summary>
    /// Lets every message through to its window: the shortcut keys are taken by Talredex's
    /// Wnd_ShortcutManager, which installs its own filter, and the window messages go to the
    /// managed windows themselves.
    /// </summary>
    public bool PreFilterMessage(ref System.Windows.Forms.Message m)
    {
        return false;
    }
}
