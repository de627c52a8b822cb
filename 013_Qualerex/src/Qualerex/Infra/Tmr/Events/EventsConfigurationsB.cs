/*
 * Exposes static settings queries: two boolean checks return Module1 results unchanged, and
 * GetValue(key) delegates to a two-argument overload.
 */
namespace Qualerex.Infra.Tmr.Events
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class EventsConfigurationsB
    {
        /// <summary>
        /// U1 marshals the result as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool GetIsEnabled()
        {
            return Module1.ir();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool VerifySettingsFileExists()
        {
            return Module1.iy();
        }

        /// <summary>
        /// Passes an empty string as the second argument of the two-argument overload.
        /// </summary>
        public static string GetValue(string key) => 
            GetValue(key, "");
    }
}
