/*
 * Writes performance and session lines through the shared log writer and checks the text that
 * reaches the files. LogWriter.Open takes a bare file name, and the file appears under the temp
 * path. A LogFileDestination receives the same lines, but only between Register and its disposal.
 */
using System;
using System.IO;
using Qualerex.Infra.Log;
using Xunit;

namespace Tests.QualerexInfraLog
{
    [Collection("Qualerex log")]
    public class PerfAndSessionLogTests
    {
        [Fact]
        public void PerfAndSession_WriteTheirLines()
        {
            string file = "h1-perf-" + Guid.NewGuid().ToString("N") + ".log";
            LogWriter.Open(file, "Perf");
            PerfLog.LogB("load", 3, "open study");
            // Context | Level1 shows up in the line as 0x1001, so the combined flag value is
            // written in hex.
            SessionLog.Context("login", "user1", (int)(SessionLogFlag.Context | SessionLogFlag.Level1), "ok");
            string text = File.ReadAllText(Path.Combine(Path.GetTempPath(), file));
            Assert.Contains("PERF Perf load 3 open study", text);
            Assert.Contains("SESSION Perf login user1 0x1001 ok", text);
        }

        [Fact]
        public void Destination_GetsTheLinesWhileRegistered()
        {
            string dest = Path.Combine(Path.GetTempPath(), "h1-dest-" + Guid.NewGuid().ToString("N") + ".log");
            // Leaving the using block disposes the destination, so the later "out" line must not
            // reach dest while the "in" line must.
            using (var destination = new LogFileDestination(dest))
            {
                destination.Register();
                PerfLog.LogB("in", 1, "registered");
            }
            PerfLog.LogB("out", 2, "h1 after release");
            string text = File.ReadAllText(dest);
            Assert.Contains("in 1 registered", text);
            Assert.DoesNotContain("h1 after release", text);
        }
    }
}
