//******************************** Module Header *******************************
//* Class           Name  : WND_UserControl
//* Purpose               : Application's UserControl implementation
//*                           All other controls inherit from this
//* Version               :
//* Creation Date         : 22/03/05
//* Code Lines            :
//******************************************************************************

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using UPLib;
using WNDM;
using CFGLib;
using DevComponents.DotNetBar;

namespace Talredex
{
	/// <summary>
	/// Custom user control
	/// </summary>
	public class WND_UserControl : System.Windows.Forms.UserControl, WND_IAppearanceListener
	{
		protected WND_ElementsContainer		elementsContainer;
		public SuperTooltip					m_userControlSuperTooltip;
		protected WND_AppearanceProperties	m_pMyAppearanceProperties;
		
		/// <summary>
		/// Here the container is registered before the appearance properties exist, so
		/// CreateElementsContainer overrides must not read Resolution or GraphicContextType in this
		/// path.
		/// </summary>
		public WND_UserControl()
		{
			// InitializeComponent must run first because it creates m_userControlSuperTooltip,
			// which both constructors hand to the elements container at the end.
			InitializeComponent();
			elementsContainer = CreateElementsContainer();
			RegisterElementsContainers();
			m_pMyAppearanceProperties = new WND_AppearanceProperties(this);
			elementsContainer.SetSuperTooltip(m_userControlSuperTooltip);
		}

        public WND_UserControl(MONITOR_RESOLUTION eRes)
            : this(eRes, GRAPHIC_CONTEXT_TYPE.GCT_PANEL)
        {
        }

		/// <summary>
		/// Resolution and GC type are stored on the appearance properties before the container is
		/// created, so the container below copies them from this control's Resolution and
		/// GraphicContextType getters.
		/// </summary>
		public WND_UserControl(MONITOR_RESOLUTION eRes, GRAPHIC_CONTEXT_TYPE eGCType)
		{
			InitializeComponent();

			m_pMyAppearanceProperties = new WND_AppearanceProperties(this);
			m_pMyAppearanceProperties.CurrMonitorResolution = eRes;
			m_pMyAppearanceProperties.CurrMonitorType = eGCType;

			elementsContainer = CreateElementsContainer();
			elementsContainer.Resolution = this.Resolution;
			elementsContainer.GraphicContextType = this.GraphicContextType;
			RegisterElementsContainers();

			elementsContainer.SetSuperTooltip(m_userControlSuperTooltip);
		}

		/// <summary>An auto-sized control only grows in GrowOnly mode, as Windows Forms' own UserControl does.</summary>
		public override Size GetPreferredSize(Size proposedSize)
		{
			Size preferred = base.GetPreferredSize(proposedSize);
			if (AutoSizeMode == AutoSizeMode.GrowOnly) preferred = new Size(Math.Max(preferred.Width, Width), Math.Max(preferred.Height, Height));
			return preferred;
		}

		public virtual bool UseRootWnd()
		{
			return true;
		}

		public virtual void AddListener(WND_AppearanceProperties pProperties)
		{
			// Replaces the properties made in the constructor, so Uninitialize and Dispose later
			// remove this control from the instance passed here.
			m_pMyAppearanceProperties = pProperties;
			pProperties.AddListener(this);
		}

		/// <summary>
		/// Virtual fn. called after S2LManager::GenerateUIFromXML
		/// </summary>
		public virtual void InitUI()
		{
		}

		/// <summary>
		/// Implementation of WND_IAppearanceListener::MonitorTypeChanged
		/// </summary>
		/// <param name="nMonitor">the monitor, on which will apply the changes</param>
		/// <param name="nCurrMonitor">the current monitor</param>
		/// <param name="eNewType">the new monitor type</param>
		void WND_IAppearanceListener.MonitorTypeChanged(int nMonitor, int nCurrMonitor, GRAPHIC_CONTEXT_TYPE eNewType)
		{
			MonitorTypeChanged(nMonitor, nCurrMonitor, eNewType);
		}

		/// <summary>
		/// Implementation of WND_IAppearanceListener::UIFactorChanged
		/// </summary>
		/// <param name="nNewFontSize">the new font size for the specified monitor and resolution</param>
		/// <param name="eNewRes">the new resolution</param>
		/// <param name="nNewFactor">the new factor -> width/height of all UIElements</param>
		/// <param name="nCurrFactor">current UIFactor</param>
		/// <param name="nMonitor">applies to monitor</param>
		void WND_IAppearanceListener.UIFactorChanged(float nNewFontSize, string sFontName, MONITOR_RESOLUTION eNewRes, double nNewFactor, double nCurrFactor, int nMonitor)
		{
			// currently the UI font name cannot be changed
            UIFactorChanged(nNewFontSize, WND_AppearanceObj.Instance.FontName, eNewRes, nNewFactor, nCurrFactor, nMonitor);
		}

