/*
 * Designer for button items. In design mode only, it sets the item's image list size to Medium and
 * adds four verbs to the designer menu. Each verb's handler passes one item type to CreateNewItem
 * from the base designer.
 */
using System;
using DevComponents.DotNetBar.Design;
using DevComponents.DotNetBar;
using System.ComponentModel.Design;

namespace Talredex
{
    public class MpSemiLargeButtonItemDesigner : DevComponents.DotNetBar.Design.BaseItemDesigner
        {
        public override void Initialize(System.ComponentModel.IComponent component)
            {
            base.Initialize(component);
            // Outside design mode, initialization stops after the base call and leaves the image
            // list size unchanged. A component that is not a ButtonItem is also left as it is.
            if (!component.Site.DesignMode)
                return;
            ButtonItem buttonItem = component as ButtonItem;
            if (buttonItem != null)
                buttonItem.ImageListSizeSelection = eButtonImageListSelection.Medium;
            }
        /// <summary>
        /// The four verbs go in at indexes 0 to 3 of the collection returned by the base. They
        /// therefore appear in this order, ahead of the base designer's own verbs.
        /// </summary>
        public override DesignerVerbCollection Verbs
            {
            get
                {
                DesignerVerbCollection verbs = base.Verbs;
                verbs.Insert(0, new DesignerVerb("Add MP Semi Large Button", new EventHandler(CreateSemiLargeButton)));
                verbs.Insert(1, new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
                verbs.Insert(2, new DesignerVerb("Add MP Small Button", new EventHandler(CreateSmallButton)));
                verbs.Insert(3, new DesignerVerb("Add MP Label", new EventHandler(CreateMpLabelItem)));

                return verbs;
                }
            }
        protected virtual void CreateSemiLargeButton(object sender, EventArgs e)
            {
            this.CreateNewItem(typeof(WND_MpSemiLargeButtonItem));
            }
        protected virtual void CreateMediumButton(object sender, EventArgs e)
            {
            this.CreateNewItem(typeof(WND_MpMediumButtonItem));
            }
        protected virtual void CreateSmallButton(object sender, EventArgs e)
            {
            this.CreateNewItem(typeof(WND_MpSmallButtonItem));
            }
        protected virtual void CreateMpLabelItem(object sender, EventArgs e)
            {
            this.CreateNewItem(typeof(WND_MpLabelItem));
            }
        }
}
