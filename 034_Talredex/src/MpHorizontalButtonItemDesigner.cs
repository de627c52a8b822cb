/*
 * Design-time support for horizontal button items. In design mode, initialisation sets the
 * button's image list size to the default. It also puts four commands at the top of the designer
 * verb list that create large, medium or small MP buttons or an MP label through the base
 * designer's CreateNewItem.
 */
using System;
using System.ComponentModel.Design;

namespace Talredex    {
    public class MpHorizontalButtonItemDesigner : DevComponents.DotNetBar.Design.BaseItemDesigner
        {
            public override void Initialize(System.ComponentModel.IComponent component)
            {
                base.Initialize(component);
                // If we are in design mode, set the image list image size to small.
                
                if (!component.Site.DesignMode)
                    return;
                
                // Only a ButtonItem gets its size selection changed; other components keep theirs.
                DevComponents.DotNetBar.ButtonItem baseItem = component as DevComponents.DotNetBar.ButtonItem;
                if (baseItem != null)
                    baseItem.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.Default;
            }
            /// <summary>
            /// Gets the design-time verbs supported by the component that is associated with the designer.
            /// </summary>
            public override DesignerVerbCollection Verbs
            {
                get
                {
                    // The four verbs are inserted at indexes 0 to 3, so they appear ahead of any
                    // verbs from the base designer.
                    DesignerVerbCollection verbs = base.Verbs;
                    verbs.Insert(0, new DesignerVerb("Add MP Large Button", new EventHandler(CreateLargeButton)));
                    verbs.Insert(1, new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
                    verbs.Insert(2, new DesignerVerb("Add MP Small Button", new EventHandler(CreateSmallButton)));
                    verbs.Insert(3, new DesignerVerb("Add MP Label", new EventHandler(CreateMpLabelItem)));

                    return verbs;
                }
            }

            /// <summary>
            /// Each handler passes a concrete item type to the base CreateNewItem, which creates
            /// the item.
            /// </summary>
            protected virtual void CreateLargeButton(object sender, EventArgs e)
            {
                CreateNewItem(typeof(Talredex.WND_MpLargeButtonItem));
            }

            protected virtual void CreateMediumButton(object sender, EventArgs e)
            {
                CreateNewItem(typeof(Talredex.WND_MpMediumButtonItem));
            }

            protected virtual void CreateSmallButton(object sender, EventArgs e)
            {
                CreateNewItem(typeof(Talredex.WND_MpSmallButtonItem));
            }
            protected virtual void CreateMpLabelItem(object sender, EventArgs e)
            {
                CreateNewItem(typeof(Talredex.WND_MpLabelItem));
            }
        }
}
