/*
 * Manages a toolbar item container that holds one label and one progress bar for each element of a
 * dynamic container model. The constructor reads a resolution-dependent width factor that scales
 * bar width, item spacing and right margin. On each sync the container is cleared and rebuilt from
 * the model's current element list, then resized and refreshed. Subscribers of
 * NewTaskProgressBarCreated then receive the container and the tags of the elements to remove.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar;
using System.Drawing;
using WNDM;
using UPLib;

namespace Talredex
{
    /// <summary>
    /// TaskProgressBarContainerElement
    /// Wrapper for an item container.  Supports dynamic progress bars.
    /// </summary>
    public class WND_TaskProgressBarContainerElement : WND_BaseItemElement
    {
        private TaskProgressBarCreatedDelegate m_newTaskProgressBarCreated;
        public virtual event TaskProgressBarCreatedDelegate NewTaskProgressBarCreated
        {
            // Explicit accessors keep the handlers in a private delegate field, so
            // InvokeNewProgressBarCreated can call the combined delegate directly.
            add { this.m_newTaskProgressBarCreated = (TaskProgressBarCreatedDelegate)Delegate.Combine(this.m_newTaskProgressBarCreated, value); }
            remove { this.m_newTaskProgressBarCreated = (TaskProgressBarCreatedDelegate)Delegate.Remove(this.m_newTaskProgressBarCreated, value); }
        }
        //dimension
        const int BAR_WIDTH = 96;
        double m_dWidthFactor = 1.0;
        int m_iWidth = WND_TaskProgressBarContainerElement.BAR_WIDTH;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="toolID"></param>
        /// <param name="itemContainer"></param>
        public WND_TaskProgressBarContainerElement(string toolID, ItemContainer itemContainer)            
            : base(toolID, itemContainer)
        {

            //dimension
            WND_MpItemContainer mpItemContainer = itemContainer as WND_MpItemContainer;

            MONITOR_RESOLUTION currentResulution = mpItemContainer.Resolution;

            //dimension factor
            double dWidthFactor = Wnd_UiServices.Instance.GetCfgDoubleValueAccordingToResolution(currentResulution, Wnd_UiServices.TASK_PB_WIDTH_FACTOR_PATH);

            // A factor of -1 means no value is configured for this resolution, so the default of
            // 1.0 is kept.
            if (dWidthFactor != -1)
            {
                m_dWidthFactor = dWidthFactor;
            }

            // A factor of 1.5 gives a bar width of 96 × 1.5 = 144 and an item spacing of 20 × 1.5
            // = 30.
            m_iWidth = (int)(BAR_WIDTH * m_dWidthFactor);
            itemContainer.ItemSpacing = System.Convert.ToInt32(20 * m_dWidthFactor);
          
        }

        /// <summary>
        /// Synchronize
        /// </summary>
        protected override void InternalSync()
        {
            base.InternalSync();
            //dynamic container
            WNDM_DynamicContainerModel model = this.ToolModel as WNDM_DynamicContainerModel;
            if (model != null)
            {
                // The container is emptied before rebuilding, so removed elements disappear and
                // earlier sub-items are not added twice.
                itemContainer.SubItems.Clear();
                List<String> elements = model.ExistingElements;
                foreach (string element in elements)
                {
                    //bar name and container name are the same as in the task model
                    string tagStr = "bar." + element;
                    //create bar
                    ProgressBarItem item = new ProgressBarItem();
                    item.TextVisible = true;
                    item.Tag = tagStr;

                    // we use labels
                    string tagStrLabel = "label." + element;
                    LabelItem itemLabel = new LabelItem();
                    itemLabel.TextAlignment = StringAlignment.Near;
                    itemLabel.Tag = tagStrLabel;
                    //add the elements
                    itemContainer.SubItems.Add(itemLabel);
                    itemContainer.SubItems.Add(item);

                }

                //resize bars acoding to dimension factors
                resize_bars();


                //refresh
                itemContainer.Refresh();
                // The parent is refreshed as well so that the layout around the rebuilt container
                // is redrawn.
                itemContainer.Parent.Refresh();

                //Inform manager that new items were created
                this.InvokeNewProgressBarCreated();

            }

        }

        /// <summary>
        /// Sets the scaled width on progress bars only, leaving labels unchanged, and sets the
        /// right margin to 10 × factor (15 when the factor is 1.5).
        /// </summary>
        private void resize_bars()
        { 
            foreach (BaseItem item in itemContainer.SubItems)
            {
                ProgressBarItem bar = item as ProgressBarItem;
                if (bar != null)
                {
                    bar.Width = m_iWidth;
                }

            }
            itemContainer.BackgroundStyle.MarginRight = (int)(10 * m_dWidthFactor);
        }



        /// <summary>
        /// Invoke NewTaskProgressBarCreated delegate
        /// </summary>
        protected void InvokeNewProgressBarCreated()
        {
            WNDM_DynamicContainerModel model = this.ToolModel as WNDM_DynamicContainerModel;

            NewItemCreatedEventArgs ea = new NewItemCreatedEventArgs();
            ea.DynamicItemContinaer = itemContainer;
            // Passes the model's list of tags to remove, so handlers know which existing items to
            // discard.
            ea.TagItemsToRemove = model.ElementsToRemove;

            //invoke
            if (m_newTaskProgressBarCreated != null) m_newTaskProgressBarCreated(this, ea);

        }

        /// <summary>
        /// The wrapped item viewed as an ItemContainer, or null when barItem is of another type.
        /// </summary>
        internal ItemContainer itemContainer
        {
            get
            {
                return barItem as ItemContainer;
            }
        }

    }//end of class WND_TaskProgressBarContainerElement

}
