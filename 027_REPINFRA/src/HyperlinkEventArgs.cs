/*
 * Carries a hyperlink event: a name, an upper-cased target and an optional hyperlink id, all
 * read-only after construction. The two Uri constructors use the fixed command id
 * "reporting.hyperlink.event". The third constructor takes the command id and origin from the
 * caller and keeps the target string unchanged. IsLink tests whether a link uses the "bmklink"
 * scheme.
 */
using Infra;
using System;

namespace REPINFRA
{
    public class HyperlinkEventArgs : BaseEventArgs
    {
        #region Variables
        private string m_sName;

        private string m_sTarget;

        /// <summary>
        /// Only the five-argument constructor sets this, so after the Uri constructors HyperlinkID
        /// returns null.
        /// </summary>
        private string m_sHyperlinkID;
        #endregion

        #region Methods
        public HyperlinkEventArgs(Uri uriTarget) : base("reporting.hyperlink.event")
        {
            m_sName = string.Empty;
            // Only the host is kept and upper-cased, so a Uri with host "abc" gives Target "ABC";
            // the path and query are dropped.
            m_sTarget = uriTarget.Host.ToUpper();
        }

        public HyperlinkEventArgs(string sName, Uri uriTarget)
            : base("reporting.hyperlink.event")
        {
            m_sName = sName;
            m_sTarget = uriTarget.Host.ToUpper();
        }

        public HyperlinkEventArgs(string cmdId, string sName, string sTarget, CommandOrigin commandOrigin, string hyperlinkID)
            : base(cmdId, commandOrigin)
        {
            m_sName = sName;
            m_sTarget = sTarget;
            m_sHyperlinkID = hyperlinkID;
        }

        public static bool IsLink(string sLink)
        {
            // Parsing with new Uri throws on a relative or malformed string rather than returning
            // false.
            return HyperlinkEventArgs.IsLink(new Uri(sLink));
        }

        public static bool IsLink(Uri uri)
        {
            return (uri.Scheme == "bmklink");
        }
        #endregion

        #region Properties
        public string Name
        {
            get
            {
                return m_sName;
            }
        }

        public string Target
        {
            get
            {
                return m_sTarget;
            }
        }

        public string HyperlinkID
        {
            get
            {
                return m_sHyperlinkID;
            }
        }
        #endregion
    }
}
