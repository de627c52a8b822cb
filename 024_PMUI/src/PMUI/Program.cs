using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Infra;
using PM;
using Talredex;
using WNDM;
using XNODELib;

namespace PMUI
{
	public static class Program
	{
		/// <summary>The Patient Manager that the viewer hands its commands back to: the one last started.</summary>
		static PMUI_Manager s_pManager;
		/// <summary>The viewer's windows of the studies strips, one a screen, while in strip mode.</summary>
		static Form[] s_aStrips;

		/// <summary>
		/// The main entry point for the application: the Patient Manager over the patient data file
		/// given on the command line (default sample/patients.xml), set going in the order the
		/// viewer host does it.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// Both settings must be applied before the first window is created.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			PMUI_Manager pManager = Start(args.Length > 0 ? args[0] : Path.Combine("sample", "patients.xml"));
			// A cancelled login ends the program, as the viewer's did.
			if (pManager == null) return;
			// The close button only raises WindowClosing; the host then ends the session.
			pManager.WindowClosing += delegate { pManager.CloseSession(); Application.Exit(); };
			// The viewer's managed message loop (029 RunManagedApp, with its message filter).
			Type tWindows = Type.GetType("SCN.SCN_ViewerWindows, SCN");
			if (tWindows != null) tWindows.GetMethod("Run").Invoke(null, null); else Application.Run();
		}

		/// <summary>
		/// The viewer's sign-in, which it does before it creates the Patient Manager (whose window
		/// reads the user's rights): the login dialog until the security manager accepts the user;
		/// false when the dialog is cancelled.
		/// </summary>
		public static bool SignIn()
		{
			SECMCOMLib.CComSecurityManager secm = new SECMCOMLib.CComSecurityManager();
			UILib.UI_ILogin login = new UILib.UI_Login();
			login.Init(0);
			while (login.Login() != 0)
			{
				if (secm.Login(login.User, login.Password, false, "mediprime"))
					return true;
				login.UpdateErrorMessage(secm.GetLastErrorCode());
			}
			return false;
		}

