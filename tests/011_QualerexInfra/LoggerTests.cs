/*
 * Opens a fresh log file per test through Logger.OpenLog and reads it back to check the line
 * format and per-package level filtering. A line carries the level, the program name given to
 * OpenLog, a bracketed per-package number, the source file with its line, and the calling method's
 * name.
 */
using System;
using System.IO;
using Qualerex.Infra.Log;
using Xunit;

namespace Tests.QualerexInfra
{
    [Collection("Qualerex log")]
    public class LoggerTests
    {
        /// <summary>
        /// OpenLog takes only a file name, and the file lands under the temp path, so the full path
        /// is rebuilt here for reading.
        /// </summary>
        static string OpenLog()
        {
            string file = "h1-logger-" + Guid.NewGuid().ToString("N") + ".log";
            Logger.OpenLog(file, "LogTest");
            return Path.Combine(Path.GetTempPath(), file);
        }

        [Fact]
        public void CreateMessage_WritesTheLineWithItsCallSite()
        {
            string path = OpenLog();
            Logger.CreateMessage(PkgID.WND).Error("value {0}", 5);
            string text = File.ReadAllText(path);
            // The call site is part of the line, so renaming this file or this method changes the
            // expected text.
            Assert.Contains("ERROR LogTest [4050000] LoggerTests.cs(", text);
            Assert.Contains("CreateMessage_WritesTheLineWithItsCallSite: value 5", text);
        }

        [Fact]
        public void Debug_IsWrittenOnlyOnceThePackageLevelAllowsIt()
        {
            string path = OpenLog();
            // At SEGP's starting level this Debug line is dropped. Raising the package's custom
            // level to 7 lets the next Debug through, and GetLogLevel then reports 7.
            Logger.CreateMessage(PkgID.SEGP).Debug("h1 hidden debug");
            Logger.SetCustomLogLevel((int)PkgID.SEGP, 7, true);
            Logger.CreateMessage(PkgID.SEGP).Debug("second");
            string text = File.ReadAllText(path);
            Assert.DoesNotContain("h1 hidden debug", text);
            Assert.Contains("DEBUG LogTest [7440000]", text);
            Assert.Equal(7, Logger.GetLogLevel(PkgID.SEGP));
        }
    }
}
