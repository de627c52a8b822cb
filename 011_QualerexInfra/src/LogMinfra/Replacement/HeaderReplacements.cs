namespace Qualerex.Infra.LogMinfra.Replacement
{
/// <summary>
/// Severity order used in level checks. The values run from Severe = 1 to Debug = 7, with
/// Unspecified = 0. Reordering the members would change every numeric level.
/// </summary>
public enum LogLevel
{
	Unspecified = 0,
	Severe,
	Critical,
	Error,
	Warning,
	Notice,
	Info,
	Debug,
}


/// <summary>
/// Named module codes for the minfra side. Several members share numbers with PkgID members
/// (REPSTOR is 480 * 10000 = 4,800,000 in both), so the two enums can refer to the same module.
/// Keep such values matched when either enum changes.
/// </summary>
public enum PackageID
{
    /// <summary>
    /// Same value as PkgID.WF (231 * 10000).
    /// </summary>
    Workflow                         = (int)PackageRange.LOG_PACKAGE_RANGE* 231, // Logs for WFM
    REPSTOR                         = (int)PackageRange.LOG_PACKAGE_RANGE* 480, // Logs for repository server app
    REPEDIT                         = (int)PackageRange.LOG_PACKAGE_RANGE* 481, // Logs for repository editor app
    REPUI                           = (int)PackageRange.LOG_PACKAGE_RANGE* 482, // Logs for repository ui app
    DOC                             = (int)PackageRange.LOG_PACKAGE_RANGE* 483, // Logs for document infra, in editor
    TXDOC                           = (int)PackageRange.LOG_PACKAGE_RANGE* 491, // Logs for text document infra
    SPEECH                          = (int)PackageRange.LOG_PACKAGE_RANGE* 484, // Logs for document infra, in speech UI
    MIC                             = (int)PackageRange.LOG_PACKAGE_RANGE* 485, // Logs for microphone infra
    SECM                            = (int)PackageRange.LOG_PACKAGE_RANGE* 197, // Package ID for secm dll - logs coming from MICDLL
    WNDUTL                          = (int)PackageRange.LOG_PACKAGE_RANGE* 486,
    /// <summary>
    /// Slot 24 gives 240,000, which is PkgID.TMR's value, not PkgID.MINFRA's (490 * 10000).
    /// </summary>
    MINFRA                          = (int)PackageRange.LOG_PACKAGE_RANGE* 24, // Used by minfra stuff (milang dll for instance)
    REPMAIN                         = (int)PackageRange.LOG_PACKAGE_RANGE* 487,
    REPINFRA                        = (int)PackageRange.LOG_PACKAGE_RANGE* 489,
	PMUI							= (int)PackageRange.LOG_PACKAGE_RANGE* 479, // Logs of the patient management UI module
	WNDA							= (int)PackageRange.LOG_PACKAGE_RANGE* 383,
	WND 							= (int)PackageRange.LOG_PACKAGE_RANGE* 405,
	WNDM 							= (int)PackageRange.LOG_PACKAGE_RANGE* 428,
	REPSPOOL 						= (int)PackageRange.LOG_PACKAGE_RANGE* 492,
    SVRENDER                        = (int)PackageRange.LOG_PACKAGE_RANGE * 589, // Logs for the svrender server
    WEB_PORTAL                      = (int)PackageRange.LOG_PACKAGE_RANGE * 584,
    WEB_REPORT_SERVICE              = (int)PackageRange.LOG_PACKAGE_RANGE * 587,
    WEB_QUERY_SERVICE               = (int)PackageRange.LOG_PACKAGE_RANGE * 585,
    WEB_SN_SERVICE                  = (int)PackageRange.LOG_PACKAGE_RANGE * 586,
    WEB_IMAGE_SERVICE               = (int)PackageRange.LOG_PACKAGE_RANGE * 588,
    WEB_UI_PATIENTS_SERVICE         = (int)PackageRange.LOG_PACKAGE_RANGE * 591,
    WEB_INFRA                       = (int)PackageRange.LOG_PACKAGE_RANGE * 593,
	DDP								= (int)PackageRange.LOG_PACKAGE_RANGE * 425,
    WEB_SHARE                       = (int)PackageRange.LOG_PACKAGE_RANGE * 594,
    AE                              = (int)PackageRange.LOG_PACKAGE_RANGE * 471,
    DPW                             = (int)PackageRange.LOG_PACKAGE_RANGE * 472,
    UICFG                           = (int)PackageRange.LOG_PACKAGE_RANGE * 36,
    /// <summary>
    /// Same value as PkgID.TF (393 * 10000), under a different name.
    /// </summary>
    TFUI                            = (int)PackageRange.LOG_PACKAGE_RANGE * 393,
    WEB_MAIL                        = (int)PackageRange.LOG_PACKAGE_RANGE * 596,
	DCT								= (int)PackageRange.LOG_PACKAGE_RANGE * 458,
	FILM							= (int)PackageRange.LOG_PACKAGE_RANGE * 38,
    WEB_NATIVE_REPORTING            = (int)PackageRange.LOG_PACKAGE_RANGE * 598,
    /// <summary>
    /// The three ARCHIVE members have the same values as PkgID.WEB_ARCHIVE, WEB_ARCHIVE_VIEWS and
    /// WEB_ARCHIVE_DATA.
    /// </summary>
    ARCHIVE                         = (int)PackageRange.LOG_PACKAGE_RANGE * 530, // ARCHIVE
    ARCHIVE_VIEWS                   = (int)PackageRange.LOG_PACKAGE_RANGE * 532, // ARCHIVE_VIEWS
    ARCHIVE_DATA                    = (int)PackageRange.LOG_PACKAGE_RANGE * 531, // ARCHIVE_DATA
}

public enum PackageRange
{
    /// <summary>
    /// Width of each module's code block. Every slot-based module code in both enums is a multiple
    /// of this value, so changing it would renumber all of them.
    /// </summary>
    LOG_PACKAGE_RANGE = 10000,
}

}
