using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using DevComponents.DotNetBar;
using Infra;
using UPLib;
using WNDM;

namespace Talredex
{
	/// <summary>
	/// Panel window that hosts an optional ribbon docked at the top, a status bar docked at the
	/// bottom and a pop-up table-size picker for custom layouts.
	/// </summary>
	public class Wnd_PanelWnd : Wnd_BaseContentWnd
	{
		#region Member fields

		//Place to attach ribbon object.
		protected WND_UserControl m_RibbonContainer;

		//The status bar that sits at the bottom of the window.
		protected WND_StatusBar m_statusBar;

		//TPB Container
		protected WND_TaskProgressBarContainerElement m_tpbPanel;

		//Member field for storing the barmodel that is attached to the ribbon container
		//and the statusbar.  This is in case the ribbon container
		//is replaced later and we need to make sure to attach it.
		protected WNDM.WNDM_IBarModel m_barModel;

		//Member field for storing the table selector control while it's open
		protected WND_TableSelectorCtl m_tableSelector;

		//Member field for storing the workspace number the table selector is for
		protected int m_workMon;

		/// <summary>
		/// Raised once when the table picker closes through OK with a non-zero size, or through
		/// Cancel; the args carry m_bCancelled to tell the two apart.
		/// </summary>
		public event CustomLayoutDialogHandler CustomLayoutDialogUpdated;

		#endregion


		//Constructor
		public Wnd_PanelWnd()
		{
			Log.Debug((PackageID)4050000, "Begin Creating Panel window\n");

			// Opaque means the background is not erased first, so the child controls must cover
			// the whole client area.
			this.SetStyle (ControlStyles.Opaque, true);
			this.SetStyle (ControlStyles.Selectable, false);
			Log.Debug((PackageID)4050000, "End Creating Panel window\n");
			this.DoubleBuffered = false;
		}


		/// <summary>
		/// Empty finalizer; it releases nothing, so cleanup has to go through Dispose.
		/// </summary>
		~Wnd_PanelWnd()
		{
		}

		public override void Init( long eRes, long eGCType )
		{
			base.Init( eRes, eGCType );

			// Runs after base.Init, which is where m_contentView and m_statusBar are expected to
			// exist; this method sizes the content view.
			InitializeComponent();

			this.Text = "Wnd_PanelWnd";
			this.SuspendLayout();
			// Lower child indexes dock first, so the content view at 0 fills whatever space is
			// left after the status bar at 1 takes the bottom edge.
			this.Controls.SetChildIndex(m_statusBar, 1);

			this.Controls.SetChildIndex(m_contentView , 0 );
			this.ResumeLayout(false);
		}

		protected override Wnd_BaseContentImpl create_content_view()
		{
			return new Wnd_PanelContentImpl();
		}

		public override void SetResolutionDependantProperties(long eRes)
		{
			// Replaces the status bar on every call; an earlier instance is removed from
			// Controls and disposed here.
			if (m_statusBar != null)
			{
				this.Controls.Remove(m_statusBar);
				m_statusBar.Dispose();
			}
			m_statusBar = new WND_StatusBar((MONITOR_RESOLUTION)eRes, (GRAPHIC_CONTEXT_TYPE)(int)GRAPHIC_CONTEXT_TYPE.GCT_PANEL);
			// Starts with no model; SetBarModel attaches one later.
			m_statusBar.BarModel = null;

			//Deal with minimum sizes for me and dock it.
			m_statusBar.Dock = DockStyle.Bottom;

			//Add the status bar
			m_statusBar.Location = new System.Drawing.Point(0, 373);
			m_statusBar.Name = "statusBar";
			m_statusBar.TabIndex = 1;
			this.Controls.Add(m_statusBar);
		}


		public override void OnIDChanged() { }


		#region Public methods for accessing sections of proper UI elements
		public virtual WND_UserControl Ribbon
		{
			get
			{
				return m_RibbonContainer;
			}
		}


		public WND_StatusBar StatusBar
		{
			get
			{
				return m_statusBar;
			}
		}


		/// <summary>
		/// Write-only property that toggles the ribbon (when attached) and the status bar together.
		/// </summary>
		public bool ShowCustomUIElements
		{
			set
			{
				if (m_RibbonContainer != null)
				{
					m_RibbonContainer.Visible = value;
				}
				// The status bar is not null-checked, so this expects
				// SetResolutionDependantProperties to have run.
				m_statusBar.Visible = value;			
			}
		}

