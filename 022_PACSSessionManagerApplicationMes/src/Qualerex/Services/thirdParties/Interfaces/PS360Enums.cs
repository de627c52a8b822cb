/*
 * Defines the status, error and report-state codes exchanged with PS360.
 */
namespace Qualerex.Services.thirdParties.Interfaces
{
    /// <summary>
    /// Each enum here begins with an explicit -1 "none" member, and the rest count up from 0. For
    /// example, DCT_INIT_STATUS_FAILED is 0 and DCT_INIT_STATUS_SUCCESS is 1.
    /// </summary>
    public enum InitStatus
    {
        DCT_INIT_STATUS_NONE = -1,
        DCT_INIT_STATUS_FAILED,
        DCT_INIT_STATUS_SUCCESS,
        DCT_INIT_STATUS_OTHER_EXISTS,
        DCT_INIT_STATUS_WAITING_FOR_SEM
    };

    /// <summary>
    /// Has no string converter, so these codes travel as numbers. Inserting a member shifts every
    /// value after it, such as DCT_LOGIN_FAILED at 12.
    /// </summary>
    public enum ErrorCode
    {
        DCT_NONE = -1,
        DCT_NO_ERROR,
        DCT_NO_ORDER,
        DCT_ORDER_REPORTED,
        DCT_ORDER_NOT_REPORTED,
        DCT_NO_REPORT,
        DCT_NO_USER,
        DCT_INVALID_ACCESSION_TYPE,
        DCT_NO_SIGNOFF,
        DCT_PENDING_RIS,
        DCT_USER_LOGGED_ON_ALREADY,
        DCT_USER_OPENDED_BY,
        DCT_USER_NOT_ASSIGNED,
        DCT_LOGIN_FAILED,
        DCT_UNDEFINED_ERROR,
        DCT_FATAL_ERROR,
        DCT_WAITING_FOR_SEM

    };
    /// <summary>
    /// Counts up from DCT_NOTHING = 0, so DCT_SIGNED is 3. New states must be appended at the end
    /// to keep existing numbers.
    /// </summary>
    public enum ReportStatus
    {
        DCT_NONE = -1,
        DCT_NOTHING,
        DCT_OPENED,
        DCT_SAVED,
        DCT_SIGNED,
        DCT_DISCARDED,
        DCT_DIRTY,
        DCT_CONTEXT_CHANGED,
        DCT_APPROVED,
        DCT_PENDINGSIGNATURE,
        DCT_WETREAD,
        DCT_PENDINGCORRECTION,
        DCT_CORRECTED,
        DCT_CORRECTIONREJECTED,
        DCT_SIGNREJECTED
    };
}
