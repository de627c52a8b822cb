using System;
using System.Windows.Forms;
using UPLib;

namespace Talredex
{
    /// <summary>
    /// A window that follows the appearance properties of its monitor: monitor type and UI factor.
    /// </summary>
    public interface WND_IAppearanceListener
    {
        bool UseRootWnd();
        void MonitorTypeChanged(int nMonitor, int nCurrMonitor, GRAPHIC_CONTEXT_TYPE eNewType);
        void UIFactorChanged(float nNewFontSize, string sFontName, MONITOR_RESOLUTION eNewRes, double nNewFactor, double nCurrFactor, int nMonitor);
    }

    /// <summary>
    /// A control that says whether the appearance properties are applied to it.
    /// </summary>
    public interface WND_IUseAppearancesProperties
    {
        bool ApplyAppearancesProperties { get; }
    }

    /// <summary>
    /// A client of the focus manager: gets the mouse wheel when the pointer is over its control.
    /// </summary>
    public interface WND_IFocus
    {
        void OnMouseWheel(object source, MouseEventArgs e);
    }

    /// <summary>
    /// The scroll bar of a content provider window.
    /// </summary>
    public interface Wnd_IScrollbar
    {
        string ID { get; set; }
        void SetDocking();
        int ScrollPos { get; set; }
        void GetScrollRange(ref int minPos, ref int maxPos);
        void SetScrollRange(int minPos, int maxPos, bool bRedraw);
        bool IsVisible { get; set; }
        int LineSize { get; set; }
    }

    /// <summary>
    /// Touch and ink services of an image window, created from the WND7 assembly when present.
    /// </summary>
    public interface WND_ITouchInkServices
    {
    }

    public delegate void ShortcutEventDelegate(object sender, Wnd_ShortcutEventArgs e);
    public delegate void ShortcutChangeEventDelegate(object sender, Wnd_ShortcutChangeEventArgs e);
    public delegate void TaskProgressBarCreatedDelegate(object sender, NewItemCreatedEventArgs e);
    public delegate void ScrollbarMouseLeaveHandler(object sender, EventArgs e);
    public delegate void ScrollbarAreaMouseEnterHandler(object sender, EventArgs e);
    public delegate void TriggerButtonMouseEnterHandler(object sender, EventArgs e);
    public delegate void GDAStripMouseLeaveHandler(object sender, EventArgs e);
}
