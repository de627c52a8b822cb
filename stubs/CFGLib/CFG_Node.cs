// Stand-in for the node of the viewer's configuration tree (CFGLib): a key with ordered named values and
// ordered named subtrees. Names are compared without regard to case; paths join names with '\'.
using System;
using System.Collections.Generic;

namespace CFGLib
{
    public sealed class CFG_Node
    {
        public string Name;
        public readonly List<KeyValuePair<string, string>> Values = new List<KeyValuePair<string, string>>();
        public readonly List<CFG_Node> SubTrees = new List<CFG_Node>();

        public CFG_Node(string name)
        {
            Name = name ?? string.Empty;
        }

        public static string[] SplitPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return new string[0];
            return path.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string JoinPath(string a, string b)
        {
            if (string.IsNullOrEmpty(a)) return b ?? string.Empty;
            if (string.IsNullOrEmpty(b)) return a;
            return a.TrimEnd('\\') + "\\" + b.TrimStart('\\');
        }

        public CFG_Node Child(string name)
        {
            foreach (CFG_Node n in SubTrees)
                if (string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase))
                    return n;
            return null;
        }

        /// <summary>The subtree at path ("" is this node), or null.</summary>
        public CFG_Node Find(string path)
        {
            CFG_Node n = this;
            foreach (string c in SplitPath(path))
            {
                n = n.Child(c);
                if (n == null)
                    return null;
            }
            return n;
        }

        /// <summary>The subtree at path, made with its missing keys.</summary>
        public CFG_Node Ensure(string path)
        {
            CFG_Node n = this;
            foreach (string c in SplitPath(path))
            {
                CFG_Node next = n.Child(c);
                if (next == null)
                {
                    next = new CFG_Node(c);
                    n.SubTrees.Add(next);
                }
                n = next;
            }
            return n;
        }

        static void SplitLeaf(string path, out string parent, out string leaf)
        {
            string[] parts = SplitPath(path);
            leaf = parts.Length == 0 ? string.Empty : parts[parts.Length - 1];
            parent = parts.Length <= 1 ? string.Empty : string.Join("\\", parts, 0, parts.Length - 1);
        }

        int ValueIndex(string name)
        {
            for (int i = 0; i < Values.Count; i++)
                if (string.Equals(Values[i].Key, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        /// <summary>The value at path (subtree path and value name), or null when absent.</summary>
        public string GetValue(string path)
        {
            SplitLeaf(path, out string parent, out string leaf);
            CFG_Node n = Find(parent);
            if (n == null)
                return null;
            int i = n.ValueIndex(leaf);
            return i < 0 ? null : n.Values[i].Value;
        }

        public void SetValue(string path, string value)
        {
            SplitLeaf(path, out string parent, out string leaf);
            CFG_Node n = Ensure(parent);
            int i = n.ValueIndex(leaf);
            var kv = new KeyValuePair<string, string>(i < 0 ? leaf : n.Values[i].Key, value ?? string.Empty);
            if (i < 0)
                n.Values.Add(kv);
            else
                n.Values[i] = kv;
        }

        public bool DeleteValue(string path)
        {
            SplitLeaf(path, out string parent, out string leaf);
            CFG_Node n = Find(parent);
            int i = n == null ? -1 : n.ValueIndex(leaf);
            if (i < 0)
                return false;
            n.Values.RemoveAt(i);
            return true;
        }

        public bool DeleteSubTree(string path)
        {
            SplitLeaf(path, out string parent, out string leaf);
            CFG_Node n = Find(parent);
            CFG_Node c = n == null ? null : n.Child(leaf);
            if (c == null)
                return false;
            n.SubTrees.Remove(c);
            return true;
        }

        /// <summary>Puts child under this node, in place of a subtree of the same name.</summary>
        public void AddOrReplace(CFG_Node child)
        {
            for (int i = 0; i < SubTrees.Count; i++)
            {
                if (string.Equals(SubTrees[i].Name, child.Name, StringComparison.OrdinalIgnoreCase))
                {
                    SubTrees[i] = child;
                    return;
                }
            }
            SubTrees.Add(child);
        }

        /// <summary>Copies into this node the values and subtrees of other; with overwrite other's values win, else this node's.</summary>
        public void MergeFrom(CFG_Node other, bool overwrite)
        {
            foreach (var kv in other.Values)
            {
                int i = ValueIndex(kv.Key);
                if (i < 0)
                    Values.Add(kv);
                else if (overwrite)
                    Values[i] = new KeyValuePair<string, string>(Values[i].Key, kv.Value);
            }
            foreach (CFG_Node c in other.SubTrees)
            {
                CFG_Node mine = Child(c.Name);
                if (mine == null)
                    SubTrees.Add(c.Clone());
                else
                    mine.MergeFrom(c, overwrite);
            }
        }

        public CFG_Node Clone()
        {
            CFG_Node n = new CFG_Node(Name);
            n.Values.AddRange(Values);
            foreach (CFG_Node c in SubTrees)
                n.SubTrees.Add(c.Clone());
            return n;
        }

        /// <summary>The same tree, without the subtrees that hold no value at any depth.</summary>
        public CFG_Node CloneOnlyWithValues()
        {
            CFG_Node n = new CFG_Node(Name);
            n.Values.AddRange(Values);
            foreach (CFG_Node c in SubTrees)
            {
                CFG_Node cc = c.CloneOnlyWithValues();
                if (cc.Values.Count > 0 || cc.SubTrees.Count > 0)
                    n.SubTrees.Add(cc);
            }
            return n;
        }

        /// <summary>Every value below this node as (path relative to this node, value), in tree order.</summary>
        public List<KeyValuePair<string, string>> AllValues()
        {
            var list = new List<KeyValuePair<string, string>>();
            Collect(string.Empty, list);
            return list;
        }

        void Collect(string prefix, List<KeyValuePair<string, string>> list)
        {
            foreach (var kv in Values)
                list.Add(new KeyValuePair<string, string>(JoinPath(prefix, kv.Key), kv.Value));
            foreach (CFG_Node c in SubTrees)
                c.Collect(JoinPath(prefix, c.Name), list);
        }

        /// <summary>A copy of any CFG_ITree, read through the interface.</summary>
        public static CFG_Node FromTree(CFG_ITree tree)
        {
            if (tree == null)
                return null;
            if (tree is CFG_TreeBase tb)
                return tb.TreeNode == null ? null : tb.TreeNode.Clone();
            CFG_Node n = new CFG_Node(tree.KeyName);
            int values = tree.get_ValueNum(string.Empty);
            for (int i = 0; i < values; i++)
                n.Values.Add(new KeyValuePair<string, string>(tree.get_ValuesName(string.Empty, i), tree.get_Values(string.Empty, i)));
            int subs = tree.get_SubTreeNum(string.Empty);
            for (int i = 0; i < subs; i++)
            {
                CFG_Node c = FromTree(tree.get_SubTrees(string.Empty, i));
                if (c != null)
                    n.SubTrees.Add(c);
            }
            return n;
        }
    }
}
