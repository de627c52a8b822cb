/*
 * Design-time support for the MP item panel, adding verbs that create MP buttons of three sizes
 * and horizontal or vertical MP item containers inside the panel's item container. Button creation
 * is bracketed by OnSubItemsChanging and OnSubItemsChanged and runs inside a designer transaction,
 * so it is grouped as one designer change. Change notifications are raised on the parent when the
 * parent is not the panel's own container. The m_CreatingItem flag is held true while each item is
 * created and reset in finally blocks. The first verb's caption comes from a virtual method, which
 * a derived designer can override.
 */
using System;
using DevComponents.DotNetBar.Design;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;

namespace Talredex
{
    public class MpItemPanelDesigner : DevComponents.DotNetBar.Design.ItemPanelDesigner
    {
        #region MpCreateButtons
        /// <summary>
        /// Creates a large mp button in the item container.
        /// </summary>
        protected virtual void CreateLargeButton(object sender, EventArgs e)
        {
            // The sub-item notifications bracket the creation, so the panel is told before and
            // after the new button is added.
            OnSubItemsChanging();
            CreateMpButton(GetItemContainer(), eButtonImageListSelection.Large);
            OnSubItemsChanged();
        }

        protected virtual void CreateMediumButton(object sender, EventArgs e)
        {
            OnSubItemsChanging();
            CreateMpButton(GetItemContainer(), eButtonImageListSelection.Medium);
            OnSubItemsChanged();
        }

        protected virtual void CreateSmallButton(object sender, EventArgs e)
        {
            OnSubItemsChanging();
            CreateMpButton(GetItemContainer(), eButtonImageListSelection.Default);
            OnSubItemsChanged();
        }
        /// <summary>
        /// Maps the size to a component type: Large to WND_MpLargeButtonItem, Medium to
        /// WND_MpMediumButtonItem and Default to WND_MpSmallButtonItem. Any other value yields no
        /// button, and nothing is added.
        /// </summary>
        protected virtual void CreateMpButton(BaseItem parent, eButtonImageListSelection buttonSize) 
        {
           
            if (parent == null)
                return;

            IDesignerHost designerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
            if (designerHost != null)
            {
                // Creating the component and adding it to the parent happen inside one
                // transaction. An exception cancels it; otherwise finally commits it, including
                // after the early return when no button was created.
                DesignerTransaction transaction = designerHost.CreateTransaction("Adding new item");
                try
                {
                    m_CreatingItem = true;
                    ButtonItem button = null;
                    if (buttonSize == eButtonImageListSelection.Large)
                        button = designerHost.CreateComponent(typeof(WND_MpLargeButtonItem)) as WND_MpLargeButtonItem;
                    else if (buttonSize == eButtonImageListSelection.Medium)
                        button = designerHost.CreateComponent(typeof(WND_MpMediumButtonItem)) as WND_MpMediumButtonItem;
                    else if (buttonSize == eButtonImageListSelection.Default)
                        button = designerHost.CreateComponent(typeof(WND_MpSmallButtonItem)) as WND_MpSmallButtonItem;
                    
                    if (button == null)
                        return;
                    
                    
                    // Text is set through its property descriptor to the generated component name,
                    // so the change goes through the designer's property system.
                    TypeDescriptor.GetProperties(button)["Text"].SetValue(button, button.Name);
                    IComponentChangeService ccs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                    // SubItems change events are raised only when the parent is an item other than
                    // the panel's container. They bracket the Add so the designer records the
                    // parent's new child.
                    if (parent != GetItemContainer() && ccs != null)
                        ccs.OnComponentChanging(parent, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"]);
                    parent.SubItems.Add(button);
                    RecalcLayout();

                    if (parent != GetItemContainer() && ccs != null)
                        ccs.OnComponentChanged(parent, TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"], null, null);

                    // OnitemCreated runs last, after layout has been recalculated with the new
                    // button in place.
                    OnitemCreated(button);
                }
                catch
                {
                    transaction.Cancel();
                }
                finally
                {
                    if (!transaction.Canceled)
                        transaction.Commit();
                    m_CreatingItem = false;
                }
            }
        }
        #endregion

        #region HorizontalVertical
        private void CreateMpVerticalContainer(object sender, EventArgs e)
        {
            CreateMpContainer(GetItemContainer(), eOrientation.Vertical);
         }   

        private void CreateMpHorizontalContainer(object sender, EventArgs e)
        {
            CreateMpContainer(GetItemContainer(), eOrientation.Horizontal);
        }

        /// <summary>
        /// Returns without doing anything if the designer host, the change service or the parent is
        /// missing.
        /// </summary>
        private void CreateMpContainer(BaseItem parent, eOrientation orientation)
        {
            IDesignerHost designerHost = GetService(typeof(IDesignerHost)) as IDesignerHost;
            IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (designerHost == null || parent == null || changeService == null)
                return;
            
            m_CreatingItem = true;
            ItemContainer ic = null;
            DesignerTransaction transaction = designerHost.CreateTransaction("New DotNetBar Item Container");
            // There is no catch here: an exception still reaches the finally block, which commits
            // the transaction unless it was canceled, and then propagates to the caller.
            try
            {
                ic = designerHost.CreateComponent(typeof(WND_MpItemContainer)) as WND_MpItemContainer;
                // LayoutOrientation is set through its descriptor before the container is added to
                // the parent.
                TypeDescriptor.GetProperties(ic)["LayoutOrientation"].SetValue(ic, orientation);

                changeService.OnComponentChanging(parent, TypeDescriptor.GetProperties(ic)["SubItems"]);
                parent.SubItems.Add(ic);
                changeService.OnComponentChanged(parent, TypeDescriptor.GetProperties(ic)["SubItems"], null, null);
            }
            finally
            {
                if (!transaction.Canceled)
                    transaction.Commit();
                m_CreatingItem = false;
            }
            // Layout is recalculated only after the transaction has finished.
            RecalcLayout();
        }
#endregion

        /// <summary>
        /// Gets the design-time verbs supported by the component that is associated with the designer.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // Five verbs are inserted at indexes 0 to 4, ahead of those from the base
                // designer.
                DesignerVerbCollection verbs = base.Verbs;
                string largeButtonTitle = GetLargeButtonCreationTitle();
                verbs.Insert(0, new DesignerVerb(largeButtonTitle, new EventHandler(CreateLargeButton)));
                verbs.Insert(1, new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
                verbs.Insert(2, new DesignerVerb("Add MP Small Button", new EventHandler(CreateSmallButton)));
                verbs.Insert(3, new DesignerVerb("Add MP Horizontal Container", new EventHandler(CreateMpHorizontalContainer)));
                verbs.Insert(4, new DesignerVerb("Add MP Vertical Container", new EventHandler(CreateMpVerticalContainer)));

                return verbs;
            }
        }

        /// <summary>
        /// Overridable caption for the first verb; this implementation returns the same fixed text
        /// that the horizontal button designer uses.
        /// </summary>
        public virtual string GetLargeButtonCreationTitle()
        {
            string title = "Add MP Large Button";
            return title;
        }
    }
}
