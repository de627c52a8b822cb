/*
 * Holds a native SiteIdToLocale pointer, which only the private constructor sets.
 */
namespace Qualerex.Infra.Util
{
    public class SiteIdToLocaleB
    {
        unsafe SiteIdToLocale* m_site_to_locale;
        private unsafe SiteIdToLocaleB(SiteIdToLocale* site_to_locale)
        {
            m_site_to_locale = site_to_locale;
        }
    }
}
