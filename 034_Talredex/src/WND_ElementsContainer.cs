/*
 * Builds the element registry for a user control by walking its container controls recursively and
 * registering ribbon controls, bars and their items according to their DotNetBar type. It also
 * supports drag-and-drop between buttons of one designated ribbon bar. InitFrom is the entry
 * point: it applies the control's resolution-dependent properties, stores its containers and scans
 * each one. Scanning also records every RibbonBar in bars, which RecalcBarSize later resizes. For
 * drag-and-drop, MouseDownHandler must record the press position before MyTabMouseMove can start a
 * drag, and MyTabMpDragDrop then turns the drop into a MyTabDragAndDropEvent.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using Talredex;
using WNDM;
using System.Windows.Forms;

namespace Talredex
{
    public class WND_ElementsContainer : WND_BaseElementsContainer
    {
        #region Dynamic ver 1.0
        /// <summary>
        /// X position of the last mouse press, used as the reference point for the drag threshold
        /// in MyTabMouseMove.
        /// </summary>
        private int m_iMouseDownXPosition = 0;
        /// <summary>
        /// Tag of the button being dragged. It is set when a drag starts and compared with the drop
        /// target's tag.
        /// </summary>
        private string m_myTabDragTag;
        /// <summary>
        /// Every RibbonBar found while scanning, in scan order. Each scan appends to it.
        /// </summary>
        internal List<RibbonBar> bars = new List<RibbonBar>();

        public event MyTabDragAndDropHandler MyTabDragAndDropEvent;

        public WND_ElementsContainer()
            : base()
        {
        }
        public virtual void InitFrom(WND_UserControl control)
        {
            InitFrom(control, null);
        }

        public virtual void InitFrom(WND_UserControl control, Dictionary<string, string> tagParsingParams)
        {
            control.SetResolutionDependantProperties();
            // Resolution-dependent properties are applied before the containers are fetched and
            // scanned.
            containers = control.GetContainers();

            foreach (Control containerControl in containers)
            {
                ScanControls(containerControl, tagParsingParams);
            }
        }

        internal virtual void ScanItems(SubItemsCollection itemsCollection)
        {
            ScanItems(itemsCollection, null);
        }

        internal virtual void ScanItems(SubItemsCollection itemsCollection, Dictionary<string, string> tagParsingParams)
        {
            foreach (BaseItem item in itemsCollection)
            {
                // Only non-button items are descended into. A ButtonItem is registered, but its
                // sub-items are not scanned here. Child items are added before their parent.
                if (item as ButtonItem == null)
                {
                    ScanItems(item.SubItems, tagParsingParams);
                }

                AddItem(item, false, tagParsingParams);
            }
        }

        internal virtual void ScanControls(Control control)
        {
            ScanControls(control, null);
        }

        internal virtual void ScanControls(Control control, Dictionary<string, string> tagParsingParams)
        {
            // Only the first matching type branch runs. Whichever branch runs, the loop at the end
            // still walks every child control.
            if(control as RibbonControl != null)
            {
                AddControl(control);
            }
            else if(control as RibbonStrip != null)
            {
                ScanItems(((RibbonStrip)control).Items, tagParsingParams);
                ScanItems(((RibbonStrip)control).QuickToolbarItems, tagParsingParams);

                if (control as WND_MpRibbonStrip != null)
                {
                    ((WND_MpRibbonStrip)control).SetResolutionDependantProperties(this.Resolution);
                }
            }
            else if(control as RibbonBar != null)
            {
                bars.Add((RibbonBar)control);

                // A bar that shows a dialog launcher is registered through AddDialogLauncherItem
                // instead of AddControl. Its items are scanned in both cases.
                if (((RibbonBar)control).DialogLauncherVisible)
                {
                    AddDialogLauncherItem((RibbonBar)control);
                }
                else
                {
                    AddControl(control);
                }
                ScanItems(((RibbonBar)control).Items, tagParsingParams);

                // The bar tagged "bar.mytab.buttons" becomes the drag-and-drop source. Its
                // mouse-move and drop events are hooked only if it is a WND_MpRibbonBar.
                if (((RibbonBar)control).Tag != null && ((string)((RibbonBar)control).Tag).Equals("bar.mytab.buttons"))
                {
                    m_myTabRibbonBar = control as WND_MpRibbonBar;
                    if (m_myTabRibbonBar != null)
                    {
                        m_myTabRibbonBar.MouseMove += MyTabMouseMove;
                        m_myTabRibbonBar.MpMyTabDragDropEvent += MyTabMpDragDrop;
                    }
                }

                if(control as WND_MpRibbonBar != null)
                {
                    ((WND_MpRibbonBar)control).SetResolutionDependantProperties(this.Resolution);
                }
            }
            else if(control as ItemPanel != null)
            {
                ScanItems(((ItemPanel)control).Items, tagParsingParams);

                string tag = ((ItemPanel)control).Tag as string;
                // Only the panel tagged "gdastrip.pin.panel" gets the delayed-events MouseLeave
                // handler.
                if (tag != null && tag.Equals("gdastrip.pin.panel"))
                {
                    ((ItemPanel)control).MouseLeave += m_gdaStripDelayedEvents.GDAStripPinButtonMouseLeaveHandler;
                }
            }
            else if (control as Bar != null)
            {
                ScanItems(((Bar)control).Items, tagParsingParams);
            }

            foreach (Control subControl in control.Controls)
            {
                ScanControls(subControl, tagParsingParams);
            }
        }

        public override void SyncUI()
        {
            base.SyncUI();
        }

        public void RecalcBarSize() {
            // Sets each recorded bar to its PreferredSize.
            foreach (RibbonBar rb in bars)
            {
                rb.Size = rb.PreferredSize;
            }
        }

        #endregion

        public void MyTabMpDragDrop(object sender, MpMyTabDragDropEventArgs e)
        {
            // The event is raised only when the drop target's tag is set, differs from the dragged
            // tag, and has subscribers. Dropping a button onto itself therefore raises nothing.
            if (sender is WND_MpRibbonBar
                && e.MyTabDropTag != null && !m_myTabDragTag.Equals(e.MyTabDropTag)
                && MyTabDragAndDropEvent != null)
            {
                // The tool ID encodes source and target. For example, a drag of "a.mytab" dropped
                // on "b.mytab" gives "a.mytab.d&d.b.mytab".
                string toolID = m_myTabDragTag + ".d&d.";
                toolID += e.MyTabDropTag;

                // The shared args object is reset and refilled for each drop, and the insertion
                // place travels in UserData.
                m_eventArgs.Reset();
                m_eventArgs.ToolID = toolID;
                m_eventArgs.MonitorID = this.MonitorID;
                m_eventArgs.UserData = e.InsertionPlace;

                MyTabDragAndDropEvent(sender, m_eventArgs);
            }
        }

        private void MyTabMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && sender is ButtonItem)
            {
                ButtonItem item = sender as ButtonItem;
                string tag = null;
                if (item.Tag != null)
                {
                    tag = item.Tag as string;
                    if (tag != null && tag.EndsWith(".mytab"))
                    {
                        ItemContainer ic = item.Parent as ItemContainer;
                        // A drag starts only after the pointer moves more than 5 pixels
                        // horizontally from the press. With a press at X=100, X=106 starts it
                        // (|100-106|=6) but X=105 does not.
                        if (ic != null && Math.Abs(m_iMouseDownXPosition - e.X) > 5 )
                        {
                            m_myTabDragTag = item.Tag as string;
                            m_myTabRibbonBar.SetDragItem(item);
                            m_myTabRibbonBar.StartItemDrag(item);
                        }
                    }
                }
            }
        }

        internal override void MouseDownHandler(object sender, MouseEventArgs e)
        {
            // The press X is recorded before base handling, so MyTabMouseMove has a reference
            // point.
            m_iMouseDownXPosition = e.X;
            base.MouseDownHandler(sender, e);
        }

        internal override void ClickHandler(object sender, EventArgs e)
        {
            base.ClickHandler(sender, e);
        }
    }
}
