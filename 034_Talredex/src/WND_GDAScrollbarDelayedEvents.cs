/*
 * Turns raw mouse enter and leave notices about a scrollbar into delayed show and hide events,
 * using two WinForms timers. Entering the scrollbar area starts the show timer, and leaving the
 * area before it ticks stops it, so a quick pass raises nothing. Leaving the scrollbar starts the
 * hide timer, and coming back onto the scrollbar or its pin button stops it. Each timer stops
 * itself on its first tick and then raises its event once, if a handler is attached.
 * m_scrollbarControl must be set before the pin-button leave handler runs, because that handler
 * converts the cursor into the control's client coordinates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using WNDM;

namespace Talredex
{
    public class WND_GDAScrollbarDelayedEvents
    {
        public event ScrollbarAreaMouseEnterHandler ScrollbarAreaMouseEnter;
        public event ScrollbarMouseLeaveHandler ScrollbarMouseLeave;

        //Timers for controlling the delayed behavior of the gda strip.
        private System.Windows.Forms.Timer m_gdaScrollbarShowTimer;
        private System.Windows.Forms.Timer m_gdaScrollbarHideTimer;

        //Instance object of the scrollbar for performing point calculations.
        internal Wnd_ScrollbarControl m_scrollbarControl;

        public WND_GDAScrollbarDelayedEvents()
        {
            this.m_gdaScrollbarShowTimer = new System.Windows.Forms.Timer();
            this.m_gdaScrollbarShowTimer.Interval = 500;
            this.m_gdaScrollbarShowTimer.Tick +=
                new System.EventHandler(show_gda_scrollbar_timer_tick);

            this.m_gdaScrollbarHideTimer = new System.Windows.Forms.Timer();
            // GDAScrollbarMouseLeaveHandler sets this interval to 500 before every start, so this
            // value is replaced before the timer first runs.
            this.m_gdaScrollbarHideTimer.Interval = 2000;
            this.m_gdaScrollbarHideTimer.Tick +=
                new System.EventHandler(hide_gda_scrollbar_timer_tick);
        }


        protected internal void GDAScrollbarAreaMouseEnterHandler()
        {
            // The interval is set again before each start, so every show delay is 500 ms.
            this.m_gdaScrollbarShowTimer.Interval = 500;
            this.m_gdaScrollbarShowTimer.Start();
        }

        protected internal void GDAScrollbarMouseAreaLeaveHandler()
        {
            this.m_gdaScrollbarShowTimer.Stop();
        }

        protected internal void GDAScrollbarMouseLeaveHandler()
        {
            this.m_gdaScrollbarHideTimer.Interval = 500;
            this.m_gdaScrollbarHideTimer.Start();
        }

        protected internal void GDAScrollbarMouseEnterHandler()
        {
            this.m_gdaScrollbarHideTimer.Stop();
        }

        protected internal void GDAScrollbarPinButtonMouseEnterHandler(object sender, EventArgs e)
        {
            ButtonItem buttonItem = sender as ButtonItem;
            if (buttonItem != null)
            {
                string id = buttonItem.Tag as string;

                // Only the button tagged as the pin cancels a pending hide; other buttons leave
                // the timer as it is.
                if ((id != null) && id.Equals("scrollbarControl.pin"))
                {
                    this.m_gdaScrollbarHideTimer.Stop();
                }
            }
        }

        protected internal void GDAScrollbarPinButtonMouseLeaveHandler(object sender, EventArgs e)
        {
            string id = null;
            ButtonItem buttonItem = sender as ButtonItem;

            if (buttonItem != null)
            {
                id = buttonItem.Tag as string;

                if ((id != null) && id.Equals("scrollbarControl.pin"))
                {
                    // Control.MousePosition is in screen coordinates, so it is converted to the
                    // scrollbar's client space before the hit test.
                    Point currPos = Control.MousePosition;
                    Point currPosGDAClientPos =
                        this.m_scrollbarControl.PointToClient(currPos);
                    Rectangle r = this.m_scrollbarControl.ClientRectangle;

                    // Three probe points lie 4 pixels left, right and below the cursor. If any of
                    // them falls outside the client rectangle, the cursor is treated as leaving
                    // the scrollbar itself. For example, in a 100x40 client area a cursor at
                    // (98,10) gives (102,10), which is outside, so the hide timer starts. A cursor
                    // at (50,10) keeps all three probes inside, so nothing happens.
                    Point testPos = new Point(currPosGDAClientPos.X - 4, currPosGDAClientPos.Y);
                    Point testPos2 = new Point(currPosGDAClientPos.X + 4, currPosGDAClientPos.Y);
                    Point testPos3 = new Point(currPosGDAClientPos.X, currPosGDAClientPos.Y + 4);

                    if (!r.Contains(testPos) || !r.Contains(testPos2) || !r.Contains(testPos3))
                    {
                        GDAScrollbarMouseLeaveHandler();
                    }
                }
            }
        }

        //Event handler for the show timer.
        private void show_gda_scrollbar_timer_tick(System.Object sender,
                                          System.EventArgs e)
        {
            // The timer is stopped first so that one start produces exactly one event.
            this.m_gdaScrollbarShowTimer.Stop();
            if (ScrollbarAreaMouseEnter != null)
            {
                // The sender is this object, not the timer.
                ScrollbarAreaMouseEnter(this, new System.EventArgs());
            }
        }

        //Event handler for the hide timer.
        private void hide_gda_scrollbar_timer_tick(System.Object sender,
                                          System.EventArgs e)
        {
            this.m_gdaScrollbarHideTimer.Stop();
            if (ScrollbarMouseLeave != null)
            {
                ScrollbarMouseLeave(this, new System.EventArgs());
            }
        }

    }
}
