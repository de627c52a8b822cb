/*
 * Walks a control tree and, inside ribbon bars, their item trees, detaching the drop-down
 * sub-items of button items and registering them with Wnd_UiServices as shared popups keyed by the
 * button's Tag string. For WND_MpButtonItem buttons the Tag is first passed through ParseTag and
 * written back, so the item and the popup key share one value. A button whose first sub-item's Tag
 * starts with "#share#" keeps its drop-down.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace Talredex
{
    class WND_SharedPopupElementsContainer : WND_ElementsContainer
    {
        public WND_SharedPopupElementsContainer() : base()
        {

        }

        /// <summary>
        /// A RibbonBar ends the control recursion: its items are scanned, but its child controls
        /// are not visited.
        /// </summary>
        internal override void ScanControls(Control control)
        {
            if(control as RibbonBar != null)
            {
                ScanItems(((RibbonBar)control).Items);
            }
            else
            {
                foreach (Control subControl in control.Controls)
                {
                    ScanControls(subControl);
                }
            }
        }

        internal override void ScanItems(SubItemsCollection itemsCollection)
        {
            foreach (BaseItem item in itemsCollection)
            {
                if (item as ButtonItem != null)
                {
                    string parsedItemTag = item.Tag as string;

                    ButtonItem button = (ButtonItem)item;
                    WND_MpButtonItem mpButton = item as WND_MpButtonItem;
                    if (mpButton != null)
                    {
                        parsedItemTag = mpButton.CoreProperties.ParseTag(parsedItemTag);
                        item.Tag = parsedItemTag;
                    }

                    if (button.SubItems.Count > 0)
                    {
                        BaseItem subItem = button.SubItems[0];
                        string subItemTag = subItem.Tag as string;
                        // A first sub-item tagged "#share#..." marks a button whose drop-down is
                        // left in place. A first sub-item without a string Tag is treated as
                        // unmarked.
                        if (subItemTag == null || !subItemTag.StartsWith("#share#"))
                        {
                            int subItemsCount = button.SubItems.Count;
                            BaseItem[] subItems = new BaseItem[subItemsCount];

                            // Copying to an array keeps the sub-item references alive after
                            // SubItems.Clear() below empties the button.
                            button.SubItems.CopyTo(subItems, 0);
                            foreach (BaseItem subItem2 in subItems)
                            {
                                ButtonItem subButton2 = subItem2 as ButtonItem;
                                if (subButton2 != null)
                                {
                                    // Each detached sub-button opens its own popup upward.
                                    subButton2.PopupSide = ePopupSide.Top;
                                }
                            }
                            Wnd_UiServices.Instance.addSharedPopup(parsedItemTag, subItems);
                            button.SubItems.Clear();
                        }
                    }
                }
                else
                {
                    // Only non-button items are descended into, so buttons nested in a button's
                    // drop-down are never scanned here.
                    ScanItems(item.SubItems);
                }
            }
        }
    }
}
