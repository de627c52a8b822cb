using System;

namespace PMUI
{
    /// <summary>
    /// Fixed size list of sort rules, each a field name and a sort direction flag
    /// </summary>
    public class PMUI_SortRules
    {
        private Tuple<string, bool>[] rules;
        /// <summary>
        /// Ctor
        /// </summary>
        public PMUI_SortRules(int num)
        {
            // Every slot starts null until assigned, so readers must expect null entries; the
            // length is fixed for the object's life.
            rules = new Tuple<string, bool>[num];
        }
        /// <summary>
        /// Rule at the given position
        /// </summary>
        public Tuple<string, bool> this[int key]
        {
            // Out-of-range keys throw IndexOutOfRangeException; there is no growth.
            get { return rules[key]; }
            set { rules[key] = value; }
        }
        /// <summary>
        /// Number of rules
        /// </summary>
        public int Length
        {
            get { return rules.Length; }
        }
    }
}
