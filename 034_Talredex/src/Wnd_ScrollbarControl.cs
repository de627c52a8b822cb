/*
 * User control pairing a vertical scrollbar that fills it with a pin-button panel docked at the
 * bottom. It implements Wnd_IScrollbar by forwarding position, range, line size and page size to
 * the inner scrollbar. Mouse enter and leave notices for the scrollbar and its area go to a
 * WND_GDAScrollbarDelayedEvents object. That object's ScrollbarAreaMouseEnter and
 * ScrollbarMouseLeave events show and hide this control while m_tempScrollBarMode is 1. Pin button
 * size comes from per-resolution configuration.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using DevComponents.DotNetBar;

namespace Talredex
{
    public class Wnd_ScrollbarControl : WND_UserControl, Wnd_IScrollbar
    {
        protected string m_id;
        protected Wnd_Scrollbar m_scrollbar;
        protected ScrollPinItemPanel m_pinButtonPanel;
        protected WND_MpSmallButtonItem m_pin;

        /// <summary>
        /// Shared with elementsContainer in the constructor, and it holds a reference back to this
        /// control, so both sides reach the same event object.
        /// </summary>
        protected WND_GDAScrollbarDelayedEvents m_gdaScrollbarDelayedEvents = new WND_GDAScrollbarDelayedEvents();
        /// <summary>
        /// Only the value 1 is tested. With any other value the hover handlers leave visibility
        /// alone.
        /// </summary>
        internal int m_tempScrollBarMode = 1; //define as show_on_mouse_over

        public Wnd_ScrollbarControl(UPLib.MONITOR_RESOLUTION eRes, UPLib.GRAPHIC_CONTEXT_TYPE eGCType) 
            : base(eRes, eGCType)
        {
            // member variable initializations
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WND_GDAStrip));

            // Instantiate scrollbar
            this.m_scrollbar = new Wnd_Scrollbar();
            this.m_scrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scrollbar.Name = "m_scrollbar";

            // Instantiate Scrollbar's pin button
            this.m_pin = new WND_MpSmallButtonItem();
            // The pin image index is looked up for the current resolution in the small image list,
            // which is the list assigned to the panel's Images below.
            this.m_pin.ImageIndex = Wnd_UiServices.Instance.GetSmallImageIndex(this.Resolution, "gdastrip.pin.png");
            this.m_pin.ImagePaddingHorizontal = 0;
            this.m_pin.Name = "pin";
            this.m_pin.Tag = "scrollbarControl.pin";
            this.m_pin.Text = "pinButton";

            // 
            // pin panel
            // 
            this.m_pinButtonPanel = new ScrollPinItemPanel();
            this.m_pinButtonPanel.ImagesLarge = Wnd_UiServices.Instance.GetLargeImageList(Resolution);
            this.m_pinButtonPanel.ImagesMedium = Wnd_UiServices.Instance.GetMediumImageList(Resolution);
            this.m_pinButtonPanel.Images = Wnd_UiServices.Instance.GetSmallImageList(Resolution);
            this.m_pinButtonPanel.BackgroundStyle.PaddingBottom = 0;
            this.m_pinButtonPanel.BackgroundStyle.PaddingLeft = 0;
            this.m_pinButtonPanel.BackgroundStyle.PaddingRight = 0;
            this.m_pinButtonPanel.BackgroundStyle.PaddingTop = 0;
            this.m_pinButtonPanel.Dock = DockStyle.Bottom;
            this.m_pinButtonPanel.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.m_pin });
            this.m_pinButtonPanel.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.m_pinButtonPanel.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.m_pinButtonPanel.Name = "scrollbarControl.pin.panel";
            this.m_pinButtonPanel.TabIndex = 0;
            this.m_pinButtonPanel.Tag = "scrollbarControl.pin.panel";
            this.m_pinButtonPanel.Text = "pinPanel";
            
            // Keeps the pin panel from taking focus, like the control itself further down.
            m_pinButtonPanel.SetUnSelectable();

            // UI Layout
            SuspendLayout();

            // The fill-docked scrollbar is added before the bottom-docked panel. WinForms docks
            // later-added controls first, so the panel takes its strip at the bottom and the
            // scrollbar fills the rest.
            this.Controls.Add(this.m_scrollbar);
            this.Controls.Add(this.m_pinButtonPanel);
            this.SetUnSelectable();
            this.Text = "Wnd_ScrollbarControl";
            this.SetStyle(ControlStyles.Selectable, false);

            elementsContainer.m_gdaScrollbarDelayedEvents = m_gdaScrollbarDelayedEvents;
            // Cross-links are set before InitFrom so that the container sees the shared event
            // object when it initialises from this control.
            m_gdaScrollbarDelayedEvents.m_scrollbarControl = this;

            // values must be finalized before calling this function
            elementsContainer.InitFrom(this);

            ResumeLayout();

            // Handlers are attached after layout resumes. With mode 1, entering the scrollbar area
            // shows the control and leaving the scrollbar hides it.
            m_gdaScrollbarDelayedEvents.ScrollbarAreaMouseEnter += new ScrollbarAreaMouseEnterHandler((object source, EventArgs eventArgs) =>
            {
                if (this.m_tempScrollBarMode == 1)
                {
                    this.Show();
                }
            });

            m_gdaScrollbarDelayedEvents.ScrollbarMouseLeave += new ScrollbarMouseLeaveHandler((object source, EventArgs eventArgs) =>
            {
                if (this.m_tempScrollBarMode == 1)
                {
                    this.Hide();
                }
            });
        }

        /// <summary>
        /// Pin button and pin panel are given the same configured size. If either configured value
        /// is -1, both sizes stay as they were.
        /// </summary>
        public override void SetResolutionDependantProperties()
        {
            base.SetResolutionDependantProperties();

            int width = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.PIN_BUTTON_WIDTH_PATH);
            int height = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution(Resolution, Wnd_UiServices.PIN_BUTTON_HEIGHT_PATH);

            if ((width != -1) && (height != -1))
            {
                this.m_pin.Size = new System.Drawing.Size(width, height);
                this.m_pinButtonPanel.Size = new System.Drawing.Size(width, height);
            }
        }


        /// <summary>
        /// Only the pin panel is reported as a container; the scrollbar is not included.
        /// </summary>
        public override Control[] GetContainers()
        {
            ContainerControl[] containers = new ContainerControl[] {
                this.m_pinButtonPanel
            };

            return containers;
        }

        /// <summary>
        /// Child components are disposed only on the disposing path; m_pin is also cleared so a
        /// second call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.m_scrollbar.Dispose();

                if (this.m_pinButtonPanel != null)
                    this.m_pinButtonPanel.Dispose();

                if (this.m_pin != null)
                {
                    this.m_pin.Dispose();
                    this.m_pin = null;
                }
            }

            base.Dispose(disposing);
        }

        #region Wnd_IScrollbar Members

        #region ID Property

        public string ID
        {
            get
            {
                return m_id;
            }

            set
            {
                m_id = value;
            }
        }

        public void SetDocking()
        {
            // We do nothing here, because the scrollbar is
            // already docked inside the ControlContainerItem
        }

        #endregion

        /// <summary>
        /// Reads and writes the inner scrollbar's Value directly; range handling is left to the
        /// scrollbar.
        /// </summary>
        public int ScrollPos
        {
            get
            {
                return m_scrollbar.Value;
            }

            set
            {
                m_scrollbar.Value = value;
            }
        }

        public void GetScrollRange(ref int minPos, ref int maxPos)
        {
            minPos = m_scrollbar.Minimum;
            maxPos = m_scrollbar.Maximum;
        }

        /// <summary>
        /// Sets the minimum before the maximum, then repaints only when bRedraw is true.
        /// </summary>
        public void SetScrollRange(int minPos, int maxPos, bool bRedraw)
        {
            m_scrollbar.Minimum  = minPos;
            m_scrollbar.Maximum = maxPos;

            if (bRedraw)
                m_scrollbar.Refresh();
        }

        /// <summary>
        /// Change the visibility of the control
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return this.Visible;
            }

            set
            {
                this.Visible = value;
            }
        }

        public int LineSize
        {
            get
            {
                return m_scrollbar.SmallChange;
            }

            set
            {
                m_scrollbar.SmallChange = value;
            }
        }

        public int PageSize
        {
            get
            {
                return m_scrollbar.LargeChange;
            }

            set
            {
                m_scrollbar.LargeChange = value;
            }
        }

        /// <summary>
        /// Only for initial configuration
        /// </summary>
        public Control GetInternalScrollbar()
        {
            return m_scrollbar;
        }

        /// <summary>
        /// Fires the inner scrollbar's Scroll event with the given arguments, as if the user had
        /// scrolled.
        /// </summary>
        public void RaiseScroll(ScrollEventArgs se)
        {
            m_scrollbar.RaiseScroll(se);
        }
        #endregion

        public void SetUnSelectable()
        {
            this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        }

        /// <summary>
        /// The four mouse handlers forward to the shared event object; visibility changes come back
        /// only through the events it raises.
        /// </summary>
        public void HandleMouseEnterScrollbarArea()
        {
            m_gdaScrollbarDelayedEvents.GDAScrollbarAreaMouseEnterHandler();
        }

        public void HandleMouseLeftScrollbarArea()
        {
            m_gdaScrollbarDelayedEvents.GDAScrollbarMouseAreaLeaveHandler();
        }

        public void HandleMouseLeaveScrollbar()
        {
            m_gdaScrollbarDelayedEvents.GDAScrollbarMouseLeaveHandler();
        }

        public void HandleMouseEnterScrollbar()
        {
            m_gdaScrollbarDelayedEvents.GDAScrollbarMouseEnterHandler();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Wnd_ScrollbarControl
            // 
            this.Name = "Wnd_ScrollbarControl";
            this.ResumeLayout(false);

        }
    }
}
