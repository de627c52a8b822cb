using Infra;

namespace REPINFRA
{
    /// <summary>
    /// Word processor options, built from their base.
    /// </summary>
    public abstract class MSWordConfiguration : MSWordConfigurationBase
    {
        public MSWordConfiguration(MSWordConfigurationBase b)
            : base(b.ProtectionFormOpacity, b.ShouldRestoreSpellingCheck, b.ShouldDisableSpellingCheck, b.AllocateFramersCount)
        {
        }
    }

}
