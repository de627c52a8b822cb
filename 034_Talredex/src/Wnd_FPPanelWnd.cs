/*
 * A panel window variant that adds two WND_LayoutPreset containers, docked left and right, and
 * removes the status bar that the base creates. Init builds the presets before base.Init, then
 * reorders the child controls and adds the ribbon on top when needed. GetUIPadding reports the
 * space that the ribbon, the margins and both presets take, and it does not call the base version.
 * The bar model is passed to both presets as well as to the base.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using UPLib;
using WNDM;

namespace Talredex
{
	public class Wnd_FPPanelWnd : Wnd_PanelWnd
	{
		//The layout presets that sit on the left and right of the window.
		private WND_LayoutPreset m_leftLayoutPresets;
		private WND_LayoutPreset m_rightLayoutPresets;

		public Wnd_FPPanelWnd()
		{
		}


		~Wnd_FPPanelWnd()
		{
		}

		/// <summary>
		/// The presets are created and added before base.Init. This InitializeComponent runs after
		/// base.Init, so its Name and Size replace those set by the base's own InitializeComponent.
		/// </summary>
		public override void Init( long eRes, long eGCType )
		{
			this.Text = "Wnd_FPPanelWnd";

            //Create the layout preset containers on both sides.
            m_leftLayoutPresets = new WND_LayoutPreset(
                "left.layout.presets.container.dynamic", (MONITOR_RESOLUTION)eRes, (GRAPHIC_CONTEXT_TYPE)eGCType);
            m_rightLayoutPresets = new WND_LayoutPreset(
                "right.layout.presets.container.dynamic", (MONITOR_RESOLUTION)eRes, (GRAPHIC_CONTEXT_TYPE)eGCType);
			m_leftLayoutPresets.Dock = DockStyle.Left;
			m_rightLayoutPresets.Dock = DockStyle.Right;

			this.Controls.Add(m_leftLayoutPresets);
			this.Controls.Add(m_rightLayoutPresets);

			base.Init(eRes, eGCType);

            InitializeComponent();
            this.SuspendLayout();

            // WinForms lays out docked controls from the highest child index down, so the ribbon
            // and the presets claim their edges before the content view at index 0.
            this.Controls.SetChildIndex(m_contentView , 0 );
            this.Controls.SetChildIndex(m_leftLayoutPresets , 1 );
            this.Controls.SetChildIndex(m_rightLayoutPresets , 2 );
            // The status bar is removed from the controls, but the field stays set. GetUIPadding
            // here never counts its height.
            this.Controls.Remove(m_statusBar);

            if (m_bNeedsToCreateRibbon)
			{
			    m_RibbonContainer.Dock = DockStyle.Top;
			    this.Controls.Add(m_RibbonContainer);
                this.Controls.SetChildIndex(m_RibbonContainer, 4);
			}
            
            this.ResumeLayout(false);
		}

		public override void SetResolutionDependantProperties(long eRes)
		{
			// The base call builds a new status bar and adds it to the controls.
			base.SetResolutionDependantProperties(eRes);

			m_leftLayoutPresets.SetResolutionDependantProperties();

		}

		private void InitializeComponent()
		{ 
			this.SuspendLayout();
			this.AutoScaleMode = AutoScaleMode.None;
			this.CausesValidation = false;
			this.Name = "Wnd_FPPanelWnd";
			this.Size = new System.Drawing.Size(179, 189);
			this.ResumeLayout(false);
		}

		#region Public methods for accessing sections of proper UI elements

		public WND_LayoutPreset LeftLayoutPreset
		{
			get
			{
				return m_leftLayoutPresets;
			}
		}

		public WND_LayoutPreset RightLayoutPreset
		{
			get
			{
				return m_rightLayoutPresets;
			}
		}

		#endregion //Public methods for accessing sections of proper UI elements

		#region Other public methods, accessible from without
		//Return how much space is left for the map image.

		
		public override Padding GetUIPadding()
		{
			Padding p = Padding.Empty;

			// The full ribbon Height is counted here. For example, a visible 120-pixel ribbon,
			// margins of 3 on each side and presets 40 and 50 wide give Top 120, Left 43, Right 53
			// and Bottom 0.
			if (m_RibbonContainer != null && m_RibbonContainer.Visible)
			{
				p.Top += m_RibbonContainer.Height;
			}

			p.Left += this.Margin.Left;
			p.Right += this.Margin.Right;

			p.Left += m_leftLayoutPresets.Width;
			p.Right += m_rightLayoutPresets.Width;

			return p;
		}
		#endregion  //Other public methods, accessible from without

		#region Events / Event handlers
		/// Implementation of Dispose pattern.
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Both presets are created in Init, so Init must have run before disposing.
				m_leftLayoutPresets.Dispose();
				m_rightLayoutPresets.Dispose();
			}
			base.Dispose( disposing );
		}


		public override void SetBarModel(WNDM_IBarModel managedBarModel)
		{
			m_leftLayoutPresets.BarModel = managedBarModel;
			m_rightLayoutPresets.BarModel = managedBarModel;
			base.SetBarModel(managedBarModel);
		}

		public override void AttachRibbon(WND_UserControl ribbon)
		{
			m_RibbonContainer = ribbon;
			m_RibbonContainer.Dock = DockStyle.Top;
			this.Controls.Add (m_RibbonContainer);
            // The same index 4 as in Init keeps the ribbon in the same docking order after a
            // reattach.
            this.Controls.SetChildIndex(m_RibbonContainer, 4);
			Ribbon.BarModel = m_barModel;
		}
		public override void DettachRibbon()
		{
			// The ribbon is captured before base.DettachRibbon clears the field, so it can still
			// be disposed here.
			WND_UserControl r = this.Ribbon;

			base.DettachRibbon();
			if (r != null)
			{
				r.Dispose();
			}
		}

		#endregion
	}
}
