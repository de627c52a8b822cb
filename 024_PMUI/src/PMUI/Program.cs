using System;
using System.IO;
using System.Windows.Forms;
using Infra;
using PM;
using Talredex;
using WNDM;
using XNODELib;

namespace PMUI
{
	public static class Program
	{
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
			// The close button only raises WindowClosing; the host then ends the session.
			pManager.WindowClosing += delegate { pManager.CloseSession(); Application.Exit(); };
			// The viewer's managed message loop (029 RunManagedApp, with its message filter).
			Type tWindows = Type.GetType("SCN.SCN_ViewerWindows, SCN");
			if (tWindows != null) tWindows.GetMethod("Run").Invoke(null, null); else Application.Run();
		}

		/// <summary>
		/// Creates the Patient Manager over the patient data file and opens its window.
		/// </summary>
		public static PMUI_Manager Start(string sPath)
		{
			TempFileManager.Instance.Init(Path.Combine(Path.GetTempPath(), "PMUI"));
			// The viewer's scene bar model, whose shared popups the grids' header menus use.
			WNDM_AggregateBarModel pSceneModel = new WNDM_AggregateBarModel("scene");
			Wnd_UiServices.Instance.InitSharedPopups(pSceneModel);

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
			Wnd_UiServices.Instance.StatusBarMsgModel = pBarModel;
			pManager.SetBarModel(pBarModel, pSceneModel);
			LM2_MSModelRoot pMonitors = new LM2_MSModelRoot();
			pMonitors.Init(1, 1, 0);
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
			// The viewer hands the manager's commands (selection, print, ...) back to the manager.
			if (tViewer != null) tViewer.GetEvent("Command").AddEventHandler(null, new Action<REPINFRA.BaseEventArgs>(pManager.HandleCommand));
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

		static void SyncBars(object sender, EventArgs e)
		{
			foreach (WNDM_IElementsContainer pContainer in WNDM_ContainersRegistry.GetInstance().ActiveElementsContainers)
				pContainer.SyncUI();
		}
	}
}
