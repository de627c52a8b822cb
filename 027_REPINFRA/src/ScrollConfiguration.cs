/*
 * Abstract scroll configuration built by forwarding the three settings of an existing
 * ScrollConfigurationBase.
 */
namespace REPINFRA
{
    public abstract class ScrollConfiguration : ScrollConfigurationBase
    {
        public ScrollConfiguration(ScrollConfigurationBase b)
            : base(b.ScrollInitialField, b.ScrollToType, b.LinesToJumpInAutoScroll)
        {
        }
    }
}
