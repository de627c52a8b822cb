/*
 * Request to load a selection into a session context. A SelectionContext is serialized to JSON and
 * passed through Helpers.GzipCompress, and the plain JSON is kept only when compression returns
 * nothing. The instance ExtractSelection reverses this, preferring the plain JSON. Both private
 * fields carry JsonProperty, so whichever form is set travels with the payload.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PACS.SessionManager.Common.DataArgs
{
    public class LoadContextDataArgs : SessionDataArgs
    {
        public override Types.DataArgsType Type { get => Types.DataArgsType.LoadContext; }

        [JsonProperty("compressedSelection")]
        private string CompressedSelection = null;

        [JsonProperty("uncompressedSelection")]
        private string UncompressedSelection = null;

        /// <summary>
        /// Returns an empty string when decompression throws, so a failure looks the same as an
        /// empty result.
        /// </summary>
        public static string ExtractSelection(string compressedSelection)
        {
            string output = string.Empty;
            try
            {
                output = Helpers.GzipDecompress(compressedSelection);
            }
            catch (Exception)
            {
                return output;
            }
            return output;
        }

        /// <summary>
        /// Uses the uncompressed JSON when it is set, otherwise decompresses CompressedSelection.
        /// Any exception in either step returns null.
        /// </summary>
        public SelectionContext ExtractSelection()
        {
            SelectionContext output = null;
            try
            {
                output = JsonConvert.DeserializeObject<SelectionContext>(UncompressedSelection ?? Helpers.GzipDecompress(CompressedSelection));
            }
            catch (Exception)
            {
                return output;
            }
            return output;
        }

        [JsonProperty("context")]
        public SessionContext Context { get; set; } = new SessionContext();

        public LoadContextDataArgs(SelectionContext selection)
        {
            // A selection is stored only when at least one of the study, series or image node
            // lists is set; otherwise both fields stay null.
            if (selection != null && (selection.StudyNodes != null || selection.SeriesNodes != null || selection.ImageNodes != null))
            {
                UncompressedSelection = JsonConvert.SerializeObject(selection);
                CompressedSelection = Helpers.GzipCompress(UncompressedSelection);
                // The uncompressed JSON is dropped once compression yields a non-empty string, so
                // normally only the compressed form is sent.
                if (!string.IsNullOrEmpty(CompressedSelection))
                {
                    UncompressedSelection = null;
                }
            }
        }

        public LoadContextDataArgs() { }

        public LoadContextDataArgs(SessionDataArgs args) : base(args) { }

        /// <summary>
        /// Copies both selection forms and appends the context entries into this object's own
        /// SessionContext.
        /// </summary>
        public LoadContextDataArgs(LoadContextDataArgs args) : base(args)
        {
            CompressedSelection = args.CompressedSelection;
            UncompressedSelection = args.UncompressedSelection;
            Context.AddRange(args.Context);
        }
    }
}
