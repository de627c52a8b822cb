/*
 * Composite dictionary key that pairs an AE title with an action; MUtil_CFG uses it for its
 * AE-plus-action lookups. The constructor replaces a null or empty action with "default", so such
 * keys match entries stored under "default". Equals and GetHashCode both use the two strings.
 */
using System;
using Qualerex.Infra.Log;

namespace Qualerex.Infra.Util
{ 
    public class Mutil_CFG_RepositoryAeActionKey
    {
        private string m_AeTitle;
        private string m_Action;

        /// <summary>
        /// Example: a key built from ("AE1", null) or ("AE1", "") equals one built from ("AE1",
        /// "default"). The AE title is stored without change.
        /// </summary>
        public Mutil_CFG_RepositoryAeActionKey(string _ae, string _action)
        {
            if (string.IsNullOrEmpty(_action))
            {
                _action = "default";
            }
            m_AeTitle = _ae;
            m_Action = _action;
        }


        /// <summary>
        /// XOR of the two string hashes. The action is never null after construction, but a null AE
        /// title makes this throw NullReferenceException.
        /// </summary>
        public override int GetHashCode()
        {
            string action = m_Action;
            string ae = m_AeTitle;
            return (action.GetHashCode() ^ ae.GetHashCode());
        }

        /// <summary>
        /// An argument of another type throws InvalidCastException at the cast; it is logged as a
        /// warning and the method returns false. A null argument casts to null and also returns
        /// false.
        /// </summary>
        public override bool Equals(Object obj)
        {
            bool bIsEqual = false;

            try
            {
                Mutil_CFG_RepositoryAeActionKey item = (Mutil_CFG_RepositoryAeActionKey)obj;
                if (item != null)
                {
                    bIsEqual = item.m_Action.Equals(m_Action) && item.m_AeTitle.Equals(m_AeTitle);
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

        public string Action
        {
            get { return m_Action; }
            private set { m_Action = value; }
        }
    }
}