		public bool BlockMouseClicks
		{
			get
			{
				// Direct cast, so it throws if the content view is not a Wnd_PanelContentImpl;
				// create_content_view always makes one here.
				Wnd_PanelContentImpl contentView = (Wnd_PanelContentImpl)(m_contentView);
				return contentView.BlockMouseClicks;
			}
			set
			{
				Wnd_PanelContentImpl contentView = (Wnd_PanelContentImpl)(m_contentView);
				contentView.BlockMouseClicks = value;
			}
		}
		#endregion //Public methods for accessing sections of proper UI elements


		#region Other public methods, accessible from without
		/// <summary>
		/// Adds the collapsed ribbon height on top and the status bar height at the bottom to the
		/// base padding, and only for elements that are present and visible.
		/// </summary>
		public override Padding GetUIPadding()
		{
			Padding p = base.GetUIPadding();

			if ((m_RibbonContainer != null) && m_RibbonContainer.Visible)
			{
				// Direct cast, so the attached ribbon must be a RibbonContainer or this throws.
				RibbonContainer rc = (RibbonContainer)m_RibbonContainer;
				p.Top += rc.CollapsedHeight;
			}

			if ((m_statusBar != null) && m_statusBar.Visible)
			{
				p.Bottom += m_statusBar.Height;
			}

			return p;
		}

		/// <summary>
		/// Ribbon is not null-checked here, so these two calls require a ribbon to be attached.
		/// </summary>
		public override void SuspendUILayout()
		{
			Ribbon.SuspendUiLayout();
			
		}
		public override void ResumeUILayout()
		{
			Ribbon.ResumeUiLayout();
			Ribbon.PerformLayout();
		}
		#endregion  //Other public methods, accessible from without

		#region Events / Event handlers
		/// Implementation of Dispose pattern.
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if( m_RibbonContainer != null )
				{
					m_RibbonContainer.Dispose();
				}

				// Not null-checked, so SetResolutionDependantProperties must have run before
				// disposal.
				m_statusBar.Dispose();

