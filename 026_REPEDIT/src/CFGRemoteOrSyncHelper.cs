/*
 * Reads configuration values for one user and group, trying the user's key first, then the
 * group's, then the system key, and returning the first one found. Each lookup passes a freshly
 * generated GUID string as the default. That lets a missing key be told apart from any stored
 * value, including an empty one. The typed getters then either map that result to the caller's
 * default or parse it. Whether lookups go to the local cfg tree or through the remote reader is
 * decided once in the constructor.
 */
using System;
using CFGLib;
using Infra;

namespace REPEDIT
{
    public class CFGRemoteOrSyncHelper
    {
        private bool m_bIsOnRemoteCfg;
        private string m_userName;
        private string m_groupName;
        /// <summary>
        /// Generated per instance, so in practice it cannot collide with a real setting.
        /// </summary>
        private string m_emptyValue;


        /// <summary>
        /// this CTR use the current login system user and group
        /// </summary>
        public CFGRemoteOrSyncHelper()
        {   
            m_userName = string.Empty;
            m_groupName = string.Empty;
            m_emptyValue = Guid.NewGuid().ToString();
            
            CFG_ITree cfg = new CFG_CFGClass();
            // User and group come from the current session, so lookups stay local.
            m_userName = cfg.get_Properties("CurrUser");
            m_groupName = cfg.get_Properties("CurrGroup");
            m_bIsOnRemoteCfg = false;  // each user has its own cfg now so this flag is for future use

        }

        /// <summary>
        /// this CTR use the given user and group to read the cfg values;
        /// if they differ from the current login user or group
        /// the values are read from the remote cfg database.
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="groupName"></param>
        public CFGRemoteOrSyncHelper(string userName, string groupName)
        {
            m_userName = string.Empty;
            m_groupName = string.Empty;
            m_emptyValue = Guid.NewGuid().ToString();

            m_userName = userName;
            m_groupName = groupName;

            CFG_ITree cfg = new CFG_CFGClass();

            String saveUserName = cfg.get_Properties("CurrUser");
            String saveUserGroup = cfg.get_Properties("CurrGroup");
            m_bIsOnRemoteCfg = false;            
            // Reads remotely when either the user or the group differs from the session; the
            // comparison is exact and case-sensitive, so "Admin" and "admin" count as different.
            if (saveUserName != userName || saveUserGroup != groupName)
            {
                m_bIsOnRemoteCfg = true;                
            }

        }

        /// <summary>
        /// Returns the raw string, or defaultValue when no level holds the key; a stored empty
        /// string is returned as is.
        /// </summary>
        public string GetDefaltValue(string keyPath, string defaultValue)
        {
            string v = get_cfg_value(keyPath);
            if (v == m_emptyValue)
            {
                return defaultValue;
            }
            else
            {
                return v;
            }
        }

        /// <summary>
        /// Accepts "1" or "true" in any case as true, and "0" or "false" as false; anything else,
        /// such as "yes", gives defaultValue, as does any exception while testing.
        /// </summary>
        public bool GetDefaltBooleanValue(string keyPath, bool defaultValue)
        {
            string v = get_cfg_value(keyPath);
            if (v == m_emptyValue)
            {
                return defaultValue;
            }

            try
            {
                if (v == "1" || v.ToLower() == "true")
                {
                    return true;
                }
                else if (v == "0" || v.ToLower() == "false")
                {
                    return false;
                }
                else
                {
                    return defaultValue;
                }
            }
            catch
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// Parses with Convert.ToInt32, so "42" gives 42, while "abc" or a number beyond the int
        /// range throws and gives defaultValue.
        /// </summary>
        public int GetDefaltIntValue(string keyPath, int defaultValue)
        {
            string v = get_cfg_value(keyPath);
            if (v == m_emptyValue)
            {
                return defaultValue;
            }

            int value = 0;
            try
            {
                value = System.Convert.ToInt32(v);
            }
            catch
            {
                value = defaultValue;
            }

            return value;
        }

        private string get_cfg_value(string keyPath)
        {
            CFG_ITree cfg = new CFG_CFGClass();
            string v = string.Empty;
            string userPath; //imaginet\\users\\userName\\keyPath
            string groupPath;//imaginet\\groups\\groupName\\keyPath
            string systemPath;//imaginet\\system\\keyPath

            userPath = (string.IsNullOrEmpty(m_userName) ? 
                                             string.Empty : 
                                             string.Format("imaginet\\users\\{0}\\{1}", m_userName, keyPath));

            groupPath = (string.IsNullOrEmpty(m_groupName) ? 
                                               string.Empty : 
                                               string.Format("imaginet\\groups\\{0}\\{1}", m_groupName, keyPath));

            systemPath = string.Format("imaginet\\system\\{0}", keyPath);

            // get user value
            if (!string.IsNullOrEmpty(userPath))
            {
                if (m_bIsOnRemoteCfg)
                {
                    v = CFGHelperImp.ReadRemoteDefaultValue(userPath, m_emptyValue);
                }
                else
                {
                    v = cfg.get_DefaultValue(userPath, m_emptyValue);
                }

                // A found value ends the search, so a user setting hides the group and system
                // ones.
                if (v != m_emptyValue)
                {
                    return v;
                }
            }


            // get group value
            if (!string.IsNullOrEmpty(groupPath))
            {
                if (m_bIsOnRemoteCfg)
                {
                    v = CFGHelperImp.ReadRemoteDefaultValue(groupPath, m_emptyValue);
                }
                else
                {
                    v = cfg.get_DefaultValue(groupPath, m_emptyValue);
                }

                if (v != m_emptyValue)
                {
                    return v;
                }
            }
           
            // get system value
            if (m_bIsOnRemoteCfg)
            {
                v = CFGHelperImp.ReadRemoteDefaultValue(systemPath, m_emptyValue);
            }
            else
            {
                v = cfg.get_DefaultValue(systemPath, m_emptyValue);
            }


            if (v != m_emptyValue)
            {
                return v;
            }


            // Hands back the sentinel so callers can tell a key that is set nowhere from a real
            // value.
            return m_emptyValue;
        }
    }

}
