using System;

namespace REPINFRA
{
    /// <summary>
    /// Injector interface for a tag
    /// </summary>
    /// <seealso cref="REPINFRA.ITagReplaceCallback"/>
    /// <seealso cref="REPINFRA.ITagReplacer"/>
    /// <seealso cref="REPINFRA.TagReplacerService"/>
    public interface ITagReplaceInserter
    {
        /// <summary>
        /// Inserts a given text string in the var inserter.
        /// </summary>
        /// <param name="s">String to be inserted.</param>
        void InsertText(string s);

		/// <summary>
		/// The autotext inserter for this tag replacer.
		/// </summary>
		/// <see cref="REPINFRA.IAutoTextInserter"/>
		IAutoTextInserter AutoTextInserter { get;}

		/// <summary>
		/// The custom tag inserter for this tag replacer. (used for ie accession numbers)
		/// </summary>
		/// <see cref="REPINFRA.IAutoTextInserter"/>
		IAutoTextInserter CustomTagInserter { get;}

        /// <summary>
        /// Removes the tag from the document
        /// </summary>
        void DeleteTag();
    }
}
