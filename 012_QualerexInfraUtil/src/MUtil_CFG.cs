/*
 * Answers lookups of repository and server configuration records by several keys: device id,
 * service path, alias device id, AE plus action, AE plus protocol, AE, grid name and node name.
 * The records live in static dictionaries shared by the whole process. Each lookup and each GetAll
 * accessor first tests m_bIsRepositoriesDictInitilized and, while it is false, calls
 * InitNodesRepositoriesServices(null) before reading any dictionary. Single lookups return
 * TryGetValue's result and write the match through a ref parameter. The GetAll accessors return
 * the dictionary object itself. GetNodeForLocalAE resolves the local AE through GetServerInfoByAe
 * and caches the node name once found.
 */
using System.Collections.Generic;
using Qualerex.pacs.cfgbrg;

namespace Qualerex.Infra.Util
{
    public partial class MUtil_CFG
    {
        /// <summary>
        /// Tested at the top of every accessor below; while it is false, the accessor calls
        /// InitNodesRepositoriesServices(null) before any dictionary is read.
        /// </summary>
        private static bool m_bIsRepositoriesDictInitilized = false;
        /// <summary>
        /// Taken by GetNodeForLocalAE around its second null test of m_sNodeForLocalAE, so the
        /// local AE's node is resolved by one thread at a time.
        /// </summary>
        private static object m_syncLocker = new object();

        /// <summary>
        /// Repository records keyed by plain strings; string keys compare with the default ordinal
        /// equality, so "AE1" and "ae1" are different keys.
        /// </summary>
        private static Dictionary<string, MUtil_CFG_NodeRepositoryInfo> m_RepositoriesDeviceIdDict;
        private static Dictionary<string, MUtil_CFG_NodeRepositoryInfo> m_RepositoriesServicePathDict;
        private static Dictionary<string, MUtil_CFG_NodeRepositoryInfo> m_RepositoriesAliasDeviceIdDict;
        /// <summary>
        /// Its key class turns a null or empty action into "default", so a lookup with an empty
        /// action finds an entry whose action is "default".
        /// </summary>
        private static Dictionary<Mutil_CFG_RepositoryAeActionKey, MUtil_CFG_NodeRepositoryInfo> m_RepositoriesAeActionDict;
        /// <summary>
        /// Its key class keeps the protocol as given and hashes both strings, so a lookup needs a
        /// non-null AE and protocol or the key's GetHashCode throws.
        /// </summary>
        private static Dictionary<MUtil_CFG_RepositoryAeProtocolKey, MUtil_CFG_NodeRepositoryInfo> m_RepositoriesAeProtocolDict;

        /// <summary>
        /// Server records keyed by AE title, grid name, service path and node name.
        /// </summary>
        private static Dictionary<string, MUtil_CFG_NodeServerInfo> m_ServersAeDict;
        private static Dictionary<string, MUtil_CFG_NodeServerInfo> m_ServersGridNameDict;
        private static Dictionary<string, MUtil_CFG_NodeServerInfo> m_ServersServicePathDict;
        private static Dictionary<string, MUtil_CFG_NodeServerInfo> m_ServersNodeNameDict;

        /// <summary>
        /// Starts at zero; GetInitErrorCount reports its current value.
        /// </summary>
        private static int m_ErrorConfigCnt = 0;

        /// <summary>
        /// Does not test the init flag or trigger initialization, so it reports 0 if called before
        /// any lookup has run.
        /// </summary>
        public static int GetInitErrorCount()
        {
            return m_ErrorConfigCnt;
        }

        /// <summary>
        /// Initializes on first use, then returns true and sets repository_info when _device_id is
        /// a key. On a miss TryGetValue writes null into repository_info and returns false. A null
        /// _device_id makes TryGetValue throw ArgumentNullException.
        /// </summary>
        public static bool GetRepositoryInfoByDeviceId(string _device_id, ref MUtil_CFG_NodeRepositoryInfo repository_info)
        {
            if (! m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_RepositoriesDeviceIdDict.TryGetValue(_device_id, out repository_info);
        }

        /// <summary>
        /// Same pattern as the device-id lookup, matching the exact service path string.
        /// </summary>
        public static bool GetRepositoryInfoByServicePath(string _service_path, ref MUtil_CFG_NodeRepositoryInfo repository_info)
        {
            if (! m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }
            
            return m_RepositoriesServicePathDict.TryGetValue(_service_path, out repository_info);
        }

        /// <summary>
        /// The argument is matched against the alias dictionary. MUtil_CFG_NodeRepositoryInfo
        /// stores its constructor's _route_unique_name argument as AliasDeviceId.
        /// </summary>
        public static bool GetRepositoryInfoByAliasDeviceId(string _route_unique_name, ref MUtil_CFG_NodeRepositoryInfo repository_info)
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }
            
            return m_RepositoriesAliasDeviceIdDict.TryGetValue(_route_unique_name, out repository_info);
        }

