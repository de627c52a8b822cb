/*
 * Wraps a ribbon tab item as a button element whose visibility follows its model. When the item is
 * a WND_MpRibbonTabItem, the constructor links it back to this element, and core properties are
 * read from that item. Visibility comes from a ModelGuard when one is set. The guard receives the
 * tool ID, the model's visibility and the "basic.only" core property.
 */
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace Talredex
{
	public class WND_TabElement : WND_ButtonElement
	{
		public WND_TabElement ( string toolID, RibbonTabItem item ) : base ( toolID, item )
		{
			// Only items of this type get the back-link to this element; for any other item the
			// link step is skipped.
			WND_MpRibbonTabItem mpTabItem = item as WND_MpRibbonTabItem;
			if ( mpTabItem != null )
				mpTabItem.WndTabElement = this;
		}

		public override WND_MpCoreBaseItemPrperties CoreProperties
		{
			get
			{
				if ( MpRibbonTabItem != null )
					return MpRibbonTabItem.CoreProperties;

				return null;
			}
		}

		protected override void set_default_visibility ()
		{
			// A tab starts hidden unless its "no.model" core property is set; the base defaults
			// are then applied on top.
			if ( ! GetCoreProperty ( "no.model" ) )
				barItem.Visible = false;
			
			base.set_default_visibility ();
		}

		protected override void GetVisibleFromModel ()
		{
			if ( ModelGuard != null )
				barItem.Visible = ModelGuard.GetVisible ( new object[] { ToolID , toolModel.Visible , GetCoreProperty ( "basic.only" ) } );
			else
				base.GetVisibleFromModel ();
		}

		internal virtual WND_MpRibbonTabItem MpRibbonTabItem
		{
			get{ return barItem as WND_MpRibbonTabItem;}
		}

		internal virtual WNDM.WNDM_TabItemModel tabItemModel
		{
			get{ return ((WNDM.WNDM_TabItemModel)toolModel); }
		}
	}
}
