// Stand-in for the viewer's configuration repository behind CFGLib (and behind 015's CFG bridge): one tree,
// kept in plain XML files under the root settings/ folder.
//
// settings/cfg/ layout (one file per level):
//   system.xml          the tree imaginet\system              (system level)
//   groups/<group>.xml  the tree imaginet\groups\<group>      (group level)
//   users/<user>.xml    the tree imaginet\users\<user>        (user level)
//   root.xml            every other key of the tree (full paths)
// Each file is
//   <cfg>
//     <value path="applications\mediprime\reports\x">text</value>   a value: path below the file's tree, then the value name
//     <tree path="applications\mediprime\empty" />                   a key that holds nothing (yet)
//   </cfg>
// in tree order; a key is made by the values below it. Names compare without regard to case.
// The settings folder (the one holding cfg/) is $CFG_SETTINGS_DIR, else the first folder holding settings/ found walking up from this
// assembly, then from the current folder; CFG_Store.SettingsFolder sets it (tests), which also drops the loaded tree.
// Writes through the repository save the level file at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace CFGLib
{
    public static class CFG_Store
    {
        public const string RootKey = "imaginet";
        public static readonly object SyncRoot = new object();

        static string s_settings;
        static CFG_Node s_root;

        public static string SettingsFolder
        {
            get
            {
                lock (SyncRoot)
                {
                    if (s_settings == null)
                        s_settings = FindSettingsFolder();
                    return s_settings;
                }
            }
            set
            {
                lock (SyncRoot)
                {
                    s_settings = value;
                    s_root = null;
                }
            }
        }

        public static string ConfigFolder => Path.Combine(SettingsFolder, "cfg");

        static string FindSettingsFolder()
        {
            string env = Environment.GetEnvironmentVariable("CFG_SETTINGS_DIR");
            if (!string.IsNullOrEmpty(env))
                return env;
            var starts = new List<string>();
            try { starts.Add(Path.GetDirectoryName(typeof(CFG_Store).Assembly.Location)); } catch { }
            starts.Add(AppDomain.CurrentDomain.BaseDirectory);
            starts.Add(Directory.GetCurrentDirectory());
            return FindUp("settings", starts.ToArray()) ?? Path.Combine(Directory.GetCurrentDirectory(), "settings");
        }

        /// <summary>
        /// The first folder or file at relativePath under one of the starts or a folder above it, trying
        /// each start (null or empty ones skipped) from itself upwards; null when there is none.
        /// </summary>
        public static string FindUp(string relativePath, params string[] starts)
        {
            foreach (string start in starts)
            {
                for (DirectoryInfo d = string.IsNullOrEmpty(start) ? null : new DirectoryInfo(start); d != null; d = d.Parent)
                {
                    string s = Path.Combine(d.FullName, relativePath);
                    if (Directory.Exists(s) || File.Exists(s))
                        return s;
                }
            }
            return null;
        }

        /// <summary>The whole tree (its top node has no name), loaded on first use.</summary>
        public static CFG_Node Root
        {
            get
            {
                lock (SyncRoot)
                {
                    if (s_root == null)
                        s_root = Load();
                    return s_root;
                }
            }
        }

        /// <summary>Drops the loaded tree; the next use reads the files again.</summary>
        public static void Reload()
        {
            lock (SyncRoot)
                s_root = null;
        }

        static CFG_Node Load()
        {
            CFG_Node root = new CFG_Node(string.Empty);
            string dir = ConfigFolder;
            LoadFile(root, Path.Combine(dir, "root.xml"), string.Empty);
            LoadFile(root, Path.Combine(dir, "system.xml"), RootKey + "\\system");
            foreach (string level in new[] { "groups", "users" })
            {
                string sub = Path.Combine(dir, level);
                if (!Directory.Exists(sub))
                    continue;
                string[] files = Directory.GetFiles(sub, "*.xml");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string f in files)
                    LoadFile(root, f, RootKey + "\\" + level + "\\" + Path.GetFileNameWithoutExtension(f));
            }
            return root;
        }

        static void LoadFile(CFG_Node root, string file, string basePath)
        {
            if (!File.Exists(file))
                return;
            XDocument doc = XDocument.Load(file, LoadOptions.PreserveWhitespace);
            CFG_Node top = root.Ensure(basePath);
            foreach (XElement e in doc.Root.Elements())
            {
                string path = (string)e.Attribute("path") ?? string.Empty;
                if (e.Name.LocalName == "value")
                    top.SetValue(path, e.Value);
                else if (e.Name.LocalName == "tree")
                    top.Ensure(path);
            }
        }

        /// <summary>The level file that holds path, and the path of that file's tree; null file for paths above the levels.</summary>
        static void LevelOf(string path, out string file, out string basePath)
        {
            string[] c = CFG_Node.SplitPath(path);
            file = null;
            basePath = null;
            if (c.Length == 0 || !string.Equals(c[0], RootKey, StringComparison.OrdinalIgnoreCase))
            {
                file = "root.xml";
                basePath = string.Empty;
                if (c.Length == 0)
                    file = null;
                return;
            }
            if (c.Length >= 2 && string.Equals(c[1], "system", StringComparison.OrdinalIgnoreCase))
            {
                file = "system.xml";
                basePath = RootKey + "\\system";
            }
            else if (c.Length >= 3 && (string.Equals(c[1], "groups", StringComparison.OrdinalIgnoreCase) || string.Equals(c[1], "users", StringComparison.OrdinalIgnoreCase)))
            {
                string level = c[1].ToLowerInvariant();
                file = Path.Combine(level, c[2] + ".xml");
                basePath = RootKey + "\\" + level + "\\" + c[2];
            }
            else if (c.Length >= 2)
            {
                file = "root.xml";
                basePath = string.Empty;
            }
        }

        static bool IsLevelNode(string fullPath)
        {
            string[] c = CFG_Node.SplitPath(fullPath);
            if (c.Length < 2 || !string.Equals(c[0], RootKey, StringComparison.OrdinalIgnoreCase))
                return false;
            if (c.Length == 2)
                return string.Equals(c[1], "system", StringComparison.OrdinalIgnoreCase);
            return c.Length == 3 && (string.Equals(c[1], "groups", StringComparison.OrdinalIgnoreCase) || string.Equals(c[1], "users", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Writes the level file that holds path (every file when path is above the levels).</summary>
        public static void Save(string path)
        {
            lock (SyncRoot)
            {
                LevelOf(path, out string file, out string basePath);
                if (file == null || CFG_Node.SplitPath(path).Length <= 3)
                {
                    // a change at or above a level's own key may touch several level files
                    SaveAll();
                    return;
                }
                WriteFile(file, basePath);
            }
        }

        static void SaveAll()
        {
            WriteFile("root.xml", string.Empty);
            WriteFile("system.xml", RootKey + "\\system");
            foreach (string level in new[] { "groups", "users" })
            {
                string dir = Path.Combine(ConfigFolder, level);
                var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                CFG_Node holder = Root.Find(RootKey + "\\" + level);
                if (holder != null)
                {
                    foreach (CFG_Node n in holder.SubTrees)
                    {
                        seen.Add(n.Name + ".xml");
                        WriteFile(Path.Combine(level, n.Name + ".xml"), RootKey + "\\" + level + "\\" + n.Name);
                    }
                }
                if (Directory.Exists(dir))
                    foreach (string f in Directory.GetFiles(dir, "*.xml"))
                        if (!seen.Contains(Path.GetFileName(f)))
                            File.Delete(f);
            }
        }

        static void WriteFile(string file, string basePath)
        {
            string full = Path.Combine(ConfigFolder, file);
            CFG_Node top = Root.Find(basePath);
            if (top == null)
            {
                if (File.Exists(full))
                    File.Delete(full);
                return;
            }
            XElement cfg = new XElement("cfg");
            Write(cfg, top, string.Empty, basePath, basePath.Length == 0);
            if (!cfg.HasElements && !File.Exists(full))
                return;
            Directory.CreateDirectory(Path.GetDirectoryName(full));
            var ws = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize, Encoding = new UTF8Encoding(false) };
            var ms = new MemoryStream();
            using (XmlWriter w = XmlWriter.Create(ms, ws))
                new XDocument(cfg).Save(w);
            ms.WriteByte((byte)'\n');
            File.WriteAllBytes(full, ms.ToArray());
        }

        static void Write(XElement cfg, CFG_Node node, string rel, string full, bool skipLevels)
        {
            foreach (var kv in node.Values)
                cfg.Add(new XElement("value", new XAttribute("path", CFG_Node.JoinPath(rel, kv.Key)), kv.Value));
            foreach (CFG_Node c in node.SubTrees)
            {
                string cFull = CFG_Node.JoinPath(full, c.Name);
                if (skipLevels && IsLevelNode(cFull))
                    continue;
                string cRel = CFG_Node.JoinPath(rel, c.Name);
                if (c.Values.Count == 0 && c.SubTrees.Count == 0)
                    cfg.Add(new XElement("tree", new XAttribute("path", cRel)));
                else
                    Write(cfg, c, cRel, cFull, skipLevels);
            }
        }
    }
}
