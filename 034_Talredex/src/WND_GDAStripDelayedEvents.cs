using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WNDM;

namespace Talredex
{
    /// <summary>
    /// Delays showing the strip when the trigger button is hovered and delays hiding it when the
    /// mouse leaves the strip or its pin panel.
    /// </summary>
    public class WND_GDAStripDelayedEvents
    {
        public event TriggerButtonMouseEnterHandler TriggerButtonMouseEnter;
        public event GDAStripMouseLeaveHandler StripMouseLeave;

        //Timers for controlling the delayed behavior of the gda strip.
        private System.Windows.Forms.Timer m_gdaStripShowTimer;
        private System.Windows.Forms.Timer m_gdaStripHideTimer;

        //Tag of the panel the mouse has left, if any.
        private string toolID;

        public WND_GDAStripDelayedEvents()
        {
            this.m_gdaStripShowTimer = new System.Windows.Forms.Timer();
            this.m_gdaStripShowTimer.Interval = 500;
            this.m_gdaStripShowTimer.Tick +=
                new System.EventHandler(show_gda_strip_timer_tick);

            this.m_gdaStripHideTimer = new System.Windows.Forms.Timer();
            this.m_gdaStripHideTimer.Interval = 2000;
            this.m_gdaStripHideTimer.Tick +=
                new System.EventHandler(hide_gda_strip_timer_tick);
        }

        protected internal void GDATriggerButtonMouseEnterHandler(object sender, EventArgs e)
        {
            ButtonItem buttonItem = sender as ButtonItem;
            if (buttonItem != null)
            {
                string id = buttonItem.Tag as string;
                if (id != null && id == "gda.strip.waving.mode.trigger")
                {
                    // Without a subscriber the timer is never started, so the tick handler does
                    // not call a null event.
                    if (this.TriggerButtonMouseEnter != null)
                    {
                        // The 500 ms from the constructor becomes 300 ms for the trigger button.
                        this.m_gdaStripShowTimer.Interval = 300;
                        this.m_gdaStripShowTimer.Start();
                    }
                }
            }
        }

        protected internal void GDATriggerButtonMouseLeaveHandler(object sender, EventArgs e)
        {
            this.toolID = null;
            ButtonItem buttonItem = sender as ButtonItem;
            if (buttonItem != null)
            {
                string id = buttonItem.Tag as string;

                // The tag is compared without a null check; a null tag is simply not equal, so
                // nothing happens.
                if (id == "gda.strip.waving.mode.trigger")
                {
                    this.m_gdaStripShowTimer.Stop();
                }
            }
        }


        protected internal void GDAStripPinButtonMouseEnterHandler(object sender, EventArgs e)
        {
            this.toolID = null;
            string itemID = null;
            ButtonItem buttonItem = sender as ButtonItem;

            if (buttonItem != null)
            {
                ItemPanel itemPanel = buttonItem.ContainerControl as ItemPanel;
                // Walks up the parent buttons until one sits on an ItemPanel; it stops quietly if
                // no ancestor button has one.
                while ((itemPanel == null) && (buttonItem != null))
                {
                    buttonItem = buttonItem.Parent as ButtonItem;
                    if (buttonItem != null)
                    {
                        itemPanel = buttonItem.ContainerControl as ItemPanel;
                    }
                }

                itemID = (itemPanel != null) ? itemPanel.Tag as string : null;

                if ((itemID != null) && itemID == "gdastrip.pin.panel")
                {
                    this.m_gdaStripHideTimer.Stop();
                }
            }
        }

        protected internal void GDAStripPinButtonMouseLeaveHandler(object sender, EventArgs e)
        {
            string itemID = null;
            ButtonItem buttonItem = null;

            // The sender can be the panel itself or a button on it; for a button the walk stops
            // quietly when no ancestor panel is found.
            ItemPanel itemPanel = sender as ItemPanel;
            if (itemPanel == null)
            {
                buttonItem = sender as ButtonItem;
                if (buttonItem != null)
                {

                    itemPanel = buttonItem.ContainerControl as ItemPanel;
                    while ((itemPanel == null) && (buttonItem != null))
                    {
                        buttonItem = buttonItem.Parent as ButtonItem;

                        if (buttonItem != null)
                        {
                            itemPanel = buttonItem.ContainerControl as ItemPanel;
                        }
                    }
                }
            }

            if (itemPanel != null)
            {
                itemID = itemPanel.Tag as string;

                if ((itemID != null) && itemID.Equals("gdastrip.pin.panel"))
                {
                    // The hit test runs on the parent strip panel, which has to be tagged
                    // "gda.strip.item.panel".
                    itemPanel = itemPanel.Parent as ItemPanel;
                    if (itemPanel != null)
                    {
                        itemID = itemPanel.Tag as string;

                        if ((itemID != null) && itemID.Equals("gda.strip.item.panel"))
                        {
                            Point currPos = Control.MousePosition;
                            Point currPosGDAClientPos =
                                itemPanel.PointToClient(currPos);
                            Rectangle r = itemPanel.ClientRectangle;

                            // Points 4 px diagonally down-right and 4 px up; if either falls
                            // outside the strip panel, the mouse is treated as leaving.
                            Point testPos = new Point(currPosGDAClientPos.X + 4, currPosGDAClientPos.Y + 4);
                            Point testPos2 = new Point(currPosGDAClientPos.X, currPosGDAClientPos.Y - 4);

                            if (!r.Contains(testPos) || !r.Contains(testPos2))
                            {
                                if (this.StripMouseLeave != null)
                                {
                                    // The leave delay is 1000 ms and replaces the 2000 ms default.
                                    m_gdaStripHideTimer.Interval = 1000;
                                    this.m_gdaStripHideTimer.Start();
                                }
                            }
                        }
                    }
                }
            }

        }

