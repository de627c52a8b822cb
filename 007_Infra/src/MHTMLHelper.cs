using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;
using System;
using System.Text;

namespace Infra
{	
	/// <summary>
	/// MHTML Helper Class
	/// </summary>
	public class MHTMLHelper
	{

		#region Ctor

		public MHTMLHelper()
		{

		}
		#endregion

		/// <summary>
		/// Converts an HTML document to the given format: "mht"/"mhtml" gives a one-part MHTML
		/// (MIME) document, any other format the HTML itself, in encoding.
		/// </summary>
		public static RawData ConvertFromHTML(string html, string format, Encoding encoding)
		{
			string fmt = (format ?? "").TrimStart('.').ToLowerInvariant();
			if(fmt != "mht" && fmt != "mhtml")
				return new RawData(html, encoding, format);

			string boundary = "----=_NextPart_" + Guid.NewGuid().ToString("N");
			StringBuilder mht = new StringBuilder();
			mht.Append("MIME-Version: 1.0\r\n");
			mht.AppendFormat("Content-Type: multipart/related; boundary=\"{0}\"; type=\"text/html\"\r\n\r\n", boundary);
			mht.AppendFormat("--{0}\r\n", boundary);
			mht.AppendFormat("Content-Type: text/html; charset=\"{0}\"\r\n", encoding.WebName);
			mht.Append("Content-Transfer-Encoding: base64\r\n\r\n");
			mht.Append(Convert.ToBase64String(encoding.GetBytes(html), Base64FormattingOptions.InsertLineBreaks));
			mht.AppendFormat("\r\n\r\n--{0}--\r\n", boundary);
			return new RawData(mht.ToString(), Encoding.ASCII, format);
		}
	}
}
