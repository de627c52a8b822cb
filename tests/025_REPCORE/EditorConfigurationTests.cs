/*
 * Checks that a user-level editor configuration reads a smart-selection flag from settings and
 * that writing the flag persists it. The shipped XML files are copied into a fresh temporary
 * settings folder and the store is pointed there. A configuration is built and the flag is written
 * false. A second configuration, built by a new builder, must then read the change.
 */
using System;
using System.IO;
using CFGLib;
using REPCORE;
using REPINFRA;
using Xunit;

namespace Tests.REPCORE
{
    /// <summary>
    /// Tests in the same xUnit collection do not run in parallel, which matters because they all
    /// repoint the process-wide settings folder.
    /// </summary>
    [Collection("CFG store")]
    public class EditorConfigurationTests
    {
        [Fact]
        public void BuiltFromSettingsAndWrittenBack()
        {
            string source = CFG_Store.ConfigFolder;
            string settings = Path.Combine(Path.GetTempPath(), "repcore-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(settings, "cfg"));
            foreach (string file in Directory.GetFiles(source, "*.xml"))
                File.Copy(file, Path.Combine(settings, "cfg", Path.GetFileName(file)));
            CFG_Store.SettingsFolder = settings;
            try
            {
                IEditorConfiguration cfg = new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationLevel.USER, "user1", "group1");
                Assert.True(cfg.SmartSelectionConfiguration.OmitHalfField);
                cfg.SmartSelectionConfiguration.WriteOmitHalfField(false);
                IEditorConfiguration again = new EditorConfigurationBuilder().BuildEditorConfiguration(ConfigurationLevel.USER, "user1", "group1");
                Assert.False(again.SmartSelectionConfiguration.OmitHalfField);
            }
            finally
            {
                CFG_Store.SettingsFolder = null;
                Directory.Delete(settings, true);
            }
        }
    }
}
