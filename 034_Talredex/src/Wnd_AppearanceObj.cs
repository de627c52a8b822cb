/*
 * Loads dialog fonts, UI factors and the background colour from configuration into static tables
 * indexed by monitor resolution, and serves them through a lock-guarded singleton. Each subtree
 * under "appearance\\font" writes the factor, font size and font for the resolution named in its
 * "resolution" value. Any font that is missing or has zero size is then filled by a fallback
 * chain: low to medium to high. The constructor skips the configuration read once g_nBaseFontSize
 * is nonzero, but it re-reads the background colour every time it runs. Colours come from the
 * configuration as OLE values and are converted with ColorTranslator.FromOle.
 */
using System;
using System.Drawing;
using UPLib;
using UILib;
using System.Windows.Forms;
using Infra;

using SysColor = global::System.Drawing.Color;
using SysFont = global::System.Drawing.Font;

namespace Talredex
{
	public sealed class WND_AppearanceObj
	{
		/// <summary>
		/// Every table below is indexed by (int)MONITOR_RESOLUTION, so the resolutions used here
		/// must cast to 0 through NUM_OF_RESOLUTIONS - 1.
		/// </summary>
		public const int NUM_OF_RESOLUTIONS			= 3;

		/// <summary>
		/// Starting colour only; every constructor run replaces it with the configured
		/// "dialog_background".
		/// </summary>
		private static System.Drawing.Color m_clrBack			= System.Drawing.Color.FromArgb(201, 211, 224);
		private static int g_nBaseFontSize						= 0;
		private static int g_nFontSize							= 0;
		private static double[] g_afUIFactors					= new double[NUM_OF_RESOLUTIONS];
		private static int[]   g_anDLGFontSize					= new int[NUM_OF_RESOLUTIONS];
		private static int[]   g_anDLGBaseFontSize				= new int[NUM_OF_RESOLUTIONS];
		private static System.Drawing.Font[] g_pFont			= new System.Drawing.Font[NUM_OF_RESOLUTIONS];
		private static string m_sFontName;
		private static UP_IManager m_pUP						= new UP_ManagerClass();
		private static UI_IUI m_pUI								= new UI_UIClass();

		private static WND_AppearanceObj instance = null;
		private static readonly object objlock = new object();
		
		public static WND_AppearanceObj Instance
		{
			get
			{
				// The lock makes concurrent first accesses create a single instance.
				lock(WND_AppearanceObj.objlock)
				{
					if (instance == null)
					{
						instance = new WND_AppearanceObj();
					}
					return instance; 
				}
			}
		}

