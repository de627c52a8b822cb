/*
 * Maps sex codes in DICOM form (M, F, O and the empty string) to display text and back, through
 * one shared instance built by the static constructor. The private constructor fills a
 * case-insensitive dictionary once, asking TextFormatUtilWrapper for each code's display text.
 * After that, the lookup methods and array properties only read the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CFGLib;
using Infra;

namespace REPCORE
{
    public class GenderHelper
    {
        private static readonly GenderHelper m_instance;

        private Dictionary<String, String> m_dict;
        /// <summary>
        /// Static but assigned in the instance constructor; GetDicomValue reuses it so that
        /// matching display text ignores case, just as the dictionary keys do.
        /// </summary>
        private static StringComparer m_comperer;

        static GenderHelper()
        {
            m_instance = new GenderHelper();
        }

        private String m_sOther = "O";
        private String m_sMale = "M";
        private String m_sFemale = "F";
        private String m_sEmpty = String.Empty;

        private GenderHelper()
        {
            m_comperer = StringComparer.OrdinalIgnoreCase;
            m_dict = new Dictionary<String, String>(m_comperer);

            
            new CFG_CFGClass();
            m_dict.Add(m_sMale,  TextFormatUtilWrapper.GetSexDisplayValue(m_sMale));
            m_dict.Add(m_sFemale,TextFormatUtilWrapper.GetSexDisplayValue(m_sFemale));
            m_dict.Add(m_sOther, TextFormatUtilWrapper.GetSexDisplayValue(m_sOther));
            m_dict.Add(m_sEmpty, TextFormatUtilWrapper.GetSexDisplayValue(m_sEmpty));
            
        }

        /// <summary>
        /// Looks up the code ignoring case, so "m" gives the same text as "M"; null or an unknown
        /// code yields the empty string rather than throwing.
        /// </summary>
        public String GetDisplayValue(String dicomValue)
        {
            String dispalyValue = String.Empty;

            if (dicomValue != null && m_dict.ContainsKey(dicomValue))
            {
                dispalyValue = m_dict[dicomValue];
            }

            return dispalyValue;
        }
        
        /// <summary>
        /// Scans every pair instead of stopping at the first hit, so if two codes share a display
        /// text the one enumerated last is returned; null, empty or unmatched input gives the empty
        /// string.
        /// </summary>
        public String GetDicomValue(String displayValue)
        {
            String dicomValue = String.Empty;

            if (!String.IsNullOrEmpty(displayValue))
            {
                foreach (KeyValuePair<String, String> pair in m_dict)
                {
                    if (m_comperer.Equals(pair.Value, displayValue))
                    {
                        dicomValue = pair.Key;
                    }
                }
            }

            return dicomValue;
        }

        public static GenderHelper Instance
        {
            get { return m_instance; }
        }

        public String[] DisplayValuesArray
        {
            get { return m_dict.Values.ToArray(); }
        }

        /// <summary>
        /// Keys and Values of one dictionary enumerate in matching order, so index i here pairs
        /// with index i of DisplayValuesArray.
        /// </summary>
        public String[] DicomValuesArray
        {
            get { return m_dict.Keys.ToArray(); }
        }
    }
}
