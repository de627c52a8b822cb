// Stand-in for the viewer's UTL2Lib type library: the context interface and its creatable class.
// The context is the viewer's process-wide store of named values and lists; the list "all_mp" holds
// the running viewer sessions (this one).
using System.Collections.Generic;

namespace UTL2Lib
{
    public interface UTL2_IContext
    {
        string GetStrValue(string sName);
        void SetStrValue(string sName, string sValue);
        int ListSize(string sListName);
    }

    public class UTL2_ContextClass : UTL2_IContext
    {
        private static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();
        private static readonly Dictionary<string, List<string>> s_lists = new Dictionary<string, List<string>>
        {
            { "all_mp", new List<string> { "mediprime" } },
        };

        public string GetStrValue(string sName)
        {
            lock (s_values)
            {
                string v;
                return s_values.TryGetValue(sName ?? "", out v) ? v : "";
            }
        }

        public void SetStrValue(string sName, string sValue)
        {
            lock (s_values)
                s_values[sName ?? ""] = sValue ?? "";
        }

        public int ListSize(string sListName)
        {
            lock (s_lists)
            {
                List<string> l;
                return s_lists.TryGetValue(sListName ?? "", out l) ? l.Count : 0;
            }
        }
    }
}
