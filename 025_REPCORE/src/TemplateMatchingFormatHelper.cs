/*
 * Joins strings with a separator between them, either a whole list or a slice of an array, and
 * returns an empty string when the input has no elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace REPCORE
{
    public class TemplateMatchingFormatHelper
    {
        public static string format_array(List<string> list, string format_char)
        {
            // An empty list returns string.Empty. A single element skips the loop and is appended
            // alone, with no separator.
            if (list.Count > 0)
            {
                StringBuilder s = new StringBuilder();

                // Stopping one short of the last element keeps a separator off the end:
                // {"a","b","c"} with "," gives "a,b,c".
                int i = (int)list.Count - 1;
                for (int cnt = 0; cnt < i; cnt++)
                {
                    s.Append(list[(int)cnt]);
                    s.Append(format_char);
                }
                s.Append(list[i]);

                return s.ToString();
            }
            return string.Empty;
        }

        public static string format_array(string[] list, string format_char, int start_index, int end_index)
        {
            if (list.Length > 0)
            {
                StringBuilder s = new StringBuilder();

                // end_index is exclusive. For {"a","b","c","d"} with start 1 and end 3, the result
                // is "b", then the separator, then "c".
                for (int cnt = start_index; cnt < end_index - 1; cnt++)
                {
                    s.Append(list[(int)cnt]);
                    s.Append(format_char);
                }
                s.Append(list[end_index - 1]);

                return s.ToString();
            }
            return string.Empty;
        }
    }
}
