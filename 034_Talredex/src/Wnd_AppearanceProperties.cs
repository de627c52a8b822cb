/*
 * Tracks which monitor and resolution a window sits on and rescales registered windows when that
 * changes. AddListener registers controls that implement WND_IAppearanceListener, marks each as
 * pending and hooks its VisibleChanged. Whenever one becomes visible, CheckFactorChange finds its
 * monitor from its horizontal midpoint and reports any change of monitor type to the listener. On
 * a resolution change or a pending flag, it applies the resolution's font down the control tree
 * and calls UIFactorChanged. Sizes, fonts and factors come from the shared WND_AppearanceObj; this
 * object keeps only the current monitor, resolution, type, previous factor and its own font.
 */
using System;
using UILib;
using System.Collections.Generic;
using UPLib;
using SysFont = global::System.Drawing.Font;
using System.Windows.Forms;
using System.Drawing;
using Infra;

namespace Talredex
{
	
	public class WND_AppearanceProperties
	{
		#region Fields

		private System.Drawing.Font m_pCurrFont;
		protected static UI_IUI m_pUI			= new UI_UIClass();
		private MONITOR_RESOLUTION m_eCurrMonitorResolution;
		private System.Drawing.Color m_clrBack		    = System.Drawing.Color.FromArgb(201, 211, 224);
		private GRAPHIC_CONTEXT_TYPE m_nCurrMonitorType = GRAPHIC_CONTEXT_TYPE.GCT_COLOR;
		private int m_nCurrMonitor;
		/// <summary>
		/// Factor of the resolution that was in use before the latest resolution change; exposed
		/// through OldUIFactor.
		/// </summary>
		private double m_nOldFactor;

		/// <summary>
		/// local parameters, needed for scaling (e.g., buttons)
		/// </summary>
		private Dictionary<Control, bool> m_dictScaleListeners;
		/// <summary>
		/// Window whose X position CheckFactorChange uses for user controls that ask for the root;
		/// it may stay null.
		/// </summary>
		private Control m_pRootWnd;
		#endregion

		public WND_AppearanceProperties(Control pRoot)
		{
			// Starts at -1, so the first CheckFactorChange sees a monitor change unless the lookup
			// itself reports -1.
			m_nCurrMonitor = -1;
			m_nOldFactor = 1.0;
			m_dictScaleListeners = new Dictionary<Control, bool>();
			// m_eCurrMonitorResolution still holds its default enum value here, so the font gets
			// that resolution's configured size.
			m_pCurrFont = new SysFont(WND_AppearanceObj.Instance.FontName, (float)WND_AppearanceObj.Instance.FontSizeByResolution(m_eCurrMonitorResolution));
			BackColor = WND_AppearanceObj.Instance.BackColor;
			if(pRoot != null)
				m_pRootWnd = pRoot;
		}

		public WND_AppearanceProperties(WND_AppearanceProperties pSource)
		{
			m_nCurrMonitor = -1;
			m_nOldFactor = 1.0;
			m_dictScaleListeners = new Dictionary<Control, bool>();
			// Copies the source's CurrFont, which is the shared font for its resolution, not the
			// m_pCurrFont set through SetFont; listeners are not copied.
			m_pCurrFont = new SysFont(pSource.CurrFont.Name, pSource.CurrFont.Size, pSource.CurrFont.Style);
			m_clrBack = pSource.BackColor;
			m_eCurrMonitorResolution = pSource.CurrMonitorResolution;
			m_nCurrMonitorType = pSource.CurrMonitorType;
			m_nCurrMonitor = pSource.CurrMonitor;
			m_nOldFactor = pSource.OldUIFactor;
			if(pSource.m_pRootWnd != null)
				m_pRootWnd = pSource.m_pRootWnd;
		}

