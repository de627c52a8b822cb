namespace REPINFRA
{
	/// <summary>
	/// Result of converting text into structured fields; brackets that do not pair and fields
	/// inside fields are reported as errors.
	/// </summary>
	public enum Structured_Fields_Converter_Result
	{
		CONVERSION_SUCCEEDED,
		ERROR_ILLEGAL_BRACKETS,
		ERROR_NESTED_FIELDS
	}

	/// <summary>
	/// Specifies the type of mode in which a Speech document works.
	/// </summary>
	public enum SpeechDocumentMode
	{
		AuthorMode,
		CorrectionistMode
	}

	/// <summary>
	/// Specifies the recovery mechanism type options of the RepInfraSettings class.
	/// </summary>
	public enum enRecoveryMechanismType
	{
		SNAPSHOT		= 0,
		TIMER			= 1,
		NONE
	}

	/// <summary>
	/// Whether signing runs synchronously or asynchronously; the numbers are set explicitly so
	/// stored values keep their meaning.
	/// </summary>
	public enum enSigningMode
	{
		SYNC			= 0,
		A_SYNC			= 1,
		SigningAndDialog,
		AsynchronousFullBlocking,
		INVALID_SIGNING_MODE
	}

	/// <summary>
	/// Print on sign either follows the last chosen state or always prints.
	/// </summary>
	public enum enPrintOnSignMode
	{
		ACCORDING_TO_LAST_STATE = 0,
		ALWAYS = 1,
		LP_MODEL
	}

	/// <summary>
	/// The style in which the structured field brackets appears.
	/// </summary>
	public enum StructuredFieldBracketsStyle
	{
		SOLID,
		DASH,
		GAP
	};

	/// <summary>
	/// Represent the behavior of exporting the text to an off-line report, due to
	/// the user preferences in saving data using hiperlinks.
	/// </summary>
	public enum ReportRenderingHyperlinkBehaviour 
		{ REMOVE, EXTERNAL, INTERNAL, EXTERNAL_ENCRYPTED, TRANSFER_RAW_TAGS };
	/// <summary>
	/// Represent the behavior of exporting the key images of an region, or to an off-line report
	/// </summary>
	public enum ReportRenderingKeyImagesBehavior { KEEP, REMOVE, PROVIDE, SEPERATE };
	/// <summary>
	/// Represent the behavior of exporting the column (Including transforming them into tables, etc.).
	/// </summary>
	public enum ReportRenderingAnalysisBehavior { KEEP, REMOVE };
	/// <summary>
	/// Whether structured fields are kept or removed when the report is rendered.
	/// </summary>
	public enum ReportRenderingStructuredFieldsBehavior{ KEEP, REMOVE, PRESERVE_AND_STORE_SEPERATELY };

	/// <summary>
	/// Specifies the mode of the selection background colors.
	/// </summary>
	public enum enSelectionBackgroundColor { AUTOMATIC, INVERSE, None };
	/// <summary>
	/// How analysis tables are handled on export; only the first option leaves the analysis data
	/// unchanged.
	/// </summary>
	public enum AnalysisTableExportMode 
	{
		/// <summary>
		/// Removes all tables from report. Leaving the analysisFull data intact Do not update PACS.
		/// </summary>
		REMOVE_TABLES,
		/// <summary>
		/// Removes all tables from report. Dump the tables as text from the report
		/// </summary>
		RENDER_TEXT_FROM_SR,
		/// <summary>
		/// Removes all existing tables, converts all analysis tables to editor tables.
		/// </summary>
		CONVERT_TABLES_IN_EDITOR
	};

    /// <summary>
    /// Values start at 1, so zero is not a defined scroll target.
    /// </summary>
    public enum ScrollToFieldType
    {
        PageStart = 1,
        InitialFocusedField = 2
    }

	/// <summary>
	/// Specifies the types of the alerts for the transaction panel
	/// </summary>
	public enum enTransactionsAlertsMode
	{
		ALL_ALERTS,
		ERRORS_ONLY,
		ERRORS_AND_WARNINGS,
		SUCCESS_ONLY,
		MessageBoxDialog
	};

}
