/*
 * Helpers that read typed values out of a SessionContext, falling back to a default when a value
 * is missing or does not parse.
 */
using System;

namespace PACS.SessionManager.Common.Extensions
{
    public static class SessionContextExtensions
    {
        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case; null or any other text
        /// returns defaultValue. IsUrlParams follows the same rule for UrlParams.
        /// </summary>
        public static bool IsUrlActivation(this SessionContext context, bool defaultValue = false)
        {
            if (bool.TryParse(context.UrlActivation, out bool output))
            {
                return output;
            }
            return defaultValue;
        }

        public static bool IsUrlParams(this SessionContext context, bool defaultValue = false)
        {
            if (bool.TryParse(context.UrlParams, out bool output))
            {
                return output;
            }
            return defaultValue;
        }

        /// <summary>
        /// Formats the context entries with the "&amp;{0}={1}" pattern, for example
        /// "&amp;key=value" for each entry.
        /// </summary>
        public static string ToViewerUAParams(this SessionContext context)
        {
            return context.ToString("&{0}={1}");
        }

        /// <summary>
        /// Takes api_version out of the context with TryRemove, falling back to defaultValue when
        /// the context is null or has no such entry. "2.1" parses to version 2.1, while text that
        /// is not a version gives Types.BaseApiVersion instead of defaultValue.
        /// </summary>
        public static Version GetApiVersion(SessionContext context, string defaultValue)
        {
            string apiVersion = context != null  && context.TryRemove("api_version", out apiVersion) ?
                apiVersion : defaultValue;

            return Version.TryParse(apiVersion, out Version v) ? v : Types.BaseApiVersion;
        }
    }
}
