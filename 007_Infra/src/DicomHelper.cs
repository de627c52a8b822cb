using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace Infra
{
    /// <summary>
    /// Converts between .NET strings and raw UTF-8 bytes held in native memory; no byte order mark
    /// is read or written.
    /// </summary>
    public class UTF8Helper
    {
        public static unsafe string GetString(IntPtr pUtf8Buffer, int length)
        {
            Encoding utf8;

            utf8 = new UTF8Encoding(false, false);
            // length counts bytes, not characters; the buffer need not be null-terminated and no
            // terminator is added.
            string output = new string((sbyte*)pUtf8Buffer.ToPointer(), 0, length, utf8);
            return output;

        }

        /// <summary>
        /// Writes sInput as UTF-8 into buffer; bufferLength must be at least the encoded byte count
        /// or the stream refuses the write.
        /// </summary>
        public static unsafe void GetUnmanagedBuffer(string sInput, IntPtr buffer, int bufferLength)
        {
            UnmanagedMemoryStream managedStreamBuffer = null;
            Encoding utf8 = null;
            StreamWriter textWriter = null;

            managedStreamBuffer = new UnmanagedMemoryStream((byte*)buffer.ToPointer(), 0, bufferLength, FileAccess.Write);

            utf8 = new UTF8Encoding(false, false);

            // bufferLength (at least 1) is also used as the writer's buffer size, so the text is held until
            // Flush pushes it into native memory.
            textWriter = new StreamWriter(managedStreamBuffer, utf8, Math.Max(bufferLength, 1));
            textWriter.Write(sInput);
            textWriter.Flush();

            // close the text stream
            textWriter.Close();
        }

        /// <summary>
        /// The buffer is sized to the exact UTF-8 byte count with no terminator; for "héllo" that
        /// is 6 bytes. RawData receives the HGlobal pointer.
        /// </summary>
        public static RawData GetRawData(string sInput, string fileType, object owner)
        {
            int utf8_byte_count = Encoding.UTF8.GetByteCount(sInput);
            IntPtr buffer = Marshal.AllocHGlobal(utf8_byte_count);
            UTF8Helper.GetUnmanagedBuffer(sInput, buffer, utf8_byte_count);
            RawData rawData = new RawData(buffer, utf8_byte_count, fileType, owner);
            return rawData;
        }
    }

    public class I18NHelper
    {
        public static string ConvertDefaultToUnicode(string s)
        {
            Encoding winEncoding   = null;
            Encoding unicodeEncoding   = null;
            byte[] winBytes        = null;
            byte[] unicodeBytes    = null;
            char[] unicodeChars    = null;
            winEncoding            = Encoding.Default;          
            unicodeEncoding        = Encoding.Unicode;

            //Get byte[] from default encoding format
            winBytes = winEncoding.GetBytes(s);

            // Perform conversion to Unicode
            unicodeBytes = Encoding.Convert(winEncoding, unicodeEncoding, winBytes);
            // create char []
            unicodeChars = new char[unicodeEncoding.GetCharCount(unicodeBytes, 0, unicodeBytes.Length)];
            // Round-trips through the ANSI code page, so characters it cannot represent come back
            // replaced.
            unicodeEncoding.GetChars(unicodeBytes, 0, unicodeBytes.Length, unicodeChars, 0);
            string writableString = new string(unicodeChars);
            return writableString;
        }
	}
}
