using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Talredex;
using DevComponents.DotNetBar;
using System.ComponentModel.Design.Serialization;

namespace Talredex
{
	/// <summary>
	/// Summary description for MpRibbonTabItem.
	/// </summary>
    [DesignerSerializer(typeof(MpRibbonTabItemCodeDomSerializer), typeof(CodeDomSerializer))]
	public class WND_MpRibbonTabItem : RibbonTabItem
	{
		public WND_MpRibbonTabItem()
		{
		}

    	#region Editor Exposed Properties
    	// This is used to expose all adittional core base properties to the editor .... 
		private WND_MpCoreBaseItemPrperties m_mpCoreBaseItemProperties = new WND_MpCoreBaseItemPrperties();
    	/// <summary>
    	/// Read-only; the instance is created with the tab and is always the same object.
    	/// </summary>
    	public WND_MpCoreBaseItemPrperties CoreProperties
		{
    		get{ return m_mpCoreBaseItemProperties; }
		}
    	#endregion

		#region MENU_mpWndTabElement

		private WND_TabElement m_wndTabElement;

		/// <summary>
		/// Gets or sets the tab element.
		/// </summary>
		/// <value>The tab element of this item.</value>
		public WND_TabElement WndTabElement 
		{
			get{ return m_wndTabElement;}
			set{ m_wndTabElement = value;}
		}

		#endregion MENU_mpWndTabElement
		
	
	}
}
