// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Design: BaseItemDesigner, SimpleBaseItemDesigner,
// ItemContainerDesigner, BarBaseControlDesigner, RibbonControlDesigner, BarDesigner, ItemPanelDesigner), written from the callers.
// Used only at design time: they add new items to the designed item or control.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace DevComponents.DotNetBar.Design
{
    /// <summary>Designer of an item: its verbs add sub-items.</summary>
    public class BaseItemDesigner : ComponentDesigner
    {
        /// <summary>True while the designer itself is adding an item.</summary>
        protected bool m_CreatingItem;

        public override DesignerVerbCollection Verbs { get { return new DesignerVerbCollection(); } }

        /// <summary>Creates an item of the type through the designer host and adds it to the designed item.</summary>
        protected virtual void CreateNewItem(Type itemType)
        {
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            BaseItem parent = Component as BaseItem;
            if (host == null || parent == null) return;
            BaseItem item = (BaseItem)host.CreateComponent(itemType);
            item.Text = item.Name;
            IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            PropertyDescriptor subItems = TypeDescriptor.GetProperties(typeof(BaseItem))["SubItems"];
            m_CreatingItem = true;
            try
            {
                if (cs != null) cs.OnComponentChanging(parent, subItems);
                parent.SubItems.Add(item);
                if (cs != null) cs.OnComponentChanged(parent, subItems, null, null);
            }
            finally { m_CreatingItem = false; }
            RecalcLayout();
        }

        /// <summary>Lays out the control showing the designed item.</summary>
        protected virtual void RecalcLayout()
        {
            BaseItem item = Component as BaseItem;
            ItemControl c = item != null ? item.ContainerControl as ItemControl : null;
            if (c != null) c.RecalcLayout();
        }
    }

    public class SimpleBaseItemDesigner : BaseItemDesigner { }

    public class ItemContainerDesigner : BaseItemDesigner { }

    /// <summary>Designer of a control that shows items.</summary>
    public class BarBaseControlDesigner : ParentControlDesigner
    {
        /// <summary>True while the designer itself is adding an item.</summary>
        protected bool m_CreatingItem;

        /// <summary>The container item holding the designed control's items.</summary>
        protected virtual BaseItem GetItemContainer()
        {
            ItemControl ic = Control as ItemControl;
            if (ic != null) return ic.GetBaseItemContainer();
            RibbonControl rc = Control as RibbonControl;
            return rc != null ? rc.RibbonStrip.GetBaseItemContainer() : null;
        }

        /// <summary>Tells the designer that the sub-items of the container are about to change.</summary>
        protected virtual void OnSubItemsChanging()
        {
            IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            BaseItem container = GetItemContainer();
            if (cs != null && container != null) cs.OnComponentChanging(Control, TypeDescriptor.GetProperties(Control)["Items"]);
        }

        /// <summary>Called after the designer created an item; selects it.</summary>
        protected virtual void OnitemCreated(BaseItem item)
        {
            ISelectionService ss = (ISelectionService)GetService(typeof(ISelectionService));
            if (ss != null && item != null) ss.SetSelectedComponents(new object[] { item });
        }

        public override DesignerVerbCollection Verbs { get { return new DesignerVerbCollection(); } }

        protected virtual void RecalcLayout()
        {
            ItemControl ic = Control as ItemControl;
            if (ic != null) ic.RecalcLayout();
            RibbonControl rc = Control as RibbonControl;
            if (rc != null) rc.RecalcLayout();
        }

        /// <summary>Creates a button in the parent item.</summary>
        protected virtual void CreateButton(BaseItem parent)
        {
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            if (host == null || parent == null) return;
            ButtonItem b = (ButtonItem)host.CreateComponent(typeof(ButtonItem));
            b.Text = b.Name;
            parent.SubItems.Add(b);
            RecalcLayout();
        }

        protected virtual void CreateButton(object sender, EventArgs e)
        {
            ItemControl ic = Control as ItemControl;
            if (ic != null) CreateButton(ic.GetBaseItemContainer());
        }

        /// <summary>Called after the sub-items of the designed control changed.</summary>
        protected virtual void OnSubItemsChanged() { RecalcLayout(); }
    }

    public class BarDesigner : BarBaseControlDesigner { }

    public class ItemPanelDesigner : BarBaseControlDesigner { }

    /// <summary>Designer of a ribbon: its verbs add tabs with their panels.</summary>
    public class RibbonControlDesigner : BarBaseControlDesigner
    {
        protected virtual void CreateRibbonTab(object sender, EventArgs e)
        {
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            RibbonControl ribbon = Control as RibbonControl;
            if (host == null || ribbon == null) return;
            RibbonTabItem tab = (RibbonTabItem)host.CreateComponent(typeof(RibbonTabItem));
            RibbonPanel panel = (RibbonPanel)host.CreateComponent(typeof(RibbonPanel));
            tab.Text = tab.Name;
            ribbon.Controls.Add(panel);
            tab.Panel = panel;
            ribbon.Items.Add(tab);
            OnSubItemsChanged();
        }
    }
}
