/*
 * Releases a log destination through the dispose pattern and defines integer constants: LogLevel,
 * eight levels from 0 to 7, and PackageID and PackageIDB, package codes that are all multiples of
 * 10000. Both paths through Dispose(bool) end in ReleaseDestination. The public Dispose reaches it
 * through Dispose(true) and Destroy, and only then calls GC.SuppressFinalize. The destination
 * keeps a file path and a raw pointer to a native Tmr_LogDestFile. Many PackageID members have the
 * same number as a PackageIDB member, so casting through int converts one to the other, though the
 * names do not always match.
 */
using System;
using System.Runtime.ExceptionServices;

namespace Qualerex.Infra.Log
{
	public partial class LogFileDestination : IDisposable
	{
		/// <summary>
		/// Log file path, kept as a plain managed string; unlike m_pLogDestFile it needs no
		/// explicit release.
		/// </summary>
		private string m_LogFilePath;
		/// <summary>
		/// Raw pointer to a native Tmr_LogDestFile. Declaring it needs unsafe code, and the garbage
		/// collector neither tracks nor frees what it points to, so anything it owns is released
		/// only by explicit code.
		/// </summary>
		private unsafe Tmr_LogDestFile* m_pLogDestFile;

		/// <summary>
		/// Teardown step for the disposing path. It does nothing but call ReleaseDestination, so
		/// both branches of Dispose(bool) end in the same call.
		/// </summary>
		private void Destroy()
		{
			ReleaseDestination();
		}

		/// <summary>
		/// On .NET Framework this attribute lets catch blocks inside the method handle
		/// corrupted-state exceptions, such as access violations raised from native code, which
		/// would otherwise pass straight through. .NET Core and later ignore it.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			// disposing is true when the call comes from Dispose(). By the usual convention, false
			// is the value passed from a finalizer, when other managed objects may already be
			// collected and only native state should be touched.
			if (disposing)
			{
				Destroy();
			}
			else
			{
				// The false path skips Destroy and calls ReleaseDestination directly. The effect
				// is the same, because Destroy only forwards to it.
				ReleaseDestination();
			}
		}

