/*
 * Checks the replacement Log API. It writes into a log opened by file name under the temp path and
 * filters each line by level per package; Error also appends the exception's type and message.
 * Here the Warning line passes, the Debug line is dropped, and REPEDIT and REPUI lines carry
 * different bracketed numbers.
 */
using System;
using System.IO;
using Qualerex.Infra.LogMinfra.Replacement;
using Xunit;

namespace Tests.QualerexInfra
{
    [Collection("Qualerex log")]
    public class ReplacementLogTests
    {
        [Fact]
        public void Write_GoesToTheLogAtTheGivenLevel()
        {
            string file = "h1-portal-" + Guid.NewGuid().ToString("N") + ".log";
            Log.Open(file, "Portal");
            Log.Write(PackageID.REPEDIT, LogLevel.Warning, "w1");
            Log.Write(PackageID.REPEDIT, LogLevel.Debug, "h1 hidden d1");
            Log.Error(PackageID.REPUI, "e1", new InvalidOperationException("boom"));
            string text = File.ReadAllText(Path.Combine(Path.GetTempPath(), file));
            Assert.Contains("WARNING Portal [4810000] ReplacementLogTests.cs(", text);
            Assert.DoesNotContain("h1 hidden d1", text);
            Assert.Contains("ERROR Portal [4820000]", text);
            Assert.Contains("InvalidOperationException: boom", text);
        }
    }
}
