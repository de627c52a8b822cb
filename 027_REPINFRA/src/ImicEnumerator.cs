/*
 * Converts between the supported device models and their lower-case configuration names, and
 * classifies each model as a microphone or a foot pedal. ToType and FromType are inverse switches,
 * so a name read back from storage maps to the same enum value it was written from. Unknown names
 * fall back to UNKNOWN, and unknown values to "unknown". The two list methods walk the enum to
 * build the name lists returned to callers.
 */
using System;
using System.Collections.Generic;

namespace REPINFRA
{
    /// <summary>
    /// UNKNOWN is 0, so a default-initialized value reads as no known device.
    /// </summary>
    public enum enMicrophoneType
    {
        UNKNOWN = 0,
        ZENTEVIK_SPEECH_MIKE,
        ZENTEVIK_SPEECH_MIKE_CLASSIC,
        ZENTEVIK_FOOT_PEDAL,
        NUANCE_POWERMIC_II,
        DragonBuiltIn,
        GrundigFootControl
    };


    public class MicrophoneTypeHelper
    {
        /// <summary>
        /// Matching is exact and case-sensitive: "Nuance PowerMic II" does not match and returns
        /// UNKNOWN, as does an empty string.
        /// </summary>
        public static enMicrophoneType ToType(string s)
        {
            switch (s)
            {
                case "zentevik speech-mike":
                    return enMicrophoneType.ZENTEVIK_SPEECH_MIKE;
                case "zentevik speech-mike classic":
                    return enMicrophoneType.ZENTEVIK_SPEECH_MIKE_CLASSIC;
                case "zentevik foot pedal":
                    return enMicrophoneType.ZENTEVIK_FOOT_PEDAL;
                case "nuance powermic ii":
                    return enMicrophoneType.NUANCE_POWERMIC_II;
                case "dragon built-in":
                    return enMicrophoneType.DragonBuiltIn;
                case "grundig foot control":
                    return enMicrophoneType.GrundigFootControl;
                default:
                    return enMicrophoneType.UNKNOWN;
            }
        }

        /// <summary>
        /// UNKNOWN and any value outside the listed cases give "unknown", which ToType in turn maps
        /// back to UNKNOWN.
        /// </summary>
        public static string FromType(enMicrophoneType type)
        {
            switch (type)
            {
                case enMicrophoneType.ZENTEVIK_SPEECH_MIKE:
                    return "zentevik speech-mike";
                case enMicrophoneType.ZENTEVIK_SPEECH_MIKE_CLASSIC:
                    return "zentevik speech-mike classic";
                case enMicrophoneType.ZENTEVIK_FOOT_PEDAL:
                    return "zentevik foot pedal";
                case enMicrophoneType.NUANCE_POWERMIC_II:
                    return "nuance powermic ii";
                case enMicrophoneType.DragonBuiltIn:
                    return "dragon built-in";
                case enMicrophoneType.GrundigFootControl:
                    return "grundig foot control";
                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// True only for the two speech-mike models and the PowerMic; the foot pedal, the built-in
        /// and Grundig types, and UNKNOWN all give false.
        /// </summary>
        public static bool IsMicrophone(enMicrophoneType type)
        {
            switch (type)
            {
                case enMicrophoneType.ZENTEVIK_SPEECH_MIKE:
                    return true;
                case enMicrophoneType.ZENTEVIK_SPEECH_MIKE_CLASSIC:
                    return true;
                case enMicrophoneType.ZENTEVIK_FOOT_PEDAL:
                    return false;
                case enMicrophoneType.NUANCE_POWERMIC_II:
                    return true;
                case enMicrophoneType.UNKNOWN:
                    return false;
                default:
                    return false;

            }
        }

        /// <summary>
        /// Only ZENTEVIK_FOOT_PEDAL gives true; every other value gives false.
        /// </summary>
        public static bool IsFootPedal(enMicrophoneType type)
        {
            switch (type)
            {
                case enMicrophoneType.ZENTEVIK_SPEECH_MIKE:
                    return false;
                case enMicrophoneType.ZENTEVIK_FOOT_PEDAL:
                    return true;
                case enMicrophoneType.NUANCE_POWERMIC_II:
                    return false;
                case enMicrophoneType.UNKNOWN:
                    return false;
                default:
                    return false;

            }
        }
        /// <summary>
        /// Enum.GetValues returns values in ascending numeric order, so names come out in
        /// declaration order; every type but UNKNOWN is listed, pedals included.
        /// </summary>
        public static string [] GetMicrophoneTypes()
        {
            List<string> res = new List<string>();
            foreach (enMicrophoneType t in Enum.GetValues(typeof(enMicrophoneType)))
                {
                    if (t != enMicrophoneType.UNKNOWN)
                    {
                        res.Add(MicrophoneTypeHelper.FromType(t));
                    }
                }
            return res.ToArray();
        }
        /// <summary>
        /// With the present IsFootPedal this yields just "zentevik foot pedal".
        /// </summary>
        public static string[] GetFootPedalTypes()
        {
            List<string> res = new List<string>();
            foreach (enMicrophoneType t in Enum.GetValues(typeof(enMicrophoneType)))
            {
                if (IsFootPedal(t))
                {
                    res.Add(MicrophoneTypeHelper.FromType(t));
                }
            }
            return res.ToArray();
        }

    }

}