		public WND_AppearanceObj()
		{
			// The fonts below are built with the name as it stands at load time; setting FontName
			// later does not change fonts already created.
			if(m_sFontName == null)
				m_sFontName = m_pUI.get_Property("font_name");
			// Acts as the loaded-once guard, because a load leaves this field nonzero unless the
			// configuration itself yields 0.
			if(g_nBaseFontSize == 0)
			{
				Log.Debug(Infra.PackageID.WND, "WND reads from CFG\n");
				CFGLib.CFG_ITree pTreeFonts = m_pUP.get_SubTreeOnlyWithValues("appearance\\font");
				UPLib.UP_IHWManager pHWManager = new UP_HWManagerClass();
				String sHWPath = pHWManager.get_HWConfigPathFallback(pTreeFonts, "",  0, UP_MONITOR_FALLBACK_TYPE.UP_MFB_TYPE_MTHENR);
			
				// Defaults for resolutions that no configured subtree names.
				for(int nRes = 0; nRes < NUM_OF_RESOLUTIONS; nRes++)
				{
					g_afUIFactors[nRes] = 1.0f;
					g_anDLGFontSize[nRes] = 10;
					g_anDLGBaseFontSize[nRes] = 10;
				}
				
				if(null != pTreeFonts)
				{
					g_nBaseFontSize = pTreeFonts.get_DefaultIntValue(sHWPath + "\\base_dlg_font_size", 10);
					g_nFontSize	    = pTreeFonts.get_DefaultIntValue(sHWPath + "\\dlg_font_size"	  , 10);

					long nDevsNum = pTreeFonts.get_SubTreeNum("");
					for(int i=0; i<nDevsNum; i++)
					{
						CFGLib.CFG_ITree pTreeFonts1 = pTreeFonts.get_SubTrees("", i);
						if(pTreeFonts1 != null)
						{
							double nUIFactor = pTreeFonts1.get_DefaultDoubleValue("ui_factor", 1.0f);
							int nDLGFontSize = 10;
							int nDLGBaseFontSize = 10;
							{
								nDLGFontSize = pTreeFonts1.get_DefaultIntValue("dlg_font_size", 10);
							}
							
							// An unrecognised name maps to the low resolution, and when two
							// subtrees name the same resolution the later one overwrites the
							// earlier.
							string sRes = pTreeFonts1.get_Value("resolution");
							MONITOR_RESOLUTION nRes = GetMonitorResFromString(sRes);
							g_afUIFactors[(int)nRes]   = nUIFactor;
							g_anDLGFontSize[(int)nRes] = nDLGFontSize;
							g_anDLGBaseFontSize[(int)nRes] = nDLGBaseFontSize;
							// A size of zero or below leaves the font null, which the fallback
							// below then fills.
							g_pFont[(int)nRes]			= nDLGFontSize > 0 ? new SysFont(m_sFontName, (float)nDLGFontSize) : null;
						}
					}
				}
				else
				{
					Log.Debug(Infra.PackageID.WND, "Failed to get appearance font configuration. Setting font size and factor to default\n");
					g_nFontSize     = 10;
					g_nBaseFontSize    = 10;
				}
					
				// Zero font for Normal
				if(g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW] == null || g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW].Size == 0)
				{
					// Example: if only the normal subtree gives size 12, medium and high both
					// become 12; if none is configured, all three become 10.
					Log.Error(Infra.PackageID.WND, "No Normal CFG font size");
					g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW] = new SysFont(m_sFontName, (float)10);
				}
				
				
				// Zero font for Medium
				if(g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM] == null || g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM].Size == 0)
				{
					Log.Error(Infra.PackageID.WND, "No Medium CFG font size. Take normal font for the medium");
					g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM] = new SysFont(m_sFontName, (float)g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW].Size);
				}
				
				// Zero font for HIGH_5MP
				if(g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH] == null || g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH].Size == 0)
				{
					Log.Error(Infra.PackageID.WND, "No HIGH_5MP CFG font size");
					g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH] = new SysFont(m_sFontName, (float)g_pFont[(int)MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM].Size);
				}
			}
			// Runs on every construction, including after the configuration read has been skipped.
			m_clrBack   = RGBtoARGB(GetElementColor("dialog_background"));
		}

		public int GetElementColor(string sProperty)
		{
			return m_pUP.get_ElementColor(sProperty);
		}

		/// <summary>
		/// Colour maps the element colours are read from.
		/// </summary>
		public enum COLOR_MAP_MODULE
		{
			MP_COLOR_MAP = 0
		}

		/// <summary>
		/// The named element colour of a colour map.
		/// </summary>
		public SysColor getColorByModule(COLOR_MAP_MODULE eModule, string sProperty)
		{
			// The result depends only on sProperty, so every module gives the same colour for a
			// given name.
			return RGBtoARGB(GetElementColor(sProperty));
		}
		
		/// <summary>
		/// Gets the factor by using resolution detction
		/// </summary>
		/// <param name="eRes">Resolution detection</param>
		/// <returns>Factor</returns>
		public double FactorByResolution(MONITOR_RESOLUTION eRes)
		{
			return g_afUIFactors[(int)eRes];
		}

		/// <summary>
		/// Translates OLE (RGB, reversed order) color to ARGB
		/// </summary>
		/// <param name="RGB">OLE color</param>
		/// <returns>Applicable .NET Color object</returns>
		public SysColor RGBtoARGB(int RGB)
		{
			// An OLE colour holds red in the lowest byte (0x00BBGGRR), so 0x0000FF converts to
			// pure red.
			return ColorTranslator.FromOle(RGB);
		}

		/// <summary>
		/// Gets the font size by using resolution detction
		/// </summary>
		/// <param name="eRes">Resolution detection</param>
		/// <returns>Font size</returns>
		public int FontSizeByResolution(MONITOR_RESOLUTION eRes)
		{
			return g_anDLGFontSize[(int)eRes];
		}

		/// <summary>
		/// Gets the font by using resolution detction
		/// </summary>
		/// <param name="eRes">Resolution detection</param>
		/// <returns>Font</returns>
		public SysFont FontByResolution(MONITOR_RESOLUTION eRes)
		{
			return g_pFont[(int)eRes];
		}

		/// <summary>
		/// Gets the back color
		/// </summary>
		public System.Drawing.Color BackColor
		{
			get{return m_clrBack;}
		}
		
		public string FontName
		{
			get { return m_sFontName; }
			set { m_sFontName = value; }
		}

		/// <summary>
		/// Gets the monitor resolution from its configuration name.
		/// </summary>
		/// <param name="sRes">The resolution name.</param>
		/// <returns></returns>
		public MONITOR_RESOLUTION GetMonitorResFromString(string sRes)
		{
			// Matching ignores case, so "High" selects HIGH; any other name falls through to LOW.
			switch (sRes.ToLower())
			{
				case "normal":
					return MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
					
				case "high":
					return MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
				
				case "medium":
					return MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;	
			}

			return MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
		}
	}
}
