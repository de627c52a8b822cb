// Stand-in for the viewer's UPLib type library: environment, local configuration, user-name, hardware,
// utility and network helpers.
using System;
using System.IO;
using CFGLib;
using SECMCOMLib;

namespace UPLib
{
    public interface UP_IDXAppEnvParams
    {
        string DXTempDirectory { get; }
        string DXInstalledDirectory { get; }
        void GetImaginetEnv(out string sCfgLocation);
    }

    /// <summary>The viewer's folders: the temporary folder (created on demand) and the installation folder.</summary>
    public class UP_DXAppEnvParams : UP_IDXAppEnvParams
    {
        public string DXTempDirectory
        {
            get
            {
                string dir = Path.Combine(Path.GetTempPath(), "dx_temp");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public string DXInstalledDirectory
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>The installation root (the folder that holds settings/), which the configuration is kept under.</summary>
        public void GetImaginetEnv(out string sCfgLocation)
        {
            sCfgLocation = new CFG_CFGClass().get_Properties("ImaginetRoot");
        }
    }

    public class UP_DXAppEnvParamsClass : UP_DXAppEnvParams
    {
    }

    public interface UP_ILocalCfg
    {
        CFG_ITree CfgTree { get; }
        void UpdateFile();
    }

    /// <summary>This machine's own configuration: a copy of imaginet\system\nodes\&lt;machine&gt;\local,
    /// written back by UpdateFile.</summary>
    public class UP_LocalCfg : UP_ILocalCfg
    {
        private CFG_SubTreeClass m_tree;

        private static string LocalPath
        {
            get { return "imaginet\\system\\nodes\\" + Environment.MachineName + "\\local"; }
        }

        public CFG_ITree CfgTree
        {
            get
            {
                if (m_tree == null)
                {
                    lock (CFG_Store.SyncRoot)
                    {
                        CFG_Node n = CFG_Store.Root.Find(LocalPath);
                        m_tree = new CFG_SubTreeClass(n == null ? new CFG_Node("local") : n.Clone());
                    }
                }
                return m_tree;
            }
        }

        public void UpdateFile()
        {
            if (m_tree == null)
                return;
            lock (CFG_Store.SyncRoot)
            {
                CFG_Node copy = m_tree.TreeNode.Clone();
                copy.Name = "local";
                CFG_Store.Root.Ensure(LocalPath.Substring(0, LocalPath.LastIndexOf('\\'))).AddOrReplace(copy);
                CFG_Store.Save(LocalPath + "\\x");
            }
        }
    }

    public class UP_LocalCfgClass : UP_LocalCfg
    {
    }

    public interface UP_IUMWrapper
    {
        string get_FullUserName(string sLoginName);
        string get_Grid2LocalUserName(string sGridUserName);
    }

    /// <summary>User names, from the user list of the security stand-in (settings/users.xml).</summary>
    public class UP_UMWrapper : UP_IUMWrapper
    {
        /// <summary>"First Last" of a known user, else the login name itself.</summary>
        public string get_FullUserName(string sLoginName)
        {
            SECM_User u = SECM_UserStore.Find(sLoginName);
            if (u == null)
                return sLoginName;
            string full = (u.FirstName + " " + u.LastName).Trim();
            return full.Length == 0 ? sLoginName : full;
        }

        /// <summary>One site: a grid user name is the local user name.</summary>
        public string get_Grid2LocalUserName(string sGridUserName)
        {
            return sGridUserName;
        }
    }

    public class UP_UMWrapperClass : UP_UMWrapper
    {
    }

    public interface UP_IHWManager
    {
        string get_HWConfigPathFallback(CFG_ITree pTree, string sPath, int nMonitor, UP_MONITOR_FALLBACK_TYPE eType);
    }

    /// <summary>Hardware-specific configuration: none is kept, so the fallback is the path given.</summary>
    public class UP_HWManager : UP_IHWManager
    {
        public string get_HWConfigPathFallback(CFG_ITree pTree, string sPath, int nMonitor, UP_MONITOR_FALLBACK_TYPE eType)
        {
            return sPath ?? string.Empty;
        }
    }

    public class UP_HWManagerClass : UP_HWManager
    {
    }

    public interface UP_IUtils
    {
        string GetImaginetRoot();
        string GetVueMotionServerName();
        string GetVueMotionProtocol();
    }

    public class UP_Utils : UP_IUtils
    {
        /// <summary>The installation root: the folder that holds settings/.</summary>
        public string GetImaginetRoot()
        {
            return new CFG_CFGClass().get_Properties("ImaginetRoot");
        }

        public string GetVueMotionServerName()
        {
            return new UP_Manager().get_DefaultValue("vuemotion\\server_name", "localhost");
        }

        public string GetVueMotionProtocol()
        {
            return new UP_Manager().get_DefaultValue("vuemotion\\protocol", "http");
        }
    }

    public class UP_UtilsImpClass : UP_Utils
    {
    }

    public interface UP_INetworkConfiguration
    {
        int IsStreamingMode();
    }

    /// <summary>Streaming mode from "network\streaming_mode" (0 when unset).</summary>
    public class UP_NetworkConfiguration : UP_INetworkConfiguration
    {
        public int IsStreamingMode()
        {
            return new UP_Manager().get_DefaultIntValue("network\\streaming_mode", 0);
        }
    }

    public class UP_NetworkConfigurationClass : UP_NetworkConfiguration
    {
    }
}
