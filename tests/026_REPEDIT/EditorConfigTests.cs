/*
 * Tests building the editor configuration from a temporary settings folder. The constructor writes
 * a user file, a group file and a system file, then calls InitCFG for user rad1 in group rads. The
 * tests check that a user value is read and written back, that a group value outranks the system
 * value, and that a reset discards user values. Dispose clears the store's settings folder before
 * deleting the files.
 */
using System;
using System.IO;
using CFGLib;
using Infra;
using REPEDIT;
using REPINFRA;
using Xunit;

namespace Tests.REPEDIT_editorconfig
{
    /// <summary>
    /// Classes in the same xUnit collection never run in parallel, which keeps the shared CFG store
    /// to one test at a time.
    /// </summary>
    [Collection("CFG store")]
    public class EditorConfigTests : IDisposable
    {
        readonly string m_settings = Path.Combine(Path.GetTempPath(), "editorcfg-" + Guid.NewGuid().ToString("N"));

        public EditorConfigTests()
        {
            Directory.CreateDirectory(Path.Combine(m_settings, "cfg", "users"));
            File.WriteAllText(Path.Combine(m_settings, "cfg", "users", "rad1.xml"),
                "<cfg><value path=\"applications\\mediprime\\reports\\editor\\formatting\\default_zoom\">150</value></cfg>");
            Directory.CreateDirectory(Path.Combine(m_settings, "cfg", "groups"));
            // Group rads2 sets 1 and the system sets 0. The rad2 test expects true, so the group's
            // value wins.
            File.WriteAllText(Path.Combine(m_settings, "cfg", "groups", "rads2.xml"),
                "<cfg><value path=\"applications\\mediprime\\reports\\sign_confirm_password\">1</value></cfg>");
            File.WriteAllText(Path.Combine(m_settings, "cfg", "system.xml"),
                "<cfg><value path=\"applications\\mediprime\\reports\\sign_confirm_password\">0</value></cfg>");
            ObjectFactory.InitCFG(m_settings, "mediprime", "host", "rad1", "rads");
        }

        public void Dispose()
        {
            CFG_Store.SettingsFolder = null;
            Directory.Delete(m_settings, true);
        }

        static IEditorConfiguration Build()
        {
            return new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationUserRole.USER, "rad1", "rads");
        }

        [Fact]
        public void UserSettingIsLoadedAndWrittenBack()
        {
            IEditorConfiguration conf = Build();
            Assert.Equal(150, conf.FormatterConfiguration.DefaultZoom);

            conf.FormatterConfiguration.WriteDefaultZoom(175);
            // Reloading makes the next Build read the stored setting, so 175 proves it was
            // written.
            CFG_Store.Reload();
            Assert.Equal(175, Build().FormatterConfiguration.DefaultZoom);
        }

        [Fact]
        public void AnotherUsersSettingComesFromHisGroupBeforeTheSystem()
        {
            CFGRemoteOrSyncHelper helper = new CFGRemoteOrSyncHelper("rad2", "rads2");
            Assert.True(helper.GetDefaltBooleanValue("applications\\mediprime\\reports\\sign_confirm_password", false));
            // A key that no file defines returns the given default of 7.
            Assert.Equal(7, helper.GetDefaltIntValue("applications\\mediprime\\reports\\no_such_key", 7));
        }

        [Fact]
        public void ResetToSystemDropsTheUserSettings()
        {
            IEditorConfiguration conf = Build();
            conf.ResetToSystem();
            // None of the files written here holds 120, so after the reset the default applies in
            // place of the user's 150.
            Assert.Equal(120, conf.FormatterConfiguration.DefaultZoom);
            CFG_Store.Reload();
            Assert.Equal(120, Build().FormatterConfiguration.DefaultZoom);
        }
    }
}
