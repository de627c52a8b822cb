/*
 * Provides a base user control that takes its look from a WND_AppearanceProperties object it
 * listens to. The control joins that object through the standalone constructor, AddListener or the
 * MyAppearanceProperties setter. InitUI copies its back color, and the UIFactorChanged overloads
 * re-initialize it with new font and scaling values. Protected Raise helpers fire the four public
 * events for subclasses, and UseRootWnd reports whether the control was built standalone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using UILib;
using UPLib;

namespace Talredex
{
	public class WND_BaseUserControl : System.Windows.Forms.UserControl, WND_IAppearanceListener
	{
		public delegate void MouseLeaveViewHandler(object sender, EventArgs e);
		public delegate void MouseEnterViewHandler(object sender, EventArgs e);
		public delegate void UnitResizedHandler(object sender);
		public delegate void ButtonClickedHandler(object sender, EventArgs e);
		
		/// <summary>
		/// Static, so one UI object is shared by every instance of this class and its subclasses.
		/// </summary>
		protected static UI_IUI					m_pUI					= new UI_UIClass();
		protected WND_AppearanceProperties		m_pMyAppearanceProperties;
		public event MouseLeaveViewHandler      MouseLeaveView;
		public event MouseEnterViewHandler      MouseEnterView;
		public event UnitResizedHandler         UnitResized;
		public event ButtonClickedHandler       ButtonClicked;

		protected bool m_bUseRootNode=true;

		public WND_BaseUserControl()
		{
			InitializeComponent();
			
		}
		
		/// <summary>
		/// With true, the control builds its own properties object, registers as its listener and
		/// makes UseRootWnd return false. With false, it matches the default constructor and the
		/// properties stay null until attached.
		/// </summary>
		public WND_BaseUserControl(bool bStandaloneControl)
		{
			InitializeComponent();
			if (bStandaloneControl) 	// this is a stand alone 'user control' and not part of the application.
			{
				m_pMyAppearanceProperties = new WND_AppearanceProperties(this);
				m_pMyAppearanceProperties.AddListener(this);
				m_bUseRootNode=false;
			}
		}
		
		public virtual void Init()
		{
			return;
		}
		public virtual void AddListener     (WND_AppearanceProperties pProperties)
		{
			m_pMyAppearanceProperties=pProperties;
			pProperties.AddListener(this);
		}
		
		/// <summary>
		/// The field is cleared before the listener is removed, so pProperties itself must not be
		/// null.
		/// </summary>
		public virtual void RemoveListener  (WND_AppearanceProperties pProperties)
		{
			m_pMyAppearanceProperties=null;
			pProperties.ForceRemoveListener(this);
		}
		
		public virtual void InitUI()
		{
			if (m_pMyAppearanceProperties != null) 
			{
				BackColor = m_pMyAppearanceProperties.BackColor;		
			}
		}
		
		public virtual void Uninitialize(){
			if (m_pMyAppearanceProperties != null)
				m_pMyAppearanceProperties.ForceRemoveListener(this);
		}
        public virtual WND_AppearanceProperties     MyAppearanceProperties
		{
			get {return m_pMyAppearanceProperties; }
			set { m_pMyAppearanceProperties = value;}
		}
			
		public virtual void                         MonitorTypeChanged(int nNewMonitor,
                                                                       int nOldMonitor, 
                                                                       GRAPHIC_CONTEXT_TYPE nNewType)
		{
		}

		public virtual bool UseRootWnd()
		{
			return m_bUseRootNode;
		}
		
		/// <summary>
		/// Needs an attached properties object; the values are passed straight to its Init.
		/// </summary>
		public virtual void UIFactorChanged(float nFontSize, 
                                            string sName, 
                                            MONITOR_RESOLUTION eRes, 
                                            double nFactor, 
                                            double nOldFactor, 
                                            int nMonitor)
		{
			m_pMyAppearanceProperties.Init(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);
		}
		
		/// <summary>
		/// Unpacks the font size and name, resolution, current and old UI factors and monitor from
		/// pProperties. It forwards them to the six-argument overload, which updates this control's
		/// own properties object rather than pProperties.
		/// </summary>
		public virtual void UIFactorChanged(WND_AppearanceProperties pProperties)
		{
			UIFactorChanged(pProperties.CurrFont.Size,
				 			pProperties.CurrFont.Name, 
				 			pProperties.CurrMonitorResolution, 
							pProperties.CurrUIFactor, 
					 		pProperties.OldUIFactor, 
					 		pProperties.CurrMonitor);
		}

		/// <summary>
		/// Write-only: it sets the color on the properties object and on the control, so a
		/// properties object must already be attached.
		/// </summary>
		public Color    ControlBackColor      
		{
			set 
			{
				m_pMyAppearanceProperties.BackColor = value;
				BackColor = value;
			}
		}
		
		protected void RaiseUnitResized()
		{
			// Each Raise helper checks for subscribers first, so raising an event with no handlers
			// does nothing.
			if (this.UnitResized != null)
			{	
				this.UnitResized(this);
			}
		}
		
		protected void RaiseButtonClicked(object sender, EventArgs e)
		{
			if (this.ButtonClicked != null)
				ButtonClicked(sender, e);
		}
		
		protected void RaiseMouseLeave	(object sender, EventArgs e)
		{
			if (this.MouseLeaveView != null)
			{
				MouseLeaveView(sender, e);
			}
		}
		
		protected void RaiseMouseEnter	(object sender, EventArgs e)
		{
			if (this.MouseEnterView != null)
			{
				MouseEnterView(sender, e);
			}
		}
		


		/// <summary>
		/// The designer container is released only on explicit disposal, not from a finalizer.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
