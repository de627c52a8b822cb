using System;

namespace Talredex
{
    public enum DATA_TYPE
    {
        NO_TYPE = 0,
        STRING_TYPE,
        NUMERIC_TYPE,
        DATE_TYPE,
        ICON_TYPE
    }

    public enum SORT_ORDER
    {
        ORDER_ASC = 0,
        ORDER_DESC
    }

    public enum FIXED_TYPE
    {
        FIXED_TO_NONE = 0,
        FIXED_TO_LEFT,
        FIXED_TO_RIGHT
    }

    public enum FILTER_TYPE
    {
        FILTER_NONE = 0,
        FILTER_EDIT,
        FILTER_LIST,
        FILTER_LIST_SEX,
        FILTER_LIST_AVAILABILITY,
        FILTER_LIST_DATE,
        FILTER_TIME,
        FILTER_AGE,
        FILTER_DATE_RANGE_ONLY,
        FILTER_LIST_ONOFF,
        FILTER_LIST_PRIORITY,
        FILTER_LIST_RADIOLOGIST,
        FILTER_LIST_STATUS
    }

    /// <summary>
    /// One grid column as configured: the field it shows, its caption, type, size, position, sorting,
    /// filter and fixing.
    /// </summary>
    public class WNDGrid_Column
    {
        public string sQueryField;
        public string sCaption;
        public string sOrigin;
        public string sIcon;
        public DATA_TYPE eType;
        public FILTER_TYPE eFilterType;
        public SORT_ORDER eSortOrder;
        public FIXED_TYPE eFixed;
        public int nSortIndex = -1;
        public int nSize;
        public int nPosition;
        public bool bEditable;
        public bool bShowInFieldChooser = true;
        public bool bAllowSort = true;
        public bool bBound;
    }

    /// <summary>
    /// A date group of the grid ("today", "last week", ...): a base range with an offset.
    /// </summary>
    public class WND_DateGrouping
    {
        public string m_sName;
        public string m_sRange;
        public string m_sBaseRange;
        public int m_lOffset;
    }

    /// <summary>
    /// Kind of a balloon alert: it picks the icon and title.
    /// </summary>
    public enum WND_ALERT_MSG_TYPE
    {
        WND_AM_INFO = 0,
        WND_AM_WARNING,
        WND_AM_ERROR,
        WND_AM_TRAINING
    }

    public enum WND_SEVERITY_TYPE
    {
        WND_SEVERITY_LOW = 0,
        WND_SEVERITY_MEDIUM,
        WND_SEVERITY_HIGH
    }

    /// <summary>
    /// What became of a keyboard shortcut.
    /// </summary>
    public enum HandledType
    {
        HANDLED = 0,
        NOT_HANDLED_BUG,
        NOT_HANDLED_BUTTON_DISABLED,
        NOT_HANDLED_NO_UI_BUTTON
    }
}

namespace Talredex
{
    /// <summary>
    /// Colour table a grid uses: the colour monitor's or the grey (palette) monitor's.
    /// </summary>
    public enum MONITOR_TYPE
    {
        RGB_TYPE = 0,
        PALLETTE_TYPE
    }
}
