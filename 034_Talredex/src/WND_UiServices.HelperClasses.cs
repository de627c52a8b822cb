using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using Qualerex.Infra.LogMinfra.Replacement;
using System.IO;
using System.Windows.Forms.Design;

namespace Talredex
{
	#region CustomDateFormatter
    public class CustomDateFormatter : IFormatProvider, ICustomFormatter
    {
	#region IFormatProvider Members

        /// <summary>
        /// Returns itself for every requested type, so this instance also acts as the custom
        /// formatter.
        /// </summary>
        public object GetFormat(Type type)
        {
            return this;
        }

	#endregion

        #region ICustomFormatter Members

        public string Format(String format, Object arg, IFormatProvider formatProvider)
        {
            string str;

            if (arg is DateTime)
            {
                DateTime date = (DateTime)arg;

                // DateTime.MinValue is treated as "no date" and shown as the unknown text,
                // whatever the format.
                if (date.Equals(DateTime.MinValue))
                {
                    str = Infra.TextFormatUtilWrapper.GetUnknown();
                    return str;
                }

                switch (format)
                {
                    case "d":
                        str = Infra.TextFormatUtilWrapper.GetDateDisplayValue(date, false, false, true);//Comination->(false, true),(true, false) or(false, false)
                        break;
                    case "D":
                        str = Infra.TextFormatUtilWrapper.GetDateDisplayValue(date, true, false, true);
                        break;
                    case "G":
                        str = Infra.TextFormatUtilWrapper.GetDateTimeDisplayValue(date, false, true, false, true);
                        break;
                    // Formats other than "d", "D" and "G" fall back to the same output as "d".
                    default:
                        str = Infra.TextFormatUtilWrapper.GetDateDisplayValue(date, false, false, true);
                        break;
                }
                return str;
            }
            else
            {
                // Any argument that is not a DateTime, including null, formats as an empty string
                // rather than its ToString.
                str = string.Empty;
            }
            return str;
        }

        #endregion
    }
	#endregion CustomDateFormatter

	#region WND_PanelEx
	/// <summary>
	/// This is a Fix to a BUG in DotNetBar V6.7.0005. <br/>
	/// </summary>
	public class WND_PanelEx : PanelEx
	{
		/// <summary>
		/// m_bMakeExpanded is a member of PanelEx. Since it is internal,
		/// the reset state of this property must be handled from a derived 
		/// class. <br/>
		/// This members overcomes compilation problem at WND_WorkListExplorerMenu.cs
		/// </summary>
		public bool m_bMakeExpanded;

		public WND_PanelEx()
		{
			Text = "WND_PanelEx";
		}
	}
	#endregion

	#region WND_InternetExplorerVersionHelper
	/// <summary>
	/// This class is used for setting the browser emulation mode, under which
	/// Internet Explorer is launched and rendering pages.
	/// </summary>
	public class WND_InternetExplorerVersionHelper
	{
		const string InternetExplorerRootKey = @"Software\Microsoft\Internet Explorer";
		const string BrowserEmulationKey = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";

