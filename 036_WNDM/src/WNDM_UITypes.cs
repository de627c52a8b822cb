/*
 * Declares the monitor orientations, the two display area types, and delegate signatures for bar
 * clicks, mouse enter and leave, drag and drop, popup events, model changes and dirty-state
 * updates.
 */
using System.Runtime.InteropServices;

namespace WNDM
{
	public enum MonitorOrientation
	{
		LANDSCAPE = 0x0,
		PORTRAIT = 0x1
	}
	public enum GDAType
	{
		ICON_ONLY = 0x0,
		DISPLAY_CONTENT = 0x1
	}
	public delegate void BarClickHandler(object source, WNDM_UiEventArgs eventArgs);
	public delegate void BarMouseEnterHandler(object source, WNDM_UiEventArgs eventArgs);
	public delegate void BarMouseLeaveHandler(object source, WNDM_UiEventArgs eventArgs);
	public delegate void BarModelChangedHandler(BarModelDelta change);
	public delegate void MyTabDragAndDropHandler(object source, WNDM_UiEventArgs eventArgs);
	public delegate void PopupClosedHandler(object sourceTag);
	public delegate void ModelChangedHandler(WNDM_ElementModel model);
	public delegate void PopupMenuCreateHandler(object source, WNDM_IBarBuilder barBuilder);	
	/// <summary>
	/// The state flag is marshalled as a single byte.
	/// </summary>
	public delegate void DirtyStateHandler(WNDM_IBarElement element, [MarshalAs(UnmanagedType.U1)] bool state);	
}
