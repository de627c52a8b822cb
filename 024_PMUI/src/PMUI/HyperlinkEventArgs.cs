using System;
using REPINFRA;

namespace PMUI
{
    /// <summary>
    /// Event, defined for hyperlinks
    /// </summary>
    public class HyperlinkEventArgs : BaseEventArgs
    {
        private string m_sName;
        private string m_sTarget;
        /// <summary>
        /// Ctor
        /// </summary>
        public HyperlinkEventArgs(Uri uriTarget) : base("pmui.hyperlink.event")
        {
            m_sName   = string.Empty;
            m_sTarget = uriTarget.Host.ToUpper();
        }
        /// <summary>
        /// Ctor
        /// </summary>
        public HyperlinkEventArgs(string sName, Uri uriTarget) : base("pmui.hyperlink.event")
        {
            m_sName   = sName;
            m_sTarget = uriTarget.Host.ToUpper();
        }
        /// <summary>
        /// Test if a string represents a link
        /// </summary>
        public static bool IsLink(string sLink)
        {
            // Throws UriFormatException on a relative or malformed string and
            // ArgumentNullException on null, rather than returning false.
            return IsLink(new Uri(sLink));
        }
        /// <summary>
        /// Test if a uri represents a link
        /// </summary>
        public static bool IsLink(Uri uri)
        {
            // Scheme is compared case-sensitively against lower case; System.Uri normalizes
            // schemes to lower case.
            return (uri.Scheme == "bmklink");
        }
        /// <summary>
        /// Name of the pressed hyperlink
        /// </summary>
        public string Name
        {
            get { return m_sName; }
        }
        /// <summary>
        /// Target (path) of the pressed hyperlink
        /// </summary>
        public string Target
        {
            get { return m_sTarget; }
        }
    }
}
