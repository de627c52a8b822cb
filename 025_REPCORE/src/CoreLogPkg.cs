// REPCORE's own log package codes, named by the engine's log calls (CoreBase.PkgID,
// CoreLogPkg.CoreEasy) but defined in no file. 011's PkgID has no REPCORE member; the
// code is the REP package number of 010's package list (4290000).
using Qualerex.Infra.Log;

namespace REPCORE
{
    internal static class CoreBase
    {
        public const Qualerex.Infra.Log.PkgID PkgID = (Qualerex.Infra.Log.PkgID)4290000;
    }

    internal static class CoreLogPkg
    {
        public const PkgID CoreEasy = CoreBase.PkgID;
    }
}

namespace REPCORE
{
    /// <summary>
    /// The this.logger() calls of REPCORE classes: a log message in REPCORE's package.
    /// </summary>
    internal static class LoggerExtensions
    {
        public static Logger logger(this object owner)
        {
            return Logger.CreateMessage(CoreBase.PkgID);
        }
    }
}

namespace REPCORE
{
    // The log module names that REPCORE's log calls give (Logger.CreateMessage(Module.TemplateManager),
    // ReportModule.REPCORE, MpLogCategory.Repcore, LoggerContext.ReportStorage): all REPCORE's package.
    internal static class Module { public const PkgID TemplateManager = CoreBase.PkgID; }
    internal static class ReportModule { public const PkgID REPCORE = CoreBase.PkgID; }
    internal static class MpLogCategory { public const PkgID Repcore = CoreBase.PkgID; }
    internal static class LoggerContext { public const PkgID ReportStorage = CoreBase.PkgID; }

    internal static class AopUtils
    {
        public static int GetCurrentLineNumber([System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            return line;
        }
    }
}
