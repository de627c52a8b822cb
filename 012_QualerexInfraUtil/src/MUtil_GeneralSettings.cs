/*
 * Passes the class's static native settings pointer to WriteConfigurationsToIniFile and returns
 * that call's boolean result.
 */
using Qualerex.Infra.Log;

namespace Qualerex.Infra.Util
{
    public partial class MUtil_GeneralSettings
    {
        static unsafe Util_GeneralSettings* util_general_settings;
        
        public static unsafe bool WriteConfigurationsToIniFileB()
        {
            return WriteConfigurationsToIniFile(util_general_settings);
        }
    }
}