		public void AddListener(System.Windows.Forms.Control pWindow)
		{
			// check if listener
			if(pWindow.GetType().GetInterface("WND_IAppearanceListener") != null)
			{
				if(!m_dictScaleListeners.ContainsKey(pWindow))
				{
					// The value true marks the control as pending, so its first visible event
					// rescales it even if the resolution has not changed.
					m_dictScaleListeners.Add(pWindow, true);
					Log.Debug(Infra.PackageID.WND, "Add listener " + pWindow.Name + " number of listeners= " + m_dictScaleListeners.Count);
					pWindow.VisibleChanged += new EventHandler(m_pForm_VisibleChanged);
				}
				else
				{
					Log.Debug(Infra.PackageID.WND, "Control already exists in appearance object");
				}
			}
		}

		public void ForceRemoveListener(System.Windows.Forms.Control pWindow)
		{
			if (m_dictScaleListeners.ContainsKey(pWindow))
			{
				// Removing with a new delegate works because delegates are equal when they wrap
				// the same method on the same target.
				pWindow.VisibleChanged -= new EventHandler(m_pForm_VisibleChanged);
				m_dictScaleListeners.Remove(pWindow);
				Log.Debug(Infra.PackageID.WND, "Remove listener " + pWindow.Name + 
					" number of listeners= " + m_dictScaleListeners.Count);
			}
		}

		private void m_pForm_VisibleChanged(Object sender, EventArgs e)
		{
			Control pWindow = (Control)sender;
			if (pWindow.Visible)
			{
				// check if there was a change in the resolution. if so, change the font factor etc.
				CheckFactorChange(pWindow);
			}
		}

