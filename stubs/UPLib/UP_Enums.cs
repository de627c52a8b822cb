// Stand-in for the viewer's UPLib type library: its enums, with the members the parts use.
namespace UPLib
{
    /// <summary>Resolution class of a monitor. The three classes index per-resolution arrays (0..2);
    /// the configuration names them "normal", "medium" and "high".
    /// Other spellings in callers: LOW = NORMAL, LOW, LOW_RES, MONITOR_LOW, MONITOR_RESOLUTION_NORMAL,
    /// NORMAL_UNDER_5MP, MR_NORMAL, Small, SINGLE_MON_1280, XGA, MONITOR_RESOLUTION_SMALL/_1024_768,
    /// RESOLUTION_1024_768 and the per-file names of the ribbon designer pieces (EXACTLY_1600X1200, PAL,
    /// VGA, MR100, WR_1600, ...); MEDIUM = MEDIUM, MEDIUM_MPS, WXGA, MONITOR_RESOLUTION_1024_960/_QHD;
    /// HIGH = HIGH, _HIGH, HIGH_RESOLUTION, HIGH_5MP_TO_QSXGA, MEDIUM5MP, MONITOR_RES_HIGH, MONITOR_HD,
    /// DET, SXGA, MONITOR_RESOLUTION_LARGE/_2K, RES_1280x1024_OR_UPPER; UNDEFINED = MR_UNDEFINED, NONE,
    /// R_NOT_SET.</summary>
    public enum MONITOR_RESOLUTION
    {
        MONITOR_RESOLUTION_UNDEFINED = -1,
        MONITOR_RESOLUTION_LOW = 0,
        MONITOR_RESOLUTION_MEDIUM = 1,
        MONITOR_RESOLUTION_HIGH = 2,
        /// <summary>The legacy portrait class (ePortrait in a caller); no monitor reports it.</summary>
        MONITOR_RESOLUTION_PORTRAIT = 3
    }

    /// <summary>Kind of display a window draws on.
    /// Other spellings in callers: COLOR = NORMAL, ASSOCIATED, GC_MDI, GC_VGA, GRAPHIC_CHART,
    /// GRAPHIC_CONTEXT_RIS/_SCREEN/_TYPE_RESETH/_TYPE_RESETH_1280; GRAYSCALE = RADIOLOGY, hGCGray,
    /// GC_WHITE_ON_BLACK, GRAPHIC_CONTEXT_MONOCHROME2, CONTEXT_MONOCHROME2.</summary>
    public enum GRAPHIC_CONTEXT_TYPE
    {
        GCT_COLOR = 0,
        GCT_GRAYSCALE = 1,
        GCT_PANEL = 2,
        GCT_CONTENTPROVIDER = 3
    }

    /// <summary>Level of the user profile a value is read from or written to; values rise from the
    /// user to the system default, then the administrator roles.
    /// Other spellings in callers: UP_USER = UP_LEVEL_USER, EN_UP_USER; UP_GROUP = UP_LEV_GROUP,
    /// UP_LEVEL_GROUP, EN_UP_GROUP; UP_DEFAULT = UP_LEVEL_SYSTEM, EN_UP_SYSTEM; UP_LOCAL = UP_MACHINE;
    /// UP_SITE = UP_SITE_LEVEL.</summary>
    public enum UP_LEVEL
    {
        UP_USER = 0,
        UP_GROUP = 1,
        UP_LOCAL = 2,
        UP_SITE = 3,
        UP_DEFAULT = 4,
        UP_MASTER = 5,
        UP_SUPER_MASTER = 6
    }

    public enum UP_MONITOR_FALLBACK_TYPE
    {
        UP_MFB_TYPE_NONE = 0,
        UP_MFB_TYPE_MTHENR = 1
    }

    /// <summary>Names of values a configuration key holds.</summary>
    public static class CFG_PROPERTY
    {
        /// <summary>The value of a name/value key.</summary>
        public const string NAME_VALUE = "value";
    }
}
