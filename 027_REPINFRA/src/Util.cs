/*
 * Independent static string conversions with no shared state. They cut a user ID at its first "@",
 * convert recognizer types and dictation states to and from lowercase names, and build a color
 * from a name, an HTML "#" value or eight hex digits, with a named fallback.
 */
using System;
using System.Drawing;
namespace REPINFRA
{
    public class Util
    {
        /// <summary>
        /// Keeps the text before the first "@", so "abc@host" gives "abc". An ID without "@" is
        /// returned unchanged, and null is logged and becomes an empty string.
        /// </summary>
        public static string UserID2UserName(string sUserID)
        {
            if (sUserID == null)
            {
                Infra.Log.Notice(Infra.PackageID.REPINFRA, "UserID2UserName recieved a null string");
                return string.Empty;
            }
            string separator = "@";
            int index = sUserID.IndexOf(separator);
            if (index == -1)
                return sUserID;
            return sUserID.Substring(0, index);
        }
        /// <summary>
        /// The five lowercase names map directly. Anything else goes to a case-insensitive
        /// Enum.Parse, so "DictationOnly" also works, while unknown text or null is logged and
        /// gives RecognizerType.None.
        /// </summary>
        public static RecognizerType TextToRecognizerType(string s)
        {
            switch (s)
            {
                case "dictation":
                    return RecognizerType.Dictation;
                case "command":
                    return RecognizerType.Command;
                case "spelling":
                    return RecognizerType.Spelling;
                case "dictation_only":
                    return RecognizerType.DictationOnly;
                case "correction":
                    return RecognizerType.Correction;
            }
            try
            {
                return (RecognizerType)Enum.Parse(typeof(RecognizerType), s, true);
            }
            catch (Exception ex)
            {
                Infra.Log.Error(Infra.PackageID.REPINFRA, "Failed to parse " + s, ex);
                return RecognizerType.None;
            }
        }
        /// <summary>
        /// Inverse of TextToRecognizerType. Values outside the five named cases are written as
        /// their lowercased enum name, which the case-insensitive parse there reads back.
        /// </summary>
        public static string RecognizerTypeToText(RecognizerType type)
        {
            switch (type)
            {
                case RecognizerType.Dictation:
                    return "dictation";
                case RecognizerType.Command:
                    return "command";
                case RecognizerType.Spelling:
                    return "spelling";
                case RecognizerType.DictationOnly:
                    return "dictation_only";
                case RecognizerType.Correction:
                    return "correction";
                default:
                    return type.ToString().ToLower();
            }
        }
        /// <summary>
        /// Matches exact lowercase names only. "Idle", null, and the standby states, which have no
        /// text form here, all give Undefined.
        /// </summary>
        public static DictationState TextToDictationState(string s)
        {
            switch (s)
            {
                case "uninitialized":
                    return DictationState.Uninitialized;
                case "initialized":
                    return DictationState.Initialized;
                case "idle":
                    return DictationState.Idle;
                case "stopping":
                    return DictationState.Stopping;
                case "recording":
                    return DictationState.Recording;
                case "playing":
                    return DictationState.Playing;
                case "winding":
                    return DictationState.Winding;
                default:
                    return DictationState.Undefined;
            }
        }
        /// <summary>
        /// Undefined, RecordStandby and CommandStandby all come out as "default", which
        /// TextToDictationState turns into Undefined, so the standby states do not survive a round
        /// trip.
        /// </summary>
        public static string DictationStateToText(DictationState state)
        {
            switch (state)
            {
                case DictationState.Uninitialized:
                    return "uninitialized";
                case DictationState.Initialized:
                    return "initialized";
                case DictationState.Idle:
                    return "idle";
                case DictationState.Stopping:
                    return "stopping";
                case DictationState.Recording:
                    return "recording";
                case DictationState.Playing:
                    return "playing";
                case DictationState.Winding:
                    return "winding";
                default:
                    return "default";
            }
        }
        /// <summary>
        /// Tries a known color name, then an HTML "#" value, then eight hex digits. Color.FromName
        /// gives an ARGB of zero for an unknown name, and that zero is how each failed step is
        /// detected. Null or empty text goes straight to sDefault.
        /// </summary>
        public static Color CreateColorFromString(string sColor, string sDefault)
        {
            Color color;
            if (sColor == null || sColor == string.Empty)
                color = Color.FromName(sDefault);
            else
            {
                //Test to see if its a known color 'Maroon' for example
                color = Color.FromName(sColor);
                // "#RRGGBB" is the HTML form that the editor configuration uses.
                if (color.ToArgb() == 0 && sColor.StartsWith("#"))
                    color = ColorTranslator.FromHtml(sColor);
                // Update so color calculation would not bother with known colors
                if (color.ToArgb() == 0)
                {
                    // Reads the text as AARRGGBB, so "80FF0000" gives alpha 128, red 255, green 0
                    // and blue 0. Fewer than eight characters make Substring throw, non-hex digits
                    // make Convert throw, and an all-zero result falls back to sDefault.
                    int a = Convert.ToInt32(sColor.Substring(0, 2), 16);
                    int r = Convert.ToInt32(sColor.Substring(2, 2), 16);
                    int g = Convert.ToInt32(sColor.Substring(4, 2), 16);
                    int b = Convert.ToInt32(sColor.Substring(6, 2), 16);
                    color = Color.FromArgb(Convert.ToInt32(a), Convert.ToInt32(r), Convert.ToInt32(g), Convert.ToInt32(b));
                    if (color.ToArgb() == 0)
                        color = Color.FromName(sDefault);
                }
            }
            return color;
        }
    }
}