				// Also close the table selector control, if open
				CloseCustomMatrixDialog();
			}
			base.Dispose( disposing );
		}

		private void buttonItem163_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the model in m_barModel so that a ribbon attached later gets the same model.
		/// </summary>
		public override void SetBarModel(WNDM_IBarModel managedBarModel)
		{
			if (Ribbon != null)
			{
				Ribbon.BarModel = managedBarModel;
			}
			StatusBar.BarModel = managedBarModel;
			m_barModel = managedBarModel;
		}

 
		/// <summary>
		/// Only the ribbon receives the monitor ID; without a ribbon this call does nothing.
		/// </summary>
		public override void SetMonitorID(int monitorID)
		{
			if (Ribbon != null)
			{
				Ribbon.ElementsContainer.MonitorID = monitorID;
			}
		}
		#endregion

		private void InitializeComponent()
		{ 
			this.SuspendLayout();
	 	 	m_contentView.AutoSize = false;
			m_contentView.CausesValidation = false;
			m_contentView.Size = new System.Drawing.Size(702, 362);
			this.AutoScaleMode = AutoScaleMode.None;
			this.CausesValidation = false;
			this.Name = "Wnd_PanelWnd";
			this.Size = new System.Drawing.Size(702, 397);
			this.ResumeLayout(false);
		}

		#region Custom matrix dialog handlers and functions

		/// <summary>
		/// Opens the table picker at the mouse position, closing any picker that is already open,
		/// and records mon so it can be returned in the result.
		/// </summary>
		public void OpenCustomLayoutDialog(int nRows, int nCols, bool bEnableApplyToAllMonitors, bool bApplyAllChecked, int mon)
		{
			CloseCustomMatrixDialog();

            Point pos = Cursor.Position;
			m_workMon = mon;

			m_tableSelector = new WND_TableSelectorCtl();
			m_tableSelector.WNDTableSizeSelectedOK += new WND_TableSelectorCtl.WNDTableSizeSelectedOKHandler(this.OnTableSizeSelectedOK);
			m_tableSelector.WNDTableSizeChanged += new WND_TableSelectorCtl.WNDTableSizeChangedEventHandler(this.OnTableSizeChanged);
			m_tableSelector.WNDTableSizeSelectedCancel += new WND_TableSelectorCtl.WNDTableSizeSelectedCancelEventHandler(this.OnTableSizeSelectedCancel);

			// Kept hidden while the bounds and Init are set, so it does not appear at the wrong
			// place or size first.
			m_tableSelector.Visible = false;

			this.SuspendLayout ();

			pos = this.PointToClient(pos);
			m_tableSelector.Bounds = new Rectangle (pos.X, pos.Y, m_tableSelector.Width, m_tableSelector.Height);

			m_tableSelector.Init(nRows, nCols, bEnableApplyToAllMonitors, bApplyAllChecked);

			this.Controls.Add(m_tableSelector);
			// Index 0 puts the picker on top of the z-order, above the content view.
			this.Controls.SetChildIndex(m_tableSelector, 0);
	
			m_tableSelector.Visible = true;

			this.ResumeLayout ();
		}


		/// <summary>
		/// Safe to call repeatedly or with no picker open; it also resets the workspace number to
		/// 0.
		/// </summary>
		public void CloseCustomMatrixDialog()
		{
			if (m_tableSelector != null)
			{
				m_tableSelector.Dispose();
				m_tableSelector = null;
			}
			m_workMon = 0;
		}


		/// <summary>
		/// A size with zero rows or zero columns raises no event, but the picker is still closed.
		/// </summary>
		protected void OnTableSizeSelectedOK(object sender, GalvaNex.Controls.TableSizeEventArgs e, bool bApplyAll)
		{
			int nRows, nCols;

			Size sz = e.NewTableSize;

			nRows = sz.Height;
			nCols = e.NewTableSize.Width;

			if (CustomLayoutDialogUpdated != null && nRows > 0 && nCols > 0)
			{
				Wnd_CustomLayoutDialogEventArgs ne = new Wnd_CustomLayoutDialogEventArgs();

				ne.m_rows = nRows;
				ne.m_cols = nCols;
				ne.m_bApplyToAllMonitors = bApplyAll;
				ne.m_bCancelled = false;
				ne.m_workMon = m_workMon;

				// Fired before CloseCustomMatrixDialog, so m_workMon still holds the monitor the
				// picker was opened for.
				CustomLayoutDialogUpdated (sender, ne);
			}
			CloseCustomMatrixDialog();
		}


		protected void OnTableSizeSelectedCancel(object sender, EventArgs e)
		{
			if (CustomLayoutDialogUpdated != null)
			{
				// The cancel args carry no rows, columns or monitor; only the cancelled flag is
				// set.
				Wnd_CustomLayoutDialogEventArgs ne = new Wnd_CustomLayoutDialogEventArgs();

				ne.m_bCancelled = true;

				CustomLayoutDialogUpdated (sender, ne);
			}
			CloseCustomMatrixDialog();
		}


		protected void OnTableSizeChanged(object sender, GalvaNex.Controls.TableSizeEventArgs e)
		{
		}

		#endregion

	    /// <summary>
	    /// Index 1 docks the ribbon right after the content view in z-order, so the top dock is
	    /// taken before the content view fills the rest.
	    /// </summary>
	    public virtual void AttachRibbon(WND_UserControl ribbon)
		{
			m_RibbonContainer = ribbon;
			m_RibbonContainer.Dock = DockStyle.Top;
			this.Controls.Add (m_RibbonContainer);
			this.Controls.SetChildIndex (m_RibbonContainer, 1);
			// Reapplies the stored model; a ribbon attached before SetBarModel gets null.
			Ribbon.BarModel = m_barModel;
		}
		/// <summary>
		/// Removes the ribbon and drops this window's reference to it, but does not dispose it
		/// here.
		/// </summary>
		public virtual void DettachRibbon()
		{
			if (Ribbon != null)
			{
				//To force an update of the elements still attached to the model.
				this.SetMonitorID(0);
				
				this.Controls.Remove(Ribbon);

				// Detaching the model comes after the monitor reset, so the reset still reaches
				// the elements.
				m_RibbonContainer.BarModel = null;
				m_RibbonContainer.DisposeIcons();
				m_RibbonContainer = null;
			}
		}

		#region Override message pump to pick up WM_MOUSEACTIVATE messages
		protected override void WndProc(ref Message m)
		{
			const int WM_MOUSEACTIVATE = 0x21;	// Message number for mouse activation

			// A mouse activation while the picker is open closes it when the click lands outside
			// its bounds, unless clicks are currently blocked.
			if (m.Msg == WM_MOUSEACTIVATE && m_tableSelector != null)
			{
                Wnd_PanelContentImpl contentView = (m_contentView as Wnd_PanelContentImpl);
                if (contentView != null && !contentView.BlockMouseClicks)
                {
                    HandleMouseActivate();
                }
			}

			// The message always reaches the base handler, so activation itself is never
			// suppressed.
			base.WndProc(ref m);
		}

		public void HandleMouseActivate()
		{
            if (m_tableSelector != null)
            {
                Point pos = Cursor.Position;
                pos = PointToClient(pos);
                // Cursor.Position is in screen coordinates and is converted to the same client
                // space as the picker bounds before the test.
                if (!m_tableSelector.Bounds.Contains(pos))
                {
                    CloseCustomMatrixDialog();
                }
            }
		}


		#endregion //Override message pump to pick up WM_MOUSEACTIVATE messages
	}
}
