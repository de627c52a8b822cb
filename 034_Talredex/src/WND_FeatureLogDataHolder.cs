using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


namespace Talredex
{
    public class WND_FeatureLogDataHolder
    {
        static Dictionary<String, String> m_dictTags;
		static string m_strOut;
        static bool m_isOutputValid;
        /// <summary>
        /// Private constructor runs once via the static instance, initializing the shared static
        /// state used by the static methods.
        /// </summary>
        private WND_FeatureLogDataHolder()
        {
            m_dictTags = new Dictionary<string, string>();
            m_strOut = "";
            m_isOutputValid = true;
        }
        static readonly WND_FeatureLogDataHolder instance = new WND_FeatureLogDataHolder();

        public static WND_FeatureLogDataHolder Instance
        {
            get { return instance; }
        }
        public static void ResetTags()
        {
            m_dictTags.Clear();
            m_isOutputValid = true;
        }
        public static void SetTag(String tag_name, String value)
        {
            m_dictTags[tag_name] = value;
            // Marks the cached JSON stale so the next PrintDataAsJSON rebuilds it; ResetTags marks
            // it valid, so printing after a reset returns the last built output.
            m_isOutputValid = false;
        }
        private static string escape_json(string s)
        {
            if (s == null) return "";
            StringBuilder b = new StringBuilder();
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': b.Append("\\\""); break;
                    case '\\': b.Append("\\\\"); break;
                    case '\n': b.Append("\\n"); break;
                    case '\r': b.Append("\\r"); break;
                    case '\t': b.Append("\\t"); break;
                    default:
                        if (c < 0x20) b.Append("\\u" + ((int)c).ToString("x4"));
                        else b.Append(c);
                        break;
                }
            }
            return b.ToString();
        }
        static void build_output()
        {
            StringBuilder sb = new StringBuilder("{ ");
            sb.Append("\"user_details\": { ");
            // Requires the username, user_group and session_counter tags; a missing one throws
            // KeyNotFoundException. Values are escaped as JSON strings.
            sb.Append("\"username\": \"" + escape_json(m_dictTags["username"]) + "\", ");
            sb.Append("\"user_group\": \"" + escape_json(m_dictTags["user_group"]) + "\" }, ");
            sb.Append("\"session_counter\": \"" + escape_json(m_dictTags["session_counter"]) + "\", ");
            sb.Append("\"study_details\": { ");
            bool is_first = true;
            // All other tags go under study_details in dictionary enumeration order,
            // comma-separated; with none the object is "{  }".
            foreach (KeyValuePair<String, String> entry in m_dictTags)
            {
                if (entry.Key == "username" || entry.Key == "user_group" || entry.Key == "session_counter")
                    continue;
                if (!is_first)
                {
                    sb.Append(", ");
                }
                sb.Append("\"" + escape_json(entry.Key) + "\": \"" + escape_json(entry.Value) + "\"");
                is_first = false;
            }
            sb.Append(" } }");
            m_strOut = sb.ToString();
            m_isOutputValid = true;
        }
        public static string PrintDataAsJSON()
        {
            if(!m_isOutputValid)
            {
                build_output();
            }
            return m_strOut;
        }
    }
}
