using System.Drawing;

namespace REPUI.Properties
{
    /// <summary>
    /// The images of the browser's web look-up menu. Their art is absent: each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap statdx
        {
            get { return blank(); }
        }

        internal static Bitmap yottalook
        {
            get { return blank(); }
        }

        internal static Bitmap google
        {
            get { return blank(); }
        }
    }
}
