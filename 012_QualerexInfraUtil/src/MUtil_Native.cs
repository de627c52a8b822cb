// The native halves of MUtil_CFG, MUtil_RoutingTable, MUtil_TnlToken, MUtil_GeneralSettings and
// MUtil_GarbageCleaner (the absent native Util library), and the native types they pass by pointer.
// Topology, routing and the local tunnel token are read from the configuration tree (settings/cfg/system.xml):
//   imaginet\system\nodes\<node>\properties\{inet_address, host_name, grid_name, ae_title}
//   imaginet\system\nodes\<node>\repositories\<device_id>\properties\{device_type, ae_title, actions, protocols, alias_device_id,
//       route_device_id, service_path, service_address, direct_server_service_address, certificate_thumbprint, is_secured, ...}
//   imaginet\system\nodes\<node>\servers\<ae_title>\properties\{device_label, device_type, queryable, storable, esir, service_path, port, ...}
//   imaginet\system\network\routing\{grid_names, video_stream_prefix, video_stream_suffix, grid_route, external_route, repositories_grid_route}
//   imaginet\system\network\tunnel\{session_id, next_host, next_host_port, next_host_secured_port, slow_network, web_tunnel,
//       secured_connection, tunneled, grid_name, default_grid_name, token_props}
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Qualerex.pacs.cfgbrg;

namespace Qualerex.Infra.Util
{
    public partial class MUtil_CFG
    {
        const string NODES = @"imaginet\system\nodes";

