/*
 * Declares shared integer enumerations for log level, ownership, sort order, result status,
 * package identifiers, session log flags, transitions, TMR operations and serialization; no
 * methods or state.
 */
namespace Infra
{
	public enum LogLevel
	{
		/// <summary>
		/// Zero is the default; from Severe to Debug a higher number means a less severe level.
		/// </summary>
		Unspecified = 0,
		Severe = 1,
		Critical = 2,
		Error = 3,
		Warning = 4,
		Notice = 5,
		Info = 6,
		Debug = 7,
	}
	public enum OwnerFlag
	{
		/// <summary>
		/// OWNER is zero, so an unset OwnerFlag reads as OWNER.
		/// </summary>
		NOT_OWNER = 1,
		OWNER = 0,
	}
	public enum SortingOrder
	{
		NONE,
		ASC,
		DESC,
	}
	public enum Status
	{
		SUCCESS,     // 0
		FAILURE = -1,
	}

	public enum PackageRange
	{
		LOG_PACKAGE_RANGE = 10000
	}

	public enum PackageID
	{
		/// <summary>
		/// Every value is a multiple of 10000, listed out of numeric order; a reused value would
		/// alias two names.
		/// </summary>
		MINFRA = 240000,
		UICFG = 360000,
		WNDA = 3830000,
		TFUI = 3930000,
		WND = 4050000,
		DDP = 4250000,
		WNDM = 4280000,
		MIC = 4850000,
		AE = 4710000,
		DPW = 4720000,
		SPEECH = 4840000,
		DOC = 4830000,
		REPUI = 4820000,
		REPEDIT = 4810000,
		REPSTOR = 4800000,
		REPMAIN = 4870000,
		WNDUTL = 4860000,
		REPINFRA = 4890000,
		REPSPOOL = 4920000,
		TXDOC = 4910000,
		PMUI = 4790000,
		SECM = 1970000,
		Workflow = 2310000,
		WEB_UI_PATIENTS_SERVICE = 5910000,
		WEB_INFRA = 5930000,
		WEB_SHARE = 5940000,
		WEB_PORTAL = 5840000,
		WEB_QUERY_SERVICE = 5850000,
		WEB_REPORT_SERVICE = 5870000,
		WEB_SN_SERVICE = 5860000,
		WEB_MAIL = 5960000,
		WEB_IMAGE_SERVICE = 5880000,
		SVRENDER = 5890000,
		CLINICAL_SPEECH = 5780000,
		FEATURE_LOG = 4410000,
		REPINFRA_MISC = 4420000,
		REPINFRA_ObjectFactories = 4430000,
	}

	public enum SessionLogFlag
	{
		Report = 0,
		Context = 1,
		ContextNoSubject = 2,
		Hidden = 4,
		Configuration = 8,

		/// <summary>
		/// Bits 0x100 to 0x400 are single flags, while the 0x7000 bits hold a level number 1 to 7;
		/// for example Level3 | Begin gives 0x3200.
		/// </summary>
		Stat = 256,     //0x00000100
		Begin = 512,    //0x00000200
		End = 1024,     //0x00000400
		Level1 = 4096,  //0x00001000
		Level2 = 8192,  //0x00002000
		Level3 = 12288, //0x00003000
		Level4 = 16384, //0x00004000
		Level5 = 20480, //0x00005000
		Level6 = 24576, //0x00006000
		Level7 = 28672, //0x00007000
	}

	public enum TransitionID : int
	{
		/// <summary>
		/// Members number on from zero to enUT_SPLIT = 18; inserting one shifts every later value.
		/// </summary>
		SIGN_TRNS = 0
			, CONFIRM_TRNS
			, CLOSE_TRNS
			, TRANSCRIBE_TRNS
			, DONETRANSCRIBE_TRNS
			, HOLD_TRNS
			, CANCEL_TRNS
			, SAVE_TRNS
			, PRELIMINARY_SIGN_TRNS
			, UNKNOWN_TRNS
			, REVERT_TRNS
			, ApprovedSign
			, REPORT_REGENERATION
			, WET_READ
			, CORRECT
			, DONE_CORRECT
			, RETURN
			, REVIEWED
			, enUT_SPLIT
	}

	public enum TmrOperationsManaged
	{
		/// <summary>
		/// Numbered from zero up to TMR_STUDY = 20.
		/// </summary>
		TMR_ARCHIVE_OP = 0,

		TMR_LOAD_OP,
		TMR_SAVE_OP,
		TMR_QUERY_OP,
		TMR_DB_UPDATE,
		TMR_DB_FETCH,
		TMR_DB_SN_FETCH,
		TMR_DB_PRESENTATION_FETCH,
		TMR_DB_TF_FETCH,
		TMR_MLREP_FETCH,
		TMR_MSTREP_FETCH,
		TMR_MLREP_QUERY,
		TMR_MSTREP_QUERY,
		TMR_BURN_REQUEST,
		TMR_COPY_OP,
		TMR_DELETE_OP,
		TMR_RECORD_INSERT,
		TMR_TRANS_COMMIT,
		TMR_REPORTS,
		TMR_CURRENT_TAMAR,
		TMR_STUDY
	}

	public enum SerializationMethod : int
	{
		/// <summary>
		/// Starts at 1, so the default zero names no member.
		/// </summary>
		BINARY = 1,
		SOAP = 2, // specific for SOAP-XML
	}
}
