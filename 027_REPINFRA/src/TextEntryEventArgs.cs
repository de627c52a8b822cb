/*
 * Carries a text entry request under the fixed command id "reporting.text.entry": the bookmark id,
 * a title, a form location and the initial content. The constructor sets all four, and the
 * properties only read them back.
 */
using System.Drawing;

namespace REPINFRA
{
    public class TextEntryEventArgs : BaseEventArgs
    {
        #region Variables
        private Point m_ptFormLocation;

        private string m_sTextEntryTitle;

        private string m_sBookmarkID;

        private string m_sTextEntryContent;
        #endregion

        #region Methods
        /// <summary>
        /// The parameter order differs from the field order; callers pass the bookmark id first and
        /// the location third.
        /// </summary>
        public TextEntryEventArgs(string sBookmarkID, string sTextEntryTitle, Point ptFormLocation, string sTextEntryContent)
            : base("reporting.text.entry")
        {
            m_sBookmarkID = sBookmarkID;
            m_ptFormLocation = ptFormLocation;
            m_sTextEntryTitle = sTextEntryTitle;
            m_sTextEntryContent = sTextEntryContent;
        }
        #endregion

        #region Properties
        public string TextEntryTitle
        {
            get
            {
                return m_sTextEntryTitle;
            }
        }

        public Point FormLocation
        {
            get
            {
                // Point is a struct, so callers get a copy and cannot change the stored location
                // through it.
                return m_ptFormLocation;
            }
        }

        public string BookmarkID
        {
            get
            {
                return m_sBookmarkID;
            }
        }

        public string TextEntryContent
        {
            get
            {
                return m_sTextEntryContent;
            }
        }
        #endregion
    }
}
