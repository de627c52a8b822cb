/*
 * Checks that the events settings come from tmr\events.ini under the folder named by
 * CFG_SETTINGS_DIR. Switching TmrFacade to its other folder makes the same reads find no file. The
 * environment variable and the folder choice are process-wide, so both are restored in finally. A
 * second test checks that the log client appends events to QualerexEvents.log under the temp path
 * until it is disposed.
 */
using System;
using System.IO;
using Qualerex.Infra.Tmr;
using Qualerex.Infra.Tmr.Events;
using Xunit;

namespace Tests.QualerexTmr
{
    [Collection("CFG store")]
    public class EventsTests
    {
        [Fact]
        public void EventsConfiguration_ReadsTheSettingsFileOfTheChosenFolder()
        {
            string settings = Path.Combine(Path.GetTempPath(), "h1-settings-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(settings, "tmr"));
            // The first line starts with #; the key=value lines after it feed the getters below.
            File.WriteAllText(Path.Combine(settings, "tmr", "events.ini"), "# events\nenabled=true\nclient_type=Log\nkafka_topic=t1\n");
            string before = Environment.GetEnvironmentVariable("CFG_SETTINGS_DIR");
            Environment.SetEnvironmentVariable("CFG_SETTINGS_DIR", settings);
            try
            {
                Assert.True(EventsConfigurationsB.VerifySettingsFileExists());
                Assert.True(EventsConfigurationsB.GetIsEnabled());
                Assert.Equal("Log", EventsConfigurationsB.GetClientType());
                Assert.Equal("t1", EventsConfigurationsB.GetKafkaTopic());
                // Once the folder is switched, the file is no longer found and the client type
                // reads as the empty string.
                TmrFacade.UseZentevikFolder(true);
                Assert.False(EventsConfigurationsB.VerifySettingsFileExists());
                Assert.Equal("", EventsConfigurationsB.GetClientType());
            }
            finally
            {
                TmrFacade.UseZentevikFolder(false);
                Environment.SetEnvironmentVariable("CFG_SETTINGS_DIR", before);
            }
        }

        [Fact]
        public void LogClient_WritesEventsToTheEventsFileUntilReleased()
        {
            // A GUID makes this event text unique, so finding it in the shared events file proves
            // this run wrote it.
            string evt = "{\"event\":\"" + Guid.NewGuid().ToString("N") + "\"}";
            var client = new LogClientB();
            Assert.True(client.Send(evt));
            Assert.True(client.Flush());
            // After Dispose, Send returns false instead of writing.
            client.Dispose();
            Assert.Contains(evt, File.ReadAllText(Path.Combine(Path.GetTempPath(), "QualerexEvents.log")));
            Assert.False(client.Send(evt));
        }
    }
}
