using System;
using PM;
using System.Windows.Forms;
using WNDM;
using DevComponents.DotNetBar;


namespace PMUI
{
	public delegate void	ItemPanelClickHandler(object sender, EventArgs e);
	public struct UNIT_PROPERTIES
	{
		
		public int			nToolTipFontSize;
		//nFontSize is the standard font to be used in the app.
		public int			nFontSize;
		public int			nIconSize;
	}

	/// <summary>
	/// Click event for a series button.
	/// </summary>
	public delegate void	ClickHandler(WNDM_UiEventArgs e);
	public delegate void	ScrollHandler(object sender,MouseEventArgs e);
	public delegate void	ItemButtonClickedHandler(string Button_ID);
	

	/// <summary>
	/// A view is bound to one node, and Model is settable so the view can be rebound.
	/// </summary>
	public interface		PMUI_IView
	{
		PM_BaseNodeBindingWrapper Model
		{
			get;
			set;
		}
	}

	/// <summary>
	/// nMonitor selects the monitor the series group view is shown on or hidden from.
	/// </summary>
	public delegate void	ShowSeriesGroupViewHandler(int nMonitor);
	public delegate void	HideSeriesGroupViewHandler(int nMonitor);
	public delegate void	DetachStripViewsHandler();
	public delegate void	ShowStripViewHandler();
	
}