		protected virtual void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
		{
		}

		protected virtual void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, GRAPHIC_CONTEXT_TYPE nNewType)
		{
		}

		/// <summary>
		/// fn to be overridden by derivided controls
		/// </summary>
		/// <returns></returns>
		public virtual WND_ElementsContainer CreateElementsContainer()
		{
			WND_ElementsContainer elCont = new WND_ElementsContainer();
			return elCont;
		}

		/// <summary>
		/// Returns all the containers in the user control.
		/// </summary>
		public virtual Control[] GetContainers()
		{
			Control[] containers = new Control[]{};
			return containers;
		}

		/// <summary>
		/// Sets user control properties according to the current font.
		/// </summary>
		public virtual void SetResolutionDependantProperties()
		{
			if(m_pMyAppearanceProperties != null)
			{
				this.Font = m_pMyAppearanceProperties.CurrFont;

                // Tooltip text is drawn one point smaller than the control font, for example 9pt
                // gives 8pt; a current font of 1pt or less would give a size Font rejects.
                float fontSzDelta = (m_pMyAppearanceProperties.CurrFont.Size - 1);
				Font tooltipFont = new Font(m_pMyAppearanceProperties.CurrFont.Name, fontSzDelta, FontStyle.Regular);
				// GetHeaderSizeAccordingToText measures with this DefaultFont, so header-only
				// tooltips follow the current resolution once this has run.
				this.m_userControlSuperTooltip.DefaultFont = tooltipFont;                   
            }
		}

		public WNDM.WNDM_IBarModel BarModel
		{
			get
			{
				return elementsContainer.BarModel;
			}
			set
			{
                // Setting null, as Dispose does, is passed straight to ConnectToModel, so that
                // method handles null as a disconnect.
                elementsContainer.ConnectToModel(value);
			}
		}

		public WND_ElementsContainer ElementsContainer
		{
			get
			{
				return elementsContainer;
			}
		}

		public virtual MONITOR_RESOLUTION Resolution
		{
			get
			{
				// Throws if m_pMyAppearanceProperties is null; both constructors set it, so this
				// only matters for derived code that clears it.
				return m_pMyAppearanceProperties.CurrMonitorResolution;
			}
			set
			{
				m_pMyAppearanceProperties.CurrMonitorResolution = value;
			}
		}

		public virtual GRAPHIC_CONTEXT_TYPE GraphicContextType
		{
			get
			{
				return m_pMyAppearanceProperties.CurrMonitorType;
			}
			set
			{
				m_pMyAppearanceProperties.CurrMonitorType = value;
			}
		}

		public void SyncUI()
		{
			elementsContainer.SyncUI();
		}

		private void RegisterElementsContainers()
		{
			WNDM_ContainersRegistry containersRegistry = WNDM_ContainersRegistry.GetInstance();
			containersRegistry.RegisterElementsContainer(ElementsContainer);
		}

		private void UnRegisterElementsContainers()
		{
			WNDM_ContainersRegistry containersRegistry = WNDM_ContainersRegistry.GetInstance();
			containersRegistry.RemoveElementsContainer(ElementsContainer);
		}

		public virtual void SetElementsContainerAsGlobal4Shortcuts()
		{
			Wnd_ShortcutManager shortcutManager = Wnd_ShortcutManager.Instance;
			shortcutManager.AddElementsContainer2GlobalList(ElementsContainer);
		}

		/// <summary>
		/// fn to be called if the control will be not disposed, but will only be uninitialized
		/// e.g. in the case of the maint. mode frm (for optimization e.g. after a close of a
		/// maint. mode - submode dlg, the maint. mode frm will not be destroyed, but uninitialized
		/// and after it initialized with the same resolution and GC type.
		/// </summary>
		public virtual void Uninitialize()
		{
			// Only detaches from appearance notifications; the container stays registered and in
			// the shortcut list so the control can be initialized again with the same settings.
			if(m_pMyAppearanceProperties != null)
			{
				m_pMyAppearanceProperties.ForceRemoveListener(this);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The model is disconnected first, then the listener, registry entry and container
				// are released, and the shortcut list entry is removed last, while
				// ElementsContainer is still reachable.
				BarModel = null;
				if(m_pMyAppearanceProperties != null)
				{
					m_pMyAppearanceProperties.ForceRemoveListener(this);
				}
				UnRegisterElementsContainers();
				ElementsContainer.UnInit();
                                
                // Remove this container from the global list
                if(!DesignMode.Equals(true))
                {
                    Wnd_ShortcutManager shortcutManager = Wnd_ShortcutManager.Instance;
                    if(shortcutManager.ExistInGlobalList(ElementsContainer))
                    {
                        shortcutManager.RemoveElementsContainerFromGlobalList(ElementsContainer);
                    }
                }
				// Icons are freed only on an explicit dispose, never from the finalizer path.
				DisposeIcons();
			}
			base.Dispose(disposing);
		}
		
