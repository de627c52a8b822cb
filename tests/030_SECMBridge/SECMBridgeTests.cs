/*
 * Checks the sign-in, user lookup, permission answers and base64 encryption of SECMB_Bridge
 * against a users file written to a temporary settings folder. The constructor writes two users,
 * points CFG_Store at the folder and reloads the user store. Dispose reloads the store, resets the
 * folder and deletes it. The collection keeps these tests from running in parallel with others in
 * it that change CFG_Store.SettingsFolder.
 */
using System;
using System.IO;
using CFGLib;
using SECM_Bridge;
using SECMCOMLib;
using Xunit;

namespace Tests.SECMBridge
{
    [Collection("CFG store")]
    public class SECMBridgeTests : IDisposable
    {
        /// <summary>
        /// A new folder name for each test, since xUnit creates a class instance per test, so tests
        /// never share files.
        /// </summary>
        readonly string m_settings = Path.Combine(Path.GetTempPath(), "secmb-" + Guid.NewGuid().ToString("N"));

        public SECMBridgeTests()
        {
            Directory.CreateDirectory(Path.Combine(m_settings, "cfg"));
            // The first user's stored hash comes from SECM_UserStore.Hash("pw"), so signing in
            // with "pw" matches. The second user has no password and is only looked up.
            File.WriteAllText(Path.Combine(m_settings, "users.xml"), "<users>"
                + "<user login=\"jdoe\" password_sha256=\"" + SECM_UserStore.Hash("pw") + "\" id=\"7\" group=\"rads\" first=\"Jane\" last=\"Doe\""
                + " permissions=\"access_control_studies_sites:2 access_control_studies_sites/S1:64\" />"
                + "<user login=\"bob\" id=\"8\" group=\"clerks\" last=\"Roe\" /></users>");
            CFG_Store.SettingsFolder = m_settings;
            SECM_UserStore.Reload();
        }

        public void Dispose()
        {
            // Undoes the constructor's global changes so later tests start from the default
            // settings.
            SECM_UserStore.Reload();
            CFG_Store.SettingsFolder = null;
            Directory.Delete(m_settings, true);
        }

        static SECMB_Bridge SignIn(string user, string password)
        {
            // Initialize succeeds even with a wrong password, as the wrong-password test shows;
            // the credentials are checked only by Login.
            SECMB_Bridge bridge = new SECMB_Bridge("0");
            Assert.True(bridge.Initialize("127.0.0.1", 0, new SECMB_CallBackBridge("mediprime", "127.0.0.1", user, password, false, ""), false));
            return bridge;
        }

        [Fact]
        public void UserIsLookedUpAndPermissionsChecked()
        {
            SECMB_Bridge bridge = SignIn("jdoe", "pw");
            Assert.True(bridge.Login("mp"));
            Assert.Equal("jdoe@local", bridge.UserDetails.FullQualifiedLoginName);
            Assert.Equal("Roe", bridge.GetUserDetailsInterfaceById("8").LastName);
            Assert.Single(bridge.GetUserDetailsListByTypeAndGroupsAndPrefix(new System.Collections.Generic.List<string> { "clerks" }, null, ""));
            // These answers follow from the first user's permissions: viewing on all sites is
            // allowed, creating on all sites is not, and creating is allowed on S1 but not on S2.
            Assert.True(bridge.GetAllowViewStudyOnAllSitesPermission());
            Assert.False(bridge.GetAllowCreateStudyOnAllSitesPermission());
            Assert.True(bridge.GetAllowCreateStudyOnSitePermission("S1"));
            Assert.False(bridge.GetAllowCreateStudyOnSitePermission("S2"));
            // No feature is licensed in this setup, so any feature check is refused.
            Assert.False(bridge.IsAllowFeature("any_feature"));
            bridge.Logout();
            Assert.Null(bridge.UserDetails);
        }

        [Fact]
        public void WrongPasswordFailsWithAnError()
        {
            SECMB_Bridge bridge = SignIn("jdoe", "nope");
            Assert.False(bridge.Login("mp"));
            // The failure is read back through GetLastError as the authentication-failed code.
            Assert.Equal((int)ErrorTypes.SECMB_SECM_AUTHENTICATION_FAILED, bridge.GetLastError().Code());
        }

        [Fact]
        public void EncryptedTextDecryptsOnlyWithItsHost()
        {
            SECMB_Bridge bridge = new SECMB_Bridge("0");
            string host = null, cipher = null, plain = null;
            // The host is returned through a ref parameter along with the cipher, and
            // DecryptBase64 needs that host back.
            Assert.True(bridge.EncryptBase64("secret text", ref cipher, ref host));
            Assert.NotEqual("secret text", cipher);
            Assert.True(bridge.DecryptBase64(host, cipher, ref plain));
            Assert.Equal("secret text", plain);
            // With a different host the call must either fail or yield other text; the assertion
            // accepts either outcome.
            Assert.False(bridge.DecryptBase64(host + "x", cipher, ref plain) && plain == "secret text");
        }
    }
}
