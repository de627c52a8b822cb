namespace Talredex
{
    /// <summary>
    /// How the GDA strip and the scroll bars of a content window show: hidden until the mouse
    /// hovers (1, the scrollbar's "show on mouse over"), free or docked.
    /// </summary>
    public static class UIConstants
    {
        public const int WAVING_MODE_FREE = 0;
        public const int WAVING_MODE_HIDDEN = 1;
        public const int WAVING_MODE_DOCKED = 2;
    }

    /// <summary>
    /// User level of the application, which sets how much the image window shows.
    /// </summary>
    public enum APP_ELVL
    {
        APP_ELVL_NORMAL = 0,
        APP_ELVL_ADJUDICATOR = 1,
        APP_ELVL_CRITICAL = 2,
        APP_ELVL_DEVELOPER = 3
    }
}

namespace PIXIE
{
    /// <summary>
    /// Native window-layer constants: where a docked element goes relative to the others.
    /// </summary>
    public enum WNDM_WNDCONSTANTS
    {
        WNDS_WND_RELATION_ABOVE = 0,
        WNDS_WND_RELATION_BELOW = 1,
        WNDS_WND_RELATION_TOP = 2,
        WNDS_WND_RELATION_BOTTOM = 3
    }

    /// <summary>
    /// Native window-layer constants: the side a dockable element docks to.
    /// </summary>
    public enum WNDM_DOCK_TYPES
    {
        WNDS_DOCK_NONE = 0,
        WNDS_DOCK_TOP = 1,
        WNDS_DOCK_BOTTOM = 2,
        WNDS_DOCK_LEFT = 3,
        WNDS_DOCK_RIGHT = 4
    }
}
