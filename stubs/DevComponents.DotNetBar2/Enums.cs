// Stand-in for DevComponents DotNetBar (enumerations of DevComponents.DotNetBar), written from the callers.
namespace DevComponents.DotNetBar
{
    public enum eBallonStyle { Balloon, Alert, Office2007Alert }
    public enum eBarType { Toolbar, StatusBar }
    public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, Etched, RaisedInner }
    public enum eButtonColor { Orange, OrangeWithBackground, Blue, BlueWithBackground, BlueOrb, Office2007WithBackground, Flat }
    public enum eButtonImageListSelection { NotSet, Default, Medium, Large }
    public enum eButtonStyle { Default, ImageAndText }
    public enum eCheckBoxStyle { CheckBox, RadioButton }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, ItemText, ItemPressedBackground, ItemPressedBackground2,
        PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eCornerType { Inherit, Square, Rounded }
    /// <summary>
    /// The library's enum also names the Left, Right, Top and Bottom dock sides, which this one
    /// lacks.
    /// </summary>
    public enum eDockSide { None, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2000, VS2005, Office2003, Office2007, Office2010, Windows7, StyleManagerControlled }
    public enum eGrabHandleStyle { None }
    public enum eHorizontalItemsAlignment { Left, Center, Right }
    public enum eHotTrackingStyle { Default, Color, Image }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eItemAlignment { Near, Far }
    public enum eLayoutType { Toolbar, DockWindow }
    public enum eMenuVisibility { VisibleAlways }
    public enum eOrientation { Horizontal, Vertical }
    public enum ePopupAnimation { ManagerControlled, SystemDefault }
    public enum ePopupSide { Default, Right, Top, Bottom }
    public enum ePopupType { Menu, ToolBar }
    /// <summary>
    /// Only None and F2 exist here, while the library's enum lists many keyboard shortcuts; any
    /// other value casts without error but has no name.
    /// </summary>
    public enum eShortcut { None = 0, F2 = 113 }
    public enum eSliderLabelPosition { Left, Right }
    public enum eSplitterStyle { Default, Office2007 }
    public enum eStyleBorderType { None, Solid }
    public enum eStyleTextAlignment { Near, Center }
    public enum eTabCloseButtonPosition { Left, Right }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
    public enum eTabStripAlignment { Top, Bottom, Left, Right }
    public enum eTabStripStyle { Flat, Office2007Document, Office2007Dock }
    public enum eTooltipColor { Default, BlueMist, Cyan, Gray, Lemon, Red, Silver, Yellow, Office2003, System }
    public enum eVerticalItemsAlignment { Top, Middle }
    public enum eEventSource { Code, Mouse }
}
