/*
 * Adds design-time verbs to a DotNetBar bar designer that create custom MP button items and item
 * containers inside the bar's item container. Each verb handler chooses a button size or a
 * container orientation and passes it to a creation method. That method creates the component
 * through the designer host inside a designer transaction, adds it to the parent's SubItems and
 * recalculates layout. The inherited m_CreatingItem flag is set while an item is being created and
 * cleared in a finally block. The Verbs property places the five custom verbs ahead of those the
 * base designer supplies.
 */
using System;
using DevComponents.DotNetBar;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Design;

namespace Talredex
{
    public class MpStatusBarDesigner : BarDesigner
    {
        /// <summary>
        /// The OnSubItemsChanging/OnSubItemsChanged pair around the creation tells the inherited
        /// designer before and after the item list changes; the medium and small handlers follow
        /// the same pattern.
        /// </summary>
        protected virtual void CreateLargeButton(Object sender, EventArgs e)
        {
            OnSubItemsChanging();
            CreateMpButton(GetItemContainer(), DevComponents.DotNetBar.eButtonImageListSelection.Large);
            OnSubItemsChanged();
        }

        protected virtual void CreateMediumButton(Object sender, EventArgs e)
        {
            OnSubItemsChanging();
            CreateMpButton(GetItemContainer(), DevComponents.DotNetBar.eButtonImageListSelection.Medium);
            OnSubItemsChanged();
        }

        protected virtual void CreateSmallButton(Object sender, EventArgs e)
        {
            OnSubItemsChanging();
            // The small button maps to the Default image list selection, which CreateMpButton
            // turns into a WND_MpSmallButtonItem.
            CreateMpButton(GetItemContainer(), DevComponents.DotNetBar.eButtonImageListSelection.Default);
            OnSubItemsChanged();
        }

        /// <summary>
        /// A null parent or a missing designer host makes this a no-op. Any size other than Large,
        /// Medium or Default leaves item null and returns early; the finally block still commits
        /// the empty transaction and clears m_CreatingItem. An exception in the body is swallowed
        /// after the transaction is cancelled, so the caller sees no error.
        /// </summary>
        protected virtual void CreateMpButton(BaseItem parent, eButtonImageListSelection buttonSize)
        {
            if (parent == null)
                return;

            // Get DesignerHost service...
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));

            // If designer host found...
            if (host != null)
            {
                DesignerTransaction transaction = host.CreateTransaction("Adding new item");
                try
                {
                    // Set designer state...
                    m_CreatingItem = true;

                    // Create button
                    ButtonItem item = null;

                    if (buttonSize == eButtonImageListSelection.Large)
                        item = host.CreateComponent(typeof(WND_MpLargeButtonItem)) as WND_MpLargeButtonItem;
                    else if (buttonSize == eButtonImageListSelection.Medium)
                        item = host.CreateComponent(typeof(WND_MpMediumButtonItem)) as WND_MpMediumButtonItem;
                    else if (buttonSize == eButtonImageListSelection.Default)
                        item = host.CreateComponent(typeof(WND_MpSmallButtonItem)) as WND_MpSmallButtonItem;

                    // Only Supporting buttons
                    if (item == null)
                        return;

                    // Propose that text should be same as name of the item.
                    TypeDescriptor.GetProperties(item)["Text"].SetValue(item, item.Name);


                    IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                    // Change notifications are raised for parent only when it is not the
                    // designer's own item container; for that container the change is bracketed
                    // only by the verb handlers' OnSubItemsChanging/OnSubItemsChanged calls.
                    if (parent != GetItemContainer() && changeService != null)
                        changeService.OnComponentChanging(parent, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"]);

                    // Add new item...
                    parent.SubItems.Add(item);

                    // Recalculate layout on control...
                    RecalcLayout();

                    if (parent != GetItemContainer() && changeService != null)
                        changeService.OnComponentChanged(parent, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"], null, null);

                    // Set focus to the new item...
                    OnitemCreated(item);
                }
                catch
                {
                    // Cancelling marks the transaction so that the finally block skips Commit.
                    transaction.Cancel();
                }
                finally
                {
                    if (!transaction.Canceled)
                        transaction.Commit();

                    // Clear creating state...
                    m_CreatingItem = false;
                }
            }
        }

        /// <summary>
        /// Unlike the button handlers, the container handlers do not call
        /// OnSubItemsChanging/OnSubItemsChanged; the change is reported through
        /// IComponentChangeService inside CreateMpContainer.
        /// </summary>
        void CreateMpVerticalContainer(object sender, EventArgs e)
        {
            CreateMpContainer(GetItemContainer(), eOrientation.Vertical);
        }

        void CreateMpHorizontalContainer(object sender, EventArgs e)
        {
            CreateMpContainer(GetItemContainer(), eOrientation.Horizontal);
        }

        /// <summary>
        /// Creates a WND_MpItemContainer with the given LayoutOrientation and appends it to parent.
        /// It does nothing when the host, the change service or parent is missing. There is no
        /// catch block, so an exception propagates after the finally block has committed the
        /// transaction (unless cancelled) and cleared m_CreatingItem, and RecalcLayout is then
        /// skipped.
        /// </summary>
        void CreateMpContainer(BaseItem parent, eOrientation orientation)
        {
            IDesignerHost host = GetService(typeof(IDesignerHost)) as IDesignerHost;
            IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (host == null || parent == null || changeService == null)
                return;

            ItemContainer container = null;

            m_CreatingItem = true;

            DesignerTransaction transaction = host.CreateTransaction("New DotNetBar Item Container");
            try
            {

                container = host.CreateComponent(typeof(WND_MpItemContainer)) as WND_MpItemContainer;

                TypeDescriptor.GetProperties(container)["LayoutOrientation"].SetValue(container, orientation);

                changeService.OnComponentChanging(parent, TypeDescriptor.GetProperties(container)["SubItems"]);

                parent.SubItems.Add(container);

                changeService.OnComponentChanged(parent, TypeDescriptor.GetProperties(container)["SubItems"], null, null);
            }
            finally
            {
                if (!transaction.Canceled)
                    transaction.Commit();

                m_CreatingItem = false;
            }
            RecalcLayout();
        }

        public override DesignerVerbCollection Verbs
        {
            get
            {
                // The custom verbs are inserted at indices 0 to 4 of the collection the base
                // designer returns, so they appear first and in this order, followed by the base
                // verbs.
                DesignerVerbCollection verbs = base.Verbs;

                verbs.Insert(0, new DesignerVerb("Add MP Large Button", new EventHandler(CreateLargeButton)));
                verbs.Insert(1, new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
                verbs.Insert(2, new DesignerVerb("Add MP Small Button", new EventHandler(CreateSmallButton)));
                verbs.Insert(3, new DesignerVerb("Add MP Horizontal Container", new EventHandler(CreateMpHorizontalContainer)));
                verbs.Insert(4, new DesignerVerb("Add MP Vertical Container", new EventHandler(CreateMpVerticalContainer)));

                return verbs;
            }
        }

    }
}