		public void DisposeIcons()
		{
			// Only the containers returned by GetContainers are walked; the base returns none, so
			// without an override nothing is freed here.
			Control[] containers = GetContainers();

			foreach(Control container in containers)
			{
				DisposeIcons(container);
			}
		}
		
		public void DisposeIcons(Control control)
		{
			if(control == null) return;

			// One control can match several of these types, and each match frees its own Items;
			// child controls are then walked recursively.
			RibbonStrip strip = control as RibbonStrip;
			if(strip != null)
			{
				DisposeItemsIcons(strip.Items);
			}
			RibbonBar bar = control as RibbonBar;
			if(bar != null)
			{
				DisposeItemsIcons(bar.Items);
			}
			ItemPanel panel = control as ItemPanel;
			if(panel != null)
			{
				DisposeItemsIcons(panel.Items);
			}
			foreach(Control ctrl in control.Controls)
			{
				DisposeIcons(ctrl);
			}
		}

		public void DisposeItemsIcons(SubItemsCollection itemsCollection)
		{
			// Each Icon and Image is disposed and then cleared, so a second call finds null and
			// does not dispose it twice; sub-items are walked at every depth.
			foreach(BaseItem item in itemsCollection)
			{
				if(item is ButtonItem)
				{
					ButtonItem buttonItem = (ButtonItem)item;
					if(buttonItem.Icon != null)
					{
						buttonItem.Icon.Dispose();
						buttonItem.Icon = null;
					}
					if(buttonItem.Image != null)
					{
						buttonItem.Image.Dispose();
						buttonItem.Image = null;
					}
				}
				if(item is LabelItem)
				{
					LabelItem labelItem = (LabelItem)item;
					if(labelItem.Icon != null)
					{
						labelItem.Icon.Dispose();
						labelItem.Icon = null;
					}
					if(labelItem.Image != null)
					{
						labelItem.Image.Dispose();
						labelItem.Image = null;
					}
				}
				if(item is Office2007StartButton)
				{
					Office2007StartButton office2007StartbuttonItem = (Office2007StartButton)item;
					if(office2007StartbuttonItem.Icon != null)
					{
						office2007StartbuttonItem.Icon.Dispose();
						office2007StartbuttonItem.Icon = null;
					}
					if(office2007StartbuttonItem.Image != null)
					{
						office2007StartbuttonItem.Image.Dispose();
						office2007StartbuttonItem.Image = null;
					}
				}
				DisposeItemsIcons(item.SubItems);
			}
		}

		public void SuspendUiLayout()
		{
			// Only the containers and their direct children are suspended, not deeper descendants;
			// every call must be paired with ResumeUiLayout.
			Control[] containers = GetContainers();

			foreach(Control container in containers)
			{
				container.SuspendLayout();
				foreach(Control ctrl in container.Controls)
				{
					ctrl.SuspendLayout();
				}
			}
			this.SuspendLayout();
		}
		
		public void ResumeUiLayout()
		{
			Control[] containers = GetContainers();

			foreach(Control container in containers)
			{
				// false defers the layout pass, so the caller must trigger layout after resuming
				// if it needs one.
				container.ResumeLayout(false);
				foreach(Control ctrl in container.Controls)
				{
					ctrl.ResumeLayout(false);
				}
			}
			this.ResumeLayout(false);
		}
#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_userControlSuperTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.SuspendLayout();
            // 
            // m_userControlSuperTooltip
            // 
            this.m_userControlSuperTooltip.IgnoreFormActiveState = true;
            this.m_userControlSuperTooltip.LicenseKey = "<DOTNETBAR-LICENSE-KEY>";
            this.m_userControlSuperTooltip.MinimumTooltipSize = new System.Drawing.Size(228, 24);
            this.m_userControlSuperTooltip.MaximumWidth = 245;
            this.m_userControlSuperTooltip.TooltipClosed += new System.EventHandler(this.SuperTooltipClosed);
            this.m_userControlSuperTooltip.MarkupLinkClick += new DevComponents.DotNetBar.MarkupLinkClickEventHandler(this.SuperTooltipMarkupLinkClick);
            this.m_userControlSuperTooltip.BeforeTooltipDisplay += new DevComponents.DotNetBar.SuperTooltipEventHandler(this.SuperTooltipBeforeDisplay);

