using System.Drawing;

namespace REPEDIT.Properties
{
    /// <summary>
    /// The editor's image resources (alert severities and alert kinds). The art is not in the
    /// repository: each image is a blank 16x16 placeholder, made once.
    /// </summary>
    internal class Resources
    {
        private static Bitmap m_ok, m_error, m_warning, m_info, m_debug, m_body_part, m_gender, m_crn;

        private static Bitmap blank(ref Bitmap bmp)
        {
            if (bmp == null)
                bmp = new Bitmap(16, 16);
            return bmp;
        }

        internal static Bitmap ok { get { return blank(ref m_ok); } }
        internal static Bitmap error { get { return blank(ref m_error); } }
        internal static Bitmap warning { get { return blank(ref m_warning); } }
        internal static Bitmap info { get { return blank(ref m_info); } }
        internal static Bitmap debug { get { return blank(ref m_debug); } }
        internal static Bitmap body_part { get { return blank(ref m_body_part); } }
        internal static Bitmap gender { get { return blank(ref m_gender); } }
        internal static Bitmap crn { get { return blank(ref m_crn); } }
    }
}
