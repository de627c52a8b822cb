/*
 * Defines session log codes: powers of two up to 8 for entry kinds, 256 to 1024 for stat, begin
 * and end, and a level field above.
 */
namespace Qualerex.Infra.LogMinfra.Replacement
{
    public enum SessionLogFlag
    {
        Report = 0,
        Context = Report + 1,
        ContextNoSubject = Report + 2,
        Hidden = Report + 4,
        Configuration = Report + 8,

        Stat = 256,
        Begin = 512,
        End = 1024,

        /// <summary>
        /// Levels count from 1 to 7 in the 0x7000 bits, so they overlap rather than combine: Level3
        /// (0x3000) equals Level1 | Level2.
        /// </summary>
        Level1 = 0x1000,
        Level2 = 0x2000,
        Level3 = 0x3000,
        Level4 = 0x4000,
        Level5 = 0x5000,
        Level6 = 0x6000,
        Level7 = 0x7000,
    }
}