		/// <summary>
		/// Checks to see if the user control was moved between resolutions
		/// </summary>
		/// <param name="pWindow">The pWindow.</param>
		/// <remarks>
		/// For user control we have two options: either use appearance according to it's root window or
		/// according to it's top level control. Detemine according to WND_IAppearanceListener::UseRootWnd function.
		/// It it is true than check the COORDs of the root, otherwise the COORDs of this
		/// control's top level control.
		/// </remarks>
		public void CheckFactorChange(Control pWindow)
		{
			int nLongitude = -1;
			// is it user control, in this case use the root's coords
			if (pWindow.GetType().IsSubclassOf(typeof(UserControl)))
			{
				// Defaults to true, so a user control that is not a listener uses the root
				// whenever one is set.
				bool bIsRoot = true;
				if (pWindow.GetType().GetInterface("WND_IAppearanceListener") != null)
				{
					WND_IAppearanceListener pListener = (WND_IAppearanceListener)pWindow;
					bIsRoot = pListener.UseRootWnd();
				}

				// is there a root defiend?
				if (m_pRootWnd != null)
				{
					// should use root, otherwise user has to pass coords by itself
					if (bIsRoot == true)
					{
						// Midpoint estimate: the root's left edge plus half the control's width,
						// e.g. a root at X 1920 and a width of 800 give 2320.
						nLongitude = m_pRootWnd.Location.X + pWindow.DisplayRectangle.Width / 2;
					}
				}
				
				// nLongitude = -1 means we did not find root or something wrong with it.
				// get the longitude of the user control's first top control
				if (nLongitude == -1 && pWindow.TopLevelControl != null)
				{
					// Fallback used when no root is set or the control opted out of using it.
					nLongitude = pWindow.TopLevelControl.Location.X + pWindow.DisplayRectangle.Width / 2;
				}
					
				// just in case
				if (nLongitude == -1)
				{
					Log.Error(Infra.PackageID.WND, "Failed to get UserControl coordinates" + pWindow.Name);
					nLongitude = pWindow.Location.X + pWindow.DisplayRectangle.Width / 2;
				}
			}
			else
			{
				nLongitude = pWindow.Location.X + pWindow.DisplayRectangle.Width / 2;
			}

			// get the monitor ID
			int nMonitor = 0;
			m_pUI.MonitorFromLongitude(ref nMonitor, nLongitude + 1);

			if(nMonitor != m_nCurrMonitor)
			{
				// check if the monitor type has been changed
				GRAPHIC_CONTEXT_TYPE nNewType = m_pUI.get_MonitorType(nMonitor);
				// Reporting a type change requires pWindow to implement WND_IAppearanceListener;
				// otherwise the cast throws InvalidCastException.
				if (nNewType != m_nCurrMonitorType)
				{
					WND_IAppearanceListener pToCall = (WND_IAppearanceListener)pWindow;
					pToCall.MonitorTypeChanged(nMonitor, m_nCurrMonitor, nNewType);
				}
				m_nCurrMonitorType = nNewType;
				m_nCurrMonitor = nMonitor;
			}
		
			// get the resolution of the monitor
			MONITOR_RESOLUTION eRes = m_pUI.get_MonitorResolution(nMonitor);
		
			// check what is the factor with the new resolution
			double nFactor = WND_AppearanceObj.Instance.FactorByResolution(eRes);
			// check what is the factor with the old resolution
			double nCurrFactor = WND_AppearanceObj.Instance.FactorByResolution(m_eCurrMonitorResolution);

			// nCurrFactor was read before m_eCurrMonitorResolution is updated below, so it is the
			// previous resolution's factor. Rescaling runs when the window is unregistered, still
			// pending, or on a new resolution. For example, moving from LOW with factor 1.0 to
			// HIGH with 1.5 passes nFactor 1.5 and nCurrFactor 1.0.
			bool bScaleChanged = false;
			if (!(m_dictScaleListeners.TryGetValue(pWindow, out bScaleChanged)) ||
				bScaleChanged != false ||
				eRes != m_eCurrMonitorResolution)
			{
				Log.Debug(Infra.PackageID.WND, "Factor Changed!!! for " + pWindow.Name);
                
				if (eRes != m_eCurrMonitorResolution)
				{
					Log.Debug(Infra.PackageID.WND, "mark all to trigger ui factor change");
					// Marks every other listener pending, so each rescales the next time it is
					// shown; this window's own flag is cleared right after.
					mark_all_listeners(true);
					m_nOldFactor = nCurrFactor;
				}
				// The indexer also adds a control that was not registered, but without the
				// VisibleChanged hook.
				m_dictScaleListeners[pWindow] = false;
				m_eCurrMonitorResolution = eRes;
				float nFontSize = WND_AppearanceObj.Instance.FontSizeByResolution(eRes);
				SetFont(nFontSize, WND_AppearanceObj.Instance.FontName);
				WND_IAppearanceListener pToCall = (WND_IAppearanceListener)pWindow;
				// This object's font is applied to the control tree first; the listener then
				// receives the new size, resolution and both factors for its own scaling.
				ui_factor_changed(pWindow, nFontSize, WND_AppearanceObj.Instance.FontName, eRes, nFactor, nCurrFactor, nMonitor);
				pToCall.UIFactorChanged(nFontSize, WND_AppearanceObj.Instance.FontName, eRes, nFactor, nCurrFactor, nMonitor);
			}
		}

		private void mark_all_listeners(bool bVal)
		{
			// Builds a fresh dictionary instead of writing into the one being enumerated.
			Dictionary<Control, bool> newScaleListeners = new Dictionary<Control, bool>();
			foreach (KeyValuePair<Control, bool> kvpEntry in m_dictScaleListeners)
			{
				newScaleListeners.Add(kvpEntry.Key, bVal);
			}
			m_dictScaleListeners = newScaleListeners;
		}

