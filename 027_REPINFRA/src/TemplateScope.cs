using System;
using Infra;

namespace REPINFRA
{
    /// <summary>
    /// Exception thrown when an operation that should be invoked on report
    /// template fails. Instance of this class will never be used explicitly,
    /// but it will be passed to exception subscribers that provide additional
    /// information regarding the error.
    /// </summary>
    public class TemplateException : ApplicationException
    {
        public TemplateException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Helper class for making conversions between TemplateScope and 
    /// string values.
    /// </summary>
    public class TemplateScopeHelper
    {
        public static string ToString(TemplateScope scope)
        {
            return scope.ToString();
        }

        /// <summary>
        /// Maps a scope to the configuration key of its level; any value not listed falls back to
        /// "system".
        /// </summary>
        public static string ToCFGKey(TemplateScope scope)
        {
            switch (scope)
            {
                case TemplateScope.User:
                    return "users";
                case TemplateScope.Group:
                    return "groups";
                case TemplateScope.System:
                    return "system";
                case TemplateScope.Default:
                    return "default";
                default:
                    return "system";
            }
        }

        /// <summary>
        /// Parses a scope name, ignoring case. An empty or unparsable string yields System; a parse
        /// failure is logged, not thrown.
        /// </summary>
        public static TemplateScope FromString(string sScope)
        {
            TemplateScope scope = TemplateScope.System;
            // Empty input skips parsing, so nothing is logged for it.
            if (String.Empty != sScope)
            {
                try
                {
                    scope = (TemplateScope)Enum.Parse(typeof(TemplateScope), sScope, true);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.CLINICAL_SPEECH, "TemplateScope.FromString() cannot parse string: " + sScope, e);
                }
            }
            return scope;
        }
    }

    /// <summary>
    ///  Helper class for making converstions between TemplateType and string
    /// </summary>
    public class TemplateTypeHelper
    {
        /// <summary>
        /// Lower-cased so stored values match, since FromString parses ignoring case.
        /// </summary>
        public static string ToString(TemplateType type)
        {
            return type.ToString().ToLower();
        }

        /// <summary>
        /// Parses a type name, ignoring case; empty or unparsable input yields Specific, and a
        /// failure is only logged.
        /// </summary>
        public static TemplateType FromString(string s)
        {
            TemplateType type = TemplateType.Specific;
            if (string.Empty != s)
            {
                try
                {
                    type = (TemplateType)Enum.Parse(typeof(TemplateType), s, true);
                }
                catch (Exception e)
                {
                    Log.Error(PackageID.CLINICAL_SPEECH, "TemplateType.FromString() cannot parse string: " + s, e);
                }
            }
            return type;
        }
    }
    
}
