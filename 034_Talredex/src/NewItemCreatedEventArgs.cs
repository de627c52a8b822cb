/*
 * Carries the data for an event about newly created DotNetBar items: a list of items to add, a
 * list of tag strings naming items to remove, and an item container. The constructor leaves all
 * three null.
 */
using System;
using System.Collections.Generic;

namespace Talredex
{
    public class NewItemCreatedEventArgs : EventArgs
    {
        protected List<DevComponents.DotNetBar.BaseItem> m_newItems;
        protected List<string> m_tagItemsToRemove;
        protected DevComponents.DotNetBar.ItemContainer m_dynamicItemContainer;

        public NewItemCreatedEventArgs()
        {
        }

        public List<DevComponents.DotNetBar.BaseItem> NewItems
        {
            get { return m_newItems; }
            // The setter stores the caller's list reference, so later changes to that list show
            // through this property.
            set { m_newItems = value; }
        }

        public List<string> TagItemsToRemove
        {
            get { return m_tagItemsToRemove; }
            set { m_tagItemsToRemove = value; }
        }

        public DevComponents.DotNetBar.ItemContainer DynamicItemContinaer
        {
            get { return m_dynamicItemContainer; }
            set { m_dynamicItemContainer = value; }
        }
    }
}
