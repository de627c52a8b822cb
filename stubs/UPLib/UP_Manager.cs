// Stand-in for the viewer's UPLib type library: UP_Manager, the user profile over the configuration
// tree of stubs/CFGLib (kept under settings/cfg).
//
// A profile path P (e.g. "pmaui\layout") is read from the levels, the first that has it winning:
//   user    imaginet\users\<CurrUser>\applications\<CurrApp>\P
//   group   imaginet\groups\<CurrGroup>\applications\<CurrApp>\P
//   local   imaginet\system\nodes\<machine>\applications\<CurrApp>\P
//   system  imaginet\system\applications\<CurrApp>\P            (UP_DEFAULT, UP_SITE, the master roles)
// CurrUser/CurrGroup/CurrApp are CFG_CFGClass properties (sign-in sets them; CurrApp is "mediprime").
// Plain writes (set_Value, ...) go to the user level, or the system level while nobody is signed in.
using System;
using System.Collections.Generic;
using System.Globalization;
using CFGLib;

namespace UPLib
{
    /// <summary>A profile tree (UP_Manager reads as one).</summary>
    public interface UP_ITree : CFG_ITree
    {
    }

    public interface UP_IManager : UP_ITree
    {
        UP_ITree get_SubTreeOnlyWithValues(string sPath);
        CFG_ITree get_PathSubTreeOnlyWithValuesByLevel(UP_LEVEL eLevel, string sPath, object pReserved, int nFlags);
        void AddOrReplaceSubTree(string sPath, CFG_ITree pTree, UP_LEVEL eLevel);
        void CompareSubsAndChangeRepository(CFG_ITree pSaved, CFG_ITree pCurrent, string sPath);
        CFG_ITree GetProfileTree();
        CFG_IPathList SearchPath { get; }
        int get_ElementColor(string sElement);
        void InitializeUPWithParams(string sUser, string sGroup);
    }

    /// <summary>Sink the profile calls to tell the user something (implemented by the UI).</summary>
    public interface UP_INotification
    {
        int Notify(int msgID);
    }

    public class UP_Manager : CFG_TreeBase, UP_IManager
    {
        private string m_sUser;
        private string m_sGroup;

        private static string Property(string sName)
        {
            return new CFG_CFGClass().get_Properties(sName);
        }

        private string User { get { return m_sUser ?? Property("CurrUser"); } }
        private string Group { get { return m_sGroup ?? Property("CurrGroup"); } }
        private static string App { get { return Property("CurrApp") ?? "mediprime"; } }

        /// <summary>The tree path of a level's profile root; null for a user/group level while none is known.</summary>
        public string LevelPath(UP_LEVEL eLevel)
        {
            switch (eLevel)
            {
                case UP_LEVEL.UP_USER:
                    return string.IsNullOrEmpty(User) ? null : "imaginet\\users\\" + User + "\\applications\\" + App;
                case UP_LEVEL.UP_GROUP:
                    return string.IsNullOrEmpty(Group) ? null : "imaginet\\groups\\" + Group + "\\applications\\" + App;
                case UP_LEVEL.UP_LOCAL:
                    return "imaginet\\system\\nodes\\" + Environment.MachineName + "\\applications\\" + App;
                default:
                    return "imaginet\\system\\applications\\" + App;
            }
        }

        private static readonly UP_LEVEL[] s_readOrder = { UP_LEVEL.UP_USER, UP_LEVEL.UP_GROUP, UP_LEVEL.UP_LOCAL, UP_LEVEL.UP_DEFAULT };

        private string WritePath
        {
            get { return LevelPath(UP_LEVEL.UP_USER) ?? LevelPath(UP_LEVEL.UP_DEFAULT); }
        }

        /// <summary>The merged profile (a copy): the system level overlaid by local, group and user.</summary>
        public override CFG_Node TreeNode
        {
            get
            {
                lock (CFG_Store.SyncRoot)
                {
                    CFG_Node merged = new CFG_Node(string.Empty);
                    for (int i = s_readOrder.Length - 1; i >= 0; i--)
                    {
                        string p = LevelPath(s_readOrder[i]);
                        CFG_Node n = p == null ? null : CFG_Store.Root.Find(p);
                        if (n != null)
                            merged.MergeFrom(n, true);
                    }
                    return merged;
                }
            }
        }

        /// <summary>A value from the first level that holds it (without building the merged tree).</summary>
        public override string get_Value(string path)
        {
            lock (CFG_Store.SyncRoot)
            {
                foreach (UP_LEVEL l in s_readOrder)
                {
                    string p = LevelPath(l);
                    string v = p == null ? null : CFG_Store.Root.GetValue(CFG_Node.JoinPath(p, path ?? string.Empty));
                    if (v != null)
                        return v;
                }
                return null;
            }
        }

        protected override CFG_ITree Wrap(CFG_Node node)
        {
            return new CFG_SubTreeClass(node);
        }

        public override void InitEmptyTree()
        {
        }

        public void InitializeUPWithParams(string sUser, string sGroup)
        {
            m_sUser = sUser;
            m_sGroup = sGroup;
        }

