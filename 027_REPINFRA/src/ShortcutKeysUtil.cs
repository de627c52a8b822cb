using Qualerex.Infra;
using Qualerex.Infra.Log;
using REPINFRA;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace REPINFRA
{
    public class ShortcutKeysUtil
    {
        /// <summary>
        /// Nine options match the three ranges 1-9, NumPad1-NumPad9 and F1-F9.
        /// </summary>
        public static readonly int NUMBER_OF_SUPPORTED_FIELD_OPTIONS = 9;
        public static readonly string PERIOD = "Period";
        public static readonly string COMMA = "Comma";

        /// <summary>
        /// The displayed strings are also used for the reverse lookup in GetTypeFromDysplayedValue,
        /// so each must stay unique.
        /// </summary>
        private static Dictionary<FieldOptionShortcutType, string> TypeToDisplayedStringConvertor = new Dictionary<FieldOptionShortcutType, string>()
        {
            { FieldOptionShortcutType.Numbers, "1-9" },
            { FieldOptionShortcutType.Num_Pad, "NumPad1-NumPad9" },
            { FieldOptionShortcutType.F_Keys, "F1-F9" }
        };

        private static Dictionary<FieldOptionShortcutType, Keys> TypeToFirstKeyConvertor = new Dictionary<FieldOptionShortcutType, Keys>()
        {
            { FieldOptionShortcutType.Numbers, Keys.D1 },
            { FieldOptionShortcutType.Num_Pad, Keys.NumPad1 },
            { FieldOptionShortcutType.F_Keys, Keys.F1 }
        };

        /// <summary>
        /// Converts the given display name to its' corresponding keys combination.
        /// </summary>
        /// <param name="str">The display name.</param>
        /// <returns>The corresponding keys combination for the given display name.</returns>
        public static Keys ConvertStringToShortcutKeys(string str)
        {
            // Returned as None when every conversion attempt fails; errors are logged, not thrown.
            Keys keys = Keys.None;
            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Keys));

            // If current language is Hebrew then need to replace key shortcut's '.' With 'Period' and ',' With 'Comma'
            // so the conversion process will succeed 'and the shortcut's will not end with 'None'.
            if (str.EndsWith(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PERIOD")))
            {
                str = str.Replace(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PERIOD"), "OemPeriod");
            }
            else if (str.EndsWith(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_COMMA")))
            {
                str = str.Replace(LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_COMMA"), "Oemcomma");
            }

            try
            {
                keys = (Keys)converter.ConvertFromString(str);
            }
            catch (System.ArgumentException ex)
            {        
                // Instead of "Ctrl" we should use "Control" when converting it.
                if (str.Contains("Ctrl"))
                {
                    try
                    {
                        keys = (Keys)converter.ConvertFromString(str.Replace("Ctrl", "Control"));
                        Logger.CreateMessage(PkgID.REPINFRA).Warning("ConvertStringToShortcut conversion with string '{0}' Succeed only after converting 'Ctrl'->'Control':", str);
                    }
                    catch (System.Exception ex1)
                    {
                        Logger.CreateMessage(PkgID.REPINFRA).Error("ConvertStringToShortcut failed (using both 'Ctrl' and 'Control') for string '{0}':", ex1, str);
                        Logger.CreateMessage(PkgID.REPINFRA).Error("*** Original ArgumentException:", ex);
                    }
                }
                else
                {
                    Logger.CreateMessage(PkgID.REPINFRA).Error("ConvertStringToShortcut with string '{0}' failed due to an invalid argument:", ex, str);
                }
            }
            catch (System.Exception ex2)
            {
                Logger.CreateMessage(PkgID.REPINFRA).Error("ConvertStringToShortcut failed with string '{0}':", ex2, str);
            }

            return keys;
        }

        /// <summary>
        /// Converts the given Keys combination to its' corresponding string representation.
        /// </summary>
        /// <param name="keys">The keys Combination.</param>
        /// <returns>The corresponding string representation for the given keys Combination.</returns>
        public static string ConvertShortcutKeysToString(Keys keys)
        {
            // A failed conversion leaves the result as an empty string.
            KeysConverter keysConverter = new KeysConverter();
            string res = string.Empty;
            try
            {
                res = keysConverter.ConvertToString(keys);
            }
            catch (System.Exception ex)
            {
                Logger.CreateMessage(PkgID.REPINFRA).Error("ConvertShortcutKeysToString failed for keys '{0}':", ex, keys.ToString());
              
            }
           
            // When Shortcut Key contain only one key - we got result string as: "keyName+None".
            // Remove the redundant "+None" at the end before returning the final string.
            if (res.EndsWith("+None"))
            {
                res = res.Remove(res.Length - "+None".Length);
            }
            else if (res.EndsWith("OemPeriod"))
            {
                // Maps the key names back to the localized words, the inverse of the step in
                // ConvertStringToShortcutKeys.
                res = res.Replace("OemPeriod", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_PERIOD"));
            }
            else if (res.EndsWith("Oemcomma"))
            {
                res = res.Replace("Oemcomma", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_COMMA"));
            }

            return res;
        }

        /// <summary>
        /// Gets the corresponding display value for the FieldOptionShortcutType
        /// </summary>
        /// <param name="type"></param>
        /// <returns>The display string</returns>
        public static String GetDisplayedValues(FieldOptionShortcutType type)
        {
            // An unmapped type gives an empty string, and GetFirstKey gives Keys.None.
            String valueToDisplay = string.Empty;
            if (TypeToDisplayedStringConvertor.ContainsKey(type))
            {
                valueToDisplay = TypeToDisplayedStringConvertor[type];
            }
            return valueToDisplay;
        }

        /// <summary>
        /// Gets the corresponding first key for the FieldOptionShortcutType
        /// </summary>
        /// <param name="type"></param>
        /// <returns>The first key of the type</returns>
        public static Keys GetFirstKey(FieldOptionShortcutType type)
        {
            Keys firstKey = Keys.None;
            if (TypeToFirstKeyConvertor.ContainsKey(type))
            {
                firstKey = TypeToFirstKeyConvertor[type];
            }
            return firstKey;
        }

        /// <summary>
        /// Get the type of the field options from the displayed string
        /// </summary>
        /// <param name="desplayedValue"></param>
        /// <returns></returns>
        public static FieldOptionShortcutType GetTypeFromDysplayedValue(String desplayedValue)
        {
            // Undefined when no display string matches exactly.
            FieldOptionShortcutType result = FieldOptionShortcutType.Undefined;

            foreach (var item in TypeToDisplayedStringConvertor)
            {
                if (desplayedValue == item.Value)
                {
                    result = item.Key;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Matching is a case-sensitive substring test, so "F1" also removes shortcuts containing
        /// "F10"; a null array throws.
        /// </summary>
        public static string[] removeShortcutsWithKeyName(string keyName, string[] shortcuts)
        {
            List<string> shortcutsList = new List<string>();
            foreach (string shortcut in shortcuts)
            {
                // Check if shortcut string contains the key snippet.
                if (!shortcut.Contains(keyName))
                {
                    shortcutsList.Add(shortcut);
                }
            }
            return shortcutsList.ToArray();
        }
    }
}
