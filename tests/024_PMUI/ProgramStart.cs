using System.IO;
using CFGLib;
using PMUI;

namespace Tests
{
    /// <summary>
    /// The program's start as the tests run it: over a copy of the settings (SettingsCopy.NewSettings), the user
    /// answering the login dialog (tests/019_LNGM and tests/029_SCN build this file in too).
    /// </summary>
    static class ProgramStart
    {
        internal static string Sample { get { return Path.Combine(SettingsCopy.Root(), "sample", "patients.xml"); } }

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
    }
}
