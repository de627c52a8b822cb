// Stand-in for the viewer's UILib type library: its enums, with the members the parts use.
namespace UILib
{
    /// <summary>Other spellings in callers: INFORMATIONAL = INFORMATION, INFORMATIONAL, MSG_INFO,
    /// SEVERITY_INFORMATION, SEVERITY_LEVEL_INFO/_INFORMATION/_E_INFO, SLFT_INFORMATION, SL_INFORMATIONAL,
    /// SLT_NORMAL, enumSVL_NONE, SEVERITY_LOW; WARNING = WARNING, MSG_WARNING, SEVERITY_LEVEL_WARNING,
    /// SEVERITY_LEVEL_E_WARNING, enumSVL_WARNING, SEVERITY_MEDIUM, SEVERITY_LEVEL_MEDIUM; ERROR = ERROR,
    /// MSG_ERROR, SEV_ERR, OD_SEVERITY_ERROR, SEVERITY_LEVEL_ERROR, SEVERITY_LEVEL_E_ERROR; FATAL = FATAL,
    /// CRITICAL, SEV_CRITICAL; QUESTION = MSG_QUESTION, USER_QUESTION_LEVEL, Q_VALIDATE, QES,
    /// OD_SEVERITY_CONFIRM.</summary>
    public enum SEVERITY_LEVEL_TYPE
    {
        SEVERITY_INFORMATIONAL = 0,
        SEVERITY_WARNING = 1,
        SEVERITY_ERROR = 2,
        SEVERITY_FATAL = 3,
        SEVERITY_QUESTION = 4
    }

    /// <summary>Where a window is placed on its monitor. Other spellings in callers: CENTER = CENTER,
    /// UI_IN_THE_MIDDLE; TOP_RIGHT = UI_POS_TOP_RIGHT, POS_AT_RIGHT, LOCATION_TOP_RIGHT,
    /// upPositionTopRightNoClip; BOTTOM_RIGHT = UI_BOTTOM_RIGHT.</summary>
    public enum UI_Position
    {
        UI_POSITION_CENTER = 0,
        UI_POSITION_POP_UP = 1,
        UI_POSITION_BOTTOM = 2,
        UI_POSITION_TOP_RIGHT = 3,
        UI_POSITION_BOTTOM_RIGHT = 4
    }

    /// <summary>Other spellings in callers: PRIMARY = SPEC_MON_MAIN, UI_SM_APPLICATION_MONITOR;
    /// UI_DATAITEM_PRESENTATION_MONITOR = SMON_Frames; LAYOUT = SMON_Layout; DIALOG = SPECIAL_MONITOR_SUV_DIALOG.</summary>
    public enum UI_SpecialMonitors
    {
        UI_SPECIAL_MONITOR_PRIMARY = 0,
        UI_DATAITEM_PRESENTATION_MONITOR = 1,
        UI_SPECIAL_MONITOR_LAYOUT = 2,
        UI_SPECIAL_MONITOR_DIALOG = 3
    }

    /// <summary>Buttons of a message box (the viewer's button bits, as REPINFRA.ButtonOptions).</summary>
    public enum MSG_TYPES
    {
        MSGT_OK = 0x1,
        MSGT_OK_CANCEL = 0x3,
        MSGT_YES_NO_CANCEL = 0x32,
        MSGT_YES_NO = 0x30
    }

    /// <summary>Icon of a message box (Win32 MB_ICON numbering).</summary>
    public enum MSG_ICONS
    {
        MSGI_NONE = 0,
        MSGI_ERROR = 0x10,
        MSGI_QUESTION = 0x20,
        MSGI_WARNING = 0x30,
        MSGI_INFORMATION = 0x40
    }
}
