using System.IO;
using CFGLib;
using REPMAIN;
using static Tests.SettingsCopy;

namespace Tests.REPMAIN
{
    /// <summary>The reporting module started over a copy of the shipped settings that names no editor application.</summary>
    static class Reporting
    {
        /// <summary>The settings copy that the reporting tests (002, 033) share, with its own archive.</summary>
        static string Settings()
        {
            string settings = Path.Combine(Path.GetTempPath(), "reporting-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            if (!Directory.Exists(Path.Combine(settings, "cfg")))
            {
                Directory.CreateDirectory(Path.Combine(settings, "cfg"));
                foreach (string f in Directory.GetFiles(Path.Combine(Root(), "settings", "cfg")))
                    File.WriteAllText(Path.Combine(settings, "cfg", Path.GetFileName(f)), File.ReadAllText(f).Replace("REPEDIT.EditorTyping", "NoEditor"));
            }
            // the program's start signs its user in (002's browser tests make the shared copy without the users)
            File.Copy(Path.Combine(Root(), "settings", "users.xml"), Path.Combine(settings, "users.xml"), true);
            return settings;
        }

        internal static void Start()
        {
            CFG_Store.SettingsFolder = Settings();
            global::Infra.TempFileManager.Instance.Init(Path.Combine(CFG_Store.SettingsFolder, "temp"));
            global::Talredex.Wnd_UiServices.Instance.InitSharedPopups(new global::WNDM.WNDM_AggregateBarModel("scene"));
            if (global::REPUI.Browser.Instance.Form == null)
                new global::REPSTOR.ReportStorage().Init(global::REPUI.ReportStorageConfigurationImp.Instance);
            RepMain.Instance.EditorApplication = null;
            REPMAIN_Proxy.__CreateInstance();
            REPMAIN_Proxy.__Init(false);

            // Mono's WebBrowser fails to navigate where its window comes after another
            // WebBrowser's disposal: the browser window is made at once.
            if (!global::REPUI.Browser.Instance.Form.IsHandleCreated)
            {
                global::REPUI.Browser.Instance.ShowBrowser();
                global::REPUI.Browser.Instance.HideBrowser();
            }
        }

        /// <summary>The reporting module's licence (VIEW_REPORT, DIAGNOSER), given or taken back by the security stand-in's test call.</summary>
        internal static void License(bool bLicensed)
        {
            SECMCOMLib.SECM_UserStore.SetFeatureLicensed("VIEW_REPORT", bLicensed);
            SECMCOMLib.SECM_UserStore.SetFeatureLicensed("DIAGNOSER", bLicensed);
        }

        /// <summary>The viewer's login dialog answered once, as the user (the radiologist unless given): a refused login must not loop.</summary>
        internal static void AnswerLoginOnce(string user = "radiologist", string password = "rad1")
        {
            int logins = 0;
            UILib.UI_Login.LoginHandler = l => { l.User = user; l.Password = password; return logins++ == 0; };
        }

        /// <summary>A study of the sample patient by its index (the first, Unread, by default), from the sample patient data.</summary>
        internal static XNODELib.XNODE_INode SampleStudy(int study = 0)
        {
            XNODELib.XNODE_Node patients = XNODELib.XNODE_ModelTree.Load(Path.Combine(Root(), "sample", "patients.xml"));
            patients.Explore(null, null);
            XNODELib.XNODE_INode patient = patients.get_ChildNode(0);
            patient.Explore(null, null);
            return patient.get_ChildNode(study);
        }
    }
}
