// The message-box codes of the viewer's UI library (UIHelper.MessageBox / MessageBoxWithParent)
// that eMessageBoxType and eDialogResult don't hold, with the values of the Windows message box
// that the UILib stand-in shows.
using System;

namespace REPEDIT
{
    public enum DLG_ICON
    {
        ERROR = 0x10
    }

    /// <summary>
    /// Button set of a message box. Yes and No come only as a pair: both stand for the Yes/No set
    /// (eMessageBoxType.YESNO).
    /// </summary>
    [Flags]
    public enum BTN_STYLES
    {
        BTN_YES = 0x4,
        BTN_NO = 0x4,
        BTN_DEFAULT2 = 0x100
    }

    /// <summary>Message id of a message box that carries its own text.</summary>
    public enum MSGBOX_PARAM_ENUM
    {
        PARAM_OK = 0
    }
}