		/// <summary>
		/// Returns Default when the key or value is missing or access is denied, because both
		/// exceptions are caught and logged.
		/// </summary>
		public static BrowserEmulationVersion GetIEEmulationVersion()
		{
			var browserEmulationVersion = BrowserEmulationVersion.Default;

			// When this environment variable is set, it wins over the registry entirely. It is
			// passed straight to Convert.
			string overrideVersion = Environment.GetEnvironmentVariable("IMAGINET_FORCE_IE_VERSION");
			if (overrideVersion != null)
			{
				browserEmulationVersion = Convert(overrideVersion);
				return browserEmulationVersion;
			}

			try
			{
                Log.Debug(PackageID.WND, "Reading registry key " + InternetExplorerRootKey, "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 89, "GetIEEmulationVersion");
				
				var rk = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(InternetExplorerRootKey);
				if (rk != null)
				{
					// svcVersion is tried before Version. Only when neither exists does the result
					// stay Default.
					var zoomVersion = rk.GetValue("svcVersion", null) ?? rk.GetValue("Version", null);
					if (zoomVersion != null)
					{
						var zoomVersionString = zoomVersion.ToString();
                        Log.Debug(PackageID.WND, string.Format("IE Version from registry key {0}: <{1}>", InternetExplorerRootKey, zoomVersionString), "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 102, "GetIEEmulationVersion");

						browserEmulationVersion = Convert(zoomVersionString);
					}
					else
					{
                        Log.Error(PackageID.WND, "Couldn't find the version of the latest IE installed.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 108, "GetIEEmulationVersion");
					}
				}
				else
				{
                    Log.Error(PackageID.WND, "Registry key " + InternetExplorerRootKey + " doesn't exist.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 113, "GetIEEmulationVersion");
				}
			}
			catch (System.Security.SecurityException)
			{
                Log.Error(PackageID.WND, "The user does not have the permissions required to read from the registry key.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 118, "GetIEEmulationVersion");
			}
			catch (UnauthorizedAccessException)
			{
                Log.Error(PackageID.WND, "The user does not have the necessary registry rights.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 122, "GetIEEmulationVersion");
			}
			return browserEmulationVersion;
		}

		/// <summary>
		/// Turns a version string into an emulation mode. It accepts either a dotted version number
		/// or one of the literals "-1", "0" or "edge" (case-insensitive).
		/// </summary>
		public static BrowserEmulationVersion Convert(string version)
		{
			var browserEmulationVersion = BrowserEmulationVersion.Default;

			if (version != null)
			{
				var major = string.Empty;
				var minor = string.Empty;
				var versions = version.Split('.');
				if (versions.Length > 0)
				{
					major = versions[0];
				}
				if (versions.Length > 1)
				{
					minor = versions[1];
				}
				// When the major part is not an integer (for example "edge"), the original string
				// is kept and matched below. "-1" does parse, so it still reaches the DontCare
				// branch.
				if (Int32.TryParse(major, out var majorVersion))
				{
					// A version such as "11.0" maps to Version11, while "11.1" or higher minor
					// maps to Version11Edge. For "9.11.9600" only the leading 9 is used, giving
					// Version9.
					if ((majorVersion >= 11 && Int32.TryParse(minor, out var minorVersion) && minorVersion > 0))
					{
						version = "edge";
					}
					else
					{
						version = major;
					}
				}

				if (version == "-1")
				{
					browserEmulationVersion = BrowserEmulationVersion.DontCare;
				}
				else if (version == "0")
				{
					browserEmulationVersion = BrowserEmulationVersion.Default;
				}
				else if (version.ToLower() == "edge")
				{
					browserEmulationVersion = BrowserEmulationVersion.Version11Edge;
				}
				else if (version == "11")
				{
					browserEmulationVersion = BrowserEmulationVersion.Version11;
				}
				else if (version == "10")
				{
					browserEmulationVersion = BrowserEmulationVersion.Version10;
				}
				else if (version == "9")
				{
					browserEmulationVersion = BrowserEmulationVersion.Version9;
				}
				else if (version == "8")
				{
					browserEmulationVersion = BrowserEmulationVersion.Version8;
				}
				else
				{
					browserEmulationVersion = BrowserEmulationVersion.Version7;
				}
			}
			return browserEmulationVersion;
		}

		public static bool SetBrowserEmulationVersion(BrowserEmulationVersion browserEmulationVersion)
		{
			// DontCare means leave the registry alone, so nothing is opened or written.
			if (browserEmulationVersion == BrowserEmulationVersion.DontCare)
			{
				return false;
			}

			bool result = false;
			try
			{
                Log.Debug(PackageID.WND, "Reading Registry key " + BrowserEmulationKey, "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 187, "SetBrowserEmulationVersion");
				
				// This opens under the current user for writing, so no elevated rights are needed.
				// The key is created below when it is absent.
				var rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(BrowserEmulationKey, true);
				if (rk == null)
				{
                    Log.Debug(PackageID.WND, "Key not found, creating it.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 193, "SetBrowserEmulationVersion");
					rk = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(BrowserEmulationKey);
				}

				if (rk != null)
				{
					// The registry value name is the file name of the running executable, so the
					// setting applies only to this process's image name.
					var exeName = System.IO.Path.GetFileName(Environment.GetCommandLineArgs()[0]);
					if (browserEmulationVersion != BrowserEmulationVersion.Default)
					{
                        Log.Debug(PackageID.WND, "Setting browser emulation version of " + exeName + " to " + browserEmulationVersion.ToString(), "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 205, "SetBrowserEmulationVersion");
						// The enum's numeric value is stored as the DWORD. Changing any enum
						// number changes what gets written.
						rk.SetValue(exeName, (int)browserEmulationVersion, Microsoft.Win32.RegistryValueKind.DWord);
					}
					else
					{
                        Log.Error(PackageID.WND, "Invalid IE version, removing the existing value.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 211, "SetBrowserEmulationVersion");
						// Default removes the entry instead of writing 0. Passing false means an
						// already-missing value does not throw.
						rk.DeleteValue(exeName, false);
					}
					// The result is true whenever the key was available, whether a value was
					// written or deleted.
					result = true;
				}

				if (rk == null)
				{
                    Log.Error(PackageID.WND, "Key couldn't be created!", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 220, "SetBrowserEmulationVersion");
				}
			}
			catch (System.Security.SecurityException)
			{
                Log.Error(PackageID.WND, "The user does not have the permissions required to read from the registry key.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 225, "SetBrowserEmulationVersion");
			}
			catch (UnauthorizedAccessException)
			{
                Log.Error(PackageID.WND, "The user does not have the necessary registry rights.", "V:\\mp\\mp\\src\\wnd\\WND_UiServices.cs", 229, "SetBrowserEmulationVersion");
			}

			return result;
		}

		/// <summary>
		/// Detects the mode and then applies it. It returns false for DontCare without any registry
		/// access.
		/// </summary>
		public static bool SetBrowserEmulationVersion()
		{
			var browserEmulationVersion = GetIEEmulationVersion();
			if (browserEmulationVersion == BrowserEmulationVersion.DontCare)
			{
				return false;
			}
			return SetBrowserEmulationVersion(browserEmulationVersion);
		}

		/// <summary>
		/// These numbers are the values written to the browser emulation key, so they must not be
		/// renumbered.
		/// </summary>
		public enum BrowserEmulationVersion
		{
			DontCare = -1,
			Default = 0,
			Version7 = 7000,
			Version8 = 8000,
			Version8Standards = 8888,
			Version9 = 9000,
			Version9Standards = 9999,
			Version10 = 10000,
			Version10Standards = 10001,
			Version11 = 11000,
			Version11Edge = 11001,
		}
	}
	#endregion

	#region WND_UserInfoWrapper

	public class WND_UserInfoWrapper
	{
		private WND_UserInfoDialog m_dialog;

		public event ClickHandler			OnClick;

		private bool m_bIgnoreClickEvents;

		public string GlobalAssignToName
		{
			get{ return m_dialog.GlobalAssignToName; }
			set{ m_dialog.GlobalAssignToName=value; }
		}

		public bool NoRoleIsDisplayed
		{
			get{ return m_dialog.NoRoleIsDisplayed; }
		}

		public void Init( string userFirstName, string userMiddleName, string userLastName, string userTitle,
			string groupName,
			string defaultRoleName, UserRoleType defaultRoleType, 
			string secondaryRoleName, UserRoleType secondaryRoleType, string globalAssignToName, bool userCanSwitchRoles  )
		{
			// The dialog is created only once and reused by later Init calls. Every other member
			// requires Init to have run first.
			if( m_dialog == null)
			{
				m_dialog = new WND_UserInfoDialog();
			}

			m_dialog.Init(userFirstName, userMiddleName, userLastName, userTitle,
				groupName,
				defaultRoleName, defaultRoleType, 
				secondaryRoleName, secondaryRoleType, globalAssignToName, userCanSwitchRoles );

			m_dialog.OnDefaultRoleClick -= new System.EventHandler(m_dialog_OnDefaultRoleClick);
			m_dialog.OnSecondaryRoleClick -= new System.EventHandler(m_dialog_OnSecondaryRoleClick);
			m_dialog.OnAlwaysAssignToClick -= new System.EventHandler(m_dialog_OnAlwaysAssignToClick);
			m_dialog.OnDefaultRoleClick += new System.EventHandler(m_dialog_OnDefaultRoleClick);
			m_dialog.OnSecondaryRoleClick += new System.EventHandler(m_dialog_OnSecondaryRoleClick);
			m_dialog.OnAlwaysAssignToClick += new System.EventHandler(m_dialog_OnAlwaysAssignToClick);
		}

		/// <summary>
		/// Places the popup so its bottom-right corner sits at (x, y).
		/// </summary>
		public void ShowDialog(long x, long y)
		{
			m_dialog.Top=(int)y-m_dialog.Height;
			m_dialog.Left=(int)x-m_dialog.Width;

			m_dialog.Show();

			// Position is applied again after Show, so the dialog's size after showing is the one
			// used for the offset.
			m_dialog.Top=(int)y-m_dialog.Height;
			m_dialog.Left=(int)x-m_dialog.Width;
		}

		public void SetDefaultRoleSelected()
		{
			// The flag suppresses the OnClick command that a programmatic check would otherwise
			// raise. The finally block guarantees it is cleared even if the assignment throws.
			m_bIgnoreClickEvents=true;
			try
			{
				m_dialog.defaultRoleRadioButton.Checked = true;
			}
			finally
			{
				m_bIgnoreClickEvents=false;
			}
		}

		public void SetSecondaryRoleSelected()
		{
			// The same suppression applies here as in SetDefaultRoleSelected.
			m_bIgnoreClickEvents=true;
			try
			{
				m_dialog.secondaryRoleRadioButton.Checked = true;
			}
			finally
			{
				m_bIgnoreClickEvents=false;
			}
		}

		private void m_dialog_OnDefaultRoleClick(object sender, System.EventArgs e)
		{
			// Only user clicks are turned into commands. While a role is being set in code,
			// nothing is raised.
			if(m_bIgnoreClickEvents == false)
			{
				WNDM.WNDM_UiEventArgs o_event = new WNDM.WNDM_UiEventArgs();
				// Subscribers dispatch on this ToolID string, so it must stay in step with them.
				o_event.ToolID="status.user.info.switch.to.default.role";

				if( OnClick!=null)
				{
					OnClick(o_event);
				}
			}
		}

		private void m_dialog_OnSecondaryRoleClick(object sender, System.EventArgs e)
		{
			if(m_bIgnoreClickEvents == false)
			{
				WNDM.WNDM_UiEventArgs o_event = new WNDM.WNDM_UiEventArgs();
				o_event.ToolID="status.user.info.switch.to.secondary.role";

				if( OnClick!=null)
				{
					OnClick(o_event);
				}
			}
		}
  
		private void m_dialog_OnAlwaysAssignToClick(object sender, System.EventArgs e)
		{
			if(m_bIgnoreClickEvents == false)
			{
				WNDM.WNDM_UiEventArgs o_event = new WNDM.WNDM_UiEventArgs();
				o_event.ToolID="status.user.info.open.global.assign.to";

				if( OnClick!=null)
				{
					OnClick(o_event);
				}
			}
		}
	}
	#endregion
}
