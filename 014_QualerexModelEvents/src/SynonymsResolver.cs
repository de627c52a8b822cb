using System;
using System.Collections.Generic;
using Qualerex.Infra.Log;
using Qualerex.Common.Utils.CFG;
using Qualerex.Common.Utils.Helpers;
using System.Text.RegularExpressions;
using Qualerex.Common.Utils;
using System.Linq;

namespace Qualerex.Model.Events
{
    /// <summary>
    /// Maps key synonyms, compared case-insensitively, to the standard IdentifierType and FieldType
    /// names.
    /// </summary>
    public static class SynonymsResolver
    {
        #region Fields

        private static Dictionary<string, string> StandardsBySynonyms = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private static HashSet<string> NonStandardKeys = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        #endregion // Fields


        /// <summary>
        /// Both enums are mapped into one table, so a name shared by both maps to whichever was
        /// added first.
        /// </summary>
        public static void LoadSynonymsConfig()
        {
            MapEnum(typeof(IdentifierType));
            MapEnum(typeof(FieldType));
        }

        private static void MapEnum(Type type)
        {
            // Finds inner capital runs in a PascalCase name so a space or underscore can go before
            // them, e.g. StudySiteId to "Study Site Id" and "Study_Site_Id".
            const string CAMEL_REGEX = @"(\B[A-Z]+?(?=[A-Z][^A-Z])|\B[A-Z]+?(?=[^A-Z]))";

            var keys = Enum.GetValues(type).Cast<Enum>().Select(e => e.ToString().ToLower()).ToList();
            // Looks up configured synonyms by the lower-case enum name; each value is a
            // comma-separated list.
            var synonyms = Configuration.Instance.GetLocalValues<string>(@"applications\events\synonyms", keys, null);

            foreach (Enum enumValue in Enum.GetValues(type))
            {
                var key = enumValue.ToString();

                // Built-in forms do not overwrite, so a name keeps its first mapping.
                AddSynonymFixed(key, key, false);
                AddSynonymFixed(Regex.Replace(key, CAMEL_REGEX, " $1"), key, false);
                AddSynonymFixed(Regex.Replace(key, CAMEL_REGEX, "_$1"), key, false);

                var possibleSynonyms = synonyms[key.ToLower()];
                if (!String.IsNullOrEmpty(possibleSynonyms))
                    foreach (var synonym in possibleSynonyms.Split(','))
                    {
                        // Configured synonyms do overwrite, in each spacing variant, so config
                        // wins over built-in forms.
                        AddSynonymFixed(synonym, key, true);
                        AddSynonymFixed(synonym.Replace("_", " "), key, true);
                        AddSynonymFixed(synonym.Replace(" ", "_"), key, true);
                        AddSynonymFixed(synonym.Replace("_", ""), key, true);
                        AddSynonymFixed(synonym.Replace(" ", ""), key, true);
                    }
            }
        }

        private static void AddSynonymFixed(string synonym, string key, bool isOverride)
        {
            // A space-separated "tamar " form is never stored itself.
            if (!synonym.ToLower().StartsWith("tamar "))
                AddSynonymSimple(synonym, key, isOverride);

            // A "tamar_" prefix also maps its bare form, and any name without spaces also gets a
            // "tamar_" form; 6 is the length of "tamar_".
            if (synonym.ToLower().StartsWith("tamar_"))
                AddSynonymSimple(synonym.Substring(6), key, isOverride);
            else if (!synonym.Contains(' '))
                AddSynonymSimple("tamar_" + synonym, key, isOverride);
        }

        private static void AddSynonymSimple(string synonym, string key, bool isOverride)
        {
            lock (StandardsBySynonyms)
                if (isOverride)
                    StandardsBySynonyms.AddOverride(synonym, key);
                else
                    StandardsBySynonyms.AddTolerant(synonym, key);
        }

        /// <summary>
        /// Exact match first. Otherwise, for a dotted key, the part after the last dot is resolved,
        /// e.g. "a.BodyPart" gives BodyPart.
        /// </summary>
        internal static string TryGetStandard(string key, bool warning)
        {
            lock (StandardsBySynonyms)
                if (StandardsBySynonyms.ContainsKey(key))
                    return StandardsBySynonyms[key];
            if (key.Contains('.'))
            {
                var suffix = key.Split('.').Last();
                var standard = TryGetStandard(suffix, warning);
                lock (StandardsBySynonyms)
                {
                    if (suffix != standard || StandardsBySynonyms.ContainsKey(suffix))
                    {
                        // Caches both the suffix and the full dotted key so later lookups hit
                        // directly; the same lock guards every lookup and write here.
                        StandardsBySynonyms.AddTolerant(suffix, standard);
                        StandardsBySynonyms.AddTolerant(key, standard);
                        return standard;
                    }
                }
            }

            // Each unknown key is logged once; the check under the lock keeps concurrent callers
            // from logging it twice.
            if (warning)
                lock (NonStandardKeys)
                    if (!NonStandardKeys.Contains(key))
                    {
                        Logger.CreateMessage(PkgID.ANALYTICS).Warning("{0} is not a standard event key nor synonym", key);
                        NonStandardKeys.Add(key);
                    }
            // An unknown key is returned unchanged.
            return key;
        }
    }
}
