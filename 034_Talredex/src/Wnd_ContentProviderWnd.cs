using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using System.Diagnostics;

using UPLib;
using AWINLib;
using DevComponents.DotNetBar;
using GalvaNex.Controls;
using System.Drawing.Text;
using DevComponents.DotNetBar.Controls;

namespace Talredex
{	
    /// <summary>
	/// This class extends Wnd_BaseContentWnd and hosts the GDA strip, the scrollbar
	/// and the custom layout table selector around the content view.
	/// </summary>
    public class Wnd_ContentProviderWnd : Wnd_BaseContentWnd
	{
        private Wnd_ScrollbarControl m_scrollbar;
        private WND_GDAStrip m_gdaStrip;
        private int m_iGDAStripWavingMode;
        private int m_iScrollbarsWavingMode;
        protected WND_TableSelectorCtl m_tableSelector;
        protected int m_rows;
        protected int m_columns;
        protected bool m_bInScrollbarArea;

        /// <summary>
        /// Raised when the user selects or cancels a custom layout in the table selector
        /// </summary>
        public event CustomLayoutDialogHandler CustomLayoutDialogUpdated;

		/// <summary>
        /// Constructor
		/// </summary>
		public Wnd_ContentProviderWnd()
		{
			this.Text = "Wnd_ContentProviderWnd";
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~Wnd_ContentProviderWnd()
		{			
		}

		/// <summary>
		/// Initializes the UI widgets that belong to this class
		/// </summary>
		/// <param name="eRes"> defines the screen resolution </param>
		/// <param name="eGCType"> defines the graphic context type used by the GDA strip </param>
        public override void Init(long eRes, long eGCType)
        {
            // The scrollbar and strip are created before base.Init and InitializeComponent run, so
            // both exist by the time the layout and resolution code touch them.
            m_scrollbar = new Wnd_ScrollbarControl((MONITOR_RESOLUTION)eRes, GRAPHIC_CONTEXT_TYPE.GCT_CONTENTPROVIDER);
            m_gdaStrip = new WND_GDAStrip((MONITOR_RESOLUTION)eRes, (GRAPHIC_CONTEXT_TYPE)eGCType);
            base.Init(eRes, eGCType);

            InitializeComponent();

            SuspendLayout();

            this.m_scrollbar.BarModel = null;
            this.m_scrollbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_scrollbar.ID = null;
            this.m_scrollbar.IsVisible = true;
            this.m_scrollbar.LineSize = 1;
            this.m_scrollbar.Location = new System.Drawing.Point(383, 0);
            this.m_scrollbar.Name = "m_scrollbar";
            this.m_scrollbar.PageSize = 10;
            this.m_scrollbar.ScrollPos = 0;
            this.m_scrollbar.TabIndex = 2;

            this.m_gdaStrip.BackColor = System.Drawing.SystemColors.ControlText;
            this.m_gdaStrip.BarModel = null;
            this.m_gdaStrip.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_gdaStrip.Location = new System.Drawing.Point(0, 0);
            this.m_gdaStrip.Name = "m_gdaStrip";
            this.m_gdaStrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_gdaStrip.TabIndex = 1;

            this.Controls.Add(this.m_gdaStrip);
            this.Controls.Add(this.m_scrollbar);
            // Child index 0 is the front of the z-order and is docked last, so the strip and
            // scrollbar take their edges first and the content view fills what remains.
            this.Controls.SetChildIndex(this.m_contentView, 2);
            this.Controls.SetChildIndex(this.m_scrollbar, 1);
            this.Controls.SetChildIndex(this.m_gdaStrip, 0);

            ResumeLayout(false);
            PerformLayout();

            // Both bars start hidden to match the HIDDEN waving mode set just below.
            m_scrollbar.Hide();
            m_gdaStrip.Hide();

            m_iGDAStripWavingMode = m_iScrollbarsWavingMode = UIConstants.WAVING_MODE_HIDDEN;
            // The scrollbar keeps its own copy of the mode, so every place that changes
            // m_iScrollbarsWavingMode must also update m_tempScrollBarMode.
            m_scrollbar.m_tempScrollBarMode = m_iScrollbarsWavingMode;

            //Disable mouse down event on the GDA strip panel
            //so that the image window maintains the focus.
            m_gdaStrip.PanelControl.Click += new System.EventHandler(GDAStripPanelClickHandler);
		}

        /// <summary>
        /// Sets properties that are affected by the UX resolution.
        /// </summary>
        /// <param name="eRes">UX resolution</param>
        public override void SetResolutionDependantProperties(long eRes)
        {
            //GDAStrip Size
            int width = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution((MONITOR_RESOLUTION)eRes, Wnd_UiServices.GDA_STRIP_WIDTH_PATH);
            int height = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution((MONITOR_RESOLUTION)eRes, Wnd_UiServices.GDA_STRIP_HEIGHT_PATH);

            // A value of -1 from the configuration lookup means no size is set for this
            // resolution, so the designer size is kept. Both values must be present, or neither
            // one is applied.
            if (width != -1 && height != -1)
            {
                this.m_gdaStrip.Size = new System.Drawing.Size(width, height);
            }

            //Scrollbar Size
            width = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution((MONITOR_RESOLUTION)eRes, Wnd_UiServices.GDA_SCROLLBAR_WIDTH_PATH);
            height = Wnd_UiServices.Instance.GetCfgIntValueAccordingToResolution((MONITOR_RESOLUTION)eRes, Wnd_UiServices.GDA_SCROLLBAR_HEIGHT_PATH);

            if (width != -1 && height != -1)
            {
                this.m_scrollbar.Size = new System.Drawing.Size(width, height);
            }
        }

        /// <summary>
        /// Clicks on the strip panel hand focus straight back to the content view.
        /// </summary>
        internal virtual void GDAStripPanelClickHandler(object sender, System.EventArgs e)
        {
            m_contentView.Focus();
        }

        /// <summary>
        /// Returns the padding of the content wnd inside its parent form.
        /// </summary>
        /// <returns>The padding of the content wnd inside its parent form</returns>
        public override Padding GetUIPadding() 
        {
            Padding contentWndPadding = Padding.Empty;
            
            return contentWndPadding;
        }

        public Wnd_ScrollbarControl GetScrollBar()
        {
            return m_scrollbar;
        }

		public WND_GDAStrip GDAStrip
		{
			get
			{
				return m_gdaStrip;
			}
        }
		
		public void ShowGDAStrip(bool bShowGDAStrip)
		{
			if(bShowGDAStrip)
			{
				m_gdaStrip.Show();
			}
			else
			{
                // Popups are closed before hiding so no dropdown is left open without its strip.
                m_gdaStrip.ClosePopups();
				m_gdaStrip.Hide();
			}
		}

		public void ShowScrollbar(bool bShowScrollbar)
		{
			if(bShowScrollbar)
			{
				m_scrollbar.Show();
			}
			else
			{
				m_scrollbar.Hide();
			}
		}
		/// <summary>
		/// This method initializes all subelements
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
			// m_contentView
			this.m_contentView.Location = new System.Drawing.Point(0, 23);
			this.m_contentView.Size = new System.Drawing.Size (383, 352);
			// Wnd_ContentProviderWnd
			this.Name = "Wnd_ContentProviderWnd";
			this.Size = new System.Drawing.Size(401, 375);
            this.ResumeLayout(false);
            this.PerformLayout();

		}//InitializeComponent

