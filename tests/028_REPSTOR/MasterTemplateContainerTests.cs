/*
 * Checks that a preliminary master template saved as the default by one container comes back as
 * the default for a second container set up with the same application, user and group. The
 * constructor creates a temp settings folder with a cfg subfolder and points the configuration
 * store at it; Dispose sets the folder to null and deletes the directory.
 */
using System;
using System.IO;
using CFGLib;
using Infra;
using REPINFRA;
using REPTMPL;
using Xunit;

namespace Tests.REPSTOR
{
    [Collection("CFG store")]
    public class MasterTemplateContainerTests : IDisposable
    {
        readonly string m_settings = Path.Combine(Path.GetTempPath(), "reptmpl-" + Guid.NewGuid().ToString("N"));

        public MasterTemplateContainerTests()
        {
            // CreateDirectory also makes the parent folder, so one call makes both levels.
            Directory.CreateDirectory(Path.Combine(m_settings, "cfg"));
            CFG_Store.SettingsFolder = m_settings;
        }

        public void Dispose()
        {
            CFG_Store.SettingsFolder = null;
            Directory.Delete(m_settings, true);
        }

        [Fact]
        public void SavedDefaultPreliminaryTemplateIsLoadedAsDefault()
        {
            PreliminaryMasterTemplateContainer container = new PreliminaryMasterTemplateContainer();
            container.Init("mediprime", "rad1", "rads");
            ITemplateBase template = container.Create(enSerializeFormat.String);
            template.name = "prelim";
            template.type = TemplateType.Preliminary;
            template.scope = TemplateScope.Default;
            ((IMasterTemplateBase)template).data = new RawData("PRELIMINARY REPORT", "txt");
            Assert.Equal(TemplateError.SUCCESS, container.Save(template));

            // A second container, so the default comes from what Save stored and not from the
            // first container's memory.
            PreliminaryMasterTemplateContainer loaded = new PreliminaryMasterTemplateContainer();
            loaded.Init("mediprime", "rad1", "rads");
            Assert.Equal(TemplateError.SUCCESS, loaded.Load());
            Assert.Equal("prelim", loaded.DefaultPreliminaryMasterTemplate.name);
            Assert.Equal("PRELIMINARY REPORT", loaded.DefaultPreliminaryMasterTemplate.data.ToString());
        }
    }
}
