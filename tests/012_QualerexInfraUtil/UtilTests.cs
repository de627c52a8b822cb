/*
 * Runs the utility layer against a configuration store that each test seeds from scratch. The
 * constructor writes cfg/system.xml with display formats, tunnel, routing and node topology
 * values, then points CFG_Store.SettingsFolder at it. Dispose resets the folder and deletes it.
 * Tests in the "CFG store" collection never run in parallel with each other, which matters because
 * the settings folder is shared by the whole process.
 */
using System;
using System.IO;
using CFGLib;
using Qualerex.Infra.Util;
using Xunit;

namespace Tests.QualerexInfraUtil
{
    [Collection("CFG store")]
    public class UtilTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder under a new
        /// GUID.
        /// </summary>
        readonly string m_settings = Path.Combine(Path.GetTempPath(), "utiltest-" + Guid.NewGuid().ToString("N"));

        public UtilTests()
        {
            Directory.CreateDirectory(Path.Combine(m_settings, "cfg"));
            File.WriteAllText(Path.Combine(m_settings, "cfg", "system.xml"),
                "<cfg>" +
                "<value path=\"applications\\default\\display_formats\\patient_gender\\f\">Female</value>" +
                "<value path=\"network\\tunnel\\next_host\">127.0.0.1</value>" +
                "<value path=\"network\\tunnel\\slow_network\">1</value>" +
                "<value path=\"network\\tunnel\\web_tunnel\">0</value>" +
                "<value path=\"network\\routing\\grid_route\">route</value>" +
                "<value path=\"network\\routing\\repositories_grid_route\">0</value>" +
                "<value path=\"nodes\\n1\\properties\\grid_name\">g1</value>" +
                "<value path=\"nodes\\n1\\repositories\\dev1\\properties\\ae_title\">AE1</value>" +
                "<value path=\"nodes\\n1\\repositories\\dev1\\properties\\protocols\">dicom,wado</value>" +
                "<value path=\"nodes\\n1\\servers\\SRV1\\properties\\port\">104</value>" +
                "</cfg>");
            CFG_Store.SettingsFolder = m_settings;
        }

        public void Dispose()
        {
            CFG_Store.SettingsFolder = null;
            Directory.Delete(m_settings, true);
        }

        [Fact]
        public void PatientDataIsFormattedWithTheConfiguredDisplay()
        {
            MUtil_Formatter f = MUtil_Formatter.GetInstance();
            string text = null;
            // With no format string the default layout is "last, first", and empty components are
            // left out.
            Assert.True(f.FormatPatientNameUTF8("John", "", "Doe", "", "", ref text));
            Assert.Equal("Doe, John", text);
            // Each placeholder takes one argument in the order title, first, middle, last, suffix,
            // giving "Dr John Q Doe Jr".
            Assert.True(f.FormatPatientNameUTF16("John", "Q", "Doe", "Jr", "Dr", ref text, "%T %F %M %L %S"));
            Assert.Equal("Dr John Q Doe Jr", text);
            // "Female" comes from the display_formats value seeded for f.
            Assert.True(f.FormatSexOrGenderUTF8(PATIENT_SEX_AND_GENDER_B.FEMALE, ref text));
            Assert.Equal("Female", text);
            // A code with no configured display falls back to "Unknown".
            Assert.True(f.FormatSexOrGenderUTF16("x", ref text));
            Assert.Equal("Unknown", text);
            // With the en-US culture the date is written as month/day/year without leading zeros.
            Assert.True(f.FormatDateUTF8(2024, 3, 5, false, false, ref text, "en-US"));
            Assert.Equal("3/5/2024", text);
        }

        [Fact]
        public void LocalTunnelTokenTellsSlowNetworkFromWebTunnel()
        {
            MUtil_TnlToken token = MUtil_RoutingTable.GetLocalTnlToken();
            Assert.Equal("127.0.0.1", token.GetNextHost());
            // The seeded slow_network value 1 reads as true and web_tunnel 0 reads as false.
            Assert.True(token.IsSlowNetwork());
            Assert.False(token.IsWebTunnel());
        }

        [Fact]
        public void GarbageCleanersFreeTheirSharedMutexOnce()
        {
            // Disposing twice, then disposing a second instance, must not throw. Reaching the end
            // is the pass condition.
            MUtil_GarbageCleaner cleaner = new MUtil_GarbageCleaner();
            cleaner.Dispose();
            cleaner.Dispose();
            new MUtil_GarbageCleaner().Dispose();
        }

        [Fact]
        public void TopologyIsLookedUpByAeActionProtocolAndGrid()
        {
            // Loads nodes, repositories and servers from the seeded topology before any lookup.
            MUtil_CFG.InitNodesRepositoriesServices(null);
            MUtil_CFG_NodeRepositoryInfo rep = null;
            // An empty action matches the repository registered under AE1, device dev1.
            Assert.True(MUtil_CFG.GetRepositoryInfoByAeAction("AE1", "", ref rep));
            Assert.Equal("dev1", rep.DeviceId);
            // "wado" is one entry in the repository's comma-separated protocol list. "store" is
            // not configured, so the next lookup fails.
            Assert.True(MUtil_CFG.GetRepositoryInfoByAeProtocol("AE1", "wado", ref rep));
            Assert.False(MUtil_CFG.GetRepositoryInfoByAeAction("AE1", "store", ref rep));
            MUtil_CFG_NodeServerInfo srv = null;
            Assert.True(MUtil_CFG.GetServerInfoByGridName("g1", ref srv));
            // Node n1 has the grid name g1, and its SRV1 server holds the port. 0 is only the
            // default if the port is missing.
            Assert.Equal(104, srv.ServiceTree.GetIntegerValue(MUtil_CFG_NodeServerInfo.PORT, 0));
        }

        [Fact]
        public void GridAdditionIsEmptyWhenGridRoutingIsOff_FromTheFirstCall()
        {
            // repositories_grid_route is 0, so the addition must already be empty on this first
            // call, while the grid route value is still returned.
            Assert.Equal("", MUtil_RoutingTable.GetGridAddition());
            Assert.Equal("route", MUtil_RoutingTable.GetGridRoute());
        }
    }
}
