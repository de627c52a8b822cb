/*
 * Reports the end of bookmark navigation under the key img.bookmarks.navigation.end; all three
 * constructors use that key and differ only in whether a bookmark ID and command origin are
 * passed.
 */
using Infra;

namespace REPINFRA
{
    public class BookmarkNavigationEndedEventArgs : BaseEventArgs
    {
        public BookmarkNavigationEndedEventArgs(string sBookmarkID, CommandOrigin commandOrigin) : base("img.bookmarks.navigation.end", commandOrigin)
        {
            BookmarkID = sBookmarkID;
        }

        public BookmarkNavigationEndedEventArgs(string sBookmarkID) : base("img.bookmarks.navigation.end")
        {
            BookmarkID = sBookmarkID;
        }

        /// <summary>
        /// When no ID is given, the ID is set to an empty string rather than left null.
        /// </summary>
        public BookmarkNavigationEndedEventArgs() : base("img.bookmarks.navigation.end")
        {
            BookmarkID = string.Empty;
        }

        public string BookmarkID { get; set; }
    }
}
