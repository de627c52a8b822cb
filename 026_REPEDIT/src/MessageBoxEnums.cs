// The message-box codes of the viewer's UI library (UIHelper.MessageBox / MessageBoxWithParent)
// that eMessageBoxType and eDialogResult don't hold.
using System;

namespace REPEDIT
{
    public enum DLG_ICON
    {
        ERROR = 0x10
    }

    /// <summary>
    /// Buttons of a message box (the viewer's button bits, as REPINFRA.ButtonOptions); BTN_DEFAULT2 makes the second the default.
    /// </summary>
    [Flags]
    public enum BTN_STYLES
    {
        BTN_YES = 0x10,
        BTN_NO = 0x20,
        BTN_DEFAULT2 = 0x40
    }

    /// <summary>Message id of a message box that carries its own text.</summary>
    public enum MSGBOX_PARAM_ENUM
    {
        PARAM_OK = 0
    }
}