		/// <summary>
		/// Sets the Z-order of the GDAStrip control
		/// </summary>
		/// <param name="iGDAStripWavingMode">GDA Strip Waving Mode</param>
		public void SetGDAStripMode(int iGDAStripWavingMode)
		{
			// The z-order depends on both modes, so every pair of strip mode and scrollbar mode
			// has its own child-index ordering. A mode value other than FREE, HIDDEN or DOCKED
			// only stores the value and changes no order.
			SuspendLayout();

			m_iGDAStripWavingMode = iGDAStripWavingMode;

			if(iGDAStripWavingMode == UIConstants.WAVING_MODE_FREE)
			{
				if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_FREE)
				{
					Controls.SetChildIndex(this.m_contentView, 0);
					Controls.SetChildIndex(this.m_scrollbar, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 2);
				}
				else if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_HIDDEN)
				{
					Controls.SetChildIndex(this.m_scrollbar, 0);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 2);
				}
				else if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_DOCKED)
				{
					Controls.SetChildIndex(this.m_contentView, 0);
					Controls.SetChildIndex(this.m_gdaStrip, 1);
					Controls.SetChildIndex(this.m_scrollbar, 2);
				}

				m_gdaStrip.Show();
			}
			else if(iGDAStripWavingMode == UIConstants.WAVING_MODE_HIDDEN)
			{
				if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_FREE)
				{
					Controls.SetChildIndex(this.m_gdaStrip, 0);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_scrollbar, 2);	
				}
				else if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_HIDDEN)
				{
					Controls.SetChildIndex(this.m_gdaStrip, 0);
					Controls.SetChildIndex(this.m_scrollbar, 1);
					Controls.SetChildIndex(this.m_contentView, 2);
				}
				else if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_DOCKED)
				{
					Controls.SetChildIndex(this.m_gdaStrip, 0);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_scrollbar, 2);
				}
			}
			else if(iGDAStripWavingMode == UIConstants.WAVING_MODE_DOCKED)
			{
				if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_FREE)
				{
					Controls.SetChildIndex(this.m_gdaStrip, 2);
					Controls.SetChildIndex(this.m_scrollbar, 1);
					Controls.SetChildIndex(this.m_contentView, 0);
				}
				else if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_HIDDEN)
				{
					Controls.SetChildIndex(this.m_gdaStrip, 2);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_scrollbar, 0);
				}
				else if(m_iScrollbarsWavingMode == UIConstants.WAVING_MODE_DOCKED)
				{
					Controls.SetChildIndex(this.m_contentView, 0);
					Controls.SetChildIndex(this.m_gdaStrip, 1);
					Controls.SetChildIndex(this.m_scrollbar, 2);
				}

				// In DOCKED mode the strip is hidden here, not shown.
				m_gdaStrip.Hide();
			}

            // The strip mode is passed to the elements container so it can wire or unwire its
            // panel events to match.
            WND_GDAStripElementsContainer container = m_gdaStrip.ElementsContainer as WND_GDAStripElementsContainer;
            if (container != null)
            {
                container.HandleStripEventsRegistration(iGDAStripWavingMode, m_gdaStrip.PanelControl);
            }

			ResumeLayout();
		}


		/// <summary>
		/// Sets the Z-order of the Scrollbars control
		/// </summary>
        /// <param name="iScrollbarsMode">Scrollbar Waving Mode</param>
		public void SetScrollbarsMode(int iScrollbarsMode)
		{
			// This mirrors SetGDAStripMode with the roles of the two controls swapped. Keep the
			// two tables consistent when you change either one.
			SuspendLayout();

			m_iScrollbarsWavingMode = iScrollbarsMode;
			m_scrollbar.m_tempScrollBarMode = m_iScrollbarsWavingMode;

			if(iScrollbarsMode == UIConstants.WAVING_MODE_FREE)
			{
				if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_FREE)
				{
					Controls.SetChildIndex(this.m_contentView, 0);
					Controls.SetChildIndex(this.m_scrollbar, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 2);
				}
				else if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_HIDDEN)
				{
					Controls.SetChildIndex(this.m_scrollbar, 2);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 0);
				}
				else if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_DOCKED)
				{
					Controls.SetChildIndex(this.m_contentView, 0);
					Controls.SetChildIndex(this.m_scrollbar, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 2);
				}

				m_scrollbar.Show();
			}
			else if(iScrollbarsMode == UIConstants.WAVING_MODE_HIDDEN)
			{
				if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_FREE)
				{
					Controls.SetChildIndex(this.m_scrollbar, 0);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 2);	
				}
				else if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_HIDDEN)
				{
					Controls.SetChildIndex(this.m_gdaStrip, 0);
					Controls.SetChildIndex(this.m_scrollbar, 1);
					Controls.SetChildIndex(this.m_contentView, 2);
				}
				else if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_DOCKED)
				{
					Controls.SetChildIndex(this.m_scrollbar, 0);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 2);
				}

				// In both HIDDEN and DOCKED mode the scrollbar is hidden here. In HIDDEN mode it
				// is shown again through the hover handlers.
				m_scrollbar.Hide();
			}
			else if(iScrollbarsMode == UIConstants.WAVING_MODE_DOCKED)
			{
				if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_FREE)
				{
					Controls.SetChildIndex(this.m_scrollbar, 2);
					Controls.SetChildIndex(this.m_gdaStrip, 1);
					Controls.SetChildIndex(this.m_contentView, 0);
				}
				else if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_HIDDEN)
				{
					Controls.SetChildIndex(this.m_scrollbar, 2);
					Controls.SetChildIndex(this.m_contentView, 1);
					Controls.SetChildIndex(this.m_gdaStrip, 0);
				}
				else if(m_iGDAStripWavingMode == UIConstants.WAVING_MODE_DOCKED)
				{
					Controls.SetChildIndex(this.m_contentView, 0);
					Controls.SetChildIndex(this.m_gdaStrip, 1);				
					Controls.SetChildIndex(this.m_scrollbar, 2);
				}

				m_scrollbar.Hide();
			}

			ResumeLayout();

			// Refresh repaints at once after the reordered layout.
			Refresh();
		}

		public void HandleMouseMove(object source, int x, int y)
		{
			// Hover reveal applies only in HIDDEN mode. While any mouse button is held, nothing is
			// revealed or hidden, so a drag does not toggle the bar.
			if (ScrollbarMode == UIConstants.WAVING_MODE_HIDDEN)
			{
				if(( int ) Control.MouseButtons == 0)
				{
					Control c = (Control) source;
					Point point;
					int nLow=0;
					int nHigh=0;
					int visibleDataSize;

					Point locContentWnd = c.Location;
					// The point moves from the source control's coordinates into this window's
					// coordinates by adding the control's location.
					point = new Point(locContentWnd.X + x, c.Location.Y + y);
					// The hot zone is a strip along the right edge as wide as the scrollbar. For
					// example, with Width 401 and a scrollbar 18 wide, X from 383 to 419 counts.
					if (Math.Abs(Width - point.X) <= m_scrollbar.Width)
					{
						m_scrollbar.GetScrollRange(ref nLow, ref nHigh);
						visibleDataSize = nHigh - nLow;
						// The bar is revealed only when there is a scroll range, so an empty range
						// never shows it.
						if(visibleDataSize > 0)
						{
							m_bInScrollbarArea = true;
							m_scrollbar.HandleMouseEnterScrollbarArea();
						}
					}
					else
					{
						m_scrollbar.HandleMouseLeftScrollbarArea();
						m_bInScrollbarArea = false;
					}
				}
			}
		}

		public void HandleMouseLeaveImageWnd()
		{
			if (ScrollbarMode == UIConstants.WAVING_MODE_HIDDEN)
			{
				// m_bInScrollbarArea prevents repeated leave notifications when the mouse leaves a
				// window in which the bar was never entered.
				if (m_bInScrollbarArea)
				{
					m_scrollbar.HandleMouseLeftScrollbarArea();
					m_bInScrollbarArea = false;
				}
			}
		}

		public void HandleMouseLeaveScrollbar()
		{
			if (ScrollbarMode == UIConstants.WAVING_MODE_HIDDEN)
			{
				m_scrollbar.HandleMouseLeaveScrollbar();
			}
		}

		public void HandleMouseEnterScrollbar()
		{
			if (ScrollbarMode == UIConstants.WAVING_MODE_HIDDEN)
			{
				m_scrollbar.HandleMouseEnterScrollbar();
			}
		}

		public int ScrollbarMode
		{
			get
			{
				return m_iScrollbarsWavingMode;
			}
			set
			{
				m_iScrollbarsWavingMode = value;
				m_scrollbar.m_tempScrollBarMode = m_iScrollbarsWavingMode;
			}
		}

		/// <summary>
		/// User defined clean-up code
		/// </summary>
		/// <param name="bDisposing">The method is called either by the GC or by calling Dispose method of this class</param>
        protected override void Dispose(Boolean bDisposing)
		{
            // The event timers are stopped when disposing, before the strip is disposed.
			if(bDisposing)
			{
                if (m_gdaStrip != null)
                {
                    m_gdaStrip.ElementsContainer.StopEventTimers();
                }
                if (m_scrollbar != null)
                {
                    m_scrollbar.Dispose();
                }
                if (m_gdaStrip != null)
                {
                    m_gdaStrip.Dispose();
                }
                CloseCustomMatrixDialog();
			}
			
			base.Dispose( bDisposing );
		}//Dispose							


        /// <summary>
        /// Opens a small dialog above this window in which the user can select a custom
        /// layout.
        /// </summary>
        /// <param name="nRows">Initial rows count</param>
        /// <param name="nCols">Initial columns count</param>
        public void OpenCustomLayoutDialog(int nRows, int nCols)
        {
            // Only one selector is expected at a time. In release builds any existing one is
            // closed first.
            Debug.Assert(m_tableSelector == null);
            CloseCustomMatrixDialog();

            Point location = Cursor.Position;
            m_tableSelector = new WND_TableSelectorCtl();
            m_tableSelector.WNDTableSizeSelectedOK += new WND_TableSelectorCtl.WNDTableSizeSelectedOKHandler(OnTableSizeSelectedOK);
            m_tableSelector.WNDTableSizeChanged += new WND_TableSelectorCtl.WNDTableSizeChangedEventHandler(OnTableSizeChanged);
            m_tableSelector.WNDTableSizeSelectedCancel += new WND_TableSelectorCtl.WNDTableSizeSelectedCancelEventHandler(OnTableSizeSelectedCancel);
            // The selector stays invisible until it has been positioned, so it never appears at
            // the wrong place.
            m_tableSelector.Visible = false;
            m_tableSelector.Init(nRows, nCols, false, false);

            SuspendLayout();
            
            location = this.PointToClient(location);
            location = adjust_table_selector_coordinates(location);

            this.Controls.Add(m_tableSelector);
            // Index 0 puts the selector above the content and bars.
            this.Controls.SetChildIndex(m_tableSelector, 0);
            m_tableSelector.Bounds = new Rectangle(location.X, location.Y, m_tableSelector.Width, m_tableSelector.Height);
            m_tableSelector.Visible = true;

            ResumeLayout();
        }//OpenCustomLayoutDialog
        
        /// <summary>
        /// Close the custom layout dialog (matrix) if it exists
        /// </summary>
        public void CloseCustomMatrixDialog()
        {
            if (m_tableSelector != null)
            {
                m_tableSelector.Dispose();
                m_tableSelector = null;
            }//if
        }//CloseCustomMatrixDialog


        private Point adjust_table_selector_coordinates(Point p)
        {
            // The margin is the selector's border thickness plus 2 pixels. For example, Width 120
            // with ClientSize.Width 116 gives a margin of 6.
            int width = m_tableSelector.Width - m_tableSelector.ClientSize.Width + 2;
            if (p.Y < width)
            {
                p.Y = width;
            }
            // The check uses DisplayRectangle heights, but the shift uses Height, so the two can
            // differ when the window has padding.
            if (p.Y + m_tableSelector.DisplayRectangle.Height + width > this.DisplayRectangle.Height)
            {
                // When the selector would run past the bottom edge, it is pulled up by the
                // overflow. It can go above the margin again if the selector is taller than the
                // window.
                int difference = p.Y + m_tableSelector.Height + width - this.Height;
                p.Y = p.Y - difference;
            }
            if (p.X < width)
            {
                p.X = width;
            }
            if (p.X + m_tableSelector.Width + width > this.Width)
            {
                int difference = p.X + m_tableSelector.Width + width - this.Width;
                p.X = p.X - difference;
            }
            return p;
        }

        /// <summary>
        /// Handler invoked when the user confirmed a table size in the table selector
        /// </summary>
        protected void OnTableSizeSelectedOK(object sender, TableSizeEventArgs e, bool bApplyAll)
        {
            System.Drawing.Size newProposedSize = e.NewTableSize;
            int newHeight = newProposedSize.Height;
            int newWidth = e.NewTableSize.Width;
            // Empty sizes (zero rows or columns) raise no event, but the selector is still closed.
            if (CustomLayoutDialogUpdated != null && newHeight > 0 && newWidth > 0)
            {
                Wnd_CustomLayoutDialogEventArgs dialogEventArgs = new Wnd_CustomLayoutDialogEventArgs();
                dialogEventArgs.m_rows = newHeight;
                dialogEventArgs.m_cols = newWidth;
                // Height maps to rows and Width maps to columns.
                CustomLayoutDialogUpdated(sender, dialogEventArgs); 
            }
            CloseCustomMatrixDialog();
        }

        /// <summary>
        /// Handler invoked when the user cancelled the table selector
        /// </summary>
        protected void OnTableSizeSelectedCancel(object sender, EventArgs e)
        {
            if (CustomLayoutDialogUpdated != null)
            {
                Wnd_CustomLayoutDialogEventArgs dialogEventArgs = new Wnd_CustomLayoutDialogEventArgs();
                dialogEventArgs.m_bCancelled = true;
                CustomLayoutDialogUpdated(sender, dialogEventArgs); 
            }
            CloseCustomMatrixDialog();
        }//OnTableSizeSelectedCancel

        /// <summary>
        /// This event is raised when the size of table is changed by the user
        /// </summary>
        private void OnTableSizeChanged(object sender, TableSizeEventArgs e)
        {
            // When the selector resizes, it is clamped back inside the window.
            if (sender is WND_TableSelectorCtl)
            {
                WND_TableSelectorCtl selector = (WND_TableSelectorCtl)sender;
                Point currentLocation = selector.Location;
                Point adjusted = adjust_table_selector_coordinates(currentLocation);
                if (currentLocation != adjusted)
                {
                    selector.Location = adjusted;
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            // A mouse activation outside an open selector closes it. This acts as click-away
            // dismissal, and the message still goes on to the base handler.
            if (m.Msg == Wnd_Win32NativeServices.WM_MOUSEACTIVATE)
            {
                if (m_tableSelector != null)
                {
                    HandleMouseActivate();
                }
            }
            base.WndProc(ref m);
        }
        
        public void HandleMouseActivate()
        {
            if (m_tableSelector != null)
            {
                Point location = Cursor.Position;
                location = this.PointToClient(location);
                if (!m_tableSelector.Bounds.Contains(location))
                {
                    CloseCustomMatrixDialog();
                }
            }
        }
    }//class Wnd_ContentProviderWnd
}
