/*
 * Names the PS360 plugin methods used in the request and response payloads.
 */
namespace PACS.SessionManager.ApplicationMessages
{
    /// <summary>
    /// Has no string converter and no explicit values, so it goes out as numbers starting at NONE =
    /// 0. Reordering members changes the wire values.
    /// </summary>
    public enum PS360MethodM
    {
        NONE,
        INIT,
        LOGON,
        OPEN,
        OPEN_MULTIPLE,
        RAISE_REPORT_STATUS_CHANGED,
        SAVE,
        SIGN,
        DISCARD,
        SHOW,
        REPORT_WAS_OPENED_BY_PS360,
        CLOSE_PS360,
        UPDATE_AUTO_SIGN_OP,
    };
}
