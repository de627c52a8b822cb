/*
 * Opens a log through LoggerInfra, which lands under the temp path. One test checks that an
 * instance writes under the package it was built with. The other checks that the workflow logger's
 * one-time notice is written only once from one call site.
 */
using System;
using System.IO;
using FullViewer.Logging.Abstractions;
using FullViewer.Logging.Implementations;
using Qualerex.Infra.Log;
using Xunit;

namespace Tests.FullViewerLoggingImplementations
{
    [Collection("Qualerex log")]
    public class LoggerInfraTests
    {
        static string OpenLog()
        {
            string file = "h1-infra-" + Guid.NewGuid().ToString("N") + ".log";
            LoggerInfra.OpenLog(file, "Viewer");
            return Path.Combine(Path.GetTempPath(), file);
        }

        [Fact]
        public void CreateMessage_WritesUnderTheDefaultPackage()
        {
            string path = OpenLog();
            ILogger logger = new LoggerInfra(PkgID.WND);
            logger.CreateMessage().Notice("opened {0}", "x");
            Assert.Contains("NOTICE Viewer [4050000] LoggerInfraTests.cs(", File.ReadAllText(path));
            Assert.Contains("opened x", File.ReadAllText(path));
        }

        [Fact]
        public void WorkflowLog_OneTimeWritesOncePerCallSite()
        {
            string path = OpenLog();
            // Both iterations call from the same line, so only the first iteration's message is
            // written, under the workflow package's bracketed number.
            for (int i = 0; i < 2; i++)
                InfraWorkflowLogger.NoticeOneTime("h1 once " + i);
            string text = File.ReadAllText(path);
            Assert.Contains("NOTICE Viewer [2310000]", text);
            Assert.Contains("h1 once 0", text);
            Assert.DoesNotContain("h1 once 1", text);
        }
    }
}
