/*
 * Carries a bookmark ID for an add-hyperlink request under the key img.add.hyperlink.to.bookmark;
 * both constructors pass that key to the base, and one also forwards a command origin.
 */
using Infra;

namespace REPINFRA
{
    public class AddHyperlinkToBookmarkEventArgs : BaseEventArgs
    {
        public AddHyperlinkToBookmarkEventArgs(string sBookmarkID) : base("img.add.hyperlink.to.bookmark")
        {
            BookmarkID = sBookmarkID;
        }

        public AddHyperlinkToBookmarkEventArgs(string sBookmarkID,CommandOrigin commandOrigin) : base("img.add.hyperlink.to.bookmark",commandOrigin)
        {
            BookmarkID = sBookmarkID;
        }

        public string BookmarkID { get; private set; }
    }
}
