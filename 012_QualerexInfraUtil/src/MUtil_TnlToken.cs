/*
 * Wraps a native Tmr_TNLToken in managed fields. The constructor passes the pointer to
 * InitFromTmrTNLToken, which fills the protected fields. The getters then return those stored
 * values without further work, for the session id, next-host address and ports, connection flags,
 * grid names and extra property bits. SetTokenNetworkProps(token) is a shortcut for the
 * two-argument overload that uses the token's default grid name.
 */
using Qualerex.Infra.Log;

namespace Qualerex.Infra.Util
{
    public partial class MUtil_TnlToken
    {
        protected int m_lSessionID;
        protected string m_sNextHost;
        protected int m_nNextHostPort;
        protected int m_nNextHostSecuredPort;
        protected bool m_bSlowNetwork;
        protected bool m_bWebTunnel;
        protected bool m_bSecuredConnection;
        protected bool m_bTunneled;
        protected string m_sGridName;
        protected string m_sDefaultGridName;
        protected int m_lTokenProps;

        /// <summary>
        /// Takes a raw pointer, so callers need an unsafe context. The field values come from
        /// InitFromTmrTNLToken.
        /// </summary>
        public unsafe MUtil_TnlToken(Tmr_TNLToken* token)
        {
            InitFromTmrTNLToken(token);
        }

        public int GetSessionID()
        {
            return m_lSessionID;
        }

        public string GetNextHost()
        {
            return m_sNextHost;
        }

        public int GetNextHostPort()
        {
            return m_nNextHostPort;
        }

        public int GetNextHostSecuredPort()
        {
            return m_nNextHostSecuredPort;
        }

        public bool IsSlowNetwork()
        {
            return m_bSlowNetwork;
        }

        public bool IsWebTunnel()
        {
            return m_bWebTunnel;
        }

        public bool IsSecuredConnection()
        {
            return m_bSecuredConnection;
        }


        public bool IsTunneled()
        {
            return m_bTunneled;
        }

        public string GetGridName()
        {
            return m_sGridName;
        }

        public string GetDefaultGridName()
        {
            return m_sDefaultGridName;
        }

        /// <summary>
        /// Returns m_lTokenProps as a raw integer and leaves its interpretation to callers.
        /// </summary>
        public int GetAdditionalProperties()
        {
            return m_lTokenProps;
        }

        /// <summary>
        /// Passes the token's default grid name, not its current grid name, to the two-argument
        /// overload. A null token throws NullReferenceException when its field is read.
        /// </summary>
        public static void SetTokenNetworkProps(MUtil_TnlToken token)
        {
            SetTokenNetworkProps(token, token.m_sDefaultGridName);
        }

        private static void RegisterConnectors()
        {
        }
    }
}
