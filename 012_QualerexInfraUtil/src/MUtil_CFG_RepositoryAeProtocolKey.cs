using System;
using Qualerex.Infra.Log;

namespace Qualerex.Infra.Util
{ 
    /// <summary>
    /// Key for looking up a repository by AE title and protocol. Unlike the action key, no default
    /// is filled in, so a null protocol stays null.
    /// </summary>
    public class MUtil_CFG_RepositoryAeProtocolKey
    {
        private string m_AeTitle;
        private string m_Protocol;

        public MUtil_CFG_RepositoryAeProtocolKey(string _ae, string _protocol)
        {
            m_AeTitle = _ae;
            m_Protocol = _protocol;
        }


        public override int GetHashCode()
        {
            string protocol = m_Protocol;
            string ae = m_AeTitle;
            // A null field contributes zero to the hash.
            return ((protocol == null ? 0 : protocol.GetHashCode()) ^ (ae == null ? 0 : ae.GetHashCode()));
        }

        public override bool Equals(Object obj)
        {
            bool bIsEqual = false;

            try
            {
                MUtil_CFG_RepositoryAeProtocolKey item = (MUtil_CFG_RepositoryAeProtocolKey)obj;
                if (item != null)
                {
                    // Both strings are compared with ordinal, case-sensitive equality.
                    bIsEqual = string.Equals(item.m_Protocol, m_Protocol) && string.Equals(item.m_AeTitle, m_AeTitle);
                }
            }
            catch (InvalidCastException e)
            {
                LogB.Warning(PackageIDB.UTIL, "Compare fail %s \n", e);
            }

            return bIsEqual;
        }

        public string AeTitle 
        {
            get { return m_AeTitle; }
            private set { m_AeTitle = value; }
        }

        public string Protocol
        {
            get { return m_Protocol; }
            private set { m_Protocol = value; }
        }
    }
}
