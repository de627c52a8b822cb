// Stand-in for the tree behaviour shared by the viewer's CFGLib classes (CFG_SubTreeClass, CFG_CFGClass):
// values and subtrees at '\'-separated paths below a root node. Other type libraries' trees (UPLib's
// UP_ManagerClass) may derive from it.
using System;
using System.Globalization;

namespace CFGLib
{
    public abstract class CFG_TreeBase : CFG_ITree
    {
        /// <summary>The node this tree stands on (for the repository: the top of the whole tree).</summary>
        public abstract CFG_Node TreeNode { get; }

        /// <summary>The path as the store takes it (the repository expands &lt;Property&gt; names).</summary>
        protected virtual string Fix(string path)
        {
            return path ?? string.Empty;
        }

        /// <summary>The tree handed out for a node found below this one.</summary>
        protected abstract CFG_ITree Wrap(CFG_Node node);

        /// <summary>Called after a write below path.</summary>
        protected virtual void Changed(string path)
        {
        }

        CFG_Node Node(string path)
        {
            CFG_Node root = TreeNode;
            return root == null ? null : root.Find(Fix(path));
        }

        public string get_Properties(string name)
        {
            return new CFG_CFGClass().get_Properties(name);
        }

        public void set_Properties(string name, string value)
        {
            new CFG_CFGClass().set_Properties(name, value);
        }

        public virtual string KeyName
        {
            get { lock (CFG_Store.SyncRoot) return TreeNode == null ? string.Empty : TreeNode.Name; }
        }

        public virtual string get_Value(string path)
        {
            lock (CFG_Store.SyncRoot)
                return TreeNode == null ? null : TreeNode.GetValue(Fix(path));
        }

        public virtual void set_Value(string path, string value)
        {
            lock (CFG_Store.SyncRoot)
            {
                TreeNode.SetValue(Fix(path), value);
                Changed(Fix(path));
            }
        }

        public virtual int get_IntValue(string path)
        {
            return get_DefaultIntValue(path, 0);
        }

        public virtual void set_IntValue(string path, int value)
        {
            set_Value(path, value.ToString(CultureInfo.InvariantCulture));
        }

        public virtual string get_DefaultValue(string path, string defaultValue)
        {
            string v = get_Value(path);
            return v ?? defaultValue;
        }

        public virtual int get_DefaultIntValue(string path, int defaultValue = 0)
        {
            return ToInt(get_Value(path), defaultValue);
        }

        public virtual double get_DefaultDoubleValue(string path, double defaultValue)
        {
            string v = get_Value(path);
            double d;
            if (v != null && double.TryParse(v.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                return d;
            return defaultValue;
        }

        /// <summary>Integer reading of a stored value: a number, or TRUE/FALSE as 1/0; else the default.</summary>
        public static int ToInt(string v, int defaultValue)
        {
            if (v == null)
                return defaultValue;
            int i;
            if (int.TryParse(v.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                return i;
            bool b;
            if (bool.TryParse(v.Trim(), out b))
                return b ? 1 : 0;
            return defaultValue;
        }

        public virtual CFG_ITree get_SubTree(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                return n == null ? null : Wrap(n);
            }
        }

        public virtual CFG_ITree get_SubTrees(string path, int index)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                if (n == null || index < 0 || index >= n.SubTrees.Count)
                    return null;
                return Wrap(n.SubTrees[index]);
            }
        }

        public virtual int get_SubTreeNum(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                return n == null ? 0 : n.SubTrees.Count;
            }
        }

        public virtual int get_SubTreeExist(string path)
        {
            lock (CFG_Store.SyncRoot)
                return Node(path) == null ? 0 : 1;
        }

        public virtual CFG_IPathList get_SubTreePaths(string path)
        {
            CFG_PathListClass list = new CFG_PathListClass();
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                if (n != null)
                    foreach (CFG_Node c in n.SubTrees)
                        list.AddPath(c.Name);
            }
            return list;
        }

        public virtual int get_ValueNum(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                return n == null ? 0 : n.Values.Count;
            }
        }

        public virtual string get_Values(string path, int index)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                return n == null || index < 0 || index >= n.Values.Count ? null : n.Values[index].Value;
            }
        }

        public virtual string get_ValuesName(string path, int index)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                return n == null || index < 0 || index >= n.Values.Count ? null : n.Values[index].Key;
            }
        }

        /// <summary>Puts tree (named by its KeyName, which may itself be a path) under path, in place of a subtree of that name.</summary>
        public virtual void AddOrReplaceSubTree(string path, CFG_ITree tree)
        {
            Attach(path, tree, false);
        }

        /// <summary>As AddOrReplaceSubTree, but an existing subtree keeps what tree does not set.</summary>
        public virtual void AddOrReplaceSubTreeWithMerge(string path, CFG_ITree tree)
        {
            Attach(path, tree, true);
        }

        void Attach(string path, CFG_ITree tree, bool merge)
        {
            CFG_Node add = CFG_Node.FromTree(tree);
            if (add == null)
                return;
            lock (CFG_Store.SyncRoot)
            {
                string full = CFG_Node.JoinPath(Fix(path), add.Name);
                string[] parts = CFG_Node.SplitPath(full);
                if (parts.Length == 0)
                {
                    // an unnamed tree at this node: its content goes here
                    TreeNode.MergeFrom(add, true);
                    Changed(Fix(path));
                    return;
                }
                add.Name = parts[parts.Length - 1];
                CFG_Node parent = TreeNode.Ensure(string.Join("\\", parts, 0, parts.Length - 1));
                CFG_Node old = parent.Child(add.Name);
                if (merge && old != null)
                    old.MergeFrom(add, true);
                else
                    parent.AddOrReplace(add);
                Changed(full);
            }
        }

        public virtual void DeleteSubTree(string path)
        {
            lock (CFG_Store.SyncRoot)
                if (TreeNode.DeleteSubTree(Fix(path)))
                    Changed(Fix(path));
        }

        public virtual void DeleteValue(string path)
        {
            lock (CFG_Store.SyncRoot)
                if (TreeNode.DeleteValue(Fix(path)))
                    Changed(Fix(path));
        }

        public virtual void RenameKey(string path, string newName)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = Node(path);
                if (n == null)
                    return;
                n.Name = newName ?? string.Empty;
                Changed(Fix(path));
            }
        }

        public abstract void InitEmptyTree();
    }
}