        /// <summary>
        /// Splits on commas and semicolons and drops empty pieces; null gives an empty array.
        /// Pieces are not trimmed, so "a, b" yields "a" and " b".
        /// </summary>
        static string[] List(string value)
        {
            return (value ?? "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Builds the look-up tables from the nodes subtree (nodes_tree, or the repository's when null); an entry that fails is counted in GetInitErrorCount.</summary>
        public static void InitNodesRepositoriesServices(CFG_SubTree_Wrapper nodes_tree)
        {
            // Runs under m_syncLocker and replaces each table with a new, empty dictionary before
            // filling it, so a rebuild never merges with earlier contents and the error count
            // restarts at 0.
            lock (m_syncLocker)
            {
                if (nodes_tree == null)
                    nodes_tree = CFG_REP.GetCfgRepository().GetSubTree(NODES);

                m_RepositoriesDeviceIdDict = new Dictionary<string, MUtil_CFG_NodeRepositoryInfo>();
                m_RepositoriesServicePathDict = new Dictionary<string, MUtil_CFG_NodeRepositoryInfo>();
                m_RepositoriesAliasDeviceIdDict = new Dictionary<string, MUtil_CFG_NodeRepositoryInfo>();
                m_RepositoriesAeActionDict = new Dictionary<Mutil_CFG_RepositoryAeActionKey, MUtil_CFG_NodeRepositoryInfo>();
                m_RepositoriesAeProtocolDict = new Dictionary<MUtil_CFG_RepositoryAeProtocolKey, MUtil_CFG_NodeRepositoryInfo>();
                m_ServersAeDict = new Dictionary<string, MUtil_CFG_NodeServerInfo>();
                m_ServersGridNameDict = new Dictionary<string, MUtil_CFG_NodeServerInfo>();
                m_ServersServicePathDict = new Dictionary<string, MUtil_CFG_NodeServerInfo>();
                m_ServersNodeNameDict = new Dictionary<string, MUtil_CFG_NodeServerInfo>();
                m_ErrorConfigCnt = 0;

                // A null tree gives zero nodes: every table stays empty but is still marked
                // initialized below.
                int nodes = nodes_tree.IsNULL() ? 0 : nodes_tree.GetSubTreeNum("");
                for (int n = 0; n < nodes; n++)
                {
                    CFG_SubTree_Wrapper node = nodes_tree.GetSubTree("", n);
                    string node_name = node.GetKeyName();
                    string inet_address = node.GetValue(@"properties\inet_address");
                    // host_name falls back to the node's key name when unset. inet_address and
                    // grid_name come from the node and are shared by all of its repositories and
                    // servers.
                    string host_name = node.GetValue(@"properties\host_name", node_name);
                    string grid_name = node.GetValue(@"properties\grid_name");

                    CFG_SubTree_Wrapper repositories = node.GetSubTree("repositories");
                    for (int r = 0; r < (repositories.IsNULL() ? 0 : repositories.GetSubTreeNum("")); r++)
                    {
                        // Each repository has its own try, so a failing entry is counted and
                        // skipped while the rest of the node is still read. Anything already
                        // stored for that repository before the exception stays in the tables.
                        try
                        {
                            CFG_SubTree_Wrapper rep = repositories.GetSubTree("", r);
                            var info = new MUtil_CFG_NodeRepositoryInfo(rep.GetKeyName(), rep.GetValue(@"properties\device_type"),
                                rep.GetValue(@"properties\direct_server_service_address"), grid_name, host_name, inet_address, node_name,
                                rep.GetValue(@"properties\route_device_id"), rep.GetValue(@"properties\alias_device_id"),
                                rep.GetValue(@"properties\service_address"), rep.GetValue(@"properties\service_path"),
                                rep.GetValue(MUtil_CFG_NodeRepositoryInfo.CERTIFICATE_THUMBPRINT),
                                rep.GetBooleanValue(MUtil_CFG_NodeRepositoryInfo.IS_SECURED, false), node, rep);
                            info.IsSecurityAssertionRequired = rep.GetBooleanValue(MUtil_CFG_NodeRepositoryInfo.SECURITY_ASSERTION_REQUIRED, false);
                            info.IsAdditionalAssertionInfoRequired = rep.GetBooleanValue(MUtil_CFG_NodeRepositoryInfo.ADDITIONAL_ASSERTION_INFO_REQUIRED, false);

                            // The tables are filled through the indexer, so a duplicate device id,
                            // service path or alias replaces the earlier entry, and the last one
                            // read wins.
                            m_RepositoriesDeviceIdDict[info.DeviceId] = info;
                            if (!string.IsNullOrEmpty(info.ServicePath))
                                m_RepositoriesServicePathDict[info.ServicePath] = info;
                            if (!string.IsNullOrEmpty(info.AliasDeviceId))
                                m_RepositoriesAliasDeviceIdDict[info.AliasDeviceId] = info;
                            string ae = rep.GetValue(@"properties\ae_title");
                            // Lookups by AE exist only for repositories that have an ae_title.
                            if (!string.IsNullOrEmpty(ae))
                            {
                                string[] actions = List(rep.GetValue(@"properties\actions"));
                                // A repository with no actions is stored under its AE with an
                                // empty action, so a lookup by AE and "" still finds it. One with
                                // actions A;B gets one key per action. Protocols have no such
                                // fallback: with none listed, no protocol key is added.
                                foreach (string action in actions.Length == 0 ? new[] { "" } : actions)
                                    m_RepositoriesAeActionDict[new Mutil_CFG_RepositoryAeActionKey(ae, action)] = info;
                                foreach (string protocol in List(rep.GetValue(@"properties\protocols")))
                                    m_RepositoriesAeProtocolDict[new MUtil_CFG_RepositoryAeProtocolKey(ae, protocol)] = info;
                            }
                        }
                        catch (Exception)
                        {
                            m_ErrorConfigCnt++;
                        }
                    }

                    CFG_SubTree_Wrapper servers = node.GetSubTree("servers");
                    for (int s = 0; s < (servers.IsNULL() ? 0 : servers.GetSubTreeNum("")); s++)
                    {
                        try
                        {
                            CFG_SubTree_Wrapper srv = servers.GetSubTree("", s);
                            var info = new MUtil_CFG_NodeServerInfo(srv.GetKeyName(), srv.GetValue(@"properties\device_label"),
                                srv.GetValue(@"properties\device_type"), grid_name, inet_address, node_name,
                                srv.GetBooleanValue(@"properties\queryable", false), srv.GetBooleanValue(@"properties\storable", false),
                                srv.GetBooleanValue(@"properties\esir", false), srv.GetValue(@"properties\service_path"), node, srv);
                            // Servers are keyed by AE title, by the node's grid name and by node
                            // name. The last two are per node, so when one node has several
                            // servers, the last one read holds those keys.
                            m_ServersAeDict[info.AeTitle] = info;
                            if (!string.IsNullOrEmpty(grid_name))
                                m_ServersGridNameDict[grid_name] = info;
                            if (!string.IsNullOrEmpty(info.ServicePath))
                                m_ServersServicePathDict[info.ServicePath] = info;
                            m_ServersNodeNameDict[node_name] = info;
                        }
                        catch (Exception)
                        {
                            m_ErrorConfigCnt++;
                        }
                    }
                }
                // Set after the loop even when errors were counted, so a non-zero
                // GetInitErrorCount can go with initialized tables.
                m_bIsRepositoriesDictInitilized = true;
            }
        }

        /// <summary>This node's AE title (nodes\&lt;this node&gt;\properties\ae_title).</summary>
        public static string GetLocalAE()
        {
            // The local AE is read once and cached. A missing key caches an empty string, so later
            // calls do not read the repository again even if the setting is added afterwards.
            if (m_sLocalAE == null)
            {
                CFG_REP rep = CFG_REP.GetCfgRepository();
                m_sLocalAE = rep.GetValue(NODES + "\\" + rep.GetServerNodeName() + @"\properties\ae_title", "");
            }
            return m_sLocalAE;
        }
    }

    public partial class MUtil_RoutingTable
    {
        const string ROUTING = @"imaginet\system\network\routing\";
        const string TUNNEL = @"imaginet\system\network\tunnel\";

        protected static void read_cfg_params()
        {
            lock (m_lock)
            {
                // Routing settings are read once per process. The flag is tested and set under
                // m_lock, so later calls return at once and do not see settings changed
                // afterwards.
                if (m_read_cfg)
                    return;
                CFG_REP rep = CFG_REP.GetCfgRepository();
                // Grid names are split on commas and semicolons with empty entries dropped and no
                // trimming, the same way MUtil_CFG.List splits.
                m_grid_names = rep.GetValue(ROUTING + "grid_names", "").Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                m_video_stream_prefix = rep.GetValue(ROUTING + "video_stream_prefix", "");
                m_video_stream_suffix = rep.GetValue(ROUTING + "video_stream_suffix", "");
                m_grid_route = rep.GetValue(ROUTING + "grid_route", "");
                m_external_route = rep.GetValue(ROUTING + "external_route", "");
                // Repository grid routing is on unless the setting says otherwise.
                m_repositories_grid_route = rep.GetBooleanValue(ROUTING + "repositories_grid_route", true);
                m_read_cfg = true;
            }
        }

        /// <summary>
        /// Unmanaged token built on the first GetLocalTnlToken call that finds a next_host, then
        /// kept for the process; its string fields are HGlobal UTF-16 copies.
        /// </summary>
        static unsafe Tmr_TNLToken* s_local_token;

        /// <summary>The token of this client's tunnel connection, from the tunnel settings; null when none is set (no next_host).</summary>
        public static unsafe MUtil_TnlToken GetLocalTnlToken()
        {
            lock (m_lock)
            {
                if (s_local_token == null)
                {
                    CFG_REP rep = CFG_REP.GetCfgRepository();
                    string next_host = rep.GetValue(TUNNEL + "next_host", "");
                    // No next_host means no tunnel token: null is returned and nothing is cached,
                    // so each call reads the settings again until next_host is set.
                    if (next_host.Length == 0)
                        return null;
                    // AllocHGlobal memory is not zeroed, so every field is assigned below before
                    // the pointer is stored.
                    Tmr_TNLToken* t = (Tmr_TNLToken*)Marshal.AllocHGlobal(sizeof(Tmr_TNLToken)).ToPointer();
                    t->session_id = rep.GetIntegerValue(TUNNEL + "session_id", 0);
                    // Strings are stored with StringToHGlobalUni and read back in
                    // InitFromTmrTNLToken with PtrToStringUni; both sides must keep the same
                    // UTF-16 encoding.
                    t->next_host = Marshal.StringToHGlobalUni(next_host);
                    t->next_host_port = rep.GetIntegerValue(TUNNEL + "next_host_port", 0);
                    t->next_host_secured_port = rep.GetIntegerValue(TUNNEL + "next_host_secured_port", 0);
                    t->slow_network = rep.GetBooleanValue(TUNNEL + "slow_network", false);
                    t->web_tunnel = rep.GetBooleanValue(TUNNEL + "web_tunnel", false);
                    t->secured_connection = rep.GetBooleanValue(TUNNEL + "secured_connection", false);
                    t->tunneled = rep.GetBooleanValue(TUNNEL + "tunneled", false);
                    t->grid_name = Marshal.StringToHGlobalUni(rep.GetValue(TUNNEL + "grid_name", ""));
                    t->default_grid_name = Marshal.StringToHGlobalUni(rep.GetValue(TUNNEL + "default_grid_name", ""));
                    t->token_props = rep.GetIntegerValue(TUNNEL + "token_props", 0);
                    // The pointer is stored only after all fields are set, and the whole build
                    // runs under m_lock, so no other caller of this method sees a half-filled
                    // token.
                    s_local_token = t;
                }
                // Each call wraps the same shared unmanaged token in a new MUtil_TnlToken.
                return new MUtil_TnlToken(s_local_token);
            }
        }
    }

    public partial class MUtil_TnlToken
    {
        unsafe void InitFromTmrTNLToken(Tmr_TNLToken* token)
        {
            // Copies every token field into this object's fields and turns the three string
            // pointers back into .NET strings; a null pointer gives a null string.
            m_lSessionID = token->session_id;
            m_sNextHost = Marshal.PtrToStringUni(token->next_host);
            m_nNextHostPort = token->next_host_port;
            m_nNextHostSecuredPort = token->next_host_secured_port;
            m_bSlowNetwork = token->slow_network;
            m_bWebTunnel = token->web_tunnel;
            m_bSecuredConnection = token->secured_connection;
            m_bTunneled = token->tunneled;
            m_sGridName = Marshal.PtrToStringUni(token->grid_name);
            m_sDefaultGridName = Marshal.PtrToStringUni(token->default_grid_name);
            m_lTokenProps = token->token_props;
        }

        /// <summary>Points the token at grid_name: the grid's server (by MUtil_CFG) gives the next host and its ports.</summary>
        public static void SetTokenNetworkProps(MUtil_TnlToken token, string grid_name)
        {
            // The grid name is always replaced; the other fields change only when a server for
            // that grid is found.
            token.m_sGridName = grid_name;
            MUtil_CFG_NodeServerInfo server = null;
            if (!string.IsNullOrEmpty(grid_name) && MUtil_CFG.GetServerInfoByGridName(grid_name, ref server))
            {
                // An empty inet address keeps the current next host.
                if (!string.IsNullOrEmpty(server.InetAddress))
                    token.m_sNextHost = server.InetAddress;
                // Each port and the secured flag use the token's current value as the default, so
                // a key missing from the server's service tree leaves that field as it was.
                token.m_nNextHostPort = server.ServiceTree.GetIntegerValue(MUtil_CFG_NodeServerInfo.PORT, token.m_nNextHostPort);
                token.m_nNextHostSecuredPort = server.ServiceTree.GetIntegerValue(MUtil_CFG_NodeServerInfo.SECURE_PORT, token.m_nNextHostSecuredPort);
                token.m_bSecuredConnection = server.ServiceTree.GetBooleanValue(MUtil_CFG_NodeServerInfo.IS_SECURED, token.m_bSecuredConnection);
            }
        }
    }

    public partial class MUtil_GeneralSettings
    {
        /// <summary>Writes the general settings (imaginet\system\general) to general_settings.ini in the temp folder.</summary>
        static unsafe bool WriteConfigurationsToIniFile(Util_GeneralSettings* settings)
        {
            try
            {
                // Every path/value pair under general is written in a single [general] section as
                // name=value lines; GetPV fills name and value through its ref parameters.
                Tree_PathAndValueArray_Wrapper values = CFG_REP.GetCfgRepository().GetSubTreeValues(@"imaginet\system\general");
                var lines = new List<string> { "[general]" };
                for (int i = 0; i < values.Size(); i++)
                {
                    string name = null, value = null;
                    values.GetPV(i, ref name, ref value);
                    lines.Add(name + "=" + value);
                }
                // WriteAllLines creates or overwrites the file each time. Only IOException becomes
                // false; other exceptions, such as UnauthorizedAccessException, reach the caller.
                File.WriteAllLines(Path.Combine(Path.GetTempPath(), "general_settings.ini"), lines);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }

    /// <summary>The native Util library's allocation and mutex functions.</summary>
    internal unsafe static class MUtil_GarbageCleanerpinvoke
    {
        public static void* allocate(int size)
        {
            // Blocks come from AllocHGlobal and are not zeroed; they are released with free below.
            return Marshal.AllocHGlobal(size).ToPointer();
        }

        public static Mutex* construct_Mutex(Mutex* memory)
        {
            // Returns the memory unchanged and writes nothing into it, so the Mutex bytes stay as
            // allocate left them.
            return memory;
        }

        /// <summary>
        /// There is nothing to undo because construct_Mutex set nothing up; the memory itself is
        /// released by free.
        /// </summary>
        public static void destruct_Mutex(Mutex* mutex)
        {
        }

        public static void free(void* memory, int size)
        {
            // FreeHGlobal needs only the pointer, so the pointer passed here must have come from
            // allocate.
            Marshal.FreeHGlobal(new IntPtr(memory));
        }
    }
}

/// <summary>
/// Layout of the tunnel token as read and written through pointers in this file; the three IntPtr
/// fields hold HGlobal UTF-16 strings.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct Tmr_TNLToken
{
    public int session_id;
    public IntPtr next_host;
    public int next_host_port;
    public int next_host_secured_port;
    public bool slow_network;
    public bool web_tunnel;
    public bool secured_connection;
    public bool tunneled;
    public IntPtr grid_name;
    public IntPtr default_grid_name;
    public int token_props;
}

/// <summary>
/// Opaque 64-byte block; allocate and construct_Mutex only hand its memory around.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 64)]
public struct Mutex
{
    private readonly long data;
}

/// <summary>
/// Opaque 8-byte block whose pointer is passed to WriteConfigurationsToIniFile.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct Util_GeneralSettings
{
    private readonly long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
public struct SiteIdToLocale
{
    private readonly long data;
}
