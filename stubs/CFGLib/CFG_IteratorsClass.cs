// Stand-in for the viewer's CFGLib CFG_IteratorsClass: walks, in order, the subtrees (InitTreeIterator) or the
// values (InitValueIterator) of a tree whose name is the given name, alone or followed by a number
// ("word" walks word, word1, word2, ...; "synonym" walks synonym0001, ...).
using System;
using System.Collections.Generic;

namespace CFGLib
{
    public class CFG_IteratorsClass : CFG_Iterators
    {
        readonly List<CFG_ITree> m_trees = new List<CFG_ITree>();
        readonly List<string> m_values = new List<string>();
        int m_pos;
        bool m_onTrees;

        static bool Matches(string key, string name)
        {
            if (key == null || name == null || !key.StartsWith(name, StringComparison.OrdinalIgnoreCase))
                return false;
            for (int i = name.Length; i < key.Length; i++)
                if (!char.IsDigit(key[i]))
                    return false;
            return true;
        }

        public void InitTreeIterator(CFG_ITree tree, string name)
        {
            m_trees.Clear();
            m_values.Clear();
            m_pos = 0;
            m_onTrees = true;
            if (tree == null)
                return;
            int n = tree.get_SubTreeNum(string.Empty);
            for (int i = 0; i < n; i++)
            {
                CFG_ITree t = tree.get_SubTrees(string.Empty, i);
                if (t != null && Matches(t.KeyName, name))
                    m_trees.Add(t);
            }
        }

        public void InitValueIterator(CFG_ITree tree, string name)
        {
            m_trees.Clear();
            m_values.Clear();
            m_pos = 0;
            m_onTrees = false;
            if (tree == null)
                return;
            int n = tree.get_ValueNum(string.Empty);
            for (int i = 0; i < n; i++)
                if (Matches(tree.get_ValuesName(string.Empty, i), name))
                    m_values.Add(tree.get_Values(string.Empty, i));
        }

        public int IsValid()
        {
            return m_pos < (m_onTrees ? m_trees.Count : m_values.Count) ? 1 : 0;
        }

        public void NextVal()
        {
            m_pos++;
        }

        public CFG_ITree ValueTree
        {
            get { return m_onTrees && m_pos < m_trees.Count ? m_trees[m_pos] : null; }
        }

        public string ValueStr
        {
            get { return !m_onTrees && m_pos < m_values.Count ? m_values[m_pos] : null; }
        }
    }
}
