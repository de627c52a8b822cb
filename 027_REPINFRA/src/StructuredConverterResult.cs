/*
 * Reports the outcome of a structured field conversion: a status plus the start and length of the
 * failing span.
 */
namespace REPINFRA
{
    /// <summary>
    /// Schema parse result.
    /// </summary>
    public class StructuredConverterResult
    {
        /// <summary>
        /// Defaults to success, with -1 for both the start index and the length.
        /// </summary>
        public StructuredConverterResult()
        {
            ConversionStatus = Structured_Fields_Converter_Result.CONVERSION_SUCCEEDED;
            ErrorStartIndex = -1;
            ErrorLength = -1;
        }

        /// <summary>
        /// Stores the given values without checking them, so the caller must keep index and length
        /// consistent with the status.
        /// </summary>
        public StructuredConverterResult(Structured_Fields_Converter_Result convertionResult, int errorStartIndex, int errorLength)
        {
            ConversionStatus = convertionResult;
            ErrorStartIndex = errorStartIndex;
            ErrorLength = errorLength;
        }

        public Structured_Fields_Converter_Result ConversionStatus { get; set; }
        public int ErrorStartIndex { get; set; }
        public int ErrorLength { get; set; }
    }
}
