/*
 * Loads document content and replaces its tags. Init takes raw content, a cache flag, tag
 * replacers keyed by type, and a filter keyed by string pairs. The replace methods cover the whole
 * document, filtered sub-documents, or addendum tags with their own replacers, and DocContents
 * returns the raw data.
 */
namespace REPINFRA
{
    using System.Xml.XPath;
    using System.Collections.Generic;

	public interface IDocumentReplaceTags
	{
        void Init(Infra.RawData docContent, bool bCache, Dictionary<TagReplacerType, ITagReplacer> tagReplacers,
            Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter);

        /// <summary>
        /// filters ReplaceTagsFilter dictionary and replaces tags only in certain sub-documents
        /// </summary>
        void FilteredReplaceTags();
        void ReplaceTags();
        void ReplaceAddendumTags(Dictionary<TagReplacerType, ITagReplacer> tagReplacers, bool mergeAddendumToStart);

        Infra.RawData DocContents { get; }
	}
}
