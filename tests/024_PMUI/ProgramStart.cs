using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CFGLib;
using PMUI;

namespace Tests
{
    /// <summary>
    /// The program's start as the tests run it: over a copy of the settings, the user answering
    /// the login dialog (tests/029_SCN builds this file in too).
    /// </summary>
    static class ProgramStart
    {
        static string Root([CallerFilePath] string sFile = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(sFile), "..", ".."));
        }

        internal static string Sample { get { return Path.Combine(Root(), "sample", "patients.xml"); } }

        /// <summary>A copy of the repository's settings (the window writes its layout back); the caller deletes it.</summary>
        internal static string CopySettings()
        {
            string sRoot = Path.Combine(Root(), "settings"), sCopy = Path.Combine(Path.GetTempPath(), "pmui-tests-" + Guid.NewGuid().ToString("N"));
            foreach (string f in Directory.GetFiles(sRoot, "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(sCopy, f.Substring(sRoot.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            return sCopy;
        }

        /// <summary>
        /// Program.Start over the settings folder, the radiologist typing the given passwords into
        /// the login dialog in turn (once each; then Cancel). Null when the login ends cancelled.
        /// </summary>
        internal static PMUI_Manager Start(string sSettings, string sData, params string[] aPasswords)
        {
            CFG_Store.SettingsFolder = sSettings;
            SECMCOMLib.SECM_UserStore.Reload(); // the settings' users, nobody signed in
            int nAsked = 0;
            UILib.UI_Login.LoginHandler = l =>
            {
                l.User = "radiologist";
                l.Password = nAsked < aPasswords.Length ? aPasswords[nAsked] : null;
                return nAsked++ < aPasswords.Length;
            };
            try
            {
                return Program.Start(sData);
            }
            finally
            {
                UILib.UI_Login.LoginHandler = null;
            }
        }

        /// <summary>The first control of type T inside the parent (depth first).</summary>
        internal static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }
    }
}
