using System;
using System.Collections.Generic;

namespace Talredex
{
    /// <summary>
    /// Holds boolean flags parsed from the '&amp;' suffixes of an item Tag. A flag never set reads
    /// as false.
    /// </summary>
    public class WND_MpCoreBaseItemPrperties
    {
        private Dictionary<string, bool> m_coreProperties = new Dictionary<string, bool>();
        public WND_MpCoreBaseItemPrperties()
        {
        }
        protected internal string ParseTag(string tag) { return ParseTag(tag, null); }
        protected internal string ParseTag(string tag,  Dictionary<string,string>tagParsingParams)
        {
            string parsedTag = tag;
            if (tagParsingParams != null && tagParsingParams.Count > 0)
            {
                // The loop stops at an unmatched '@' or an unknown placeholder. A value that
                // contains its own placeholder would make it loop without end.
                while (parsedTag.Contains("@"))
                {
                    int startIndex = parsedTag.IndexOf('@');
                    string tmpTag = parsedTag.Substring(startIndex + 1);
                    int endIndex = tmpTag.IndexOf('@');

                    if (endIndex == -1)
                    {
                        Infra.Log.Debug(Infra.PackageID.WND, string.Format("Wrong Tag Fromat, encountered while trying to replace params in tag - {0}\n", tag));
                        break;
                    }
                    string foundParam = tmpTag.Substring(0, endIndex);
                    foundParam = "@" + foundParam;
                    foundParam += "@";

                    string valueForParam;
                    if (tagParsingParams.TryGetValue(foundParam, out valueForParam))
                    {
                        parsedTag = parsedTag.Replace(foundParam,valueForParam);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            // Processing core parameters
            if (tag != null)
            {
                // The flags are split from the substituted tag, so when flags are present the result
                // is arr[0] of the substituted tag.
                string[] arr = parsedTag.Split('&');
                if (arr.Length > 1)
                {
                    parsedTag = arr[0];
                    for (int i = 1; i < arr.Length; i++)
                    {
                        string key = arr[i];
                        SetProperty(key);
                    }
                }
            }
            return parsedTag;
        }
        public bool ForceHideWhenNoModel
        {
            get { return GetProperty("force.hide.without.model"); }
            // The hide and show flags exclude each other: once one is set true, the other can no
            // longer be set.
            set
            {
                bool v;
                if (m_coreProperties.TryGetValue("force.show.without.model", out v))
                {
                    if (v == false)
                        m_coreProperties["force.hide.without.model"] = value;
                }
                else
                {
                    m_coreProperties["force.hide.without.model"] = value;
                }
            }
        }

        public bool ForceShowWhenNoModel
        {
            get { return GetProperty("force.show.without.model"); }
            set
            {
                bool v;
                if (m_coreProperties.TryGetValue("force.hide.without.model", out v))
                {
                    if (v == false)
                        m_coreProperties["force.show.without.model"] = value;
                }
                else
                {
                    m_coreProperties["force.show.without.model"] = value;
                }
            }
        }

        /// <summary>
        /// Both model-visibility flags go through their property setters so the exclusion rule
        /// applies; any other name is simply recorded as true.
        /// </summary>
        public void SetProperty(string property)
        {
          
            if (property.Equals("force.hide.without.model"))
            {
                ForceHideWhenNoModel = true;
            }
            else if (property.Equals("force.show.without.model"))
            {
                ForceShowWhenNoModel = true;
            }
            else
            {
                m_coreProperties[property] = true;
            }

        }

        public void RemoveProperty(string property)
        {
            bool v;
            if (m_coreProperties.TryGetValue(property, out v))
            {
                m_coreProperties.Remove(property);
            }
        }

        public bool GetProperty(string property)
        {
            bool val;
            if (m_coreProperties.TryGetValue(property, out val))
            {
                return val;
            }
            else
                return false;
        }
    }
}
