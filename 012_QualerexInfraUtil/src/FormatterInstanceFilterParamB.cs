/*
 * Holds a site id, a locale and an application name in public fields. Both constructors fill them
 * through the private init. The two-argument form stores "default" as the application name, so its
 * callers never leave that field null.
 */
using Qualerex.Infra.Log;
namespace Qualerex.Infra.Util
{
    public class FormatterInstanceFilterParamB
    {
        public FormatterInstanceFilterParamB(int site_id, string locale)
        {
            init(site_id, locale, "default");
        }

        public FormatterInstanceFilterParamB(int site_id, string locale, string application_name)
        {
            init(site_id, locale, application_name);
        }

        private void init(int site_id, string locale, string application_name)
        {
            this.site_id = site_id;
            this.locale = locale;
            this.application_name = application_name;
        }

        public string locale;
        public string application_name;
        public int site_id;
    } 
}
