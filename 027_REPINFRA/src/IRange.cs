using System;
using Infra;

namespace REPINFRA
{
	#region IRange
	/// <summary>
	/// The range of text in a document
	/// </summary>
	public interface IRange
	{
        /// <summary>
        /// An extended interface for range
        /// </summary>
        object Core { get; }

		/// <summary>
		/// Insert a paragraph at the Range location
		/// </summary>
		void InsertParagraph();

		/// <summary>
		/// Start position of the range
		/// </summary>
		int Start { get;}
		/// <summary>
		/// End position of the range
		/// </summary>
		int End { get;}
		/// <summary>
		/// Text of the range, is it flat text, formatted text, tag?
		/// </summary>
		string Text { get; set;}

		/// <summary>
		/// Insert XML
		/// </summary>
		/// <param name="XML">XML to insert</param>
		void InsertXML(string XML);

		/// <summary>
		/// Insert text after the Range location
		/// </summary>
		/// <param name="text">text to insert</param>
		void InsertAfter(string text);
		/// <summary>
		/// Select the range
		/// </summary>
		void Select ();
		/// <summary>
		/// Select the end of the range
		/// </summary>
		void SelectEnd ();
		/// <summary>
		/// Unprotect this range
		/// </summary>
		void Unprotect ();
		/// <summary>
		/// Protect this range
		/// </summary>
		void Protect  ();

		/// <summary>
		/// Insert Raster Layout as range
		/// </summary>
		/// <param name="rasterLayout"><see cref="Infra.RasterLayout"/>RasterLayout instance</param>
		void InsertRasterLayout(RasterLayout rasterLayout);
		void InsertRasterLayout(RasterLayout rasterLayout, RawData masterTemplateData, string studyInstanceUID);
		void InsertRtf(string rtf);

		/// <summary>
		/// Searches the text inside this range in the given direction and selects it.
		/// </summary>
		/// <returns>The position of the text in the document, or a negative value when not found.</returns>
		int FindText(string text, enDirection direction);

		/// <summary>
		/// Insert HTML as range
		/// </summary>
		/// <param name="html">html to insert</param>
		void InsertHtml(string  html);

		/// <summary>
		/// Serialize this range
		/// </summary>
		/// <param name="serializeFormat"><see cref="MINFRA.enSerializeFormat"/>Format in which to serialize this range</param>
		/// <returns>An object containing the serialized data</returns>
		object Serialize( enSerializeFormat serializeFormat);
		/// <summary>
		/// Serialization format.
		/// </summary>
		enSerializeFormat serializeFormat { get;}
        /// <summary>
        /// Capitalize the first character in each sentence
        /// </summary>
        void Capitalize();
        /// <summary>
        /// Capitalize all the words in this word in the range
        /// </summary>
        void CapitalizeAll();

        /// <summary>
        /// Call this before auto text is inserted into the range, and AfterInsertAutoText once it
        /// is in.
        /// </summary>
        void BeforeInsertAutoText();

        /// <summary>
        /// Pairs with BeforeInsertAutoText and must follow it.
        /// </summary>
        void AfterInsertAutoText();
    }
	#endregion
}
