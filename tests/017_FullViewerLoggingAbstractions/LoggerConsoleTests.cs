/*
 * Levels set per package id through the static method are clamped to 0 through 7: 12 becomes 7 and
 * -3 becomes 0. An instance reads them back, and a null package reads as 0.
 */
using FullViewer.Logging.Abstractions;
using Xunit;

namespace Tests.FullViewerLoggingAbstractions
{
    public class LoggerConsoleTests
    {
        [Fact]
        public void SetLogLevel_ClampsIntoTheLevelRange()
        {
            ILogger logger = new LoggerConsole();
            LoggerConsole.SetLogLevel(9101, 12);
            LoggerConsole.SetLogLevel(9102, -3);
            Assert.Equal(7, logger.GetLogLevel(9101));
            Assert.Equal(0, logger.GetLogLevel(9102));
            Assert.Equal(0, logger.GetLogLevel(null));
        }
    }
}