		private void set_properties(System.Windows.Forms.Control ctl, WND_AppearanceProperties pProperites)
		{
			ctl.Font = new SysFont(pProperites.m_pCurrFont.Name, pProperites.m_pCurrFont.Size);
			Log.Debug(Infra.PackageID.WND, "Set font to " + ctl.Name);
			
			foreach (Control c in ctl.Controls)
			{
				// Child listeners and their subtrees are skipped, because they rescale themselves
				// when their own VisibleChanged fires.
				if(c.GetType().GetInterface("WND_IAppearanceListener") == null)
				{
					// A child that implements WND_IUseAppearancesProperties is left alone, along
					// with its subtree, when ApplyAppearancesProperties is false.
					if (c.GetType().GetInterface("WND_IUseAppearancesProperties") ==  null ||
						((WND_IUseAppearancesProperties)c).ApplyAppearancesProperties)
					{
						c.Font = new SysFont(pProperites.m_pCurrFont.Name, pProperites.m_pCurrFont.Size);
						Log.Debug(Infra.PackageID.WND, "2Set font to " + c.Name);
						if(c.Controls.Count > 0)
						{
							set_properties(c, pProperites);
						}
					}
				}
			}
		}

		private void ui_factor_changed(System.Windows.Forms.Control pWindow, float nNewFontSize, string sFontName, MONITOR_RESOLUTION eNewRes, double nNewFactor, double nCurrFactor, int nMonitor)
		{
			Log.Debug(Infra.PackageID.WND, "=====>Start ui_factor_changed " + pWindow.Name);
			// Only the name and size of m_pCurrFont are applied here; the caller passes the
			// resolution and factors separately to UIFactorChanged.
			set_properties(pWindow, this);
			Log.Debug(Infra.PackageID.WND, "=====>End  ui_factor_changed " + pWindow.Name);
		}

		#region Properties

		public WND_AppearanceObj AppearanceObj
		{
			get{return WND_AppearanceObj.Instance;}
		}

		public virtual GRAPHIC_CONTEXT_TYPE MonitorType
		{
			get{
				// Queries the monitor's type each time, whereas CurrMonitorType returns the value
				// cached by CheckFactorChange or Init.
				GRAPHIC_CONTEXT_TYPE nType = m_pUI.get_MonitorType(m_nCurrMonitor);
				return nType;
			}
		}
		
		public virtual string FontName
		{
			get { return WND_AppearanceObj.Instance.FontName; }
		}

		public virtual SysFont CurrFont
		{
			// The shared per-resolution font, which can differ from m_pCurrFont set through
			// SetFont.
			get{return WND_AppearanceObj.Instance.FontByResolution(m_eCurrMonitorResolution);}
		}
		
		public virtual double CurrUIFactor
		{
			get{return WND_AppearanceObj.Instance.FactorByResolution(m_eCurrMonitorResolution);}
		}
		
		public virtual double OldUIFactor
		{
			get{return m_nOldFactor;}
		}
		
		public virtual MONITOR_RESOLUTION CurrMonitorResolution
		{
			get
			{
				return m_eCurrMonitorResolution;
			}
			set
			{
				m_eCurrMonitorResolution = value;
			}
		}
		
		public virtual int CurrMonitor
		{
			get
			{
				return m_nCurrMonitor;
			}
			set
			{
				m_nCurrMonitor = value;
			}
		}

		public virtual System.Drawing.Color BackColor
		{
			get{return m_clrBack;}
			set{m_clrBack = value;}
		}
		
		public virtual void Init(float nFontSize, string sName,  MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
		{
			// Sets the state directly instead of going through CheckFactorChange; the monitor type
			// is looked up for nMonitor rather than passed in.
			SetFont(nFontSize, sName);
			m_eCurrMonitorResolution = eRes;
			m_nCurrMonitor = nMonitor;
			m_nCurrMonitorType = m_pUI.get_MonitorType(m_nCurrMonitor);
		}
		#endregion

		public virtual GRAPHIC_CONTEXT_TYPE CurrMonitorType
		{
			get{return m_nCurrMonitorType;}
			set
			{
				m_nCurrMonitorType = value;
			}
		}
		
		public virtual void SetFont(float nFontSize, string sFontName)
		{
			// Creates a new Font on each call; set_properties copies this font's name and size
			// into every control it reaches.
			m_pCurrFont = new SysFont(sFontName, nFontSize);
		}
	}
}
