/*
 * Creates an IProcessingDocument from RawData and an editor configuration. The larger overloads
 * add a tag-replacer dictionary keyed by TagReplacerType, a filter mapping string pairs to string
 * pairs, and finally a color-coding flag.
 */
using System.Collections.Generic;
using Infra;

namespace REPINFRA
{
	public interface IProcessingDocumentFactory
	{
        IProcessingDocument CreateProcessingDocument(
         RawData data,
         IEditorConfiguration editorConfiguration);

        IProcessingDocument CreateProcessingDocument(
			RawData data,
			Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary,
			Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter,
            IEditorConfiguration editorConfiguration);

		IProcessingDocument CreateProcessingDocument(
			RawData data,
			Dictionary<TagReplacerType, ITagReplacer> ReplaceTagsDictionary,
			Dictionary<KeyValuePair<string, string>, KeyValuePair<string, string>> ReplaceTagsFilter,
			bool bApplyColorCoding,
            IEditorConfiguration editorConfiguration);
	}
}