		/// <summary>
		/// Public release entry; placing the object in a using block makes this run even when an
		/// exception leaves the block.
		/// </summary>
		public void Dispose()
		{
			// Dispose(true) runs before SuppressFinalize, so if the release throws, the finalizer
			// is not suppressed and still gets a chance to run (if the type has one).
			Dispose(true);
			// Stops the runtime from running this object's finalizer, because the release path has
			// already been taken; it has no effect on a type without a finalizer.
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Eight levels with explicit values 0 to 7, ordered like syslog severities, from Severe = 1 to
	/// Debug = 7. A numeric test such as level &lt;= LogLevel.Warning therefore selects Severe,
	/// Critical, Error and Warning, and also Unspecified unless 0 is excluded.
	/// </summary>
	public enum LogLevel
	{
		/// <summary>
		/// 0 is also default(LogLevel), so a field that was never assigned reads as Unspecified.
		/// </summary>
		Unspecified	= (0x00),
		Severe		= (0x01),
		Critical	= (0x02),
		Error		= (0x03),
		Warning		= (0x04),
		Notice		= (0x05),
		Info		= (0x06),
		/// <summary>
		/// Debug is the highest value. Casting an int above 7 to LogLevel still succeeds, but the
		/// result has no name and Enum.IsDefined returns false for it.
		/// </summary>
		Debug		= (0x07)
	}

	/// <summary>
	/// Each code is a base times 100000 plus an offset that is a multiple of 10000, folded into a
	/// constant at compile time; for example 48 * 100000 + 10000 = 4810000. No member is 0, so
	/// default(PackageID) has no name. Source order is not numeric order, and Enum.GetValues
	/// returns the members sorted by value.
	/// </summary>
	public enum PackageID
	{
        /// <summary>
        /// Workflow's number, 2310000, is PackageIDB.WF rather than a member of the same name, so a
        /// cast through int gives WF.
        /// </summary>
        Workflow                                    = 23 * 100000 + 10000, // Workflow 2310000

        /// <summary>
        /// REPSTOR adds no offset, so it equals the base 48 * 100000 itself, the same number as
        /// PackageIDB.REPSTOR. REPEDIT, REPUI, DOC, SPEECH and MIC step up from it by 10000 each.
        /// </summary>
        REPSTOR                                     = 48 * 100000, // REPSTOR 4800000
        REPEDIT                                     = 48 * 100000 + 10000, // REPEDIT 4810000
        REPUI                                       = 48 * 100000 + 20000, // REPUI 4820000
        DOC                                         = 48 * 100000 + 30000, // DOC 4830000
        /// <summary>
        /// TXDOC sits among the base-48 entries but uses base 49, giving the value of
        /// PackageIDB.TXDOC.
        /// </summary>
        TXDOC                                       = 49 * 100000 + 10000, // TXDOC 4910000
        SPEECH                                      = 48 * 100000 + 40000, // SPEECH 4840000
        MIC                                         = 48 * 100000 + 50000, // MIC 4850000
        /// <summary>
        /// SECM uses base 19: 19 * 100000 + 70000 = 1970000, equal to PackageIDB.SECM.
        /// </summary>
        SECM                                        = 19 * 100000 + 70000, // SECM 1970000
        WNDUTL                                      = 48 * 100000 + 60000, // WNDUTL 4860000
        MINFRA                                      = 2 * 100000 + 40000, // MINFRA 240000
        REPMAIN                                     = 48 * 100000 + 70000, // REPMAIN 4870000
        REPINFRA                                    = 48 * 100000 + 90000, // REPINFRA 4890000
        PMUI                                        = 47 * 100000 + 90000, // PMUI 4790000
        WNDA                                        = 38 * 100000 + 30000, // WNDA 3830000
        WND                                         = 40 * 100000 + 50000, // WND 4050000
        WNDM                                        = 42 * 100000 + 80000, // WNDM 4280000
        REPSPOOL                                    = 49 * 100000 + 20000, // REPSPOOL 4920000

        /// <summary>
        /// SVRENDER is written as a literal rather than a product; 5890000 is what 58 * 100000 +
        /// 90000 gives, and it matches PackageIDB.SVRENDER.
        /// </summary>
        SVRENDER                                    = 5890000, // SVRENDER

        // Web packages
        WEB_PORTAL                                  = 58 * 100000 + 40000, // WEB_PORTAL 5840000
        /// <summary>
        /// The web entries are not in numeric order: REPORT at 5870000 comes before QUERY at
        /// 5850000. Enum values do not depend on member order, and each web entry matches the
        /// PackageIDB member of the same name.
        /// </summary>
        WEB_REPORT_SERVICE                          = 58 * 100000 + 70000, // WEB_REPORT_SERVICE 5870000
        WEB_QUERY_SERVICE                           = 58 * 100000 + 50000, // WEB_QUERY_SERVICE 5850000
        WEB_SN_SERVICE                              = 58 * 100000 + 60000, // WEB_SN_SERVICE 5860000
        WEB_IMAGE_SERVICE                           = 58 * 100000 + 80000, // WEB_IMAGE_SERVICE 5880000
        /// <summary>
        /// From here the base moves to 59: 59 * 100000 + 10000 = 5910000.
        /// </summary>
        WEB_UI_PATIENTS_SERVICE                     = 59 * 100000 + 10000, // WEB_UI_PATIENTS_SERVICE 5910000
        WEB_INFRA                                   = 59 * 100000 + 30000, // WEB_INFRA 5930000
        WEB_SHARE                                   = 59 * 100000 + 40000, // WEB_SHARE 5940000
        WEB_MAIL                                    = 59 * 100000 + 60000, // WEB_MAIL 5960000
        WEB_NATIVE_REPORTING                        = 59 * 100000 + 80000, // WEB_NATIVE_REPORTING 5980000

        /// <summary>
        /// DDP, AE and DPW each equal the PackageIDB member of the same name (4250000, 4710000,
        /// 4720000).
        /// </summary>
        DDP                                         = 42 * 100000 + 50000, // DDP 4250000
        AE                                          = 47 * 100000 + 10000, // AE 4710000
        DPW                                         = 47 * 100000 + 20000, // DPW 4720000
        /// <summary>
        /// A small base gives a value below 1000000: 3 * 100000 + 60000 = 360000, the same as
        /// PackageIDB.UICFG.
        /// </summary>
        UICFG                                       = 3 * 100000 + 60000, // UICFG 360000
        /// <summary>
        /// TFUI's 3930000 is PackageIDB.TF, another case where the name differs between the two
        /// enums.
        /// </summary>
        TFUI                                        = 39 * 100000 + 30000, // TFUI 3930000
        DCT                                         = 45 * 100000 + 80000, // DCT 4580000
        FILM                                        = 3 * 100000 + 80000, // FILM 380000

        /// <summary>
        /// ARCHIVE, ARCHIVE_DATA and ARCHIVE_VIEWS equal PackageIDB.WEB_ARCHIVE, WEB_ARCHIVE_DATA
        /// and WEB_ARCHIVE_VIEWS (5300000, 5310000, 5320000), so a cast through int yields the WEB_
        /// names.
        /// </summary>
        ARCHIVE                                     = 53 * 100000, // ARCHIVE 5300000
        ARCHIVE_VIEWS                               = 53 * 100000 + 20000, // ARCHIVE_VIEWS 5320000
        ARCHIVE_DATA                                = 53 * 100000 + 10000, // ARCHIVE_DATA 5310000
        /// <summary>
        /// VWND's 3470000 is also PackageIDB.VWND.
        /// </summary>
        VWND                                        = 34 * 100000 + 70000, // VWND 3470000
    }

	/// <summary>
	/// A flat list of codes, mostly written as literals; every value is a multiple of 10000. The
	/// compiler accepts duplicate enum values, and ToString on a shared value returns one of the
	/// names without a defined choice, so a new member should take a number no other member has.
	/// </summary>
	public enum PackageIDB
    {
        /// <summary>
        /// GENERAL is the only member at 0, so it is the value an unassigned PackageIDB field
        /// holds.
        /// </summary>
        GENERAL  	        	= (0)   ,
        COM	        	= (10000)   , 
        SM  	        	= (20000)   , 
        UI  	        	= (30000)   , 
        MM  	        	= (40000)   , 
        AM  	        	= (50000)   , 
        DICOM	        	= (60000)   , 
        APP 	        	= (70000)   , 
        HNSV	        	= (80000)   , 
        PIX 	        	= (90000)	, 
        SVREG   	    	= (100000)  , 
        CLREG   	    	= (110000)  , 
        IPC 	        	= (120000)  , 
        ATR 	        	= (130000)  , 
        GLW 	        	= (140000)  , 
        MXL 	        	= (150000)  , 
        SCL 	        	= (160000)  , 
        CRYPT   	    	= (170000)  , 
        SCL_CONFIG  	    = (180000)  , 
        IOD 	        	= (190000)  , 
        GDS 	        	= (200000)  , 
        DISK	        	= (210000)  , 
        CONF	        	= (220000)  , 
        SECM_SYNC   	    = (230000)  , 
        TMR 	        	= (240000)  , 
        GRP 	        	= (250000)  , 
        EXCEPTION_LOG   	= (260000)  , 
        CDPOLL  	    	= (270000)  , 
        ARC 	        	= (280000)  , 
        SPO 	        	= (290000)  , 
        IP	            	= (300000)  , 
        DICOM_DATA  	    = (310000)  , 
        REP_WF_SRV   	    = (320000)  , 
        REP_BL_SRV   	    = (330000)  , 
        REP_SRV_UTIL	    = (340000)  , 
        ANALYTICS       	= (350000)  , 
        /// <summary>
        /// UICFG and FILM (380000, below) share their numbers with PackageID.UICFG and
        /// PackageID.FILM.
        /// </summary>
        UICFG           	= (360000)  , 
        PYIP            	= (370000)  , 
        FILM            	= (380000)  , 
        PUBSUB_CONFIG_CHANGES = (390000)  , 
        SCR             	= (420000)  , 
        TIS             	= (480000)  , 
        UIAPP           	= (490000)  , 
        ALG_ALGINFRA	    = (510000)  , 
        ALG_ALGRM	        = (520000)  , 
        ALG_FLOWTASKS    	= (530000)  , 
        ALG_ORGANDETECTION  = (540000)  , 
        ALG_LUNGNODULES  	= (550000)  , 
        ALG_HEADNECK		= (560000)  , 
        ALG_SPINE            = (570000)  , 
        NLS             	= (580000)  , 
        CMPRS           	= (610000)  , 
        UTIL            	= (630000)  , 
        SERVICE_WRAP_UTILS 	= (640000)  , 
        VOLR            	= (660000)  , 
        USER_ASSIGNMENT_ACCESS = (670000)  , 
        USER_ASSIGNMENT_SCH_QUERIES = (680000)  , 
        MS                  = (700000)  , 
        MSC                 = (710000)  , 
        MSConf              = (720000)  , 
        MSMon               = (730000)  , 
        AutoRouter          = (740000)  , 
        DicomRouter         = (750000)  , 
        PRNT                = (760000)  , 
        MONITOR             = (770000)  , 
        MTRC                = (780000)  , 
        DB_AUDIT            = (790000)  , 
        DSER                = (800000)  , 
        DIDB                = (810000)  , 
        DB                  = (820000)  , 
        JB                  = (830000)  , 
        MTest               = (840000)  , 
        GENIPC              = (850000)  , 
        CAM                 = (860000)  , 
        Backup              = (870000)  , 
        Alloc               = (880000)  , 
        FIR			  	    = (890000)  , 
        MLA                 = (900000)  , 
        HTMLRepGen          = (930000)  , 
        CFGDICT             = (940000)  , 
        MDL_SYNC            = (950000)  , 
        SYNC_CHECK          = (960000)  , 
        SVENC               = (970000)  , 
        MDL_CHAT            = (980000)  , 
        FIR_DATA            = (990000)  , 
        /// <summary>
        /// From WEB_CHAT on, values pass 1000000. An int still holds them easily; the largest in
        /// the enum is 7490000.
        /// </summary>
        WEB_CHAT            = (1000000) , 
        WEB_CHAT_CLIENT     = (1010000) , 
        AI_EHR_INFO         = (1020000) , 
        LOG                 = (1060000) , 
        JLog                = (1070000) , 
        PERFLOG             = (1080000) ,
        PERFMON             = (1090000) , 
        SESSION_LOG         = (1100000) , 
        REDIS               = (1190000) , 
        STATEMACHINE        = (1200000) , 
        IPZOOM              = (1210000) , 
        MODEL_MAPPER        = (1220000) , 
        ORDER_FREP          = (1230000) , 
        PATIENT_FREP        = (1240000) , 
        AR_ACCESS           = (1250000) , 
        EMPI                = (1260000) , 
        UTILS               = (1300000) , 
        AUTODELETE          = (1310000) , 
        IOCM                = (1320000) , 
        WFM_QUALITY_MANAGEMENT = (1400000), 
        /// <summary>
        /// THREAD jumps from 1400000 to 1800000, and no member uses the multiples of 10000 in
        /// between.
        /// </summary>
        THREAD              = (1800000) , 
        PF                  = (1810000) , 
        RULE                = (1820000) , 
        Hooks               = (1830000) , 
        ADMIN               = (1840000) , 
        MSTFailover         = (1850000) , 
        SQL_LOGGER          = (1860000) , 
        MSTdb               = (1870000) , 
        SIR                 = (1880000) , 
        Generic             = (1890000) , 
        HSM			        = (1900000) , 	
        MSTMLI			    = (1910000) , 
        SIRAdmin            = (1920000) , 
        Access              = (1930000) , 
        AUDIT               = (1940000) , 
        DIDB_JNI            = (1950000) , 
        UM                  = (1960000) , 
        /// <summary>
        /// SECM equals PackageID.SECM (1970000), one of the codes the two enums share.
        /// </summary>
        SECM                = (1970000) , 
        ALGCEN              = (1980000) , 
        SVDTC               = (1990000) , 
        IP_DEFS             = (2000000) , 
        IP_ZOOM             = (2010000) , 
        IP_CORE             = (2020000) , 
        IP_UTILS            = (2030000) , 
        IP_MULTIBOX         = (2040000) , 
        IP_DATATYPES        = (2050000) , 
        IP_VOLR             = (2060000) , 
        IP_TYPES            = (2070000) , 
        IP_OBL              = (2080000) , 
        IP_GS               = (2090000) , 
        TOOL                = (2100000) , 
        TRANSLATE_DATA      = (2110000) , 
        TRANSLATE           = (2120000) , 
        THREADAPI           = (2130000) , 
        ATW                 = (2140000) , 
        CCW                 = (2150000) , 
        CONTEXT             = (2160000) , 
        TEST                = (2170000) , 
        I18N                = (2180000) , 
        SR                  = (2190000) , 
        JPEG                = (2200000) , 
        DCFF                = (2210000) , 
        COMP_PERF           = (2230000) , 
        JPEG_DATA           = (2240000) , 
        LDR_DATA            = (2250000) , 
        TAR                 = (2260000) , 
        XDS                 = (2270000) , 
        MST_SYNC            = (2280000) , 
        QE_DATA             = (2290000) , 
        TNL_DEBUG           = (2300000) , 
        /// <summary>
        /// WF holds 2310000, the number PackageID calls Workflow.
        /// </summary>
        WF                  = (2310000) , 
        HCFF                = (2320000) , 
        LDRC_DUMP           = (2330000) , 
        ALLOCATORS          = (2340000) , 
        DISTRIBUTION        = (2350000) , 
        TASK_MGR            = (2360000) , 
        FILES_CLEANER       = (2370000) , 
        DICOMIZER           = (2380000) , 
        ZIP_AND_CLEAN       = (2390000) , 
        CONNECT_MON         = (2400000) , 
        ARCHIVE_COMPARE     = (2410000) , 
        WEB_MP_POPUP        = (2500000) , 
        WEB_MP_UI           = (2510000) , 
        WEB_MP_IMAGE_CACHE  = (2520000) , 
        ZERO_DOWNTIME_UPGRADE  = (2550000) , 
        ZERO_DOWNTIME_UPGRADE_CFG=(2560000) , 
        PYTHON_SQL             =(2570000) , 
        SERVICE_FABRIC_GENERAL = (2600000) , 
        SERVICE_FABRIC_WATCHDOGS =(2610000) , 
        /// <summary>
        /// The jump from 2610000 to 3300000 leaves every multiple of 10000 in between without a
        /// member.
        /// </summary>
        MST_USER_FOLDERS         =(3300000) , 
        SVRIS                 =(3330000) , 
        FULLVIEWER_COMM         =(3400000) , 
        VUI                     =(3410000) , 
        FULLVIEWER				=(3420000) , 
        WEB_MP_VIEWER           = (3430000) , 
        WEB_MP_LM               = (3440000) , 
        WEB_MP_RIBBON           = (3450000) , 
        WEB_MP_COMMON           = (3460000) , 
        VWND                    = (3470000) , 
        COMPRESSION             = (3480000) , 
        PERFUSION               = (3490000) , 
        TCO                     = (3500000) , 
        IMG                     = (3510000) , 
        CMD                     = (3520000) , 
        CBI                     = (3530000) , 
        WIN                     = (3540000) , 
        DIH                     = (3550000) , 
        UTL                     = (3560000) , 
        WLP                     = (3570000) , 
        RGB                     = (3580000) , 
        SLC                     = (3590000) , 
        SPA                     = (3600000) , 
        GRA                     = (3620000) , 
        SCENE                   = (3630000) , 
        WIPC                    = (3640000) , 
        SCTP                    = (3650000) , 
        CCS                     = (3660000) , 
        PDM                     = (3670000) , 
        BAR                     = (3680000) , 
        ITVOLR                  = (3690000) , 
        LDR                     = (3700000) , 
        AED                     = (3710000) , 
        AEI                     = (3720000) , 
        QE                      = (3730000) , 
        IGA                     = (3740000) , 
        UTL2                    = (3750000) , 
        MPALGENG                = (3760000) , 
        LNG                     = (3770000) , 
        SCMD                    = (3780000) , 
        DS                      = (3790000) , 
        ACMD                    = (3800000) , 
        DLG                     = (3810000) , 
        AWIN                    = (3820000) , 
        WNDA                    = (3830000) , 
        GSI                     = (3840000) , 
        WLPP                    = (3850000) , 
        SPAP                    = (3860000) , 
        GRAP                    = (3870000) , 
        DM                      = (3880000) , 
        SH                      = (3890000) , 
        MIPGDA                  = (3900000) , 
        ITVD                    = (3910000) , 
        VDP                     = (3920000) , 
        /// <summary>
        /// TF holds 3930000, which PackageID names TFUI.
        /// </summary>
        TF                      = (3930000) , 
        CINE                    = (3940000) , 
        CAGDA                   = (3950000) , 
        MVL                     = (3960000) , 
        FUSE                    = (3970000) , 
        PM                      = (3980000) , 
        AR_API                  = (3990000) , 
        SYNC                    = (4000000) , 
        IMGT                    = (4010000) , 
        UIFEATURELOG            = (4030000) , 
        PALETTE                 = (4040000) , 
        WND                     = (4050000) , 
        ITPAL                   = (4060000) , 
        GH                      = (4070000) , 
        PGI                     = (4080000) , 
        LM                      = (4090000) , 
        DSEL                    = (4100000) , 
        GM                      = (4110000) , 
        XNODE                   = (4120000) , 
        EXP                     = (4130000) , 
        PNL                     = (4140000) , 
        VIEWER                  = (4150000) , 
        FP                      = (4160000) , 
        QMV                     = (4170000) , 
        GHVIEW                  = (4180000) , 
        LDRC                    = (4190000) , 
        CC                      = (4200000) , 
        FM                      = (4210000) , 
        UP                      = (4220000) , 
        LNK                     = (4230000) , 
        SCT                     = (4240000) , 
        DDP                     = (4250000) , 
        ITRGB                   = (4260000) , 
        WL                      = (4270000) , 
        WNDM                    = (4280000) , 
        REP                     = (4290000) , 
        GenSCP                  = (4300000) , 
        CDLDR                   = (4310000) , 
        CDM                     = (4320000) , 
        CDLOGIC                 = (4330000) , 
        LBURN                   = (4340000) , 
        CDMI                    = (4350000) , 
        CDIMG                   = (4360000) , 
        CDBRN                   = (4370000) , 
        CDDIRECT                = (4380000) , 
        CDAD                    = (4390000) , 
        CDIMP                   = (4400000) , 
        MP_WORKFLOW             = (4490000) , 
        EXPT                    = (4500000) , 
        B3D                     = (4510000) , 
        ITOBL                   = (4520000) , 
        MPR                     = (4530000) , 
        OBLIQUE                 = (4540000) , 
        PD                      = (4550000) , 
        QM                      = (4560000) , 
        DCT                     = (4580000) , 
        MIP                     = (4590000) , 
        MIPP                    = (4600000) , 
        WEB_MP_PMA              = (4630000) , 
        PMA                     = (4670000) , 
        MPRIS                   = (4680000) , 
        MP   			        = (4690000) , 
        TISDF                   = (4700000) , 
        AE                      = (4710000) , 
        DPW                     = (4720000) , 
        SN                      = (4730000) , 
        SVMP                    = (4740000) , 
        MAMMO                   = (4750000) , 
        LM2                     = (4760000) , 
        REL                     = (4770000) , 
        RELP                    = (4780000) , 
        PMUI                    = (4790000) , 
        REPSTOR                 = (4800000) , 
        REPEDIT                 = (4810000) , 
        REPUI                   = (4820000) , 
        DOC                     = (4830000) , 
        SPEECH                  = (4840000) , 
        MIC                     = (4850000) , 
        REPMAIN				    = (4870000) , 
        REPCOM                  = (4880000) , 
        REPINFRA                = (4890000) , 
        MINFRA                  = (4900000) , 
        TXDOC                   = (4910000) , 
        REPSPOOL                = (4920000) , 
        IP_MAMMO                = (4930000) , 
        PMSYNC                  = (4950000) , 
        ORCHESTRATOR_SIMULATOR  = (4990000) , 
        DATAGRID                = (5000000) , 
        TREE                    = (5010000) , 
        CFG						= (5020000) , 
        CFGDB                   = (5030000) , 
        CFG_PERF                = (5040000) , 
        LOOKUP_DATA_PERF        = (5050000) , 
        WEB_CFG                 = (5060000) , 
        CACHE_CFG               = (5070000) , 
        BILLING                 = (5090000) , 
        WFM 					= (5100000) , 
        ORCHEST_WFM_SCHEDULED_QUERIES = (5200000) , 
        ORCHEST_ACCESS          = (5210000) , 
        WFM_SCHEDULED_QUERIES   = (5220000) , 
        WFM_SCHEDULED_QUERIES_ACCESS = (5230000) , 
        WFM_SCHEDULED_QUERIES_REST = (5240000) , 
        MDL_NORMALIZATION       = (5250000) , 
        MST_NORMALIZATION       = (5260000) , 
        WFM_EVENT_NOTIFICATION  = (5270000) , 
        EVENT_NOTIFICATION_ACCESS = (5280000) , 
        LOOKUP_DATA             = (5290000) , 
        /// <summary>
        /// WEB_ARCHIVE through WEB_ARCHIVE_VIEWS carry the numbers that PackageID names ARCHIVE,
        /// ARCHIVE_DATA and ARCHIVE_VIEWS.
        /// </summary>
        WEB_ARCHIVE             = (5300000) , 
        WEB_ARCHIVE_DATA        = (5310000) , 
        WEB_ARCHIVE_VIEWS       = (5320000) , 
        WEB_SYSCFG              = (5330000) , 
        WEB_ARCHIVE_CLIENT           = (5340000) , 
        WEB_STREAM              = (5400000) , 
        PATH_FIND               = (5410000) , 
        CLWLOAD                 = (5420000) , 
        WEB_WADORS              = (5430000) , 
        HTTP_UTILS              = (5440000) , 
        SVWLOAD                 = (5510000) , 
        SVC                     = (5520000) , 
        MVS                     = (5530000) , 
        CONN                    = (5540000) , 
        SVQE                    = (5550000) , 
        SVDIDB                  = (5560000) , 
        SVCFG                   = (5570000) , 
        SVSM                    = (5580000) , 
        CONNI                   = (5590000) , 
        SVREP                   = (5600000) , 
        MEM                     = (5610000) , 
        SVLDR                   = (5620000) , 
        SVSSL                   = (5630000) , 
        SVLIC                   = (5640000) , 
        SVFTP                   = (5650000) , 
        CLFTP                   = (5660000) , 
        SCC                     = (5670000) , 
        SVSTREAM                = (5680000) , 
        LAYER                   = (5690000) , 
        SVCOMPRESS              = (5700000) , 
        SVLS                    = (5710000) , 
        APP_FLOW                = (5720000) , 
        USERSYNC                = (5730000) , 
        TNL                     = (5740000) , 
        SVFWD                   = (5750000) , 
        SVDMX                   = (5760000) , 
        SVPING                  = (5770000) , 
        CLSPEECH                = (5780000) , 
        SVSPEECH                = (5790000) , 
        SVFLOAD                 = (5800000) , 
        FLPERF                  = (5810000) , 
        SVCAPP                  = (5820000) , 
        MEM_PERF                = (5830000) , 
        WEB_PORTAL              = (5840000) , 
        WEB_QUERY_SERVICE       = (5850000) , 
        WEB_SN_SERVICE          = (5860000) , 
        WEB_REPORT_SERVICE      = (5870000) , 
        WEB_IMAGE_SERVICE       = (5880000) , 
        SVRENDER                = (5890000) , 
        RIS_SYNC                = (5900000) , 
        WEB_UI_PATIENTS_SERVICE = (5910000) , 
        WEB_LIGHT_VIEWER        = (5920000) , 
        WEB_INFRA               = (5930000) , 
        WEB_SHARE               = (5940000) , 
        SVRENDER_PROF           = (5950000) , 
        WEB_MAIL                = (5960000) , 
        WEB_NDA                 = (5970000) , 
        WEB_NATIVE_REPORTING    = (5980000) , 
        WEB_IMPORT_TOOL         = (5990000) , 
        /// <summary>
        /// WEB_NDF ends the run of literals in the 5000000s; the next member jumps to 7010000.
        /// </summary>
        WEB_NDF                 = (6000000) ,

        MDL_GENERAL             = (7010000) , 
        MST_COMMON              = (7070000) , 
        RAA_CLIENT              = (7090000) , 
        WEB_WARMUP              = (7120000) , 
        WEB_REQUEST_PIPELINE    = (7130000) , 
        WEB_PATIENT_JACKET      = (7140000) , 
        WEB_PEER_REVIEW         = (7150000) , 
        WEB_RIS_INTEGRATION     = (7160000) , 
        WEB_RIS_CLIENT          = (7170000) , 
        WEB_TEACHING_FILE       = (7180000) , 
        MEMORY_DEBUG            = (7190000) , 
        BMKP                    = (7270000) ,
        BMK                     = (7280000) ,
        SEG                     = (7290000) ,
        WEB_UI_ELEMENTS         = (7320000) , 
        WEB_STORE_INFRA         = (7330000) , 
        WEB_BROWSER_UTILS       = (7340000) ,
        WEB_CLIENT_LOGGER       = (7350000) ,
        WEB_REPORTING_APP       = (7360000) ,
        WEB_REPORT_BROWSER      = (7370000) ,
        WEB_SESSION_MGR         = (7380000) ,
        WEB_SESSION_MGR_CONNECTION = (7390000) ,
        WEB_SESSION_MGR_WF      = (7400000) ,
        WEB_SESSION_MGR_WM      = (7410000) ,
        RETRO_CALC              = (7420000) ,
        ISYNTAXPARSER           = (7430000) ,
        SEGP                    = (7440000) ,
        MST_SYNC_SNIFFER        = (7460000) ,
        DICOM_LOGGER		    = (7470000) ,
        CONN_SNIFFER		    = (7480000) ,
        /// <summary>
        /// DICOM_SNIFFER has the largest value in the enum, 7490000.
        /// </summary>
        DICOM_SNIFFER           = (7490000) ,

        /// <summary>
        /// The entries from here switch to the base * 100000 + offset form used by PackageID and
        /// are out of numeric order. LIMA, for example, is 45 * 100000 + 70000 = 4570000, which
        /// falls between QM (4560000) and DCT (4580000) even though it is written near the end.
        /// </summary>
        LIMA                                        = 45 * 100000 + 70000, // LIMA 4570000
        MWL                                         = 9 * 100000 + 10000, // MWL 910000
        MWLdb                                       = 9 * 100000 + 20000, // MWLdb 920000
        /// <summary>
        /// WNDUTL has the same expression and value as PackageID.WNDUTL.
        /// </summary>
        WNDUTL                                      = 48 * 100000 + 60000, // WNDUTL 4860000
        DEN                                         = 4 * 100000 + 10000, // DEN 410000
        /// <summary>
        /// Adding 0000 adds zero, so UIDEN is 5 * 100000 = 500000.
        /// </summary>
        UIDEN                                       = 5 * 100000 + 0000, // UIDEN 500000
        LDR_MEM                                     = 22 * 100000 + 20000, // LDR_MEM 2220000
        VOLRP                                       = 46 * 100000 + 20000, // VOLRP 4620000
        TISSUE                                      = 46 * 100000 + 40000, // TISSUE 4640000
        ITPAL2                                      = 46 * 100000 + 50000, // ITPAL2 4650000
        TGDA                                        = 46 * 100000 + 60000, // TGDA 4660000
        /// <summary>
        /// 49 * 100000 + 40000 = 4940000, between IP_MAMMO (4930000) and PMSYNC (4950000).
        /// </summary>
        IP_3D                                       = 49 * 100000 + 40000, // IP_3D 4940000
    }
}
