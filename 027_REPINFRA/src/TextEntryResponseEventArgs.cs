/*
 * Carries a text entry response under the fixed command id "reporting.text.entry.response": a
 * bookmark id and the response text, both set once in the constructor.
 */
namespace REPINFRA
{
    public class TextEntryResponseEventArgs : BaseEventArgs
    {
        #region Variables
        private string m_sTextEntryResponse;

        private string m_sBookmarkID;
        #endregion

        #region Methods
        /// <summary>
        /// The bookmark id comes first and the response text second, which is the reverse of the
        /// field order.
        /// </summary>
        public TextEntryResponseEventArgs(string sBookmarkID, string sTextEntryResponse)
            : base("reporting.text.entry.response")
        {
            m_sTextEntryResponse = sTextEntryResponse;
            m_sBookmarkID = sBookmarkID;
        }
        #endregion

        #region Properties
        public string TextEntryResponse
        {
            get
            {
                return m_sTextEntryResponse;
            }
        }

        public string BookmarkID
        {
            get
            {
                return m_sBookmarkID;
            }
        }
        #endregion
    }
}
