/*
 * Binds toolbar items to their models. On each sync, the button element copies the text, check
 * state, expand behaviour and image from its button model onto the ButtonItem. It takes the
 * tooltip from the model or, failing that, from the language tables through the key for its tag.
 * The dynamic container element brings its ItemContainer in line with the container model: it
 * removes sub-items whose tags are queued for removal and creates a button for each listed tag not
 * yet present. Subclasses place and lay out those buttons, then NewDynamicButtonCreated reports
 * what was added and removed before the removal queue is cleared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevComponents.DotNetBar;
using WNDM;

namespace Talredex
{
    public delegate void DynamicButtonCreatedDelegate(object source, NewItemCreatedEventArgs eventArgs);

    /// <summary>
    /// Element of a button item: text, tooltip, check state and image follow the button model;
    /// without text or tooltip in the model they come from the language tables by tag.
    /// </summary>
    public class WND_ButtonElement : WND_BaseItemElement
    {
        /// <summary>
        /// When set, this SuperTooltip carries the tooltip instead of the button's plain Tooltip
        /// property; null keeps the plain tooltip.
        /// </summary>
        protected SuperTooltip m_superTooltip;

        public WND_ButtonElement(string toolID, ButtonItem item)
            : base(toolID, item)
        {
        }

        public void SetSuperTooltip(SuperTooltip superTooltip)
        {
            m_superTooltip = superTooltip;
        }

        public SuperTooltip GetSuperTooltip()
        {
            return m_superTooltip;
        }

        protected override void InternalSync()
        {
            base.InternalSync();
            WNDM_ButtonModel model = buttonModel;
            ButtonItem button = TheButtonItem;
            // The base sync has already run; nothing more happens when the tool model isn't a
            // button model or the bar item isn't a ButtonItem.
            if (model == null || button == null)
                return;

            string tag = GetTagForTxtAndTooltip(ToolID);
            // With the "no.text" core property set, the model's text is never copied; a null model
            // text also leaves the button's current text in place.
            if (!GetCoreProperty("no.text"))
            {
                if (model.Text != null)
                    button.Text = model.Text;
            }
            string tooltip = model.Tooltip;
            // A model tooltip takes priority; only when it is null and a tag exists is the text
            // looked up through the tooltip key for that tag, and subclasses can change the tag
            // via GetTagForTxtAndTooltip.
            if (tooltip == null && tag != null)
            {
                string ttKey = LNGM.LanguageSupport.Instance.GetTooltipKeyFromTag(tag);
                tooltip = LNGM.LanguageSupport.Instance.GetString(ttKey);
            }
            // If neither source yields a tooltip, the button keeps whatever tooltip it already
            // had.
            if (tooltip != null)
            {
                if (m_superTooltip != null)
                {
                    // The super tooltip is built from the tooltip text and the model's body text.
                    m_superTooltip.SetSuperTooltip(button, new SuperTooltipInfo(tooltip, "", model.TooltipBodyText, null, null, eTooltipColor.Default));
                }
                else
                {
                    button.Tooltip = tooltip;
                }
            }
            // Check state and auto-expand are copied on every sync without null checks, unlike
            // text, tooltip and image.
            button.Checked = model.Checked;
            button.AutoExpandOnClick = model.AutoExpandOnClick;
            // An image object wins over an index; -1 means no index, so with neither the button's
            // current image stays.
            if (model.ButtonImage != null)
            {
                button.Image = model.ButtonImage;
            }
            else if (model.ImageIndex != -1)
            {
                button.ImageIndex = model.ImageIndex;
            }
        }

        /// <summary>
        /// Tag whose language keys give the text and tooltip: the tool's own.
        /// </summary>
        protected virtual string GetTagForTxtAndTooltip(string toolID)
        {
            return toolID;
        }

        /// <summary>
        /// Index of the large image named after the tag ("tag.png"), -1 when there is none.
        /// </summary>
        protected int get_image_index(string tag)
        {
            if (string.IsNullOrEmpty(tag))
                return -1;
            // For tag "zoom" the large image named "zoom.png" is looked up for this element's
            // resolution.
            return Wnd_UiServices.Instance.GetLargeImageIndex(Resolution, tag + ".png");
        }

        public override WND_MpCoreBaseItemPrperties CoreProperties
        {
            get
            {
                // Only WND_MpButtonItem bars carry core properties; any other ButtonItem gives
                // null.
                WND_MpButtonItem mpButton = barItem as WND_MpButtonItem;
                if (mpButton != null)
                    return mpButton.CoreProperties;
                return null;
            }
        }

        internal ButtonItem TheButtonItem
        {
            get { return barItem as ButtonItem; }
        }

        internal virtual WNDM_ButtonModel buttonModel
        {
            get { return toolModel as WNDM_ButtonModel; }
        }
    }

    /// <summary>
    /// Item of a drop-down whose base button shows the last chosen item: DropDownBaseModel is the
    /// base's model, set by the bar builder.
    /// </summary>
    public class WND_DropDownItemElement : WND_ButtonElement
    {
        public WND_DropDownItemElement(string toolID, ButtonItem item)
            : base(toolID, item)
        {
        }

        public WNDM_DropDownModel DropDownBaseModel { get; set; }
    }

    /// <summary>
    /// Container whose buttons are made from the dynamic container model: one button per existing
    /// element, tagged with the element's tag; the new buttons are announced through
    /// NewDynamicButtonCreated so that the elements container registers them.
    /// </summary>
    public class WND_DynamicContainerElement : WND_BaseItemElement
    {
        /// <summary>
        /// Raised after every sync of a dynamic container model, even when no button was added or
        /// removed.
        /// </summary>
        public event DynamicButtonCreatedDelegate NewDynamicButtonCreated;

        public WND_DynamicContainerElement(string toolID, ItemContainer itemContainer)
            : base(toolID, itemContainer)
        {
        }

        public override WND_MpCoreBaseItemPrperties CoreProperties
        {
            get
            {
                WND_MpItemContainer container = barItem as WND_MpItemContainer;
                return container != null ? container.CoreProperties : null;
            }
        }

        protected override void InternalSync()
        {
            base.InternalSync();
            WNDM_DynamicContainerModel model = this.ToolModel as WNDM_DynamicContainerModel;
            if (model == null)
                return;

            List<BaseItem> newItems = new List<BaseItem>();
            ItemContainer container = itemContainer;
            // Removals run before additions, so a tag both queued for removal and still listed as
            // existing is removed and then recreated as a new button.
            foreach (string tag in model.ElementsToRemove)
            {
                BaseItem old = find_item(tag);
                if (old != null)
                    container.SubItems.Remove(old);
            }
            foreach (string tag in model.ExistingElements)
            {
                // Tags already present are skipped, so repeated syncs don't duplicate buttons.
                if (find_item(tag) != null)
                    continue;
                BaseItem item = create_item(tag);
                add_item(item);
                newItems.Add(item);
            }
            // The base layout step does nothing; subclasses use it to arrange the added buttons.
            layout_items();
            container.Refresh();

            if (NewDynamicButtonCreated != null)
            {
                NewItemCreatedEventArgs ea = new NewItemCreatedEventArgs();
                ea.NewItems = newItems;
                // The removal list is copied because the model's list is cleared right after the
                // event.
                ea.TagItemsToRemove = new List<string>(model.ElementsToRemove);
                ea.DynamicItemContinaer = container;
                NewDynamicButtonCreated(this, ea);
            }
            // The queue is cleared whether or not a handler is attached, so each removal is
            // processed once.
            model.ClearElementsToRemove();
        }

        protected virtual BaseItem create_item(string tag)
        {
            WND_MpButtonItem button = new WND_MpButtonItem();
            button.Tag = tag;
            // Both Tag and Name carry the element tag; find_item matches on Tag.
            button.Name = tag;
            button.Resolution = Resolution;
            return button;
        }

        protected virtual void add_item(BaseItem item)
        {
            itemContainer.SubItems.Add(item);
        }

        protected virtual void layout_items()
        {
        }

        protected BaseItem find_item(string tag)
        {
            return find_item(itemContainer.SubItems, tag);
        }

        private static BaseItem find_item(SubItemsCollection items, string tag)
        {
            foreach (BaseItem item in items)
            {
                // Items whose Tag isn't a string never match.
                if (tag.Equals(item.Tag as string))
                    return item;
                // The search is depth-first: a nested container is searched before later siblings,
                // and the first match wins.
                if (item is ItemContainer)
                {
                    BaseItem inner = find_item(item.SubItems, tag);
                    if (inner != null)
                        return inner;
                }
            }
            return null;
        }

        internal ItemContainer itemContainer
        {
            get { return barItem as ItemContainer; }
        }
    }

    /// <summary>
    /// Dynamic container laid out in lines of the model's ItemsPerLine buttons: each line is a
    /// horizontal container inside the vertical one.
    /// </summary>
    public class WND_MultiLinesDynamicContainerElement : WND_DynamicContainerElement
    {
        public WND_MultiLinesDynamicContainerElement(string toolID, ItemContainer itemContainer)
            : base(toolID, itemContainer)
        {
        }

        protected override void add_item(BaseItem item)
        {
            WNDM_DynamicContainerModel model = this.ToolModel as WNDM_DynamicContainerModel;
            // With ItemsPerLine 3, buttons fill the last line until it holds 3 and the fourth
            // starts a new line; a missing model or a count of zero or less gives one button per
            // line.
            int perLine = model != null && model.ItemsPerLine > 0 ? model.ItemsPerLine : 1;
            ItemContainer line = null;
            if (itemContainer.SubItems.Count > 0)
                line = itemContainer.SubItems[itemContainer.SubItems.Count - 1] as ItemContainer;
            // A new line is also started when the container's last sub-item isn't an
            // ItemContainer.
            if (line == null || line.SubItems.Count >= perLine)
            {
                line = new ItemContainer();
                itemContainer.SubItems.Add(line);
            }
            line.SubItems.Add(item);
        }
    }
}
