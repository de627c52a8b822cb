/*
 * Joins strings with a separator, putting no separator after the last item.
 */
using System.Collections.Generic;
using System.Text;

namespace TemplateMatching
{
    class helper
    {
        /// <summary>
        /// For example [a, b, c] with "," gives "a,b,c"; a one-item list returns that item and an
        /// empty list gives string.Empty.
        /// </summary>
        public static string format_array(List<string> list, string format_char)
        {
            if (list.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                int end_index = list.Count - 1;
                for (int i = 0; i < end_index; ++i)
                {
                    builder.Append(list[i]);
                    builder.Append(format_char);
                }
                
                builder.Append(list[end_index]);
                return builder.ToString();
            }
            return string.Empty;
        }
        /// <summary>
        /// Joins list[start_index] through list[end_index - 1], so end_index is exclusive; for
        /// example start 1 and end 3 over [a, b, c] give "b,c". The emptiness check covers only the
        /// whole array, so the indexes must still be in range.
        /// </summary>
        public static string format_array(string[] list, string format_char, int start_index, int end_index)
        {
            if (list.Length > 0)
            {
                StringBuilder builder = new StringBuilder();
                for (int i = start_index; i < end_index - 1; ++i)
                {
                    builder.Append(list[i]);
                    builder.Append(format_char);
                }

                builder.Append(list[end_index - 1]);
                return builder.ToString();
            }
            return string.Empty;
        }
    }
}
