/*
 * Tags log lines with a numeric package code and passes them to LogB. PkgID holds those codes,
 * each a multiple of PackageRange.LOG_PACKAGE_RANGE. Logger keeps one instance per thread.
 * CreateMessage, or a static level method such as Info(PkgID), pushes the call site (file, member,
 * line) and package onto that instance's stack. The next write method pops it, asks
 * LogB.CheckMsgLevel whether the level is active, and only then formats with String.Format and
 * forwards to the matching LogB method. Recording and writing must therefore happen in that order,
 * on the same thread. LoggerExtensions adds a word-counting string helper.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections;
using Qualerex.Infra.LogMinfra.Replacement;

namespace Qualerex.Infra.Log
{
/// <summary>
/// Package codes that travel with every log line. Most values are a multiplier times
/// PackageRange.LOG_PACKAGE_RANGE (10000), and SetParams casts them numerically to PackageIDB. A
/// new member therefore needs a multiplier that no other member uses.
/// </summary>
public enum PkgID
{
	/// <summary>
	/// The only zero code. GetParams' fresh LogLineParameters carries the default PackageIDB rather
	/// than a value from this enum.
	/// </summary>
	GENERAL						= 0,
	/// <summary>
	/// Worked value: 1 × 10000 = 10000. The highest multiplier used below is 749, giving 7,490,000,
	/// well within int range.
	/// </summary>
	COM							= (int) PackageRange.LOG_PACKAGE_RANGE * 1,
	SM							= (int) PackageRange.LOG_PACKAGE_RANGE * 2,
	UI							= (int) PackageRange.LOG_PACKAGE_RANGE * 3,
	MM							= (int) PackageRange.LOG_PACKAGE_RANGE * 4,
	AM							= (int) PackageRange.LOG_PACKAGE_RANGE * 5,
	DICOM                       = (int) PackageRange.LOG_PACKAGE_RANGE * 6,
	APP						    = (int) PackageRange.LOG_PACKAGE_RANGE * 7,
	HNSV                        = (int) PackageRange.LOG_PACKAGE_RANGE * 8,
	PIX                         = (int) PackageRange.LOG_PACKAGE_RANGE * 9,
	SVREG                       = (int) PackageRange.LOG_PACKAGE_RANGE * 10,
	CLREG                       = (int) PackageRange.LOG_PACKAGE_RANGE * 11,
	IPC                         = (int) PackageRange.LOG_PACKAGE_RANGE * 12,
	ATR                         = (int) PackageRange.LOG_PACKAGE_RANGE * 13,
	GLW                         = (int) PackageRange.LOG_PACKAGE_RANGE * 14,
	MXL                         = (int) PackageRange.LOG_PACKAGE_RANGE * 15,
	SCL                         = (int) PackageRange.LOG_PACKAGE_RANGE * 16,
	CRYPT                       = (int) PackageRange.LOG_PACKAGE_RANGE * 17,
	SCL_CONFIG                  = (int) PackageRange.LOG_PACKAGE_RANGE * 18,
	IOD                         = (int) PackageRange.LOG_PACKAGE_RANGE * 19,
	GDS                         = (int) PackageRange.LOG_PACKAGE_RANGE * 20,
	DISK                        = (int) PackageRange.LOG_PACKAGE_RANGE * 21,
	CONF                        = (int) PackageRange.LOG_PACKAGE_RANGE * 22,
	SECM_SYNC                   = (int) PackageRange.LOG_PACKAGE_RANGE * 23,
	TMR                         = (int) PackageRange.LOG_PACKAGE_RANGE * 24,
	GRP                         = (int) PackageRange.LOG_PACKAGE_RANGE * 25,
	EXCEPTION_LOG               = (int) PackageRange.LOG_PACKAGE_RANGE * 26,
	CDPOLL                      = (int) PackageRange.LOG_PACKAGE_RANGE * 27,
	ARC                         = (int) PackageRange.LOG_PACKAGE_RANGE * 28,
	SPO                         = (int) PackageRange.LOG_PACKAGE_RANGE * 29,
	IP                          = (int) PackageRange.LOG_PACKAGE_RANGE * 30,
	DICOM_DATA                  = (int) PackageRange.LOG_PACKAGE_RANGE * 31,
	REP_WF_SRV                  = (int) PackageRange.LOG_PACKAGE_RANGE * 32,
	REP_BL_SRV                  = (int) PackageRange.LOG_PACKAGE_RANGE * 33,
	REP_SRV_UTIL                = (int) PackageRange.LOG_PACKAGE_RANGE * 34,
	ANALYTICS                   = (int) PackageRange.LOG_PACKAGE_RANGE * 35,
	UICFG                       = (int) PackageRange.LOG_PACKAGE_RANGE * 36,
	PYIP                        = (int) PackageRange.LOG_PACKAGE_RANGE * 37,
	FILM                        = (int) PackageRange.LOG_PACKAGE_RANGE * 38,
	PUBSUB_CONFIG_CHANGES       = (int) PackageRange.LOG_PACKAGE_RANGE * 39,
	SCR                         = (int) PackageRange.LOG_PACKAGE_RANGE * 42,
	TIS                         = (int) PackageRange.LOG_PACKAGE_RANGE * 48,
	UIAPP                       = (int) PackageRange.LOG_PACKAGE_RANGE * 49,
	ALG_ALGINFRA                = (int) PackageRange.LOG_PACKAGE_RANGE * 51,
	ALG_ALGRM                   = (int) PackageRange.LOG_PACKAGE_RANGE * 52,
	ALG_FLOWTASKS               = (int) PackageRange.LOG_PACKAGE_RANGE * 53,
	ALG_ORGANDETECTION          = (int) PackageRange.LOG_PACKAGE_RANGE * 54,
	ALG_LUNGNODULES             = (int) PackageRange.LOG_PACKAGE_RANGE * 55,
	ALG_HEADNECK                = (int) PackageRange.LOG_PACKAGE_RANGE * 56,
	ALG_SPINE                   = (int) PackageRange.LOG_PACKAGE_RANGE * 57,
	NLS                         = (int) PackageRange.LOG_PACKAGE_RANGE * 58,
	CMPRS                       = (int) PackageRange.LOG_PACKAGE_RANGE * 61,
	UTIL                        = (int) PackageRange.LOG_PACKAGE_RANGE * 63,
	SERVICE_WRAP_UTILS          = (int) PackageRange.LOG_PACKAGE_RANGE * 64,
	VOLR                        = (int) PackageRange.LOG_PACKAGE_RANGE * 66,
	USER_ASSIGNMENT_ACCESS      = (int) PackageRange.LOG_PACKAGE_RANGE * 67,
	USER_ASSIGNMENT_SCH_QUERIES = (int) PackageRange.LOG_PACKAGE_RANGE * 68,
	MS                          = (int) PackageRange.LOG_PACKAGE_RANGE * 70,
	MSC                         = (int) PackageRange.LOG_PACKAGE_RANGE * 71,
	MSConf                      = (int) PackageRange.LOG_PACKAGE_RANGE * 72,
	MSMon                       = (int) PackageRange.LOG_PACKAGE_RANGE * 73,
	AutoRouter                  = (int) PackageRange.LOG_PACKAGE_RANGE * 74,
	DicomRouter                 = (int) PackageRange.LOG_PACKAGE_RANGE * 75,
	PRNT                        = (int) PackageRange.LOG_PACKAGE_RANGE * 76,
	MONITOR                     = (int) PackageRange.LOG_PACKAGE_RANGE * 77,
	MTRC                        = (int) PackageRange.LOG_PACKAGE_RANGE * 78,
	DB_AUDIT                    = (int) PackageRange.LOG_PACKAGE_RANGE * 79,
	DSER                        = (int) PackageRange.LOG_PACKAGE_RANGE * 80,
	DIDB                        = (int) PackageRange.LOG_PACKAGE_RANGE * 81,
	DB                          = (int) PackageRange.LOG_PACKAGE_RANGE * 82,
	JB                          = (int) PackageRange.LOG_PACKAGE_RANGE * 83,
	MTest                       = (int) PackageRange.LOG_PACKAGE_RANGE * 84,
	GENIPC                      = (int) PackageRange.LOG_PACKAGE_RANGE * 85,
	CAM                         = (int) PackageRange.LOG_PACKAGE_RANGE * 86,
	Backup                      = (int) PackageRange.LOG_PACKAGE_RANGE * 87,
	Alloc                       = (int) PackageRange.LOG_PACKAGE_RANGE * 88,
	FIR                         = (int) PackageRange.LOG_PACKAGE_RANGE * 89,
	MLA                         = (int) PackageRange.LOG_PACKAGE_RANGE * 90,
	HTMLRepGen                  = (int) PackageRange.LOG_PACKAGE_RANGE * 93,
	CFGDICT                     = (int) PackageRange.LOG_PACKAGE_RANGE * 94,
	MDL_SYNC                    = (int) PackageRange.LOG_PACKAGE_RANGE * 95,
	SYNC_CHECK                  = (int) PackageRange.LOG_PACKAGE_RANGE * 96,
	SVENC                       = (int) PackageRange.LOG_PACKAGE_RANGE * 97,
	MDL_CHAT                    = (int) PackageRange.LOG_PACKAGE_RANGE * 98,
	FIR_DATA                    = (int) PackageRange.LOG_PACKAGE_RANGE * 99,
	WEB_CHAT                    = (int) PackageRange.LOG_PACKAGE_RANGE * 100,
	WEB_CHAT_CLIENT             = (int) PackageRange.LOG_PACKAGE_RANGE * 101,
	AI_EHR_INFO                 = (int) PackageRange.LOG_PACKAGE_RANGE * 102,
	LOG                         = (int) PackageRange.LOG_PACKAGE_RANGE * 106,
	JLog                        = (int) PackageRange.LOG_PACKAGE_RANGE * 107,
	PERFLOG                     = (int) PackageRange.LOG_PACKAGE_RANGE * 108,
	PERFMON                     = (int) PackageRange.LOG_PACKAGE_RANGE * 109,
	SESSION_LOG                 = (int) PackageRange.LOG_PACKAGE_RANGE * 110,	
	REDIS                       = (int) PackageRange.LOG_PACKAGE_RANGE * 119,
	STATEMACHINE                = (int) PackageRange.LOG_PACKAGE_RANGE * 120,
	IPZOOM                      = (int) PackageRange.LOG_PACKAGE_RANGE * 121,
	MODEL_MAPPER                = (int) PackageRange.LOG_PACKAGE_RANGE * 122,
	ORDER_FREP                  = (int) PackageRange.LOG_PACKAGE_RANGE * 123,
	PATIENT_FREP                = (int) PackageRange.LOG_PACKAGE_RANGE * 124,
	AR_ACCESS                   = (int) PackageRange.LOG_PACKAGE_RANGE * 125,
	EMPI                        = (int) PackageRange.LOG_PACKAGE_RANGE *126,
	UTILS                       = (int) PackageRange.LOG_PACKAGE_RANGE * 130,
	AUTODELETE                  = (int) PackageRange.LOG_PACKAGE_RANGE * 131,
	IOCM                        = (int) PackageRange.LOG_PACKAGE_RANGE * 132,
	WFM_QUALITY_MANAGEMENT      = (int) PackageRange.LOG_PACKAGE_RANGE * 140,
	THREAD                      = (int) PackageRange.LOG_PACKAGE_RANGE * 180,
	PF                          = (int) PackageRange.LOG_PACKAGE_RANGE * 181,
	RULE                        = (int) PackageRange.LOG_PACKAGE_RANGE * 182,
	Hooks                       = (int) PackageRange.LOG_PACKAGE_RANGE * 183,
	ADMIN                       = (int) PackageRange.LOG_PACKAGE_RANGE * 184,
	MSTFailover                 = (int) PackageRange.LOG_PACKAGE_RANGE * 185,
	SQL_LOGGER                  = (int) PackageRange.LOG_PACKAGE_RANGE * 186,
	MSTdb                       = (int) PackageRange.LOG_PACKAGE_RANGE * 187,
	SIR                         = (int) PackageRange.LOG_PACKAGE_RANGE * 188,
	Generic                     = (int) PackageRange.LOG_PACKAGE_RANGE * 189,
	HSM                         = (int) PackageRange.LOG_PACKAGE_RANGE * 190,
	MSTMLI                      = (int) PackageRange.LOG_PACKAGE_RANGE * 191,
	SIRAdmin                    = (int) PackageRange.LOG_PACKAGE_RANGE * 192,
	Access                      = (int) PackageRange.LOG_PACKAGE_RANGE * 193,
	AUDIT                       = (int) PackageRange.LOG_PACKAGE_RANGE * 194,
	DIDB_JNI                    = (int) PackageRange.LOG_PACKAGE_RANGE * 195,
	UM                          = (int) PackageRange.LOG_PACKAGE_RANGE * 196,
	SECM                        = (int) PackageRange.LOG_PACKAGE_RANGE * 197,
	ALGCEN                      = (int) PackageRange.LOG_PACKAGE_RANGE * 198,
	/// <summary>
	/// 199 × 10000 = 1,990,000. The multipliers from here up to IP_GS run 199 through 209 in a row.
	/// </summary>
	SVDTC                       = (int) PackageRange.LOG_PACKAGE_RANGE * 199,

	/// <summary>
	/// The IP_ group takes multipliers 200 to 209, so its codes fall in 2,000,000 to 2,090,000.
	/// </summary>
	IP_DEFS                     = (int) PackageRange.LOG_PACKAGE_RANGE * 200,
	IP_ZOOM                     = (int) PackageRange.LOG_PACKAGE_RANGE * 201,
	IP_CORE                     = (int) PackageRange.LOG_PACKAGE_RANGE * 202,
	IP_UTILS                    = (int) PackageRange.LOG_PACKAGE_RANGE * 203,
	IP_MULTIBOX                 = (int) PackageRange.LOG_PACKAGE_RANGE * 204,
	IP_DATATYPES                = (int) PackageRange.LOG_PACKAGE_RANGE * 205,
	IP_VOLR                     = (int) PackageRange.LOG_PACKAGE_RANGE * 206,
	IP_TYPES                    = (int) PackageRange.LOG_PACKAGE_RANGE * 207,
	IP_OBL                      = (int) PackageRange.LOG_PACKAGE_RANGE * 208,
	IP_GS                       = (int) PackageRange.LOG_PACKAGE_RANGE * 209,

	TOOL                        = (int) PackageRange.LOG_PACKAGE_RANGE * 210,
	TRANSLATE_DATA              = (int) PackageRange.LOG_PACKAGE_RANGE * 211,
	TRANSLATE                   = (int) PackageRange.LOG_PACKAGE_RANGE * 212,
	THREADAPI                   = (int) PackageRange.LOG_PACKAGE_RANGE * 213,
	ATW                         = (int) PackageRange.LOG_PACKAGE_RANGE * 214,
	CCW                         = (int) PackageRange.LOG_PACKAGE_RANGE * 215,
	CONTEXT                     = (int) PackageRange.LOG_PACKAGE_RANGE * 216,
	TEST                        = (int) PackageRange.LOG_PACKAGE_RANGE * 217,
	I18N                        = (int) PackageRange.LOG_PACKAGE_RANGE * 218,
	SR                          = (int) PackageRange.LOG_PACKAGE_RANGE * 219,
	JPEG                        = (int) PackageRange.LOG_PACKAGE_RANGE * 220,
	DCFF                        = (int) PackageRange.LOG_PACKAGE_RANGE * 221, //dcmff - dicom file
	LDR_MEM                     = (int) PackageRange.LOG_PACKAGE_RANGE * 222,
	COMP_PERF                   = (int) PackageRange.LOG_PACKAGE_RANGE * 223,
	JPEG_DATA                   = (int) PackageRange.LOG_PACKAGE_RANGE * 224,
	LDR_DATA                    = (int) PackageRange.LOG_PACKAGE_RANGE * 225,
	TAR                         = (int) PackageRange.LOG_PACKAGE_RANGE * 226,
	XDS                         = (int) PackageRange.LOG_PACKAGE_RANGE * 227,
	MST_SYNC                    = (int) PackageRange.LOG_PACKAGE_RANGE * 228,
	QE_DATA                     = (int) PackageRange.LOG_PACKAGE_RANGE * 229,
	TNL_DEBUG                   = (int) PackageRange.LOG_PACKAGE_RANGE * 230,
	WF                          = (int) PackageRange.LOG_PACKAGE_RANGE * 231,
	HCFF                        = (int) PackageRange.LOG_PACKAGE_RANGE * 232,
	LDRC_DUMP                   = (int) PackageRange.LOG_PACKAGE_RANGE * 233,
	ALLOCATORS                  = (int) PackageRange.LOG_PACKAGE_RANGE * 234,
	DISTRIBUTION                = (int) PackageRange.LOG_PACKAGE_RANGE * 235,
	TASK_MGR                    = (int) PackageRange.LOG_PACKAGE_RANGE * 236,
	FILES_CLEANER               = (int) PackageRange.LOG_PACKAGE_RANGE * 237,
	DICOMIZER                   = (int) PackageRange.LOG_PACKAGE_RANGE * 238,
	ZIP_AND_CLEAN               = (int) PackageRange.LOG_PACKAGE_RANGE * 239,
	CONNECT_MON                 = (int) PackageRange.LOG_PACKAGE_RANGE * 240,
	ARCHIVE_COMPARE             = (int) PackageRange.LOG_PACKAGE_RANGE * 241,

	WEB_MP_POPUP                = (int) PackageRange.LOG_PACKAGE_RANGE * 250,
	WEB_MP_UI                   = (int) PackageRange.LOG_PACKAGE_RANGE * 251,
	WEB_MP_IMAGE_CACHE          = (int) PackageRange.LOG_PACKAGE_RANGE * 252,
	/// <summary>
	/// The operands are written in the other order here, but the product is the same: 255 × 10000 =
	/// 2,550,000.
	/// </summary>
	ZERO_DOWNTIME_UPGRADE       = 255*(int)PackageRange.LOG_PACKAGE_RANGE,
	ZERO_DOWNTIME_UPGRADE_CFG   = 256*(int)PackageRange.LOG_PACKAGE_RANGE,
	PYTHON_SQL                  = 257*(int)PackageRange.LOG_PACKAGE_RANGE,
	SERVICE_FABRIC_GENERAL      = 260*(int)PackageRange.LOG_PACKAGE_RANGE,
	SERVICE_FABRIC_WATCHDOGS    = 261*(int)PackageRange.LOG_PACKAGE_RANGE,
	/// <summary>
	/// Multipliers jump from 261 to 330 at this point. Only the explicit values matter, so the gaps
	/// carry no meaning in the code.
	/// </summary>
	MST_USER_FOLDERS            = 330 * (int)PackageRange.LOG_PACKAGE_RANGE,
	SVRIS                       = 333 * (int)PackageRange.LOG_PACKAGE_RANGE,

	FULLVIEWER_COMM             = 340 * (int)PackageRange.LOG_PACKAGE_RANGE,
	VUI							= 341 * (int)PackageRange.LOG_PACKAGE_RANGE,
    FULLVIEWER                  = 342 * (int)PackageRange.LOG_PACKAGE_RANGE,
    WEB_MP_VIEWER               = 343 * (int)PackageRange.LOG_PACKAGE_RANGE,
    WEB_MP_LM                   = 344 * (int)PackageRange.LOG_PACKAGE_RANGE,
    WEB_MP_RIBBON               = 345 * (int)PackageRange.LOG_PACKAGE_RANGE,
    WEB_MP_COMMON               = 346 * (int)PackageRange.LOG_PACKAGE_RANGE,
    VWND						= 347 * (int)PackageRange.LOG_PACKAGE_RANGE,

    COMPRESSION						= 348 * (int)PackageRange.LOG_PACKAGE_RANGE,
    PERFUSION						= 349 * (int)PackageRange.LOG_PACKAGE_RANGE,

	TCO						    = 350 * (int)PackageRange.LOG_PACKAGE_RANGE,
	IMG						    = 351 * (int)PackageRange.LOG_PACKAGE_RANGE,

	CMD							= 352*(int)PackageRange.LOG_PACKAGE_RANGE,
	CBI							= 353*(int)PackageRange.LOG_PACKAGE_RANGE,
	WIN							= 354*(int)PackageRange.LOG_PACKAGE_RANGE,
	DIH							= 355*(int)PackageRange.LOG_PACKAGE_RANGE,
	UTL                         = 356*(int)PackageRange.LOG_PACKAGE_RANGE,
	WLP							= 357*(int)PackageRange.LOG_PACKAGE_RANGE,
	RGB							= 358*(int)PackageRange.LOG_PACKAGE_RANGE,
	SLC							= 359*(int)PackageRange.LOG_PACKAGE_RANGE,
	SPA							= 360*(int)PackageRange.LOG_PACKAGE_RANGE,
	GRA							= 362*(int)PackageRange.LOG_PACKAGE_RANGE,
	SCENE						= 363*(int)PackageRange.LOG_PACKAGE_RANGE,
	WIPC					    = 364*(int)PackageRange.LOG_PACKAGE_RANGE,
	SCTP						= 365*(int)PackageRange.LOG_PACKAGE_RANGE,
	CCS							= 366*(int)PackageRange.LOG_PACKAGE_RANGE,
	PDM							= 367*(int)PackageRange.LOG_PACKAGE_RANGE,
	BAR							= 368*(int)PackageRange.LOG_PACKAGE_RANGE,
	ITVOLR						= 369*(int)PackageRange.LOG_PACKAGE_RANGE,
	LDR							= 370*(int)PackageRange.LOG_PACKAGE_RANGE,
	AED							= 371*(int)PackageRange.LOG_PACKAGE_RANGE,
	AEI							= 372*(int)PackageRange.LOG_PACKAGE_RANGE,
	QE						    = 373*(int)PackageRange.LOG_PACKAGE_RANGE,
	IGA							= 374*(int)PackageRange.LOG_PACKAGE_RANGE,
	UTL2						= 375*(int)PackageRange.LOG_PACKAGE_RANGE,
	MPALGENG					= 376*(int)PackageRange.LOG_PACKAGE_RANGE,
	LNG							= 377*(int)PackageRange.LOG_PACKAGE_RANGE,
	SCMD						= 378*(int)PackageRange.LOG_PACKAGE_RANGE,
	DS							= 379*(int)PackageRange.LOG_PACKAGE_RANGE,
	ACMD						= 380*(int)PackageRange.LOG_PACKAGE_RANGE,
	DLG							= 381*(int)PackageRange.LOG_PACKAGE_RANGE,
	AWIN						= 382*(int)PackageRange.LOG_PACKAGE_RANGE,
	WNDA						= 383*(int)PackageRange.LOG_PACKAGE_RANGE,
	GSI							= 384*(int)PackageRange.LOG_PACKAGE_RANGE,
	WLPP						= 385*(int)PackageRange.LOG_PACKAGE_RANGE,
	SPAP						= 386*(int)PackageRange.LOG_PACKAGE_RANGE,
	GRAP						= 387*(int)PackageRange.LOG_PACKAGE_RANGE,
	DM							= 388*(int)PackageRange.LOG_PACKAGE_RANGE,
	SH						    = 389*(int)PackageRange.LOG_PACKAGE_RANGE,
 	MIPGDA						= 390*(int)PackageRange.LOG_PACKAGE_RANGE,
	ITVD						= 391*(int)PackageRange.LOG_PACKAGE_RANGE,
	VDP							= 392*(int)PackageRange.LOG_PACKAGE_RANGE,
	TF						    = 393*(int)PackageRange.LOG_PACKAGE_RANGE,
	CINE						= 394*(int)PackageRange.LOG_PACKAGE_RANGE,
	CAGDA						= 395*(int)PackageRange.LOG_PACKAGE_RANGE,
	MVL							= 396*(int)PackageRange.LOG_PACKAGE_RANGE,
	FUSE						= 397*(int)PackageRange.LOG_PACKAGE_RANGE,
	PM							= 398*(int)PackageRange.LOG_PACKAGE_RANGE,
	AR_API						= 399*(int)PackageRange.LOG_PACKAGE_RANGE,
	SYNC						= 400*(int)PackageRange.LOG_PACKAGE_RANGE,
    IMGT                        = 401*(int)PackageRange.LOG_PACKAGE_RANGE,
    UIFEATURELOG                = 403*(int)PackageRange.LOG_PACKAGE_RANGE,
	PALETTE						= 404*(int)PackageRange.LOG_PACKAGE_RANGE,
	WND							= 405*(int)PackageRange.LOG_PACKAGE_RANGE,
	ITPAL						= 406*(int)PackageRange.LOG_PACKAGE_RANGE,
	GH							= 407*(int)PackageRange.LOG_PACKAGE_RANGE,
	PGI							= 408*(int)PackageRange.LOG_PACKAGE_RANGE,
	LM							= 409*(int)PackageRange.LOG_PACKAGE_RANGE,
	DSEL						= 410*(int)PackageRange.LOG_PACKAGE_RANGE,
	/// <summary>
	/// The multiplier is 41, not a 41x value, so DEN = 410,000 even though it sits between DSEL
	/// (4,100,000) and GM (4,110,000).
	/// </summary>
	DEN							= 41*(int)PackageRange.LOG_PACKAGE_RANGE,
	GM							= 411*(int)PackageRange.LOG_PACKAGE_RANGE,
	XNODE						= 412*(int)PackageRange.LOG_PACKAGE_RANGE,
	EXP						    = 413*(int)PackageRange.LOG_PACKAGE_RANGE,
	PNL						    = 414*(int)PackageRange.LOG_PACKAGE_RANGE,
	/// <summary>
	/// The multiplier is 50, so UIDEN = 500,000, not a value in the 4,100,000 range around it.
	/// </summary>
	UIDEN						= 50*(int)PackageRange.LOG_PACKAGE_RANGE,
	VIEWER						= 415*(int)PackageRange.LOG_PACKAGE_RANGE,
	FP							= 416*(int)PackageRange.LOG_PACKAGE_RANGE,
	QMV							= 417*(int)PackageRange.LOG_PACKAGE_RANGE,
	GHVIEW						= 418*(int)PackageRange.LOG_PACKAGE_RANGE,
	LDRC						= 419*(int)PackageRange.LOG_PACKAGE_RANGE,
	CC							= 420*(int)PackageRange.LOG_PACKAGE_RANGE,
	FM							= 421*(int)PackageRange.LOG_PACKAGE_RANGE,
	UP							= 422*(int)PackageRange.LOG_PACKAGE_RANGE,
	LNK							= 423*(int)PackageRange.LOG_PACKAGE_RANGE,
	SCT							= 424*(int)PackageRange.LOG_PACKAGE_RANGE,
	DDP							= 425*(int)PackageRange.LOG_PACKAGE_RANGE,
	ITRGB						= 426*(int)PackageRange.LOG_PACKAGE_RANGE,
	WL							= 427*(int)PackageRange.LOG_PACKAGE_RANGE,
	WNDM					    = 428*(int)PackageRange.LOG_PACKAGE_RANGE,
	REP							= 429*(int)PackageRange.LOG_PACKAGE_RANGE,

	GenSCP                      = 430*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDLDR                       = 431*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDM							= 432*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDLOGIC						= 433*(int)PackageRange.LOG_PACKAGE_RANGE,
	LBURN						= 434*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDMI						= 435*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDIMG						= 436*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDBRN						= 437*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDDIRECT					= 438*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDAD						= 439*(int)PackageRange.LOG_PACKAGE_RANGE,
	CDIMP						= 440*(int)PackageRange.LOG_PACKAGE_RANGE,

	MP_WORKFLOW					= 449*(int)PackageRange.LOG_PACKAGE_RANGE,
	EXPT						= 450*(int)PackageRange.LOG_PACKAGE_RANGE,
	B3D							= 451*(int)PackageRange.LOG_PACKAGE_RANGE,
	ITOBL						= 452*(int)PackageRange.LOG_PACKAGE_RANGE,
	MPR							= 453*(int)PackageRange.LOG_PACKAGE_RANGE,
	OBLIQUE						= 454*(int)PackageRange.LOG_PACKAGE_RANGE,
	PD							= 455*(int)PackageRange.LOG_PACKAGE_RANGE,
	QM							= 456*(int)PackageRange.LOG_PACKAGE_RANGE,
	LIMA						= 457*(int)PackageRange.LOG_PACKAGE_RANGE,
	DCT							= 458*(int)PackageRange.LOG_PACKAGE_RANGE,
	MIP							= 459*(int)PackageRange.LOG_PACKAGE_RANGE,
	MIPP						= 460*(int)PackageRange.LOG_PACKAGE_RANGE,
	VOLRP						= 462*(int)PackageRange.LOG_PACKAGE_RANGE,
	/// <summary>
	/// These two are literal values, not products: 910000 and 920000, which equal multipliers 91
	/// and 92. No other member here uses those multipliers.
	/// </summary>
	MWL							= 910000,
	MWLdb						= 920000,
	WEB_MP_PMA                  = 463*(int)PackageRange.LOG_PACKAGE_RANGE,
	TISSUE						= 464*(int)PackageRange.LOG_PACKAGE_RANGE,
	ITPAL2						= 465*(int)PackageRange.LOG_PACKAGE_RANGE,
	TGDA						= 466*(int)PackageRange.LOG_PACKAGE_RANGE,
	PMA							= 467*(int)PackageRange.LOG_PACKAGE_RANGE,
    MPRIS						= 468*(int)PackageRange.LOG_PACKAGE_RANGE,
    MP							= 469*(int)PackageRange.LOG_PACKAGE_RANGE,
    TISDF						= 470*(int)PackageRange.LOG_PACKAGE_RANGE,
	AE							= 471*(int)PackageRange.LOG_PACKAGE_RANGE,
	DPW							= 472*(int)PackageRange.LOG_PACKAGE_RANGE,
	SN							= 473*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVMP						= 474*(int)PackageRange.LOG_PACKAGE_RANGE,
	MAMMO						= 475*(int)PackageRange.LOG_PACKAGE_RANGE,
	LM2							= 476*(int)PackageRange.LOG_PACKAGE_RANGE,
	REL							= 477*(int)PackageRange.LOG_PACKAGE_RANGE,
	RELP						= 478*(int)PackageRange.LOG_PACKAGE_RANGE,
	PMUI						= 479*(int)PackageRange.LOG_PACKAGE_RANGE,

	REPSTOR						= 480*(int)PackageRange.LOG_PACKAGE_RANGE,
	REPEDIT						= 481*(int)PackageRange.LOG_PACKAGE_RANGE,
	REPUI						= 482*(int)PackageRange.LOG_PACKAGE_RANGE,
	DOC							= 483*(int)PackageRange.LOG_PACKAGE_RANGE,
	SPEECH						= 484*(int)PackageRange.LOG_PACKAGE_RANGE,

	MIC							= 485*(int)PackageRange.LOG_PACKAGE_RANGE,

	REPMAIN						= 487*(int)PackageRange.LOG_PACKAGE_RANGE,
	REPCOM						= 488*(int)PackageRange.LOG_PACKAGE_RANGE,
	REPINFRA					= 489*(int)PackageRange.LOG_PACKAGE_RANGE,
	MINFRA						= 490*(int)PackageRange.LOG_PACKAGE_RANGE,
	TXDOC						= 491*(int)PackageRange.LOG_PACKAGE_RANGE,

	REPSPOOL					= 492*(int)PackageRange.LOG_PACKAGE_RANGE,

	/// <summary>
	/// Every value is assigned explicitly, so listing order has no effect. PMSYNC (495) is listed
	/// before IP_3D (494), and WNDUTL (486) comes after both.
	/// </summary>
	IP_MAMMO					= 493*(int)PackageRange.LOG_PACKAGE_RANGE,
	PMSYNC						= 495*(int)PackageRange.LOG_PACKAGE_RANGE,
	IP_3D						= 494*(int)PackageRange.LOG_PACKAGE_RANGE,
	WNDUTL						= 486*(int)PackageRange.LOG_PACKAGE_RANGE,

	ORCHESTRATOR_SIMULATOR		= 499*(int)PackageRange.LOG_PACKAGE_RANGE,
    
    DATAGRID                    = 500*(int)PackageRange.LOG_PACKAGE_RANGE,
    TREE                        = 501*(int)PackageRange.LOG_PACKAGE_RANGE,
    CFG                         = 502*(int)PackageRange.LOG_PACKAGE_RANGE,
    CFGDB                       = 503*(int)PackageRange.LOG_PACKAGE_RANGE,
    CFG_PERF                    = 504*(int)PackageRange.LOG_PACKAGE_RANGE,
    LOOKUP_DATA_PERF            = 505*(int)PackageRange.LOG_PACKAGE_RANGE,
    WEB_CFG                     = 506*(int)PackageRange.LOG_PACKAGE_RANGE,
    CACHE_CFG                   = 507*(int)PackageRange.LOG_PACKAGE_RANGE,

	BILLING							= 509*(int)PackageRange.LOG_PACKAGE_RANGE,

	WFM                             = 510 * (int)PackageRange.LOG_PACKAGE_RANGE,
	ORCHEST_WFM_SCHEDULED_QUERIES   = 520*(int)PackageRange.LOG_PACKAGE_RANGE,
	ORCHEST_ACCESS                  = 521*(int)PackageRange.LOG_PACKAGE_RANGE,
	WFM_SCHEDULED_QUERIES           = 522*(int)PackageRange.LOG_PACKAGE_RANGE,
	WFM_SCHEDULED_QUERIES_ACCESS    = 523*(int)PackageRange.LOG_PACKAGE_RANGE,
	WFM_SCHEDULED_QUERIES_REST      = 524*(int)PackageRange.LOG_PACKAGE_RANGE,
	MDL_NORMALIZATION               = 525*(int)PackageRange.LOG_PACKAGE_RANGE,
	MST_NORMALIZATION               = 526*(int)PackageRange.LOG_PACKAGE_RANGE,
    WFM_EVENT_NOTIFICATION          = 527*(int)PackageRange.LOG_PACKAGE_RANGE,
    EVENT_NOTIFICATION_ACCESS       = 528*(int)PackageRange.LOG_PACKAGE_RANGE,
	
	LOOKUP_DATA                     = 529*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_ARCHIVE                     = 530*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_ARCHIVE_DATA                = 531*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_ARCHIVE_VIEWS               = 532*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_SYSCFG					    = 533*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_ARCHIVE_CLIENT              = 534*(int)PackageRange.LOG_PACKAGE_RANGE,

	WEB_STREAM					    = 540*(int)PackageRange.LOG_PACKAGE_RANGE,

    PATH_FIND                       = 541*(int)PackageRange.LOG_PACKAGE_RANGE,
    CLWLOAD                         = 542*(int)PackageRange.LOG_PACKAGE_RANGE,
    WEB_WADORS                      = 543*(int)PackageRange.LOG_PACKAGE_RANGE,
    HTTP_UTILS                      = 544*(int)PackageRange.LOG_PACKAGE_RANGE,

	SVWLOAD							= 551*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVC							= 552*(int)PackageRange.LOG_PACKAGE_RANGE,
	MVS							= 553*(int)PackageRange.LOG_PACKAGE_RANGE,
	CONN						= 554*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVQE						= 555*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVDIDB						= 556*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVCFG						= 557*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVSM						= 558*(int)PackageRange.LOG_PACKAGE_RANGE,
	CONNI					    = 559*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVREP						= 560*(int)PackageRange.LOG_PACKAGE_RANGE,
	MEM						    = 561*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVLDR						= 562*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVSSL						= 563*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVLIC						= 564*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVFTP						= 565*(int)PackageRange.LOG_PACKAGE_RANGE,
	CLFTP						= 566*(int)PackageRange.LOG_PACKAGE_RANGE,
	SCC							= 567*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVSTREAM					= 568*(int)PackageRange.LOG_PACKAGE_RANGE,
	LAYER						= 569*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVCOMPRESS					= 570*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVLS						= 571*(int)PackageRange.LOG_PACKAGE_RANGE,
	APP_FLOW					= 572*(int)PackageRange.LOG_PACKAGE_RANGE,

	USERSYNC					= 573*(int)PackageRange.LOG_PACKAGE_RANGE,

	TNL							= 574*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVFWD					    = 575*(int)PackageRange.LOG_PACKAGE_RANGE,

	SVDMX						= 576*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVPING						= 577*(int)PackageRange.LOG_PACKAGE_RANGE,
	CLSPEECH					= 578*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVSPEECH					= 579*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVFLOAD					    = 580*(int)PackageRange.LOG_PACKAGE_RANGE,
	FLPERF						= 581*(int)PackageRange.LOG_PACKAGE_RANGE,

	SVCAPP						= 582*(int)PackageRange.LOG_PACKAGE_RANGE,
	MEM_PERF					= 583*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_PORTAL                  = 584*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_QUERY_SERVICE           = 585*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_SN_SERVICE              = 586*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_REPORT_SERVICE          = 587*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_IMAGE_SERVICE           = 588*(int)PackageRange.LOG_PACKAGE_RANGE,

    SVRENDER                    = 589 * (int)PackageRange.LOG_PACKAGE_RANGE,

	RIS_SYNC					= 590*(int)PackageRange.LOG_PACKAGE_RANGE,

	WEB_UI_PATIENTS_SERVICE     = 591*(int)PackageRange.LOG_PACKAGE_RANGE,
    WEB_LIGHT_VIEWER            = 592*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_INFRA                   = 593*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_SHARE                   = 594*(int)PackageRange.LOG_PACKAGE_RANGE,
	SVRENDER_PROF               = 595*(int)PackageRange.LOG_PACKAGE_RANGE,

	WEB_MAIL                    = 596*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_NDA                     = 597*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_NATIVE_REPORTING        = 598*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_IMPORT_TOOL				= 599*(int)PackageRange.LOG_PACKAGE_RANGE, // For IMS
	
    WEB_NDF                     = 600*(int)PackageRange.LOG_PACKAGE_RANGE,
	MDL_GENERAL					= 701*(int)PackageRange.LOG_PACKAGE_RANGE,
	MST_COMMON					= 707*(int)PackageRange.LOG_PACKAGE_RANGE,
	RAA_CLIENT					= 709*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_WARMUP					= 712*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_REQUEST_PIPELINE		= 713*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_PATIENT_JACKET			= 714*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_PEER_REVIEW				= 715*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_RIS_INTEGRATION			= 716*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_RIS_CLIENT				= 717*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_TEACHING_FILE			= 718*(int)PackageRange.LOG_PACKAGE_RANGE,
    MEMORY_DEBUG                = 719*(int)PackageRange.LOG_PACKAGE_RANGE,

	// was previously known as SW2, SP2 path findig codec
	BMKP						= 727*(int)PackageRange.LOG_PACKAGE_RANGE,
	BMK							= 728*(int)PackageRange.LOG_PACKAGE_RANGE,
 	SEG							= 729*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_UI_ELEMENTS             = 732*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_STORE_INFRA             = 733*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_BROWSER_UTILS           = 734*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_CLIENT_LOGGER           = 735*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_REPORTING_APP           = 736*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_REPORT_BROWSER          = 737*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_SESSION_MGR				= 738*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_SESSION_MGR_CONNECTION	= 739*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_SESSION_MGR_WF          = 740*(int)PackageRange.LOG_PACKAGE_RANGE,
	WEB_SESSION_MGR_WM			= 741*(int)PackageRange.LOG_PACKAGE_RANGE,
	RETRO_CALC                  = 742*(int)PackageRange.LOG_PACKAGE_RANGE,
	ISYNTAXPARSER               = 743*(int)PackageRange.LOG_PACKAGE_RANGE,

	SEGP						= 744*(int)PackageRange.LOG_PACKAGE_RANGE,
	MST_SYNC_SNIFFER			= 746*(int)PackageRange.LOG_PACKAGE_RANGE,
	DICOM_LOGGER				= 747*(int)PackageRange.LOG_PACKAGE_RANGE,
    CONN_SNIFFER				= 748*(int)PackageRange.LOG_PACKAGE_RANGE,
	DICOM_SNIFFER				= 749*(int)PackageRange.LOG_PACKAGE_RANGE,

	// packages of the reporting infrastructure (REPINFRA): configuration access, voice commands, reporting facade
	DOTNET_CFGMNG				= 496*(int)PackageRange.LOG_PACKAGE_RANGE,
	Infra_Speech_VoiceCommands	= 497*(int)PackageRange.LOG_PACKAGE_RANGE,
	REPORTING_FACADE			= 498*(int)PackageRange.LOG_PACKAGE_RANGE,

};

// The following logger implementation is used both by by other qualerex dlls and minfra dlls. Be very careful when editing
// it. In general, you should just avoid editing this class, as it should be like a low level dll, that no one changes.
// In order to avoid two copies, we define it, in /Logger/cs, and include it here. Changes will take place in both.

public delegate string MessageFormatterDelegate(string x, params Object[] xs);

/// <summary>
/// A logger class with a per-thread instance.
/// </summary>
public class Logger
{
	/// <summary>
	/// Shape of the delegate the static level factories return. It takes a composite format string
	/// and its arguments, e.g. Logger.Info(PkgID.COM)("count {0}", n).
	/// </summary>
	public delegate void LogAction( string formatStr, params object[] formatArgs );

	/// <summary>
	/// ThreadStatic gives each thread its own Logger. An initializer on such a field would run only
	/// on the first thread, so every entry point checks for null and creates the instance itself.
	/// </summary>
	[ThreadStatic] 
	protected static Logger		self;
	
	/// <summary>
	/// Call sites recorded but not yet written, last in first out. It is non-generic, so GetParams
	/// casts each popped item back. It belongs to the per-thread instance, so threads never share
	/// entries.
	/// </summary>
	protected Stack				m_ParamsStack;
	
	/// <summary>
	/// Holds the data recorded for one log call. A write method consumes it and passes File, Line
	/// and Caller to LogB alongside the message.
	/// </summary>
	protected class LogLineParameters
	{
		public string			File;
		public string 			Caller;
		public int 				Line;
		/// <summary>
		/// Stored as PackageIDB because LogB's write and level-check methods are called with this
		/// type.
		/// </summary>
		public PackageIDB 		PackageId;
	}

	/// <summary>
	/// Records the call site for the next write on this thread. The PkgID is stored in the
	/// PackageIDB field by value; the two enums hold the same codes.
	/// </summary>
	public void SetParams(string sFile, string sCaller, int nLine, PkgID piPackage)
	{
		// A new object for each call, so entries already on the stack are never changed by later
		// calls.
		LogLineParameters t;
		t = new LogLineParameters();

		t.File	= sFile;
		t.Caller = sCaller;
		t.Line = nLine;
		// A numeric enum-to-enum conversion. The code value, e.g. 10000 for COM, is kept as is,
		// whatever name PackageIDB has for it.
		t.PackageId = (PackageIDB)piPackage;
		// Each push is meant to be matched by exactly one pop in a write method. An entry that is
		// never popped stays on the stack and is consumed by the next write on this thread.
		m_ParamsStack.Push(t);
	}

	protected LogLineParameters GetParams()
	{
		LogLineParameters t;
		// Prevents InvalidOperationException, which Stack.Pop throws on an empty stack. A bare
		// self.Info(...) with no prior SetParams still logs.
		if(m_ParamsStack.Count > 0)
		{
			t = (LogLineParameters)m_ParamsStack.Pop();
		}
		else
		{
			t = new LogLineParameters();
		}
		return(t);
	}

	/// <summary>
	/// Enables setting a thread name so that log output will be easier to identify
	/// </summary>
	/// <param name="sThreadName">Thread name to use in log output</param>
	public void SetThreadName(string sThreadName)
	{
		// Uses no instance state. The name goes straight to LogB, which presumably applies it to
		// the calling thread's output.
		LogB.SetThreadName(sThreadName);
	}

	/// <summary>
	/// Sets a custom log level externally
	/// </summary>
	public static void SetCustomLogLevel(int _pkg, int _level, bool _commit)
	{
		// Passes all three arguments through unchanged. Any checking of the package and level
		// numbers is up to LogB.
		LogB.SetCustomLogLevel(_pkg,_level,_commit);
	}
	
	/// <summary>
	/// Protected, so outside code gets an instance only through CreateMessage or the static level
	/// factories, which store it in the thread's self field.
	/// </summary>
	protected Logger()
	{
		// The stack is created per instance, and so per thread, which is why no locking is needed
		// around Push and Pop.
		m_ParamsStack = new Stack();
	}

	/// <summary>
	/// The compiler fills sFile, nLineNumber and sCaller at the call site, so callers pass only the
	/// package. Example: Logger.CreateMessage(PkgID.COM).Info("x {0}", 1) pushes COM and the
	/// caller's file and line, then Info pops them.
	/// </summary>
	public static Logger CreateMessage(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		// Lazily creates this thread's instance. It is needed on every new thread because self
		// starts out null there.
		if (self == null) self = new Logger();
		self.SetParams(sFile,sCaller,nLineNumber,piPackage);
		// Returns the per-thread instance so a write method can be chained right after the call
		// site is recorded.
		return self;
	}	

	/// <summary>
	/// Writes a message to the log at a certain level.
	/// </summary>
	/// <param name="message">The message to write.</param>
	public void Severe(string message, params Object[] oFormatArgs)
	{
		LogLineParameters t;
		// Pops the call site before the level check, so the stack stays balanced even when the
		// message is filtered out.
		t = GetParams();
		// FormatMessage returns false when the level is inactive. In that case String.Format never
		// runs and LogB.Severe is not called.
		if(FormatMessage(t.PackageId, LogLevel.Severe, ref message, oFormatArgs))
		{
			LogB.Severe(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// The exception text is appended to the message before formatting, so it becomes part of the
	/// format string passed to String.Format.
	/// </summary>
	public void Severe(string message, Exception ex, params Object[] oFormatArgs)
	{
		LogLineParameters t;
		t = GetParams();
		if(FormatMessage(t.PackageId, LogLevel.Severe, ref message, ex, oFormatArgs))
		{
			LogB.Severe(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// Defers building the message. lazyMsg is called only when the level is active, and it
	/// receives GuardedMessageFormat so it can format safely, e.g. f =&gt; f("id {0}", id).
	/// Exceptions thrown inside lazyMsg are not caught here.
	/// </summary>
	public void Severe(Func<MessageFormatterDelegate, string> lazyMsg)
	{
		LogLineParameters t;
		t = GetParams();
		// This is the same level test that FormatMessage performs. Here it is made directly
		// because there is no format string yet.
		if(LogB.CheckMsgLevel(t.PackageId, LogLevel.Severe))
        {
            // The message string is produced only at this point, after the check has passed.
            LogB.Severe(t.PackageId, lazyMsg(GuardedMessageFormat), t.File, t.Line, t.Caller);
        }
	}

	/// <summary>
	/// Writes a CRITICAL message to the log
	/// </summary>
	/// <param name="message">Message to log.</param>
	public void Critical(string message, params Object[] oFormatArgs)
	{
		// Same flow as Severe, at LogLevel.Critical: pop the call site, check and format, then
		// call LogB.Critical.
		LogLineParameters t;
		t = GetParams();
			
		if(FormatMessage(t.PackageId, LogLevel.Critical, ref message, oFormatArgs))
		{
			LogB.Critical(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}
	
	/// <summary>
	/// Critical with an exception: its ToString() follows the message on a new line before
	/// formatting.
	/// </summary>
	public void Critical(string message, Exception ex, params Object[] oFormatArgs)
	{
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Critical, ref message, ex, oFormatArgs))
		{
			LogB.Critical(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// Lazy Critical. lazyMsg runs only if LogB reports Critical as active for the popped package.
	/// </summary>
	public void Critical(Func<MessageFormatterDelegate, string> lazyMsg)
	{
		LogLineParameters t;
		t = GetParams();

		if(LogB.CheckMsgLevel(t.PackageId, LogLevel.Critical))
		{
			LogB.Critical(t.PackageId, lazyMsg(GuardedMessageFormat), t.File, t.Line, t.Caller);
		}
	}
    
    /// <summary> Writes an ERROR message to the log</summary>
    /// <param name="message">Message to log.</param>
    public void Error(string message, params Object[] oFormatArgs)
    {
        // Error follows the same pop, check-and-format, forward sequence as the other levels.
        LogLineParameters t;
        t = GetParams();
        if(FormatMessage(t.PackageId, LogLevel.Error, ref message, oFormatArgs))
        {
            LogB.Error(t.PackageId, message, t.File, t.Line, t.Caller);
        }
    }
    
    /// <summary>
    /// The exception overload for Error. The appended exception text goes through String.Format
    /// together with the message.
    /// </summary>
    public void Error(string message, Exception ex, params Object[] oFormatArgs)
    {
        LogLineParameters t;
        t = GetParams();

        if(FormatMessage(t.PackageId, LogLevel.Error, ref message, ex, oFormatArgs))
        {
            LogB.Error(t.PackageId, message, t.File, t.Line, t.Caller);
        }
    }

	/// <summary>
	/// Lazy Error. The stack is popped even if the level is inactive and lazyMsg never runs.
	/// </summary>
	public void Error(Func<MessageFormatterDelegate, string> lazyMsg)
	{
		LogLineParameters t;
		t = GetParams();

		if(LogB.CheckMsgLevel(t.PackageId, LogLevel.Error))
		{
			LogB.Error(t.PackageId, lazyMsg(GuardedMessageFormat), t.File, t.Line, t.Caller);
		}
	}

    /// <summary>
    /// Warning with eager formatting. Formatting and the LogB call are skipped when Warning is
    /// inactive for the popped package.
    /// </summary>
    public void Warning(string message, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Warning, ref message, oFormatArgs))
		{
			LogB.Warning(t.PackageId, message, t.File, t.Line, t.Caller);
		}
    }

    /// <summary>
    /// Warning with an exception. The exception text is built before the level is checked, so it is
    /// computed even for filtered messages.
    /// </summary>
    public void Warning(string message, Exception ex, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Warning, ref message, ex, oFormatArgs))
		{
			LogB.Warning(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// Lazy Warning. The delegate is called at most once, and only when the level is active.
	/// </summary>
	public void Warning(Func<MessageFormatterDelegate, string> lazyMsg)
	{
		LogLineParameters t;
		t = GetParams();

		if(LogB.CheckMsgLevel(t.PackageId, LogLevel.Warning))
		{
			LogB.Warning(t.PackageId, lazyMsg(GuardedMessageFormat), t.File, t.Line, t.Caller);
		}
	}

    /// <summary>
    /// Notice with eager formatting, using the same FormatMessage gate as the other levels.
    /// </summary>
    public void Notice(string message, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Notice, ref message, oFormatArgs))
		{
			LogB.Notice(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

    /// <summary>
    /// Notice with an exception. The message, a newline and ex.ToString() are joined, then
    /// formatted with oFormatArgs.
    /// </summary>
    public void Notice(string message, Exception ex, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Notice, ref message, ex, oFormatArgs))
		{
			LogB.Notice(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// Lazy Notice. It gets GuardedMessageFormat, so a bad format inside the lambda yields an error
	/// text instead of an exception.
	/// </summary>
	public void Notice(Func<MessageFormatterDelegate, string> lazyMsg)
	{
		LogLineParameters t;
		t = GetParams();

		if(LogB.CheckMsgLevel(t.PackageId, LogLevel.Notice))
		{
			LogB.Notice(t.PackageId, lazyMsg(GuardedMessageFormat), t.File, t.Line, t.Caller);
		}
	}

    /// <summary>
    /// Info with eager formatting. With no format arguments the message is passed through
    /// unchanged.
    /// </summary>
    public void Info(string message, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Info, ref message, oFormatArgs))
		{
			LogB.Info(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

    /// <summary>
    /// Info with an exception. The exception text is attached before the level check.
    /// </summary>
    public void Info(string message, Exception ex, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Info, ref message, ex, oFormatArgs))
		{
			LogB.Info(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// Lazy Info. The call site is popped before the check.
	/// </summary>
	public void Info(Func<MessageFormatterDelegate, string> lazyMsg)
	{
		LogLineParameters t;
		t = GetParams();

		if(LogB.CheckMsgLevel(t.PackageId, LogLevel.Info))
		{
			LogB.Info(t.PackageId, lazyMsg(GuardedMessageFormat), t.File, t.Line, t.Caller);
		}
	}

    /// <summary>
    /// Debug with eager formatting. Debug is the last value of LogLevel, and LogB decides per
    /// package whether it is active.
    /// </summary>
    public void Debug(string message, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Debug, ref message, oFormatArgs))
		{
			LogB.Debug(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

    /// <summary>
    /// Debug with an exception, formatted together with the message when Debug is active.
    /// </summary>
    public void Debug(string message, Exception ex, params Object[] oFormatArgs)
    {
		LogLineParameters t;
		t = GetParams();

		if(FormatMessage(t.PackageId, LogLevel.Debug, ref message, ex, oFormatArgs))
		{
			LogB.Debug(t.PackageId, message, t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// Lazy Debug. This suits messages that are costly to build, since the lambda never runs while
	/// Debug is inactive.
	/// </summary>
	public void Debug(Func<MessageFormatterDelegate, string> lazyMsg)
	{
		LogLineParameters t;
		t = GetParams();

		if(LogB.CheckMsgLevel(t.PackageId, LogLevel.Debug))
		{
			LogB.Debug(t.PackageId, lazyMsg(GuardedMessageFormat), t.File, t.Line, t.Caller);
		}
	}

	/// <summary>
	/// Formatting that never throws because of the format string. Example: ("id {0}", 5) returns
	/// "id 5". ("id {1}", 5) makes String.Format throw FormatException, and the result is the
	/// "problem in formating log" text with the original string and the exception details.
	/// </summary>
	public static string GuardedMessageFormat(string sMessage, params Object[] oFormatArgs)
	{
		// With null or no arguments the message is returned untouched. Braces in it are then not
		// interpreted, so "a {b}" stays as it is.
		if(oFormatArgs == null || oFormatArgs.Length == 0) return sMessage;
		try
		{
			// String.Format throws FormatException for a bad placeholder or an index past the
			// argument count.
			sMessage = String.Format(sMessage, oFormatArgs);
		}
		catch (Exception E2)
		{
			// Catches the exception and puts it into the returned text, so a broken format string
			// still produces a log line.
			sMessage = "problem in formating log for: \"" + sMessage + "\". Exception info: " + E2.ToString();
		}
		return sMessage;
	}

	/// <summary>
	/// Creates or opens a log file.
	/// </summary>
	/// <param name="sFileName">Name of file</param>
	/// <param name="sAppName">Name of the application</param>
	public static void OpenLog(String sFileName, String sAppName)
	{
		// Forwards the file and application names to LogB. The write methods here do not require
		// this call first.
		LogB.Open(sFileName, sAppName);
	}

	/// <summary>
	/// Returns the log level.
	/// </summary>
	/// <returns>Current log level</returns>
	public static Int32 GetLogLevel( PkgID piPackage )
	{
		// Converts LogB's level to its integer value. For LogLevel that is 0 for Unspecified up to
		// 7 for Debug.
		return (int)LogB.GetMsgLevel(piPackage);
	}

	/// <summary>
	/// Returns false, leaving sMessage unchanged, when the level is inactive. Otherwise it formats
	/// sMessage in place and returns true. Example: Info at a package whose active level is below
	/// Info returns false without formatting.
	/// </summary>
	protected bool FormatMessage(PackageIDB piPackage, LogLevel lLevel,
		ref string sMessage, params object[] oFormatArgs)
	{
		// Don't log if log level too high.
		if (!LogB.CheckMsgLevel(piPackage, lLevel))
			return false;

		// Checked through Length, so an empty params array skips formatting and the message is
		// logged literally.
		if(oFormatArgs.Length != 0)
		{
			try
			{
				sMessage = String.Format(sMessage, oFormatArgs);
			}
			catch (Exception E2)
			{
				// Same error text as GuardedMessageFormat, so both paths report format failures
				// alike.
				sMessage = "problem in formating log for: \"" + sMessage + "\". Exception info: " + E2.ToString();
			}
		}
		return true;
	}

	/// <summary>
	/// Builds "message", a newline, then ex.ToString(), and sends that through the plain overload.
	/// Braces in the exception text are parsed as placeholders when there are format arguments.
	/// </summary>
	protected bool FormatMessage(PackageIDB piPackageId, LogLevel lLevel,
		ref string sMessage, Exception ex, params object[] oFormatArgs)
	{
		// The exception is appended before the level check in the other overload runs, so its
		// ToString() is computed even for filtered messages.
		sMessage = sMessage + Environment.NewLine + ex.ToString();
		return FormatMessage(piPackageId, lLevel, ref sMessage, oFormatArgs);
	}

	/// <summary>
	/// Checks whether a log level is active for a package.
	/// </summary>
	/// <param name="pPackage">The package to check.</param>
	/// <param name="lLevel">The log level to check.</param>
	public static bool IsLevelActive(PkgID pPackage, LogLevel lLevel)
	{
		// Checks a level directly. Callers can use it to skip expensive work before they call a
		// write method.
		return LogB.CheckMsgLevel(pPackage, lLevel);
	}

    /// <summary>
    /// Writes a message to the log without a headline.
    /// </summary>
    /// <param name="sMessage">Message to log.</param>
    public void LogNoHeadline( string sMessage )
    {
        // Bypasses the call-site stack completely. Nothing is pushed or popped, and no level check
        // is made here.
        LogB.LogNoHeadline( sMessage );
    }

	/// <summary>
	/// Records the call site now and returns a LogAction that writes at Debug later. Example:
	/// Logger.Debug(PkgID.COM)("x {0}", 1). The returned delegate reads self when it runs and calls
	/// the instance Debug, which pops the entry pushed here.
	/// </summary>
	public static LogAction Debug(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		SetLoggerData(sFile,sCaller,nLineNumber,piPackage);
		// self is read when the delegate is invoked, not when it is created. The instance Debug
		// then does the pop, the level check and the formatting.
		return (formatStr, formatArgs) => self.Debug(formatStr, formatArgs);
	}
	/// <summary>
	/// Shared by the static factories. It makes sure this thread's instance exists, then pushes the
	/// call site, just like CreateMessage.
	/// </summary>
	protected static void SetLoggerData(string sFile, string sCaller, int nLineNumber, PkgID piPackage)
	{
		// Needed because a factory may be the first Logger call on this thread.
		if (self == null) self = new Logger();
		self.SetParams(sFile, sCaller, nLineNumber, piPackage);
	}

	/// <summary>
	/// Static Error factory. It pushes now and writes when the delegate is invoked.
	/// </summary>
	public static LogAction Error(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		SetLoggerData(sFile, sCaller, nLineNumber, piPackage);
		// Binds to the instance Error(string, params object[]). The level check happens only at
		// invocation.
		return (formatStr, formatArgs) => self.Error(formatStr, formatArgs);
	}

	/// <summary>
	/// Static Warning factory, following the same record-then-return pattern as Debug.
	/// </summary>
	public static LogAction Warning(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		SetLoggerData(sFile, sCaller, nLineNumber, piPackage);
		return (formatStr, formatArgs) => self.Warning(formatStr, formatArgs);
	}

	/// <summary>
	/// Static Info factory. If the returned delegate is never invoked, its entry stays on the stack
	/// until a later write pops it.
	/// </summary>
	public static LogAction Info(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		SetLoggerData(sFile, sCaller, nLineNumber, piPackage);
		return (formatStr, formatArgs) => self.Info(formatStr, formatArgs);
	}

	/// <summary>
	/// Static Notice factory. The recorded package is used for the level check when the delegate
	/// runs.
	/// </summary>
	public static LogAction Notice(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		SetLoggerData(sFile, sCaller, nLineNumber, piPackage);
		return (formatStr, formatArgs) => self.Notice(formatStr, formatArgs);
	}

	/// <summary>
	/// Static Critical factory, with the same caller-info attributes as the others.
	/// </summary>
	public static LogAction Critical(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		SetLoggerData(sFile, sCaller, nLineNumber, piPackage);
		return (formatStr, formatArgs) => self.Critical(formatStr, formatArgs);
	}

	/// <summary>
	/// Static Severe factory. Its invocation pops the entry pushed by SetLoggerData.
	/// </summary>
	public static LogAction Severe(PkgID piPackage, [CallerFilePath] string sFile = "",
		[CallerLineNumber] int nLineNumber = 0, [CallerMemberName] string sCaller = "")
	{
		SetLoggerData(sFile, sCaller, nLineNumber, piPackage);
		return (formatStr, formatArgs) => self.Severe(formatStr, formatArgs);
	}

	/// <summary>
	/// Returns LogB's application name.
	/// </summary>
	public static String GetApplicationName()
	{
		return LogB.GetApplicationName();
	}

	/// <summary>The caller's source file, as the compiler names it.</summary>
	public static string GetCurrentFileName([CallerFilePath] string sFile = "")
	{
		// Returns the path the compiler inserts for the calling source file. The parameter should
		// be left unset for this to work.
		return sFile;
	}

	/// <summary>The caller's member name, as the compiler names it.</summary>
	public static string GetCurrentMemberName([CallerMemberName] string sCaller = "")
	{
		// Returns the compiler-supplied name of the calling member, e.g. the method or property
		// name.
		return sCaller;
	}
}

//extensions to log scope methods
public static class LoggerExtensions
{
	/// <summary>
	/// Counts words in str, splitting on space, period and question mark and dropping empty pieces.
	/// Example: "Hi. How are you?" gives Hi, How, are, you, so 4. Called on a null string, Split
	/// throws NullReferenceException.
	/// </summary>
	public static int Guraded( this string str )
	{
		// Only these three characters separate words. Commas, tabs and newlines stay inside words.
		char[] delimiterChars = {' ', '.', '?'};

		// RemoveEmptyEntries keeps runs of separators, such as ". ", from producing empty words.
		// An empty or all-separator string gives 0.
		string[] words = str.Split( delimiterChars, System.StringSplitOptions.RemoveEmptyEntries  );

		// The returned count is the number of non-empty pieces.
		return words.Length;
	}
}
}