        protected internal void GDAStripItemPanelMouseEnterHandler(object sender, EventArgs e)
        {
            this.toolID = null;
            string itemID = null;
            
            ButtonItem buttonItem = sender as ButtonItem;
            if (buttonItem != null)
            {
                ItemPanel itemPanel = buttonItem.ContainerControl as ItemPanel;
                while ((itemPanel == null) && (buttonItem != null))
                {
                    buttonItem = buttonItem.Parent as ButtonItem;
                    if (buttonItem != null)
                    {
                        itemPanel = buttonItem.ContainerControl as ItemPanel;
                    }
                }

                itemID = (itemPanel != null) ? itemPanel.Tag as string : null;

                if (itemID != null)
                {
                    if ((itemID == "gda.strip.item.panel") || (itemID == "gdastrip.pin.panel"))
                    {
                        this.m_gdaStripHideTimer.Stop();
                    }
                }
            }
            else
            {
                // A non-button sender can be an ItemContainer, which is resolved to its panel, or
                // the panel itself.
                ItemContainer itemContainer = sender as ItemContainer;
                ItemPanel itemPanel = null;
                if (itemContainer != null)
                {
                    itemPanel = itemContainer.ContainerControl as ItemPanel;
                }
                else
                {
                    itemPanel = sender as ItemPanel;
                }
                
                if (itemPanel != null)
                {
                    itemID = itemPanel.Tag as string;

                    if (itemID != null)
                    {
                        if ((itemID == "gda.strip.item.panel") || (itemID == "gdastrip.pin.panel"))
                        {
                            this.m_gdaStripHideTimer.Stop();
                        }
                    }
                }
            }
        }

        protected internal void GDAStripItemPanelMouseLeaveHandler(object sender, EventArgs e)
        {
            this.toolID = null;
            string itemID = null;

            ButtonItem buttonItem = sender as ButtonItem;
            ItemContainer itemContainer = sender as ItemContainer;
            ItemPanel itemPanel = null;

            // For a container sender on the pin panel, the hit test moves to the parent panel, but
            // the tag checked below is still the pin panel's.
            if (itemContainer != null)
            {
                itemPanel = itemContainer.ContainerControl as ItemPanel;

                if (itemPanel != null)
                {
                    itemID = itemPanel.Tag as string;

                    if ((itemID != null) && (itemID.Equals("gdastrip.pin.panel")))
                    {
                        itemPanel = itemPanel.Parent as ItemPanel;
                    }

                    if ((itemPanel != null) && ((itemID == "gda.strip.item.panel") || (itemID == "gdastrip.pin.panel")))
                    {
                        Point currPos = Control.MousePosition;
                        Point currPosGDAClientPos =
                            itemPanel.PointToClient(currPos);
                        Rectangle r = itemPanel.ClientRectangle;

                        if (!r.Contains(currPosGDAClientPos))
                        {
                            this.toolID = itemID;
                        }
                    }
                }
            }
            else if (buttonItem != null)
            {
                // Button senders are only tested when no leave has been recorded yet; toolID was
                // just cleared, so this always runs.
                if (this.toolID == null)
                {
                    itemPanel = buttonItem.ContainerControl as ItemPanel;

                    while ((itemPanel == null) && (buttonItem != null))
                    {
                        buttonItem = buttonItem.Parent as ButtonItem;

                        if (buttonItem != null)
                        {
                            itemPanel = buttonItem.ContainerControl as ItemPanel;
                        }
                    }

                    if (itemPanel != null)
                    {
                        itemID = itemPanel.Tag as string;

                        if ((itemID == "gda.strip.item.panel") || (itemID == "gdastrip.pin.panel"))
                        {
                            Point currPos = Control.MousePosition;
                            Point currPosGDAClientPos =
                                itemPanel.PointToClient(currPos);
                            Rectangle r = itemPanel.ClientRectangle;

                            if (!r.Contains(currPosGDAClientPos))
                            {
                                this.toolID = itemID;
                            }
                        }
                    }
                }
            }

            // The hide starts only when a tested panel no longer contains the cursor.
            if (this.StripMouseLeave != null && this.toolID != null)
            {
                m_gdaStripHideTimer.Interval = 1000;
                this.m_gdaStripHideTimer.Start();
            }
        }

        //Event handler for the show timer.
        private void show_gda_strip_timer_tick(System.Object sender,
                                          System.EventArgs e)
        {
            this.m_gdaStripShowTimer.Stop();
            // No null check; the start guard covers that, but StopTimers clears the event after
            // stopping the timers.
            TriggerButtonMouseEnter(this, new System.EventArgs());
        }

        //Event handler for the hide timer.
        private void hide_gda_strip_timer_tick(System.Object sender,
                                          System.EventArgs e)
        {
            this.m_gdaStripHideTimer.Stop();
            StripMouseLeave(this, new System.EventArgs());
        }

        /// <summary>
        /// Drops all subscribers as well as stopping the timers, so no event can fire after this.
        /// </summary>
        public void StopTimers()
        {
            this.StripMouseLeave = null;
            this.TriggerButtonMouseEnter = null;
            this.m_gdaStripHideTimer.Stop();
            this.m_gdaStripShowTimer.Stop();
        }
    }
}
