/*
 * Holds enums for log entries: a package range constant and session flags whose low bits mark the
 * entry kind, bits 8–10 mark stat, begin or end, and bits 12–14 hold a level.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;

namespace Qualerex.Infra.Log
{
    public enum PackageRange
    {
        LOG_PACKAGE_RANGE = 10000
    }

    public enum SessionLogFlag
    {
        Report = 0,
        Context = 1,
        ContextNoSubject = 1 << 1,
        Hidden = 1 << 2,
        Configuration = 1 << 3,

        Stat = 1 << 8,
        Begin = 1 << 9,
        End = 1 << 10,

        /// <summary>
        /// Levels are a 3-bit number rather than separate flags, so 0x3000 (Level3) equals Level1 |
        /// Level2.
        /// </summary>
        Level1 = 0x1000,
        Level2 = 0x2000,
        Level3 = 0x3000,
        Level4 = 0x4000,
        Level5 = 0x5000,
        Level6 = 0x6000,
        Level7 = 0x7000,
    };
};
