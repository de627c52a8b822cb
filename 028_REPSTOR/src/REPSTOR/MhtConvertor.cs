/*
 * Reads a whole MHT stream as text, splits it on the MIME boundary its headers name, and returns
 * the body of the first part whose headers declare text/html. That body is decoded from its
 * transfer encoding to bytes, then from bytes to text in its charset. ConvertToHtml runs the scan
 * and uses decode_quoted_printable for quoted-printable bodies. The stream is closed only when
 * closeStream is set, and then also when reading throws.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Infra
{
    /// <summary>
    /// Converts an MHT (MIME HTML) document to its HTML: the first text/html part, decoded from
    /// quoted-printable or base64 in its charset (UTF-8 when none is named). Other parts (images)
    /// stay referenced by their content locations.
    /// </summary>
    public class MhtConvertor
    {
        /// <summary>The HTML of the MHT; null when the stream holds no HTML part.</summary>
        public string ConvertToHtml(Stream mht, bool closeStream, bool keepMimeHeaders)
        {
            string text;
            try
            {
                // The raw message is read as ASCII because the charset is applied only later, once
                // a part's body has been decoded back to bytes.
                StreamReader reader = new StreamReader(mht, Encoding.ASCII);
                text = reader.ReadToEnd();
            }
            finally
            {
                if (closeStream)
                    mht.Close();
            }
            // Without a boundary the whole text counts as one part, so a single-part MHT goes
            // through the same loop; with boundary="abc" the text is split on "--abc".
            Match boundary = Regex.Match(text, "boundary=\"?([^\"\\r\\n;]+)\"?", RegexOptions.IgnoreCase);
            string[] parts = boundary.Success ? text.Split(new[] { "--" + boundary.Groups[1].Value }, StringSplitOptions.None) : new[] { text };
            foreach (string part in parts)
            {
                // Headers end at the first blank line, tried as CRLF CRLF first and then as bare
                // LF LF; gap is the length of that separator, so the body starts right after it. A
                // part with no blank line, such as text before the first boundary, is skipped.
                int split = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                int gap = 4;
                if (split < 0)
                {
                    split = part.IndexOf("\n\n", StringComparison.Ordinal);
                    gap = 2;
                }
                if (split < 0)
                    continue;
                string headers = part.Substring(0, split);
                if (!Regex.IsMatch(headers, @"Content-Type:\s*text/html", RegexOptions.IgnoreCase))
                    continue;
                string body = part.Substring(split + gap);
                Match charset = Regex.Match(headers, "charset=\"?([^\"\\s;]+)\"?", RegexOptions.IgnoreCase);
                Encoding encoding = charset.Success ? Encoding.GetEncoding(charset.Groups[1].Value) : Encoding.UTF8;
                Match transfer = Regex.Match(headers, @"Content-Transfer-Encoding:\s*([\w-]+)", RegexOptions.IgnoreCase);
                // When a part has no Content-Transfer-Encoding it counts as 7bit, and any kind
                // other than base64 or quoted-printable is taken as the body's ASCII bytes
                // unchanged.
                string kind = transfer.Success ? transfer.Groups[1].Value.ToLowerInvariant() : "7bit";
                byte[] bytes;
                if (kind == "base64")
                    bytes = Convert.FromBase64String(Regex.Replace(body, @"\s", ""));
                else if (kind == "quoted-printable")
                    bytes = decode_quoted_printable(body);
                else
                    bytes = Encoding.ASCII.GetBytes(body);
                // Line breaks left before the next boundary are trimmed off; with keepMimeHeaders
                // the part's headers and a blank line come before the HTML.
                string html = encoding.GetString(bytes).TrimEnd('\r', '\n');
                return keepMimeHeaders ? headers + "\r\n\r\n" + html : html;
            }
            return null;
        }

        private static byte[] decode_quoted_printable(string body)
        {
            // Soft line breaks are removed first, so wrapped lines join before escapes are read.
            // In the loop "=3D" becomes the byte 0x3D, while an "=" not followed by two hex
            // digits, or any other character, is written as its own low byte.
            body = Regex.Replace(body, "=\r?\n", "");
            MemoryStream bytes = new MemoryStream();
            for (int i = 0; i < body.Length; i++)
            {
                if (body[i] == '=' && i + 2 < body.Length && Uri.IsHexDigit(body[i + 1]) && Uri.IsHexDigit(body[i + 2]))
                {
                    bytes.WriteByte(Convert.ToByte(body.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                    bytes.WriteByte((byte)body[i]);
            }
            return bytes.ToArray();
        }
    }
}
