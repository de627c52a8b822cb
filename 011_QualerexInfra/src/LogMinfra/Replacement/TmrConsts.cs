/*
 * Defines compile-time integer constants in two groups: bit flags for session log entries, and
 * package codes that are whole multiples of PACKAGE_RANGE. There are no methods and no mutable
 * state; every member is a const, which C# makes implicitly static, so callers read each one
 * through the type name without any setup or call order. The session flags are single bits plus a
 * three-bit level field, so they can be combined with bitwise OR into one int. The package codes
 * are bases spaced 10000 apart, so the multiplier of a code can be recovered by integer division
 * by PACKAGE_RANGE.
 */
using System;

namespace Qualerex.Infra.LogMinfra.Replacement
{
    /// <summary>
    /// The class has no access modifier, so as a top-level type it is internal and visible only
    /// inside its own assembly. Since it holds only const fields, the compiler copies each value
    /// into the code that reads it. After a value is changed, every reader has to be rebuilt, or it
    /// keeps the old number.
    /// </summary>
    class TmrConsts
    {
		/// <summary>
		/// The spacing between consecutive package codes. Every TMR_PKG_ constant below is this
		/// value times a whole multiplier, so each base has 10000 integers before the next possible
		/// base. Integer division maps any value from n * 10000 through n * 10000 + 9999 back to n;
		/// for example 60123 / 10000 gives 6. Changing this constant rescales every package code in
		/// one step.
		/// </summary>
		public const int PACKAGE_RANGE = 10000;

		// Session Log Flags
		public const int T_SESSIONLOG_FLAG_REPORT = 0x00000000;
		/// <summary>
		/// REPORT, just above, is zero, so it sets no bit. A test such as (flags &amp;
		/// T_SESSIONLOG_FLAG_REPORT) != 0 is false for every input. REPORT can only be detected by
		/// comparing against the whole value or a masked part of it. CONTEXT is bit 0 (value 1),
		/// the lowest single-bit flag.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_CONTEXT = 0x00000001;
		/// <summary>
		/// Bit 1 (value 2). It is separate from CONTEXT, so both can be set at once: CONTEXT |
		/// CONTEXT_NOSUBJ gives 3.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_CONTEXT_NOSUBJ = 0x00000002;
		/// <summary>
		/// Bit 2 (value 4), independent of the other low flags, so it can be ORed with any of them.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_HIDDEN = 0x00000004;
		/// <summary>
		/// Bit 3 (value 8). Together with bits 0 to 2 above, this fills the low four bits. OR-ing
		/// CONTEXT, CONTEXT_NOSUBJ, HIDDEN and CONFIGURATION gives 0xF.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_CONFIGURATION = 0x00000008;
		/// <summary>
		/// Bit 8 (value 256). It lies outside the low four bits and below the level field at bits
		/// 12 to 14, so it never collides with either.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_STAT = 0x00000100;
		/// <summary>
		/// Bit 9 (value 512). It is distinct from STAT and END, so it can be combined with either
		/// of them.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_BEGIN = 0x00000200;
		/// <summary>
		/// Bit 10 (value 1024). BEGIN | END gives 0x600 and keeps both bits readable, because each
		/// one is tested alone with a bitwise AND.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_END = 0x00000400;
		/// <summary>
		/// The seven LEVEL constants are not separate bits. They are the numbers 1 to 7 stored in a
		/// three-bit field at bits 12, 13 and 14, so level n equals n shifted left by 12. Here
		/// 0x00000000 | 0x00001000 is 0x1000, which is 1 &lt;&lt; 12. To read the level, mask with
		/// 0x7000 and shift right by 12, for example (0x3000 &amp; 0x7000) &gt;&gt; 12 gives 3. A
		/// field value of 0 matches no LEVEL constant.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_LEVEL1 = 0x00000000 | 0x00001000;
		/// <summary>
		/// 0x2000 is 2 &lt;&lt; 12, the field value 2, and it occupies only bit 13.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_LEVEL2 = 0x00000000 | 0x00002000;
		/// <summary>
		/// 0x1000 | 0x2000 is 0x3000, field value 3, which sets the same bits as LEVEL1 and LEVEL2
		/// together. A bitwise test such as (flags &amp; T_SESSIONLOG_FLAG_LEVEL1) != 0 is
		/// therefore also true for LEVEL3, LEVEL5 and LEVEL7. To tell levels apart, compare the
		/// masked field for equality, for example (flags &amp; 0x7000) == T_SESSIONLOG_FLAG_LEVEL3.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_LEVEL3 = 0x00001000 | 0x00002000;
		/// <summary>
		/// 0x4000 is 4 &lt;&lt; 12, field value 4, the only LEVEL constant that uses bit 14 alone.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_LEVEL4 = 0x00000000 | 0x00004000;
		/// <summary>
		/// 0x1000 | 0x4000 is 0x5000, field value 5. It shares bit 12 with LEVEL1 and LEVEL3 and
		/// bit 14 with LEVEL4.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_LEVEL5 = 0x00001000 | 0x00004000;
		/// <summary>
		/// 0x2000 | 0x4000 is 0x6000, field value 6. It shares bit 13 with LEVEL2 and bit 14 with
		/// LEVEL4.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_LEVEL6 = 0x00002000 | 0x00004000;
		/// <summary>
		/// 0x3000 | 0x4000 is 0x7000, field value 7. It sets all three level bits, so it equals the
		/// mask that extracts the field. Its bits do not touch CONTEXT through END, so any level
		/// can be ORed with those flags, for example CONTEXT | LEVEL7 gives 0x7001.
		/// </summary>
		public const int T_SESSIONLOG_FLAG_LEVEL7 = 0x00003000 | 0x00004000;

