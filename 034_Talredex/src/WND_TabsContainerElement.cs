/*
 * Keeps a ribbon's selected tab in step with a tabs-container model. The constructor subscribes to
 * visibility changes of each RibbonTabItem present at that moment. When one becomes hidden, the
 * model's current tab is checked against the mode's rules, and the ribbon falls back to the first
 * visible tab if needed. InternalSync selects either the model's forced-navigation target or its
 * current tab, swapping the two image tab tags by tabs mode. Tabs are matched by their string Tag.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using CFGLib;
using WNDM;
using LNGM;

namespace Talredex
{
	public class WND_TabsContainerElement : WND_BaseItemElement, WNDM_IButtonElement, WNDM_IBarElement
	{ 
		#region Data Members
		protected internal RibbonControl m_tabsContainer;

		#endregion // Data Members

		#region Constructor/Destructor

		public WND_TabsContainerElement (string toolID , RibbonControl tabsContainer )
			: base ( toolID , null )
		{
			m_tabsContainer = tabsContainer;

			RibbonTabItem tab = null;
			foreach ( BaseItem item in m_tabsContainer.Items )
			{
				tab = item as RibbonTabItem;
				if( tab != null)
					((BaseItem)tab).VisibleChanged += new EventHandler (TabItemVisibleChanged);
			}
		}
		#endregion // Constructor/Destructor

		 public void TabItemVisibleChanged (object sender , EventArgs e)
		{
			RibbonTabItem tabItem = sender as RibbonTabItem;
			// Only hiding a tab is handled; a tab becoming visible never changes the selection.
			if( tabItem != null && ! tabItem.Visible ) // Visible == false
			{
				WNDM_TabsContainerModel containerModel = TabsModel;
				if( containerModel != null )
				{
					tabItem = find_tab_item(containerModel.CurrentTabTag);
					if( tabItem != null )
					{
						WND_MpRibbonTabItem mpTabItem = tabItem as WND_MpRibbonTabItem;
						if( mpTabItem != null )
						{	
							// Whether the current tab may show is decided by the model and the
							// item's "basic.only" property, not by the item's own Visible flag.
							bool bVisible = containerModel.GetTabElementModeVisibility((string)tabItem.Tag, mpTabItem.CoreProperties.GetProperty("basic.only"));
							if( bVisible == false )
							{
								m_tabsContainer.SelectFirstVisibleRibbonTab();
								// After the fallback, the model's CurrentTabTag is updated to the
								// newly selected tab, so later syncs agree with the ribbon.
								tabItem = m_tabsContainer.SelectedRibbonTabItem;
								if( tabItem != null )
									containerModel.CurrentTabTag = (string)tabItem.Tag;
							}
							else
							{
								RibbonTabItem currentTabItem = m_tabsContainer.SelectedRibbonTabItem;
								if( currentTabItem != null && currentTabItem.Tag != (object)containerModel.CurrentTabTag )
									m_tabsContainer.SelectedRibbonTabItem = tabItem;
							}
						}
					}
				}

				// The ribbon is re-laid out whenever a tab is hidden, whether or not the selection
				// changed.
				m_tabsContainer.RecalcLayout();
				((Control)m_tabsContainer).PerformLayout();
			}
		}


		protected override void InternalSync () 
		{ 
			RibbonTabItem tabItem = null;
			String tabItemTagToFind = null;
			WNDM_TabsContainerModel containerModel = TabsModel;
			 
			if ( containerModel != null )
			{
				if ( containerModel.ForceNavigate )
				{
					tabItemTagToFind = containerModel.TabTagToGo;
					// In forced navigation, "img.image.tab" becomes "img.light.tab" in "basic"
					// mode, and the reverse happens in "advance" mode; other tags pass through
					// unchanged.
					if (tabItemTagToFind.Equals ("img.image.tab"))
					{
						if (containerModel.TabsMode.Equals ("basic"))
						   tabItemTagToFind = "img.light.tab";
					}
					else if (tabItemTagToFind.Equals ("img.light.tab"))
					{
						if (containerModel.TabsMode.Equals ("advance"))
						   tabItemTagToFind = "img.image.tab";
					}
				}
				else
					tabItemTagToFind = containerModel.CurrentTabTag;

				tabItem = find_tab_item ( tabItemTagToFind );
				if ( tabItem != null)
				{
					// find_tab_item returns the tab item ONLY if it exists in the current tab itmes collection
					// so we need to check if it is visible or not only.
					if (containerModel.ForceNavigate)
					{
						if (tabItem.Visible == true)
						   tabItem.Checked = true;
						else
						   m_tabsContainer.SelectFirstVisibleRibbonTab();
					}
					else
					{
						if (tabItem.Visible == true)
							tabItem.Checked = true;
						else
						{
							// Must first look for the needed tab item in all the container tabs.
							// But this time we want to see if the needed tab item's value is set to visible = false, so we look for it in the model.
							tabItem = find_tab_item ( containerModel.TabTagToGo );
							if ( tabItem != null && tabItem.Visible == true) 
								tabItem.Checked = true;
							else
								m_tabsContainer.SelectFirstVisibleRibbonTab();
						}
					}

					// For the "my.tab" tab, the panel and the ribbon are refreshed and re-laid out
					// after selection.
					if ( tabItem != null && ((string) tabItem.Tag).Equals ( "my.tab" ))
					{
						tabItem.Panel.Refresh();
						m_tabsContainer.RecalcLayout();
						((Control) m_tabsContainer).Refresh();
					}
				}
			}
			else
				m_tabsContainer.SelectFirstVisibleRibbonTab();
		}
		

		/// <summary>
		/// Searches Items in order and returns the first tab whose Tag string equals the given tag;
		/// the comparison is by value. The result is null for a null tag, for no match, or when a
		/// tab's Tag is not a string.
		/// </summary>
		protected RibbonTabItem find_tab_item ( String tabItemTagToFind )
		{
			bool bTabFound = false;
			RibbonTabItem tabItem = null;
			String s = null;

			if ( tabItemTagToFind != null  )
			{
				foreach ( BaseItem item in m_tabsContainer.Items )
				{
					tabItem = item as RibbonTabItem;
					if ( tabItem != null)
					{
						s = tabItem.Tag as String;
						if ( s == tabItemTagToFind )
						{
							bTabFound = true;
							break;
						}
					}
				}
			}
			// When the loop ends without a match, tabItem still holds the last tab examined, so it
			// must be cleared here.
			if ( bTabFound == false )
				tabItem = null;
			
			return tabItem;
		}


		internal WNDM_TabsContainerModel TabsModel
		{
			get
			{
				// Null when no model is bound or when the model is not a tabs-container model.
				if ( toolModel != null ) 
					return toolModel as WNDM.WNDM_TabsContainerModel;

				return null;
			}
		}
	}
}
