using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REPINFRA;

namespace REPINFRA
{
    /// <summary>
    ///   A class that wraps a select sub tree from the CFG.
    ///   Provides type safe access methods
    /// </summary>
    public class CFG_SubTreeValues_Wrapper : Dictionary<string, string>
    {
        /// <summary>
        ///   Gets value by name. If exist, the value is returned. Otherwise, the defaultValue is returned
        /// </summary>
        /// <param name="name"> Name of value to retrieve</param>
        /// <param name="defaultValue"> value to return if the name is not found</param>
        /// <returns> A tree value</returns>
        public string GetValue(string name, string defaultValue)
        {
            string value = string.Empty;

            // A key that is present but mapped to null returns null, not the default; the default
            // applies only when the key is absent.
            if (TryGetValue(name, out value))
            {
                return value;
            }

            return defaultValue;
        }

        /// <summary>
        ///   Gets value by name. If exist, the value is returned, casted to int. Otherwise, the defaultValue is returned
        /// </summary>
        /// <param name="name"> Name of value to retrieve</param>
        /// <param name="defaultValue"> value to return if the name is not found</param>
        /// <returns> A tree value</returns>
        public int GetIntegerValue(string name, int defaultValue)
        {
            string value = string.Empty;

            // Only a missing key yields the default; a present value that is not a whole number
            // makes Convert.ToInt32 throw FormatException, and one beyond the int range throws
            // OverflowException. A null value converts to 0.
            if (TryGetValue(name, out value))
            {
                return Convert.ToInt32(value);
            }

            return defaultValue;
        }

        public double GetDoubleValue(string name, double defaultValue)
        {
            string value = string.Empty;

            if (TryGetValue(name, out value))
            {
                return Convert.ToDouble(value);
            }

            return defaultValue;
        }

        /// <summary>
        ///   Merges two trees. The output tree will contain all key and values from the base tree, and all key and values from the update tree that do not exist in the base
        /// </summary>
        /// <param name="baseTreeValues"> The base tree</param>
        /// <param name="updateTreeValues"> The "update" tree</param>
        /// <returns> The merged tree</returns>
        public static CFG_SubTreeValues_Wrapper MergeTreeValues(CFG_SubTreeValues_Wrapper baseTreeValues, CFG_SubTreeValues_Wrapper updateTreeValues)
        {
            foreach (string updateKey in updateTreeValues.Keys)
            {
                // Dictionary keys cannot be null, so only the empty-key test below filters
                // anything.
                if (updateKey != null)
                {
                    if (updateKey != string.Empty && !baseTreeValues.ContainsKey(updateKey))
                    {
                        baseTreeValues.Add(updateKey, updateTreeValues[updateKey]);
                    }
                }
            }

            return baseTreeValues;
        }
    }
}
