namespace REPEDIT
{
    /// <summary>
    /// Button sets of the viewer's message box (UI_IUI.MessageBoxWithParent flags) and the
    /// Cancel answer it gives back.
    /// </summary>
    enum uiMessageBoxButton
    {
        UI_MESSAGEBOX_BUTTON_OK = 0x1,
        UI_MESSAGEBOX_BUTTON_OK_CANCEL = 0x3,
        UI_MESSAGEBOX_BUTTON_CANCEL = 2
    }
}
