namespace REPINFRA
{
    /// <summary>
    /// Callback for the TagReplaceCallback
    /// </summary>
    /// <seealso cref="REPINFRA.TagReplacerService"/>
    /// <seealso cref="REPINFRA.ITagReplaceInserter"/>
    public interface ITagReplaceCallback
    {
        /// <summary>
        /// Used when a "tag" has been replaced
        /// </summary>
		/// <remarks>To perform the actual replacement, use the <see cref="REPINFRA.ITagReplaceInserter"/> interface pointer.</remarks>
        /// <param name="schema">Tag schema</param>
        /// <param name="tag">Tag</param>
        /// <param name="code">Tag code</param>
        /// <param name="inserter">Tag Insertion interface to use to properly replace the tag</param>
        /// <returns>True dfor a successful completion, otherwise False.</returns>
        bool Replace(string schema, string tag, string code, ITagReplaceInserter inserter);
        /// <summary>
        /// Used when the deletion of an "tag" is to be performed.
        /// </summary>
        /// <param name="schema">Tag schema</param>
        /// <param name="tag">Tag</param>
        /// <param name="code">Tag code</param>
        /// <param name="inserter">Tag Insertion interface to use to properly replace the tag</param>
        /// <returns>True dfor a successful completion, otherwise False.</returns>
		/// <remarks>To perform the actual replacement, use the <see cref="REPINFRA.ITagReplaceInserter"/> interface pointer.</remarks>
        bool Delete(string schema, string tag, string code, ITagReplaceInserter inserter);
    }
}