        /// <summary>A copy of the merged subtree at sPath without keys that hold no value; null when no level has sPath.</summary>
        public UP_ITree get_SubTreeOnlyWithValues(string sPath)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node n = TreeNode.Find(sPath ?? string.Empty);
                if (n == null)
                    return null;
                return new UP_SubTree(n.CloneOnlyWithValues());
            }
        }

        public CFG_ITree get_PathSubTreeOnlyWithValuesByLevel(UP_LEVEL eLevel, string sPath, object pReserved, int nFlags)
        {
            lock (CFG_Store.SyncRoot)
            {
                string p = LevelPath(eLevel);
                CFG_Node n = p == null ? null : CFG_Store.Root.Find(CFG_Node.JoinPath(p, sPath ?? string.Empty));
                return n == null ? null : new CFG_SubTreeClass(n.CloneOnlyWithValues());
            }
        }

        public CFG_ITree GetProfileTree()
        {
            return new CFG_SubTreeClass(TreeNode);
        }

        public CFG_IPathList SearchPath
        {
            get
            {
                CFG_PathListClass list = new CFG_PathListClass();
                foreach (UP_LEVEL l in s_readOrder)
                {
                    string p = LevelPath(l);
                    if (p != null)
                        list.AddPath(p);
                }
                return list;
            }
        }

        /// <summary>A colour (0x00BBGGRR) from "appearance\colors\&lt;name&gt;": a number or #RRGGBB; light grey when unset.</summary>
        public int get_ElementColor(string sElement)
        {
            string v = get_Value("appearance\\colors\\" + sElement);
            if (!string.IsNullOrEmpty(v))
            {
                v = v.Trim();
                int rgb;
                if (v.StartsWith("#") && int.TryParse(v.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
                    return ((rgb & 0xFF) << 16) | (rgb & 0xFF00) | ((rgb >> 16) & 0xFF);
                if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out rgb))
                    return rgb;
            }
            return 0xF0F0F0;
        }

        // ---- writes: into one level, saved to settings/ at once ----

        private void Write(string sLevelPath, Action<CFG_Node> change)
        {
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node top = CFG_Store.Root.Ensure(sLevelPath);
                change(top);
                CFG_Store.Save(sLevelPath + "\\x");
            }
        }

        public override void set_Value(string path, string value)
        {
            Write(WritePath, top => top.SetValue(path ?? string.Empty, value));
        }

        public override void DeleteValue(string path)
        {
            Write(WritePath, top => top.DeleteValue(path ?? string.Empty));
        }

        public override void DeleteSubTree(string path)
        {
            Write(WritePath, top => top.DeleteSubTree(path ?? string.Empty));
        }

        public override void RenameKey(string path, string newName)
        {
            Write(WritePath, top => { CFG_Node n = top.Find(path ?? string.Empty); if (n != null) n.Name = newName ?? string.Empty; });
        }

        public override void AddOrReplaceSubTree(string path, CFG_ITree tree)
        {
            AddOrReplaceSubTree(path, tree, UP_LEVEL.UP_USER);
        }

        public override void AddOrReplaceSubTreeWithMerge(string path, CFG_ITree tree)
        {
            CFG_Node add = CFG_Node.FromTree(tree);
            if (add == null)
                return;
            Write(WritePath, top =>
            {
                CFG_Node at = top.Ensure(CFG_Node.JoinPath(path ?? string.Empty, add.Name));
                at.MergeFrom(add, true);
            });
        }

        /// <summary>Puts tree (named by its KeyName) under path at the given level.</summary>
        public void AddOrReplaceSubTree(string sPath, CFG_ITree pTree, UP_LEVEL eLevel)
        {
            CFG_Node add = CFG_Node.FromTree(pTree);
            if (add == null)
                return;
            string level = LevelPath(eLevel) ?? WritePath;
            Write(level, top =>
            {
                string full = CFG_Node.JoinPath(sPath ?? string.Empty, add.Name);
                string[] parts = CFG_Node.SplitPath(full);
                if (parts.Length == 0)
                {
                    top.MergeFrom(add, true);
                    return;
                }
                add.Name = parts[parts.Length - 1];
                CFG_Node parent = top.Ensure(string.Join("\\", parts, 0, parts.Length - 1));
                parent.AddOrReplace(add);
            });
        }

        /// <summary>Writes to the user's profile under sPath every value of pSaved that pCurrent does not hold with the same text.</summary>
        public void CompareSubsAndChangeRepository(CFG_ITree pSaved, CFG_ITree pCurrent, string sPath)
        {
            CFG_Node saved = CFG_Node.FromTree(pSaved);
            if (saved == null)
                return;
            CFG_Node current = CFG_Node.FromTree(pCurrent) ?? new CFG_Node(string.Empty);
            List<KeyValuePair<string, string>> changed = new List<KeyValuePair<string, string>>();
            foreach (KeyValuePair<string, string> kv in saved.AllValues())
                if (current.GetValue(kv.Key) != kv.Value)
                    changed.Add(kv);
            if (changed.Count == 0)
                return;
            Write(WritePath, top =>
            {
                foreach (KeyValuePair<string, string> kv in changed)
                    top.SetValue(CFG_Node.JoinPath(sPath ?? string.Empty, kv.Key), kv.Value);
            });
        }
    }

    public class UP_ManagerClass : UP_Manager
    {
    }

    /// <summary>A profile subtree handed out by UP_Manager (a copy held in memory).</summary>
    public class UP_SubTree : CFG_SubTreeClass, UP_ITree
    {
        public UP_SubTree(CFG_Node node)
            : base(node)
        {
        }
    }
}
