using System;
using System.Collections.Generic;
using System.IO;
using CFGLib;

namespace Infra
{
    /// <summary>
    /// The configuration repository as Infra's CFG helpers and ObjectFactory read it (the viewer's
    /// CFG repository, CFGLib). Blobs are values holding their bytes in base64. A user-profile path
    /// is looked up in the user's, the group's and the system's settings of the application, in
    /// that order.
    /// </summary>
    internal static class CfgStore
    {
        private static CFG_ICFG Repository
        {
            get { return new CFG_CFGClass(); }
        }

        internal static string ReadValue(string cfgPath, string key)
        {
            return Repository.get_Value(cfgPath + "\\" + key);
        }

        internal static byte[] ReadBlob(string cfgPath)
        {
            string value = Repository.get_Value(cfgPath);
            return value == null ? null : Convert.FromBase64String(value);
        }

        internal static bool WriteBlob(string cfgPath, byte[] blob)
        {
            try
            {
                Repository.set_Value(cfgPath, Convert.ToBase64String(blob));
                return true;
            }
            catch (IOException e)
            {
                Log.Error(PackageID.MINFRA, string.Format("WriteBlob failed path({0})", cfgPath), e);
                return false;
            }
        }

        /// <summary>The user-profile search path for cfgPath, most specific first.</summary>
        internal static List<string> UPPaths(string cfgPath, string app, string user, string group)
        {
            List<string> paths = new List<string>();
            if (!string.IsNullOrEmpty(user))
                paths.Add(string.Format("{0}\\users\\{1}\\applications\\{2}\\{3}", CFG_Store.RootKey, user, app, cfgPath));
            if (!string.IsNullOrEmpty(group))
                paths.Add(string.Format("{0}\\groups\\{1}\\applications\\{2}\\{3}", CFG_Store.RootKey, group, app, cfgPath));
            paths.Add(string.Format("{0}\\system\\applications\\{1}\\{2}", CFG_Store.RootKey, app, cfgPath));
            return paths;
        }

        internal static string ReadUPValue(string cfgPath, string key, string app, string user, string group)
        {
            foreach (string path in UPPaths(cfgPath, app, user, group))
            {
                string value = ReadValue(path, key);
                if (value != null)
                    return value;
            }
            return null;
        }

        /// <summary>The names of the subtrees under cfgPath, over the whole search path.</summary>
        internal static List<string> UPSubTrees(string cfgPath, string app, string user, string group)
        {
            CFG_ICFG repository = Repository;
            List<string> names = new List<string>();
            foreach (string path in UPPaths(cfgPath, app, user, group))
            {
                int count = repository.get_SubTreeNum(path);
                for (int i = 0; i < count; i++)
                {
                    string name = repository.get_SubTrees(path, i).KeyName;
                    if (!names.Contains(name))
                        names.Add(name);
                }
            }
            return names;
        }
    }
}
