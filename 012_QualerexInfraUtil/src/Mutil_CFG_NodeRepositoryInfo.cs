/*
 * Holds one repository node's configuration record: device ids (own, route and alias), device
 * type, grid, host, address, node name, service path, two service addresses, a certificate
 * thumbprint, three security flags, and the node and service subtree handles. Each field has a
 * public getter and setter. DirectServerServiceAddress and ServiceAddressViaLocalServer are two
 * property names over the same field. The full constructor sets every field except the two
 * assertion flags. The static strings at the end are backslash-separated paths that begin with
 * "properties".
 */
using System;
using Qualerex.pacs.cfgbrg;
namespace Qualerex.Infra.Util
{
    public class MUtil_CFG_NodeRepositoryInfo
    {
        private string m_deviceId;
        private string m_DeviceType;
        /// <summary>
        /// Backs both DirectServerServiceAddress and ServiceAddressViaLocalServer, so setting
        /// either one changes what the other returns.
        /// </summary>
        private string m_ServiceAddressViaLocalServer;
        private string m_gridName;
        private string m_HostName;
        private string m_InetAddress;
        private string m_NodeName;
        private string m_RouteDeviceId;
        /// <summary>
        /// Set from the constructor's _route_unique_name argument and read through AliasDeviceId.
        /// MUtil_CFG.GetRepositoryInfoByAliasDeviceId takes an argument of that same name for its
        /// alias dictionary lookup.
        /// </summary>
        private string m_aliasDeviceId;
        private string m_ServicePath;
        /// <summary>
        /// Separate from m_ServiceAddressViaLocalServer and read through ServiceAddress; the two
        /// addresses do not affect each other.
        /// </summary>
        private string m_ServiceAddrees;
        private string m_certificate_thumb_print;

        private bool m_is_secured;
        /// <summary>
        /// The two assertion flags are not constructor parameters and stay false unless set through
        /// their properties.
        /// </summary>
        private bool m_is_securityAssertionRequired;
        private bool m_is_additionalAssertionInfoRequired;

        private CFG_SubTree_Wrapper m_NodeTree;
        private CFG_SubTree_Wrapper m_ServiceTree;

        /// <summary>
        /// Leaves every string and subtree null and every flag false.
        /// </summary>
        public MUtil_CFG_NodeRepositoryInfo()
        {
        }

        /// <summary>
        /// The argument order differs from the field order: _service_addrees comes before
        /// _service_path. Both are strings, so swapping them still compiles. The argument
        /// _direct_server_service_address fills the shared field behind DirectServerServiceAddress
        /// and ServiceAddressViaLocalServer. Nothing is validated.
        /// </summary>
        public MUtil_CFG_NodeRepositoryInfo(
            string _device_id
            ,string _device_type
            ,string _direct_server_service_address
            ,string _grid_name
            ,string _host_name
            ,string _inet_address
            ,string _node_name
            ,string _route_device_id
            ,string _route_unique_name
            ,string _service_addrees
            ,string _service_path
            ,string certificateThumbPrint
            ,bool is_secured
            ,CFG_SubTree_Wrapper _node_tree
            ,CFG_SubTree_Wrapper _repository_subtree)
        {
            m_deviceId = _device_id;
            m_DeviceType = _device_type;
            m_ServiceAddressViaLocalServer = _direct_server_service_address;
            m_gridName = _grid_name;
            m_HostName = _host_name;
            m_InetAddress = _inet_address;
            m_NodeName = _node_name;
            m_RouteDeviceId = _route_device_id;
            m_aliasDeviceId = _route_unique_name;
            m_ServicePath = _service_path;
            m_ServiceAddrees = _service_addrees;
            m_certificate_thumb_print = certificateThumbPrint;
            m_is_secured = is_secured;
            m_NodeTree = _node_tree;
            m_ServiceTree = _repository_subtree; 
        }

        public string DeviceId 
        {
            get { return m_deviceId; }
            set { m_deviceId = value; }
        }

        public string DeviceType
        {
            get { return m_DeviceType; }
            set { m_DeviceType = value; }
        }

        /// <summary>
        /// Shares storage with ServiceAddressViaLocalServer. Example: setting this to "a" makes
        /// ServiceAddressViaLocalServer return "a".
        /// </summary>
        public string DirectServerServiceAddress 
        {
            get { return m_ServiceAddressViaLocalServer; }
            set { m_ServiceAddressViaLocalServer = value; }
        }

        public string ServiceAddressViaLocalServer
        {
            get { return m_ServiceAddressViaLocalServer; }
            set { m_ServiceAddressViaLocalServer = value; }
        }

        public string GridName 
        {
            get { return m_gridName; }
            set { m_gridName = value; }
        }

        public string HostName
        {
            get { return m_HostName; }
            set { m_HostName = value; }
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

        public string RouteDeviceId
        {
            get { return m_RouteDeviceId; }
            set { m_RouteDeviceId = value; }
        }

        public string AliasDeviceId
        {
            get { return m_aliasDeviceId; }
            set { m_aliasDeviceId = value; }
        }
        
        /// <summary>
        /// Holds the constructor's certificateThumbPrint argument as given; nothing here checks its
        /// format.
        /// </summary>
        public string CertificateThumbprint
        {
            get { return m_certificate_thumb_print; }
            set { m_certificate_thumb_print = value; }
        }

        /// <summary>
        /// Set by the constructor's is_secured argument; it is independent of the assertion flags
        /// that follow.
        /// </summary>
        public Boolean IsSecured
        {
            get { return m_is_secured; }
            set { m_is_secured = value; }
        }
        public Boolean IsSecurityAssertionRequired
        {
            get { return m_is_securityAssertionRequired; }
            set { m_is_securityAssertionRequired = value; }
        }

        public Boolean IsAdditionalAssertionInfoRequired
        {
            get { return m_is_additionalAssertionInfoRequired; }
            set { m_is_additionalAssertionInfoRequired = value; }
        }

        /// <summary>
        /// Backed by m_ServiceAddrees, which the constructor fills from _service_addrees.
        /// </summary>
        public string ServiceAddress
        {
            get { return m_ServiceAddrees;}
            set { m_ServiceAddrees = value; }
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
        /// the change. DISPLAY_NAME has a space in its last segment. IS_SECURED has the same text
        /// as MUtil_CFG_NodeServerInfo.IS_SECURED but is a separate field.
        /// </summary>
        public static string NONSECURE_URI =  @"properties\nonsecure_uri";
        public static string SECURE_URI =  @"properties\secure_uri";
        public static string DISPLAY_NAME = @"properties\display name";
        public static string IS_SECURED = @"properties\is_secured";
        public static string SECURED_ROUTE = @"properties\secured_route";
        public static string CERTIFICATE_THUMBPRINT = @"properties\certificate_thumbprint";
        public static string SECURITY_ASSERTION_REQUIRED = @"properties\security_assertion_required";
        public static string ADDITIONAL_ASSERTION_INFO_REQUIRED = @"properties\additional_assertion_info_required"; 

    }
}