            // Set the hover delay
            int	nMouseHoverTimeBeforeTooltip = 1500;		// initialized with default value
            CFG_ITree pAppearanceBarTree;
            
            CFG_ITree	uiMgr = new UP_ManagerClass();
            pAppearanceBarTree = uiMgr.get_SubTree("appearance\\bar");

            if(pAppearanceBarTree!=null)
            {
                nMouseHoverTimeBeforeTooltip = pAppearanceBarTree.get_DefaultIntValue("mouse_hover_time_before_tooltip", nMouseHoverTimeBeforeTooltip);
            }

            // read the super tooltip delay from indata file
            this.m_userControlSuperTooltip.HoverDelayMultiplier = nMouseHoverTimeBeforeTooltip / SystemInformation.MouseHoverTime;

            // 
            // WND_UserControl
            // 
            this.Name = "WND_UserControl";
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Make the different html links to work in super tooltips
		/// </summary>
		protected void SuperTooltipMarkupLinkClick(object sender, MarkupLinkClickEventArgs e)
		{
			// Simply invoke browser to open this link
			Wnd_UiServices uiServices = Wnd_UiServices.Instance;
			uiServices.OpenUrl(e.HRef);
		}

		private void SuperTooltipBeforeDisplay(object sender, SuperTooltipEventArgs e)
		{
			string sBodyText = e.TooltipInfo.BodyText;
			string sFooterText = e.TooltipInfo.FooterText;

			// dynamically set tooltip size
			SuperTooltipControl myTooltipControl = m_userControlSuperTooltip.SuperTooltipControl;
			// With no body or footer text, only the header is shown, sized exactly to its measured
			// text instead of the fixed 228 by 24 minimum.
			if((sBodyText == null || sBodyText.Equals("")) &&
				(sFooterText == null || sFooterText.Equals("")))
			{
				// Both the SuperTooltip component and its current SuperTooltipControl are updated,
				// since setting only the component would not affect a tooltip already being
				// displayed.
				m_userControlSuperTooltip.ShowTooltipDescription = false;
				myTooltipControl.ShowTooltipDescription = false;
				Size sizeHeader = GetHeaderSizeAccordingToText(e.TooltipInfo);
				m_userControlSuperTooltip.MinimumTooltipSize = sizeHeader;
				myTooltipControl.MinimumTooltipSize = sizeHeader;
				return;
			}

			WNDM_ContainersRegistry containersRegistry = WNDM_ContainersRegistry.GetInstance();
			bool	bShowSuperTooltips = containersRegistry.GetShowSuperTooltips();
			m_userControlSuperTooltip.ShowTooltipDescription = bShowSuperTooltips;
			myTooltipControl.ShowTooltipDescription = bShowSuperTooltips;
			// These limits restore the values set in InitializeComponent, because header-only
			// tooltips change MinimumTooltipSize on the shared component.
			if(bShowSuperTooltips == true)
			{
				// Set min and maximum values
				m_userControlSuperTooltip.MinimumTooltipSize = new Size(228, 24);
				myTooltipControl.MinimumTooltipSize = new Size(228, 24);
				m_userControlSuperTooltip.MaximumWidth = 245;
				myTooltipControl.MaximumWidth = 245;
			}
			else
			{
				Size sizeHeader = GetHeaderSizeAccordingToText(e.TooltipInfo);
				m_userControlSuperTooltip.MinimumTooltipSize = sizeHeader;
				myTooltipControl.MinimumTooltipSize = sizeHeader;
			}
		}

		/// <summary>
		/// Align super tooltip header's size with the header's text size.
		/// </summary>
		/// <param name="superTooltipInfo">concrete super tooltip info associated with the sender control</param>
		/// <returns>size onj</returns>
		protected Size GetHeaderSizeAccordingToText(SuperTooltipInfo superTooltipInfo)
		{
			SuperTooltipControl myTooltipControl = m_userControlSuperTooltip.SuperTooltipControl;

			// The Graphics object is created on every display and is not disposed here.
			Graphics g = myTooltipControl.CreateGraphics();
			Font f = m_userControlSuperTooltip.DefaultFont;
			string sTooltipHeader = superTooltipInfo.HeaderText;
			// Size.Ceiling rounds the measured size up, for example 101.2 by 13.4 becomes 102 by
			// 14, so the header text is not clipped.
			Size sizeHeader = Size.Ceiling(g.MeasureString(sTooltipHeader, f));
			return sizeHeader;
		}

		private void SuperTooltipClosed(object sender, EventArgs e)
		{
		}
	}
}