        /// <summary>
        /// Builds a new key on each call; because the key overrides Equals and GetHashCode, it
        /// matches a stored key with equal strings. Example: ("AE1", "") becomes ("AE1", "default")
        /// and finds that entry.
        /// </summary>
        public static bool GetRepositoryInfoByAeAction(string _ae, string _action, ref MUtil_CFG_NodeRepositoryInfo repository_info)
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            Mutil_CFG_RepositoryAeActionKey key = new Mutil_CFG_RepositoryAeActionKey(_ae,_action);
            return m_RepositoriesAeActionDict.TryGetValue(key , out repository_info);
        }

        /// <summary>
        /// Unlike the action key, the protocol is used exactly as passed, so an empty protocol
        /// matches only an entry stored with an empty protocol.
        /// </summary>
        public static bool GetRepositoryInfoByAeProtocol(string _ae, string _protocol, ref MUtil_CFG_NodeRepositoryInfo repository_info)
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            MUtil_CFG_RepositoryAeProtocolKey key = new MUtil_CFG_RepositoryAeProtocolKey(_ae, _protocol);
            return m_RepositoriesAeProtocolDict.TryGetValue(key, out repository_info);
        }

        /// <summary>
        /// Server lookups follow the same steps: lazy initialization, then TryGetValue, which
        /// writes null into _server_info on a miss.
        /// </summary>
        public static bool GetServerInfoByAe(string _ae, ref MUtil_CFG_NodeServerInfo _server_info)
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_ServersAeDict.TryGetValue(_ae, out _server_info);
        }

        public static bool GetServerInfoByGridName(string _grid_name, ref MUtil_CFG_NodeServerInfo _server_info)
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_ServersGridNameDict.TryGetValue(_grid_name, out _server_info);
        }

        public static bool GetServerInfoByNodeName(string _node_name, ref MUtil_CFG_NodeServerInfo _server_info)
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_ServersNodeNameDict.TryGetValue(_node_name, out _server_info);
        }

        public static bool GetServerInfoByServicePath(string _service_path, ref MUtil_CFG_NodeServerInfo _server_info)
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }
            
            return m_ServersServicePathDict.TryGetValue(_service_path, out _server_info);
        }

        private static string m_sLocalAE = null;
        /// <summary>
        /// Cached node name. It stays null while the local AE has no server entry, so each later
        /// call takes the lock and tries the lookup again.
        /// </summary>
        private static string m_sNodeForLocalAE = null;
        public static string GetNodeForLocalAE()
        {
            if (m_sNodeForLocalAE == null)
            {
                // Double-checked locking: the outer test keeps the path lock-free once the value
                // is set, and the inner test stops a second waiting thread from resolving it
                // again.
                lock (m_syncLocker)
                {
                    if (m_sNodeForLocalAE == null)
                    {
                        string local_ae = GetLocalAE();
                        MUtil_CFG_NodeServerInfo server_info = null;
                        if (GetServerInfoByAe(local_ae, ref server_info))
                        {
                            m_sNodeForLocalAE = server_info.NodeName;
                        }
                    }
                }
            }
            return m_sNodeForLocalAE;
        }

        /// <summary>
        /// Returns the shared dictionary itself, so additions or removals made through it are seen
        /// by every lookup in this class.
        /// </summary>
        public static Dictionary<string, MUtil_CFG_NodeRepositoryInfo> GetAllNodesRepositoriesDeviceIdDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_RepositoriesDeviceIdDict;
        }

        public static Dictionary<string, MUtil_CFG_NodeRepositoryInfo> GetAllNodesRepositoriesServicePathDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_RepositoriesServicePathDict;
        }

        public static Dictionary<string, MUtil_CFG_NodeRepositoryInfo> GetAllNodesRepositoriesAliasDeviceIdDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_RepositoriesAliasDeviceIdDict;
        }

        public static Dictionary<Mutil_CFG_RepositoryAeActionKey, MUtil_CFG_NodeRepositoryInfo> GetAllNodesRepositoriesAeActionDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_RepositoriesAeActionDict;
        }

        public static Dictionary<MUtil_CFG_RepositoryAeProtocolKey, MUtil_CFG_NodeRepositoryInfo> GetAllNodesRepositoriesAeProtocolDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_RepositoriesAeProtocolDict;
        }

        public static Dictionary<string, MUtil_CFG_NodeServerInfo> GetAllNodesServersAeDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_ServersAeDict;
        }

        public static Dictionary<string, MUtil_CFG_NodeServerInfo> GetAllNodesServersGridNameDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_ServersGridNameDict;
        }

        public static Dictionary<string, MUtil_CFG_NodeServerInfo> GetAllNodesServersServicePathDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_ServersServicePathDict;
        }

        public static Dictionary<string, MUtil_CFG_NodeServerInfo> GetAllNodesServersNodeNameDict()
        {
            if (!m_bIsRepositoriesDictInitilized)
            {
                InitNodesRepositoriesServices(null);
            }

            return m_ServersNodeNameDict;
        }
    
    }
}