		/// <summary>
		/// Signs the user in, then creates the Patient Manager over the patient data file and opens
		/// its window; null when the login is cancelled.
		/// </summary>
		public static PMUI_Manager Start(string sPath)
		{
			if (!SignIn())
				return null;
			TempFileManager.Instance.Init(Path.Combine(Path.GetTempPath(), "PMUI"));
			// The viewer's scene bar model, whose shared popups the grids' header menus and the
			// studies grid's popup use.
			WNDM_AggregateBarModel pSceneModel = new WNDM_AggregateBarModel("scene");
			Wnd_UiServices.Instance.InitSharedPopups(pSceneModel);
			Wnd_UiServices.Instance.SharedPopupUserControl.BarModel = pSceneModel;
			// The studies grid's popup, as the viewer's scene held it: its items are the grid's tools.
			if (!Wnd_UiServices.Instance.HasSharedItems("pmui.studypopup"))
				Wnd_UiServices.Instance.SharedPopupElements.Add("pmui.studypopup", Array.ConvertAll(new[] { "pmui.studypopup.query", "pmui.studypopup.loadstudy", "pmui.studypopup.loadswitchdp", "pmui.studypopup.loadkeyimage", "pmui.studypopup.loadsignificant" },
					sTool => (BaseItem)new ButtonItem(sTool, LNGM.LanguageSupport.Instance.GetString(LNGM.LanguageSupport.Instance.GetTextKeyFromTag(sTool))) { Tag = sTool }));

			PMUI_Manager pManager = new PMUI_Manager();
			pManager.Init();
			// SetBarModel must follow Init: the filters are read from the organizer tree Init loads.
			WNDM_DefaultBarModel pBarModel = new WNDM_DefaultBarModel("pmui");
			// The viewer registers the window's tools (the toolbar items' tags) before handing the model over.
			foreach (string sTool in new[] { "pmui.global.prior", "pmui.load", "pmui.report", "pmui.order", "pmui.sticky.notes", "pmui.print", "pmui.print.group", "pmui.print.group.immediately", "pmui.print.study", "pmui.print.study.immediately", "pmui.viewtypes", "pmui.icon.size", "pmui.show.loaded.only", "pmui.expand.all", "pmui.collapse.all", "pmui.layout", "pmui.strip", "pmui.showapplication" })
				pBarModel.RegisterPushButton(sTool);
			foreach (string sTool in new[] { "pmui.thumbnails.view", "pmui.text.view", "pmui.report.view", "pmui.icon.small", "pmui.icon.standard", "pmui.icon.large", "pmui.study.refresh" })
				pBarModel.RegisterCheckButton(sTool);
			pBarModel.RegisterComboBox("pmui.filter");
			// View types and Icon size open their menus on a click, as the designer sets them.
			pBarModel.SetAutoExpandOnClick("pmui.viewtypes", true);
			pBarModel.SetAutoExpandOnClick("pmui.icon.size", true);
			pSceneModel.AddBarModel(pBarModel);
			Wnd_UiServices.Instance.StatusBarMsgModel = pBarModel;
			pManager.SetBarModel(pBarModel, pSceneModel);
			pManager.PrinterExists = PrinterSettings.InstalledPrinters.Count > 0;
			// The viewer's monitor model: a desktop of the screens, each monitor showing one screen area.
			LM2_MSModelRoot pMonitors = new LM2_MSModelRoot();
			pMonitors.Init(1, Screen.AllScreens.Length, 0);
			WNDM_MSModelBaseContainer pDesktop = pMonitors.CreateChild(Screen.AllScreens.Length, (sbyte)'a');
			foreach (Screen pScreen in Screen.AllScreens)
			{
				WNDM_MSModelMonitor pMonitor = (WNDM_MSModelMonitor)pDesktop.CreateChild(null);
				pMonitor.Init(1);
				pMonitor.AddChild(pMonitor.CreateChild(null));
				pDesktop.AddChild(pMonitor);
			}
			pMonitors.AddChild(pDesktop);
			pManager.MonitorSkecthesModel = pMonitors;

			PM_BaseNodeBindingWrapper pModel = new PM_BaseNodeBindingWrapper(XNODE_ModelTree.Load(sPath));
			pModel.Explore();
			// The viewer hands over its patients with their studies known; a study's series are
			// fetched when the Patient Manager explores it.
			foreach (PM_BaseNodeBindingWrapper pPatient in pModel)
				pPatient.Explore();
			pManager.ModelManager = pModel;
			// The host's listener (029_SCN PMUI_Listener) subscribes to the manager's events; 029
			// references this part, so it is reached by name.
			Type tViewer = Type.GetType("SCN.SCN_Viewer, SCN");
			if (tViewer != null) tViewer.GetMethod("Attach").Invoke(null, new object[] { pManager });
			// The viewer hands the manager's commands (selection, print, ...) and the toolbar clicks
			// it does not run itself (view, filter, layout, ...) back to the manager, and shows the
			// strips the manager asks for.
			if (tViewer != null && s_pManager == null)
			{
				tViewer.GetEvent("Command").AddEventHandler(null, new Action<REPINFRA.BaseEventArgs>(e => s_pManager.HandleCommand(e)));
				tViewer.GetEvent("Click").AddEventHandler(null, new Action<WNDM_UiEventArgs>(e => s_pManager.HandleCommand(e.ToolID)));
				tViewer.GetEvent("Notified").AddEventHandler(null, new Action<string, int>(OnViewerNotified));
			}
			s_pManager = pManager;
			// The viewer's chat, physical-folder, XDS, screen-share, user-info and DP-editor windows
			// with the listeners it subscribed to them.
			Type tWindows = Type.GetType("SCN.SCN_ViewerWindows, SCN");
			if (tWindows != null) tWindows.GetMethod("Attach").Invoke(null, null);

			// The viewer brings every bar up to its model whenever the message loop goes idle.
			Application.Idle -= SyncBars;
			Application.Idle += SyncBars;

			pManager.SetAnonymousSession("", false);
			pManager.StartSession(1, 1);
			pManager.OpenForm(true);
			return pManager;
		}

		/// <summary>
		/// The viewer's strip mode: the strip command shows a studies strip at the top of each
		/// screen, or leaves strip mode where the strips show; leaving detaches them.
		/// </summary>
		static void OnViewerNotified(string sName, int nValue)
		{
			if (sName == "pma.show_strip_view" && s_aStrips != null)
			{
				s_pManager.HidePMAStripView();
			}
			else if (sName == "pma.show_strip_view")
			{
				Screen[] aScreens = Screen.AllScreens;
				s_pManager.CreateStripViews(aScreens.Length);
				s_pManager.StartStripSession();
				s_aStrips = new Form[aScreens.Length];
				for (int i = 0; i < aScreens.Length; i++)
				{
					Control pStrip = s_pManager.GetStudiesStripView(i);
					s_aStrips[i] = new Form { FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, TopMost = true, StartPosition = FormStartPosition.Manual,
						Bounds = new Rectangle(aScreens[i].WorkingArea.Location, new Size(aScreens[i].WorkingArea.Width, pStrip.Height)) };
					pStrip.Dock = DockStyle.Fill;
					pStrip.Show();
					s_aStrips[i].Controls.Add(pStrip);
					s_aStrips[i].Show();
				}
			}
			else if (sName == "pma.detach_strip_views" && s_aStrips != null)
			{
				foreach (Form pStrip in s_aStrips)
				{
					pStrip.Controls.Clear();
					pStrip.Dispose();
				}
				s_aStrips = null;
			}
		}

		static void SyncBars(object sender, EventArgs e)
		{
			foreach (WNDM_IElementsContainer pContainer in WNDM_ContainersRegistry.GetInstance().ActiveElementsContainers)
				pContainer.SyncUI();
		}
	}
}
