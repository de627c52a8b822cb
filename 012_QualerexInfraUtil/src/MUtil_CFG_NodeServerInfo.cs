/*
 * Holds one server node's configuration record: identity strings (AE title, device label and type,
 * grid name, address, node name), three capability flags, a service path, and two
 * CFG_SubTree_Wrapper handles for the node and service subtrees. Each field has a public getter
 * and setter, so a record built by the full constructor can still be changed afterwards. MUtil_CFG
 * keeps these records in its server dictionaries and returns them by reference, so a change made
 * through a setter is seen by later lookups there. The static strings at the end are
 * backslash-separated paths that begin with "properties".
 */
using System;
using System.Linq;
using Qualerex.pacs.cfgbrg;

namespace Qualerex.Infra.Util
{
    public class MUtil_CFG_NodeServerInfo
    {
        private string m_AeTitle;
        private string m_DeviceLabel;
        private string m_DeviceType;
        private string m_gridName;
        private string m_InetAddress;
        private string m_NodeName;

        private bool m_Queryable;
        private bool m_Storable;
        private bool m_Esir;
        
        private string m_ServicePath;    
        private CFG_SubTree_Wrapper m_NodeTree;
        private CFG_SubTree_Wrapper m_ServiceTree;

        /// <summary>
        /// Leaves every string and subtree null and every flag false; callers fill it through the
        /// setters.
        /// </summary>
        public MUtil_CFG_NodeServerInfo()
        {
        }

        /// <summary>
        /// Copies each argument into its field with no validation, so null strings or subtrees are
        /// stored as given. The last argument, _server_subtree, becomes ServiceTree.
        /// </summary>
        public MUtil_CFG_NodeServerInfo(string _ae_title,string _device_label,string _device_type,string _grid_name,
                                        string _inet_address, string _node_name,
                                        bool _queryable, bool _storable,bool _esir,
                                        string _service_path,CFG_SubTree_Wrapper _node_tree,CFG_SubTree_Wrapper _server_subtree)
        {
            m_AeTitle = _ae_title;
            m_DeviceLabel = _device_label;
            m_DeviceType = _device_type;
            m_gridName = _grid_name;
            m_InetAddress = _inet_address;
            m_NodeName = _node_name;
            m_Queryable = _queryable;
            m_Storable = _storable;
            m_Esir = _esir;
            m_ServicePath = _service_path;
            m_NodeTree = _node_tree;
            m_ServiceTree = _server_subtree; 
        }

        public string AeTitle 
        {
            get { return m_AeTitle; }
            set { m_AeTitle = value; }
        }

        public string DeviceLabel 
        {
            get { return m_DeviceLabel; }
            set { m_DeviceLabel = value; }
        }

        public string DeviceType
        {
            get { return m_DeviceType; }
            set { m_DeviceType = value; }
        }

        public string GridName 
        {
            get { return m_gridName; }
            set { m_gridName = value; }
        }

        public string InetAddress
        {
            get { return m_InetAddress; }
            set { m_InetAddress = value; }
        }

        public string NodeName
        {
            get { return m_NodeName; }
            set { m_NodeName = value; }
        }
        
        public Boolean Queryable
        {
            get { return m_Queryable; }
            set { m_Queryable = value; }
        }

        public Boolean Storable
        {
            get { return m_Storable; }
            set { m_Storable = value; }
        }
        
        /// <summary>
        /// Reads and writes m_Esir; the full constructor sets it from _esir.
        /// </summary>
        public Boolean IsEsir
        {
            get { return m_Esir; }
            set { m_Esir = value; }
        }

        public string ServicePath
        {
            get { return m_ServicePath; }
            set { m_ServicePath = value; }
        }

        public CFG_SubTree_Wrapper NodeTree
        {
            get { return m_NodeTree; }
            set { m_NodeTree = value; }
        }

        public CFG_SubTree_Wrapper ServiceTree
        {
            get { return m_ServiceTree; }
            set { m_ServiceTree = value; }
        }

        /// <summary>
        /// Public static fields, not constants, so any code can reassign them and every reader sees
        /// the change. IS_SECURED has the same text as MUtil_CFG_NodeRepositoryInfo.IS_SECURED, but
        /// the two are separate fields.
        /// </summary>
        public static string IS_SECURED = @"properties\is_secured";
        public static string PORT = @"properties\port";
        public static string SECURE_PORT = @"properties\secure_port";
    }
}
