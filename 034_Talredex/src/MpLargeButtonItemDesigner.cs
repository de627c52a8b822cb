using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Design;
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.ComponentModel.Design;
using System.CodeDom;
using System.Resources;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Talredex
{
    /// <summary>
    /// Designer that creates and manage LargeButtonItem
    /// </summary>
    /// 
    public class MpLargeButtonItemDesigner : BaseItemDesigner
    {
        /// <summary>
        /// Called to initialize the designer for next use.
        /// </summary>
        /// <param name="component">Item to attach to.</param>
        public override void Initialize(IComponent component)
        {
            // Large images are chosen only at design time; the item's own constructor also sets
            // this.
            base.Initialize(component);

            if (!component.Site.DesignMode)
                return;

            ButtonItem bi = component as ButtonItem;
            if (bi != null)
            {
                bi.ImageListSizeSelection = eButtonImageListSelection.Large;
            }
        }

        /// <summary>
        /// Returns collection of DesignerVerb to add to designer verb list.
        /// </summary>
        public override DesignerVerbCollection Verbs
        {
            get
            {
                // The MP item verbs are placed ahead of the base verbs in a fixed order.
                DesignerVerbCollection verbs = base.Verbs;
                verbs.Insert(0, new DesignerVerb("Add MP Large Button", new EventHandler(CreateLargeButton)));
                verbs.Insert(1, new DesignerVerb("Add MP Medium Button", new EventHandler(CreateMediumButton)));
                verbs.Insert(2, new DesignerVerb("Add MP Small Button", new EventHandler(CreateSmallButton)));
                verbs.Insert(3, new DesignerVerb("Add MP Label", new EventHandler(CreateMpLabelItem)));
                return verbs;
            }
        }

        #region Create Verbs
        /// <summary>
        /// Creates new WND_MpLargeButtonItem item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void CreateLargeButton(object sender, EventArgs e)
        {
            CreateNewItem(typeof(WND_MpLargeButtonItem));
        }

        /// <summary>
        /// Creates new WND_MpMediumButtonItem item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void CreateMediumButton(object sender, EventArgs e)
        {
            CreateNewItem(typeof(WND_MpMediumButtonItem));
        }
        /// <summary>
        /// Creates new WND_MpSmallButtonItem item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void CreateSmallButton(object sender, EventArgs e)
        {
            CreateNewItem(typeof(WND_MpSmallButtonItem));
        }
        /// <summary>
        /// Creates new WND_MpLabelItem item.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void CreateMpLabelItem(object sender, EventArgs e)
        {
            CreateNewItem(typeof(WND_MpLabelItem));
        }
        #endregion

    }

}
