// Stand-in for the viewer's CFGLib CFG_CFGClass: the configuration repository. Paths are full tree paths
// (imaginet\system\..., imaginet\groups\<g>\..., imaginet\users\<u>\...); <Name> in a path is replaced by the
// property Name (CurrUser, CurrGroup, CurrApp). Subtrees read from it are copies; writes go to settings/ at once.
// The properties are process-wide, as the viewer's are.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace CFGLib
{
    public class CFG_CFGClass : CFG_TreeBase, CFG_CFG
    {
        static readonly Dictionary<string, string> s_properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "CurrApp", "mediprime" },
            // The server the viewer is connected to: this machine.
            { "IMAGINET_REMOTE_SERVER_NAME", "127.0.0.1" },
            { "IMAGINET_REMOTE_SERVER_PORT", "9" },
            { "IMAGINET_CONNECTION_TYPE", "tcp" },
        };

        public override CFG_Node TreeNode => CFG_Store.Root;

        protected override string Fix(string path)
        {
            if (string.IsNullOrEmpty(path) || path.IndexOf('<') < 0)
                return path ?? string.Empty;
            return Regex.Replace(path, "<([A-Za-z_]+)>", m => get_Properties(m.Groups[1].Value) ?? m.Value);
        }

        protected override CFG_ITree Wrap(CFG_Node node)
        {
            return new CFG_SubTreeClass(node.Clone());
        }

        protected override void Changed(string path)
        {
            CFG_Store.Save(path);
        }

        public override void InitEmptyTree()
        {
        }

        public string get_Properties(string name)
        {
            lock (s_properties)
            {
                string v;
                if (s_properties.TryGetValue(name ?? string.Empty, out v))
                    return v;
                if (string.Equals(name, "ImaginetRoot", StringComparison.OrdinalIgnoreCase))
                    return System.IO.Path.GetDirectoryName(CFG_Store.SettingsFolder.TrimEnd('/', '\\'));
                return null;
            }
        }

        public void set_Properties(string name, string value)
        {
            lock (s_properties)
                s_properties[name ?? string.Empty] = value;
        }

        /// <summary>Reads the listed trees again from settings/ (the store has no other copy to meet).</summary>
        public void Synchronize(CFG_IPathList paths, string options)
        {
            CFG_Store.Reload();
        }

        public void AsyncAddOrReplaceSubTree(string path, CFG_ITree tree, int p1, int p2)
        {
            AddOrReplaceSubTree(path, tree);
        }
    }
}