		// TMR package codes
		public const int TMR_PKG_GENERAL = 0 * PACKAGE_RANGE;
		/// <summary>
		/// GENERAL, just above, is 0 * 10000 = 0. That is also the default value of an int field,
		/// so an unset int reads as GENERAL. COM is 1 * 10000 = 10000. Integer division by
		/// PACKAGE_RANGE gives 1 for every value from 10000 through 19999.
		/// </summary>
		public const int TMR_PKG_COM = 1 * PACKAGE_RANGE;
		public const int TMR_PKG_SM = 2 * PACKAGE_RANGE;
		public const int TMR_PKG_UI = 3 * PACKAGE_RANGE;
		public const int TMR_PKG_MM = 4 * PACKAGE_RANGE;
		public const int TMR_PKG_AM = 5 * PACKAGE_RANGE;
		/// <summary>
		/// 6 * 10000 = 60000. A value such as 60042 divided by PACKAGE_RANGE gives 6, which matches
		/// this constant's multiplier.
		/// </summary>
		public const int TMR_PKG_DICOM = 6 * PACKAGE_RANGE;
		public const int TMR_PKG_APP = 7 * PACKAGE_RANGE;
		public const int TMR_PKG_HNSV = 8 * PACKAGE_RANGE;
		public const int TMR_PKG_PIX = 9 * PACKAGE_RANGE;
		public const int TMR_PKG_SVREG = 10 * PACKAGE_RANGE;
		public const int TMR_PKG_CLREG = 11 * PACKAGE_RANGE;
		public const int TMR_PKG_IPC = 12 * PACKAGE_RANGE;
		public const int TMR_PKG_ATR = 13 * PACKAGE_RANGE;
		public const int TMR_PKG_GLW = 14 * PACKAGE_RANGE;
		public const int TMR_PKG_MXL = 15 * PACKAGE_RANGE;
		public const int TMR_PKG_SCL = 16 * PACKAGE_RANGE;
		public const int TMR_PKG_CRYPT = 17 * PACKAGE_RANGE;
		public const int TMR_PKG_SCL_CONFIG = 18 * PACKAGE_RANGE;
		public const int TMR_PKG_IOD = 19 * PACKAGE_RANGE;
		public const int TMR_PKG_GDS = 20 * PACKAGE_RANGE;
		public const int TMR_PKG_DISK = 21 * PACKAGE_RANGE;
		public const int TMR_PKG_CONF = 22 * PACKAGE_RANGE;
		public const int TMR_PKG_SECM_SYNC = 23 * PACKAGE_RANGE;
		public const int TMR_PKG_TMR = 24 * PACKAGE_RANGE;
		public const int TMR_PKG_GRP = 25 * PACKAGE_RANGE;
		public const int TMR_PKG_EXCEPTION_LOG = 26 * PACKAGE_RANGE;
		public const int TMR_PKG_CDPOLL = 27 * PACKAGE_RANGE;
		public const int TMR_PKG_ARC = 28 * PACKAGE_RANGE;
		public const int TMR_PKG_SPO = 29 * PACKAGE_RANGE;
		public const int TMR_PKG_IP = 30 * PACKAGE_RANGE;
		public const int TMR_PKG_DICOM_DATA = 31 * PACKAGE_RANGE;
		public const int TMR_PKG_REP_WF_SRV = 32 * PACKAGE_RANGE;
		public const int TMR_PKG_REP_BL_SRV = 33 * PACKAGE_RANGE;
		public const int TMR_PKG_REP_SRV_UTIL = 34 * PACKAGE_RANGE;
		public const int TMR_PKG_ANALYTICS = 35 * PACKAGE_RANGE;
		public const int TMR_PKG_UICFG = 36 * PACKAGE_RANGE;
		public const int TMR_PKG_PYIP = 37 * PACKAGE_RANGE;
		public const int TMR_PKG_FILM = 38 * PACKAGE_RANGE;
		public const int TMR_PKG_PUBSUB_CONFIG_CHANGES = 39 * PACKAGE_RANGE;
		/// <summary>
		/// The multipliers skip some integers. No constant in this class uses 40, which lies
		/// between PUBSUB_CONFIG_CHANGES at 39 and DEN at 41. A new constant needs a multiplier
		/// that no other line uses, because the compiler accepts a repeated multiplier and silently
		/// gives two names the same code.
		/// </summary>
		public const int TMR_PKG_DEN = 41 * PACKAGE_RANGE;
		public const int TMR_PKG_SCR = 42 * PACKAGE_RANGE;
		public const int TMR_PKG_TIS = 48 * PACKAGE_RANGE;
		public const int TMR_PKG_UIAPP = 49 * PACKAGE_RANGE;
		public const int TMR_PKG_UIDEN = 50 * PACKAGE_RANGE;
		public const int TMR_PKG_ALG_ALGINFRA = 51 * PACKAGE_RANGE;
		public const int TMR_PKG_ALG_ALGRM = 52 * PACKAGE_RANGE;
		public const int TMR_PKG_ALG_FLOWTASKS = 53 * PACKAGE_RANGE;
		public const int TMR_PKG_ALG_ORGANDETECTION = 54 * PACKAGE_RANGE;
		public const int TMR_PKG_ALG_LUNGNODULES = 55 * PACKAGE_RANGE;
		public const int TMR_PKG_ALG_HEADNECK = 56 * PACKAGE_RANGE;
		public const int TMR_PKG_ALG_SPINE = 57 * PACKAGE_RANGE;
		public const int TMR_PKG_NLS = 58 * PACKAGE_RANGE;
		public const int TMR_PKG_CMPRS = 61 * PACKAGE_RANGE;
		public const int TMR_PKG_UTIL = 63 * PACKAGE_RANGE;
		public const int TMR_PKG_VOLR = 66 * PACKAGE_RANGE;
		public const int TMR_PKG_USER_ASSIGNMENT_ACCESS = 67 * PACKAGE_RANGE;
		public const int TMR_PKG_USER_ASSIGNMENT_SCH_QUERIES = 68 * PACKAGE_RANGE;
		public const int TMR_PKG_MS = 70 * PACKAGE_RANGE;
		public const int TMR_PKG_MSC = 71 * PACKAGE_RANGE;
		/// <summary>
		/// C# names are case-sensitive, so TMR_PKG_MSConf (720000), TMR_PKG_MS (700000) and
		/// TMR_PKG_MSMon (730000) are three separate constants. Their spelling has to match exactly
		/// where they are read.
		/// </summary>
		public const int TMR_PKG_MSConf = 72 * PACKAGE_RANGE;
		public const int TMR_PKG_MSMon = 73 * PACKAGE_RANGE;
		public const int TMR_PKG_AutoRouter = 74 * PACKAGE_RANGE;
		public const int TMR_PKG_DicomRouter = 75 * PACKAGE_RANGE;
		public const int TMR_PKG_PRNT = 76 * PACKAGE_RANGE;
		public const int TMR_PKG_MONITOR = 77 * PACKAGE_RANGE;
		public const int TMR_PKG_MTRC = 78 * PACKAGE_RANGE;
		public const int TMR_PKG_DB_AUDIT = 79 * PACKAGE_RANGE;
		public const int TMR_PKG_DSER = 80 * PACKAGE_RANGE;
		public const int TMR_PKG_DIDB = 81 * PACKAGE_RANGE;
		public const int TMR_PKG_DB = 82 * PACKAGE_RANGE;
		public const int TMR_PKG_JB = 83 * PACKAGE_RANGE;
		public const int TMR_PKG_MTest = 84 * PACKAGE_RANGE;
		public const int TMR_PKG_GENIPC = 85 * PACKAGE_RANGE;
		public const int TMR_PKG_CAM = 86 * PACKAGE_RANGE;
		public const int TMR_PKG_Backup = 87 * PACKAGE_RANGE;
		public const int TMR_PKG_Alloc = 88 * PACKAGE_RANGE;
		public const int TMR_PKG_FIR = 89 * PACKAGE_RANGE;
		public const int TMR_PKG_MLA = 90 * PACKAGE_RANGE;
		public const int TMR_PKG_MWL = 91 * PACKAGE_RANGE;
		public const int TMR_PKG_MWLdb = 92 * PACKAGE_RANGE;
		public const int TMR_PKG_HTMLRepGen = 93 * PACKAGE_RANGE;
		public const int TMR_PKG_CFGDICT = 94 * PACKAGE_RANGE;
		public const int TMR_PKG_MDL_SYNC = 95 * PACKAGE_RANGE;
		public const int TMR_PKG_SYNC_CHECK = 96 * PACKAGE_RANGE;
		public const int TMR_PKG_SVENC = 97 * PACKAGE_RANGE;
		public const int TMR_PKG_MDL_CHAT = 98 * PACKAGE_RANGE;
		public const int TMR_PKG_FIR_DATA = 99 * PACKAGE_RANGE;
	    /// <summary>
	    /// 100 * 10000 = 1,000,000, the first package code with seven digits. Code that prints or
	    /// parses these values at a fixed width would need room for this and the larger codes that
	    /// follow.
	    /// </summary>
	    public const int TMR_PKG_WEB_CHAT = 100 * PACKAGE_RANGE;
		/// <summary>
		/// 106 * 10000 = 1,060,000. No constant in this class uses multipliers 101 through 105.
		/// </summary>
		public const int TMR_PKG_LOG = 106 * PACKAGE_RANGE;
		public const int TMR_PKG_JLog = 107 * PACKAGE_RANGE;
		public const int TMR_PKG_PERFLOG = 108 * PACKAGE_RANGE;
		public const int TMR_PKG_PERFMON = 109 * PACKAGE_RANGE;
		public const int TMR_PKG_SESSION_LOG = 110 * PACKAGE_RANGE;
		public const int TMR_PKG_REDIS = 119 * PACKAGE_RANGE;
		public const int TMR_PKG_STATEMACHINE = 120 * PACKAGE_RANGE;
		/// <summary>
		/// 121 * 10000 = 1,210,000. TMR_PKG_IP_ZOOM, spelled with an underscore, is a separate
		/// constant with multiplier 201 (2,010,000). The two names differ only by that character
		/// and do not share a value.
		/// </summary>
		public const int TMR_PKG_IPZOOM = 121 * PACKAGE_RANGE;
		public const int TMR_PKG_MODEL_MAPPER = 122 * PACKAGE_RANGE;
		public const int TMR_PKG_ORDER_FREP = 123 * PACKAGE_RANGE;
		public const int TMR_PKG_PATIENT_FREP = 124 * PACKAGE_RANGE;
		public const int TMR_PKG_AR_ACCESS = 125 * PACKAGE_RANGE;
		public const int TMR_PKG_UTILS = 130 * PACKAGE_RANGE;
		public const int TMR_PKG_AUTODELETE = 131 * PACKAGE_RANGE;
		public const int TMR_PKG_IOCM = 132 * PACKAGE_RANGE;
		public const int TMR_PKG_WFM_QUALITY_MANAGEMENT = 140 * PACKAGE_RANGE;
		/// <summary>
		/// The multipliers jump from 140 (WFM_QUALITY_MANAGEMENT) to 180 here. Multipliers 180 to
		/// 241 then follow without a break.
		/// </summary>
		public const int TMR_PKG_Thread = 180 * PACKAGE_RANGE;
		public const int TMR_PKG_PF = 181 * PACKAGE_RANGE;
		public const int TMR_PKG_RULE = 182 * PACKAGE_RANGE;
		public const int TMR_PKG_Hooks = 183 * PACKAGE_RANGE;
		public const int TMR_PKG_Admin = 184 * PACKAGE_RANGE;
		public const int TMR_PKG_MSTFailover = 185 * PACKAGE_RANGE;
		public const int TMR_PKG_SQL_LOGGER = 186 * PACKAGE_RANGE;
		public const int TMR_PKG_MSTdb = 187 * PACKAGE_RANGE;
		public const int TMR_PKG_SIR = 188 * PACKAGE_RANGE;
		public const int TMR_PKG_Generic = 189 * PACKAGE_RANGE;
		public const int TMR_PKG_HSM = 190 * PACKAGE_RANGE;
		public const int TMR_PKG_MSTMLI = 191 * PACKAGE_RANGE;
		public const int TMR_PKG_SIRAdmin = 192 * PACKAGE_RANGE;
		public const int TMR_PKG_Access = 193 * PACKAGE_RANGE;
		public const int TMR_PKG_AUDIT = 194 * PACKAGE_RANGE;
		public const int TMR_PKG_DIDB_JNI = 195 * PACKAGE_RANGE;
		public const int TMR_PKG_UM = 196 * PACKAGE_RANGE;
		public const int TMR_PKG_SECM = 197 * PACKAGE_RANGE;
		public const int TMR_PKG_ALGCEN = 198 * PACKAGE_RANGE;
		public const int TMR_PKG_SVDTC = 199 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_DEFS = 200 * PACKAGE_RANGE;
		/// <summary>
		/// 201 * 10000 = 2,010,000. This is a different code from TMR_PKG_IPZOOM (1,210,000),
		/// despite the near-identical name.
		/// </summary>
		public const int TMR_PKG_IP_ZOOM = 201 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_CORE = 202 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_UTILS = 203 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_MULTIBOX = 204 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_DATATYPES = 205 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_VOLR = 206 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_TYPES = 207 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_OBL = 208 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_GS = 209 * PACKAGE_RANGE;
		public const int TMR_PKG_TOOL = 210 * PACKAGE_RANGE;
		public const int TMR_PKG_TRANSLATE_DATA = 211 * PACKAGE_RANGE;
		public const int TMR_PKG_TRANSLATE = 212 * PACKAGE_RANGE;
		public const int TMR_PKG_THREADAPI = 213 * PACKAGE_RANGE;
		public const int TMR_PKG_ATW = 214 * PACKAGE_RANGE;
		public const int TMR_PKG_CCW = 215 * PACKAGE_RANGE;
		public const int TMR_PKG_CONTEXT = 216 * PACKAGE_RANGE;
		public const int TMR_PKG_TEST = 217 * PACKAGE_RANGE;
		public const int TMR_PKG_I18N = 218 * PACKAGE_RANGE;
		public const int TMR_PKG_SR = 219 * PACKAGE_RANGE;
		public const int TMR_PKG_JPEG = 220 * PACKAGE_RANGE;
		public const int TMR_PKG_DCFF = 221 * PACKAGE_RANGE;
		public const int TMR_PKG_LDR_MEM = 222 * PACKAGE_RANGE;
		public const int TMR_PKG_COMP_PERF = 223 * PACKAGE_RANGE;
		public const int TMR_PKG_JPEG_DATA = 224 * PACKAGE_RANGE;
		public const int TMR_PKG_LDR_DATA = 225 * PACKAGE_RANGE;
		public const int TMR_PKG_TAR = 226 * PACKAGE_RANGE;
		public const int TMR_PKG_XDS = 227 * PACKAGE_RANGE;
		public const int TMR_PKG_MST_SYNC = 228 * PACKAGE_RANGE;
		public const int TMR_PKG_QE_DATA = 229 * PACKAGE_RANGE;
		public const int TMR_PKG_TNL_DEBUG = 230 * PACKAGE_RANGE;
		public const int TMR_PKG_WF = 231 * PACKAGE_RANGE;
		public const int TMR_PKG_HCFF = 232 * PACKAGE_RANGE;
		public const int TMR_PKG_LDRC_DUMP = 233 * PACKAGE_RANGE;
		public const int TMR_PKG_ALLOCATORS = 234 * PACKAGE_RANGE;
		public const int TMR_PKG_DISTRIBUTION = 235 * PACKAGE_RANGE;
		public const int TMR_PKG_TASK_MGR = 236 * PACKAGE_RANGE;
		public const int TMR_PKG_FILES_CLEANER = 237 * PACKAGE_RANGE;
		public const int TMR_PKG_DICOMIZER = 238 * PACKAGE_RANGE;
		public const int TMR_PKG_ZIP_AND_CLEAN = 239 * PACKAGE_RANGE;
		public const int TMR_PKG_CONNECT_MON = 240 * PACKAGE_RANGE;
		public const int TMR_PKG_ARCHIVE_COMPARE = 241 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_POPUP = 250 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_UI = 251 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_IMAGE_CACHE = 252 * PACKAGE_RANGE;
		/// <summary>
		/// 333 * 10000 = 3,330,000. The run stops at WEB_MP_IMAGE_CACHE (252) and continues at 333.
		/// The list stays in ascending order of multiplier from top to bottom.
		/// </summary>
		public const int TMR_PKG_SVRIS = 333 * PACKAGE_RANGE;
		public const int TMR_PKG_FULLVIEWER_COMM = 340 * PACKAGE_RANGE;
		public const int TMR_PKG_VUI = 341 * PACKAGE_RANGE;
		public const int TMR_PKG_FULLVIEWER = 342 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_VIEWER = 343 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_LM = 344 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_RIBBON = 345 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_COMMON = 346 * PACKAGE_RANGE;
		public const int TMR_PKG_VWND = 347 * PACKAGE_RANGE;
		public const int TMR_PKG_COMPRESSION = 348 * PACKAGE_RANGE;
		public const int TMR_PKG_PERFUSION = 349 * PACKAGE_RANGE;
		public const int TMR_PKG_TCO = 350 * PACKAGE_RANGE;
		public const int TMR_PKG_IMG = 351 * PACKAGE_RANGE;
		public const int TMR_PKG_CMD = 352 * PACKAGE_RANGE;
		public const int TMR_PKG_CBI = 353 * PACKAGE_RANGE;
		public const int TMR_PKG_WIN = 354 * PACKAGE_RANGE;
		public const int TMR_PKG_DIH = 355 * PACKAGE_RANGE;
		public const int TMR_PKG_UTL = 356 * PACKAGE_RANGE;
		public const int TMR_PKG_WLP = 357 * PACKAGE_RANGE;
		public const int TMR_PKG_RGB = 358 * PACKAGE_RANGE;
		public const int TMR_PKG_SLC = 359 * PACKAGE_RANGE;
		public const int TMR_PKG_SPA = 360 * PACKAGE_RANGE;
		public const int TMR_PKG_GRA = 362 * PACKAGE_RANGE;
		public const int TMR_PKG_SCENE = 363 * PACKAGE_RANGE;
		public const int TMR_PKG_WIPC = 364 * PACKAGE_RANGE;
		public const int TMR_PKG_SCTP = 365 * PACKAGE_RANGE;
		public const int TMR_PKG_CCS = 366 * PACKAGE_RANGE;
		public const int TMR_PKG_PDM = 367 * PACKAGE_RANGE;
		public const int TMR_PKG_BAR = 368 * PACKAGE_RANGE;
		public const int TMR_PKG_ITVOLR = 369 * PACKAGE_RANGE;
		public const int TMR_PKG_LDR = 370 * PACKAGE_RANGE;
		public const int TMR_PKG_AED = 371 * PACKAGE_RANGE;
		public const int TMR_PKG_AEI = 372 * PACKAGE_RANGE;
		public const int TMR_PKG_QE = 373 * PACKAGE_RANGE;
		public const int TMR_PKG_IGA = 374 * PACKAGE_RANGE;
		/// <summary>
		/// 375 * 10000 = 3,750,000. TMR_PKG_UTL (356), TMR_PKG_UTIL (63) and TMR_PKG_UTILS (130)
		/// are all separate constants with different values, so each reader has to name the exact
		/// one it needs.
		/// </summary>
		public const int TMR_PKG_UTL2 = 375 * PACKAGE_RANGE;
		public const int TMR_PKG_MPALGENG = 376 * PACKAGE_RANGE;
		public const int TMR_PKG_LNG = 377 * PACKAGE_RANGE;
		public const int TMR_PKG_SCMD = 378 * PACKAGE_RANGE;
		public const int TMR_PKG_DS = 379 * PACKAGE_RANGE;
		public const int TMR_PKG_ACMD = 380 * PACKAGE_RANGE;
		public const int TMR_PKG_DLG = 381 * PACKAGE_RANGE;
		public const int TMR_PKG_AWIN = 382 * PACKAGE_RANGE;
		public const int TMR_PKG_WNDA = 383 * PACKAGE_RANGE;
		public const int TMR_PKG_GSI = 384 * PACKAGE_RANGE;
		public const int TMR_PKG_WLPP = 385 * PACKAGE_RANGE;
		public const int TMR_PKG_SPAP = 386 * PACKAGE_RANGE;
		public const int TMR_PKG_GRAP = 387 * PACKAGE_RANGE;
		public const int TMR_PKG_DM = 388 * PACKAGE_RANGE;
		public const int TMR_PKG_SH = 389 * PACKAGE_RANGE;
		public const int TMR_PKG_MIPGDA = 390 * PACKAGE_RANGE;
		public const int TMR_PKG_ITVD = 391 * PACKAGE_RANGE;
		public const int TMR_PKG_VDP = 392 * PACKAGE_RANGE;
		public const int TMR_PKG_TF = 393 * PACKAGE_RANGE;
		public const int TMR_PKG_CINE = 394 * PACKAGE_RANGE;
		public const int TMR_PKG_CAGDA = 395 * PACKAGE_RANGE;
		public const int TMR_PKG_MVL = 396 * PACKAGE_RANGE;
		public const int TMR_PKG_FUSE = 397 * PACKAGE_RANGE;
		public const int TMR_PKG_PM = 398 * PACKAGE_RANGE;
		public const int TMR_PKG_AR_API = 399 * PACKAGE_RANGE;
		public const int TMR_PKG_SYNC = 400 * PACKAGE_RANGE;
		public const int TMR_PKG_IMGT = 401 * PACKAGE_RANGE;
		public const int TMR_PKG_UIFEATURELOG = 403 * PACKAGE_RANGE;
		public const int TMR_PKG_PALETTE = 404 * PACKAGE_RANGE;
		public const int TMR_PKG_WND = 405 * PACKAGE_RANGE;
		public const int TMR_PKG_ITPAL = 406 * PACKAGE_RANGE;
		public const int TMR_PKG_GH = 407 * PACKAGE_RANGE;
		public const int TMR_PKG_PGI = 408 * PACKAGE_RANGE;
		/// <summary>
		/// 409 * 10000 = 4,090,000. TMR_PKG_LM2 further down uses 476 (4,760,000), not a value next
		/// to this one.
		/// </summary>
		public const int TMR_PKG_LM = 409 * PACKAGE_RANGE;
		public const int TMR_PKG_DSEL = 410 * PACKAGE_RANGE;
		public const int TMR_PKG_GM = 411 * PACKAGE_RANGE;
		public const int TMR_PKG_XNODE = 412 * PACKAGE_RANGE;
		public const int TMR_PKG_EXP = 413 * PACKAGE_RANGE;
		public const int TMR_PKG_PNL = 414 * PACKAGE_RANGE;
		public const int TMR_PKG_VIEWER = 415 * PACKAGE_RANGE;
		public const int TMR_PKG_FP = 416 * PACKAGE_RANGE;
		public const int TMR_PKG_GHVIEW = 418 * PACKAGE_RANGE;
		public const int TMR_PKG_LDRC = 419 * PACKAGE_RANGE;
		public const int TMR_PKG_CC = 420 * PACKAGE_RANGE;
		public const int TMR_PKG_FM = 421 * PACKAGE_RANGE;
		public const int TMR_PKG_UP = 422 * PACKAGE_RANGE;
		public const int TMR_PKG_LNK = 423 * PACKAGE_RANGE;
		public const int TMR_PKG_SCT = 424 * PACKAGE_RANGE;
		public const int TMR_PKG_DDP = 425 * PACKAGE_RANGE;
		public const int TMR_PKG_ITRGB = 426 * PACKAGE_RANGE;
		public const int TMR_PKG_WL = 427 * PACKAGE_RANGE;
		public const int TMR_PKG_WNDM = 428 * PACKAGE_RANGE;
		public const int TMR_PKG_REP = 429 * PACKAGE_RANGE;
		public const int TMR_PKG_GenSCP = 430 * PACKAGE_RANGE;
		public const int TMR_PKG_CDLDR = 431 * PACKAGE_RANGE;
		public const int TMR_PKG_CDM = 432 * PACKAGE_RANGE;
		public const int TMR_PKG_CDLOGIC = 433 * PACKAGE_RANGE;
		public const int TMR_PKG_LBURN = 434 * PACKAGE_RANGE;
		public const int TMR_PKG_CDMI = 435 * PACKAGE_RANGE;
		public const int TMR_PKG_CDIMG = 436 * PACKAGE_RANGE;
		public const int TMR_PKG_CDBRN = 437 * PACKAGE_RANGE;
		public const int TMR_PKG_CDDIRECT = 438 * PACKAGE_RANGE;
		public const int TMR_PKG_CDAD = 439 * PACKAGE_RANGE;
		public const int TMR_PKG_CDIMP = 440 * PACKAGE_RANGE;
		/// <summary>
		/// 450 * 10000 = 4,500,000. No constant in this class uses multipliers 441 through 449.
		/// </summary>
		public const int TMR_PKG_EXPT = 450 * PACKAGE_RANGE;
		public const int TMR_PKG_B3D = 451 * PACKAGE_RANGE;
		public const int TMR_PKG_ITOBL = 452 * PACKAGE_RANGE;
		public const int TMR_PKG_MPR = 453 * PACKAGE_RANGE;
		public const int TMR_PKG_OBLIQUE = 454 * PACKAGE_RANGE;
		public const int TMR_PKG_PD = 455 * PACKAGE_RANGE;
		public const int TMR_PKG_QM = 456 * PACKAGE_RANGE;
		public const int TMR_PKG_LIMA = 457 * PACKAGE_RANGE;
		public const int TMR_PKG_DCT = 458 * PACKAGE_RANGE;
		public const int TMR_PKG_MIP = 459 * PACKAGE_RANGE;
		public const int TMR_PKG_MIPP = 460 * PACKAGE_RANGE;
		public const int TMR_PKG_VOLRP = 462 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MP_PMA = 463 * PACKAGE_RANGE;
		public const int TMR_PKG_TISSUE = 464 * PACKAGE_RANGE;
		public const int TMR_PKG_ITPAL2 = 465 * PACKAGE_RANGE;
		public const int TMR_PKG_TGDA = 466 * PACKAGE_RANGE;
		public const int TMR_PKG_PMA = 467 * PACKAGE_RANGE;
		public const int TMR_PKG_MPRIS = 468 * PACKAGE_RANGE;
		public const int TMR_PKG_MP = 469 * PACKAGE_RANGE;
		public const int TMR_PKG_TISDF = 470 * PACKAGE_RANGE;
		public const int TMR_PKG_AE = 471 * PACKAGE_RANGE;
		public const int TMR_PKG_DPW = 472 * PACKAGE_RANGE;
		public const int TMR_PKG_SN = 473 * PACKAGE_RANGE;
		public const int TMR_PKG_SVMP = 474 * PACKAGE_RANGE;
		public const int TMR_PKG_MAMMO = 475 * PACKAGE_RANGE;
		public const int TMR_PKG_LM2 = 476 * PACKAGE_RANGE;
		public const int TMR_PKG_REL = 477 * PACKAGE_RANGE;
		public const int TMR_PKG_RELP = 478 * PACKAGE_RANGE;
		public const int TMR_PKG_PMUI = 479 * PACKAGE_RANGE;
		public const int TMR_PKG_REPSTOR = 480 * PACKAGE_RANGE;
		public const int TMR_PKG_REPEDIT = 481 * PACKAGE_RANGE;
		public const int TMR_PKG_REPUI = 482 * PACKAGE_RANGE;
		public const int TMR_PKG_DOC = 483 * PACKAGE_RANGE;
		public const int TMR_PKG_SPEECH = 484 * PACKAGE_RANGE;
		public const int TMR_PKG_MIC = 485 * PACKAGE_RANGE;
		public const int TMR_PKG_WNDUTL = 486 * PACKAGE_RANGE;
		public const int TMR_PKG_REPMAIN = 487 * PACKAGE_RANGE;
		public const int TMR_PKG_REPCOM = 488 * PACKAGE_RANGE;
		public const int TMR_PKG_REPINFRA = 489 * PACKAGE_RANGE;
		public const int TMR_PKG_MINFRA = 490 * PACKAGE_RANGE;
		public const int TMR_PKG_TXDOC = 491 * PACKAGE_RANGE;
		public const int TMR_PKG_REPSPOOL = 492 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_MAMMO = 493 * PACKAGE_RANGE;
		public const int TMR_PKG_IP_3D = 494 * PACKAGE_RANGE;
		public const int TMR_PKG_PMSYNC = 495 * PACKAGE_RANGE;
		/// <summary>
		/// 501 * 10000 = 5,010,000. No constant in this class uses multipliers 496 through 500.
		/// </summary>
		public const int TMR_PKG_TREE = 501 * PACKAGE_RANGE;
		public const int TMR_PKG_CFG = 502 * PACKAGE_RANGE;
		public const int TMR_PKG_CFGDB = 503 * PACKAGE_RANGE;
		public const int TMR_PKG_CFG_PERF = 504 * PACKAGE_RANGE;
		public const int TMR_PKG_LOOKUP_DATA_PERF = 505 * PACKAGE_RANGE;
		public const int TMR_PKG_WFM = 510 * PACKAGE_RANGE;
		public const int TMR_PKG_ORCHEST_WFM_SCHEDULED_QUERIES = 520 * PACKAGE_RANGE;
		public const int TMR_PKG_ORCHEST_ACCESS = 521 * PACKAGE_RANGE;
		public const int TMR_PKG_WFM_SCHEDULED_QUERIES = 522 * PACKAGE_RANGE;
		public const int TMR_PKG_WFM_SCHEDULED_QUERIES_ACCESS = 523 * PACKAGE_RANGE;
		public const int TMR_PKG_WFM_SCHEDULED_QUERIES_REST = 524 * PACKAGE_RANGE;
		public const int TMR_PKG_MDL_NORMALIZATION = 525 * PACKAGE_RANGE;
		public const int TMR_PKG_MST_NORMALIZATION = 526 * PACKAGE_RANGE;
		public const int TMR_PKG_WFM_EVENT_NOTIFICATION = 527 * PACKAGE_RANGE;
		public const int TMR_PKG_EVENT_NOTIFICATION_ACCESS = 528 * PACKAGE_RANGE;
		public const int TMR_PKG_LOOKUP_DATA = 529 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_ARCHIVE = 530 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_ARCHIVE_DATA = 531 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_ARCHIVE_VIEWS = 532 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_SYSCFG = 533 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_ARCHIVE_CLIENT = 534 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_STREAM = 540 * PACKAGE_RANGE;
		public const int TMR_PKG_PATH_FIND = 541 * PACKAGE_RANGE;
	    public const int TMR_PKG_CLWLOAD = 542 * PACKAGE_RANGE;
	    public const int TMR_PKG_WEB_WADORS = 543 * PACKAGE_RANGE;
		public const int TMR_PKG_SVWLOAD = 551 * PACKAGE_RANGE;
		public const int TMR_PKG_SVC = 552 * PACKAGE_RANGE;
		public const int TMR_PKG_MVS = 553 * PACKAGE_RANGE;
		public const int TMR_PKG_CONN = 554 * PACKAGE_RANGE;
		public const int TMR_PKG_SVQE = 555 * PACKAGE_RANGE;
		public const int TMR_PKG_SVDIDB = 556 * PACKAGE_RANGE;
		public const int TMR_PKG_SVCFG = 557 * PACKAGE_RANGE;
		public const int TMR_PKG_SVSM = 558 * PACKAGE_RANGE;
		public const int TMR_PKG_CONNI = 559 * PACKAGE_RANGE;
		public const int TMR_PKG_SVREP = 560 * PACKAGE_RANGE;
		public const int TMR_PKG_MEM = 561 * PACKAGE_RANGE;
		public const int TMR_PKG_SVLDR = 562 * PACKAGE_RANGE;
		public const int TMR_PKG_SVSSL = 563 * PACKAGE_RANGE;
		public const int TMR_PKG_SVLIC = 564 * PACKAGE_RANGE;
		public const int TMR_PKG_SVFTP = 565 * PACKAGE_RANGE;
		public const int TMR_PKG_CLFTP = 566 * PACKAGE_RANGE;
		public const int TMR_PKG_SCC = 567 * PACKAGE_RANGE;
		public const int TMR_PKG_SVSTREAM = 568 * PACKAGE_RANGE;
		public const int TMR_PKG_LAYER = 569 * PACKAGE_RANGE;
		public const int TMR_PKG_SVCOMPRESS = 570 * PACKAGE_RANGE;
		public const int TMR_PKG_SVLS = 571 * PACKAGE_RANGE;
		public const int TMR_PKG_APP_FLOW = 572 * PACKAGE_RANGE;
		public const int TMR_PKG_USERSYNC = 573 * PACKAGE_RANGE;
		public const int TMR_PKG_TNL = 574 * PACKAGE_RANGE;
		public const int TMR_PKG_SVFWD = 575 * PACKAGE_RANGE;
		public const int TMR_PKG_SVDMX = 576 * PACKAGE_RANGE;
		public const int TMR_PKG_SVPING = 577 * PACKAGE_RANGE;
		public const int TMR_PKG_CLSPEECH = 578 * PACKAGE_RANGE;
		public const int TMR_PKG_SVSPEECH = 579 * PACKAGE_RANGE;
		public const int TMR_PKG_SVFLOAD = 580 * PACKAGE_RANGE;
		public const int TMR_PKG_FLPERF = 581 * PACKAGE_RANGE;
		public const int TMR_PKG_SVCAPP = 582 * PACKAGE_RANGE;
		public const int TMR_PKG_MEM_PERF = 583 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_PORTAL = 584 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_QUERY_SERVICE = 585 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_SN_SERVICE = 586 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_REPORT_SERVICE = 587 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_IMAGE_SERVICE = 588 * PACKAGE_RANGE;
		public const int TMR_PKG_SVRENDER = 589 * PACKAGE_RANGE;
		public const int TMR_PKG_RIS_SYNC = 590 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_UI_PATIENTS_SERVICE = 591 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_LIGHT_VIEWER = 592 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_INFRA = 593 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_SHARE = 594 * PACKAGE_RANGE;
		public const int TMR_PKG_SVRENDER_PROF = 595 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_MAIL = 596 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_NDA = 597 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_NATIVE_REPORTING = 598 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_IMPORT_TOOL = 599 * PACKAGE_RANGE;
		public const int TMR_PKG_WEB_NDF = 600 * PACKAGE_RANGE;
		/// <summary>
		/// 601 * 10000 = 6,010,000. Multipliers 601 to 611 form one unbroken run of JAVA_INFRA
		/// names followed by JAVA_SM. The run breaks after 611 and resumes at 615.
		/// </summary>
		public const int TMR_PKG_JAVA_INFRA_GENERAL = 601 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_I18N = 602 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_TRANSLATE = 603 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_DICOM_TOOL = 604 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_DICOM_UTIL = 605 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_DICOM = 606 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_GUI = 607 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_SCHEDULER = 608 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_DB = 609 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_INFRA_UTIL = 610 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_SM = 611 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CONN = 615 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MST = 616 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_XDS = 617 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AUDIT_GENERAL = 620 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AUDIT_VIEWER = 621 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AUDIT_UTIL = 622 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AUDIT_INFRA = 623 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AUDIT_SERVLET = 624 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_GENERAL = 630 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_ARCHIVE_EXPLORER = 631 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_VIEWER = 632 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_PMA = 633 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_LOAD = 634 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_SAVE = 635 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_PUSH = 636 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_CONFERENCE = 637 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_I18N = 638 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_UTIL = 639 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_UM = 640 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_CFG = 641 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_COMMUNICATION = 642 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MS_CACHE = 643 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MF_GENERAL = 650 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MF_COMMUNICATION = 651 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MF_USERS = 652 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MF_UTIL = 653 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MF_CFG = 654 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_ADMIN = 660 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_AUTHENTICATION = 661 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_I18N = 662 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_INFRA = 663 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_REPOSITORY = 664 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_SERVLET = 665 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_UI = 666 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_UM_UTIL = 667 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG = 680 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_EDITOR = 681 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_DB_REP = 682 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_DICTIONARY = 683 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_DICTIONARY_UI = 684 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_TREE = 685 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_EXP_IMP = 686 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_FILE_REP = 687 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_INSTALL = 688 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CFG_UTILS = 689 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AR_PF = 690 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_PIX = 691 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_NLP_QUALEREX = 692 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_NLP_SPRING_BOOT = 693 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_NLP_SPRING_SECURITY = 694 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_NLP_ES = 695 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_NLP_AKKA = 696 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_NLP_CTAKES = 697 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MDL_GENERAL = 701 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MDL_CONVERTER = 702 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MDL_LISTENER = 703 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MDL_API = 704 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MDL_UI = 705 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_DIST = 706 * PACKAGE_RANGE;
		public const int TMR_PKG_MST_COMMON = 707 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_NLP = 708 * PACKAGE_RANGE;
		public const int TMR_PKG_NLP_CLIENT = 709 * PACKAGE_RANGE;
		/// <summary>
		/// 720 * 10000 = 7,200,000. No constant in this class uses multipliers 710 through 719.
		/// </summary>
		public const int TMR_PKG_JAVA_AR = 720 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_MEM = 721 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_CDSURF = 722 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_SYSTEM_CFG = 723 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_RIS_SYNC = 724 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AR_SR = 725 * PACKAGE_RANGE;
		public const int TMR_PKG_JAVA_AR_BACKUP = 726 * PACKAGE_RANGE;
		public const int TMR_PKG_BMKP = 727 * PACKAGE_RANGE;
		public const int TMR_PKG_BMK = 728 * PACKAGE_RANGE;
		public const int TMR_PKG_SEG = 729 * PACKAGE_RANGE;
		/// <summary>
		/// 744 * 10000 = 7,440,000. This is 15 above SEG at 729, and no constant in this class uses
		/// 730 through 743.
		/// </summary>
		public const int TMR_PKG_SEGP = 744 * PACKAGE_RANGE;
        //Sniffers encode
	    public const int TMR_PKG_MST_SYNC_SNIFFER = 746 * PACKAGE_RANGE;
		public const int TMR_PKG_DICOM_LOGGER = 747 * PACKAGE_RANGE;
		public const int TMR_PKG_CONN_SNIFFER = 748 * PACKAGE_RANGE;
		/// <summary>
		/// 749 * 10000 = 7,490,000, the largest value in this class. Constant expressions are
		/// checked at compile time, so a multiplier above 214748 would exceed int.MaxValue
		/// (2,147,483,647) and stop the build rather than wrap. The largest multiplier that fits is
		/// 214748, which gives 2,147,480,000.
		/// </summary>
		public const int TMR_PKG_DICOM_SNIFFER = 749 * PACKAGE_RANGE;
	}
}
