/*
 * Declares the int-backed enums that the SECM bridge shares: result codes, cipher key kinds, user
 * kinds, session states and user identifier kinds. There is no logic here, so the explicit numbers
 * are the whole contract, and any code that stores or exchanges these values as ints depends on
 * them staying fixed.
 */
namespace SECM_Bridge
{
    /// <summary>
    /// Every value is distinct, so casting a valid int back gives exactly one name. Codes 0 to 25
    /// sit in one range and 65537 upward in another. For example, 65537 is 65536 + 1. Declaration
    /// order does not follow numeric order: 65635 (65536 + 99) sits among the 6556x codes, and the
    /// small codes 18 to 25 are interleaved with the large ones. Numbers such as 65559 and 65565
    /// have no name, so Enum.IsDefined returns false for them.
    /// </summary>
    public enum ErrorTypes : int 
    {
        SECMB_SECM_SUCCESS = 0, 
        SECMB_SECM_UNKNOWN_ERROR = 1, 
        SECMB_SECM_NOT_INITIALIZED = 2, 
        SECMB_SECM_LOGIN_REQUIRED = 3, 
        SECMB_SECM_ALREADY_LOGGEDIN = 4, 
        SECMB_SECM_UNCOMPLETED_INSTALLATION = 5, 
        SECMB_SECM_AUTHENTICATION_CANCELLED = 6, 
        SECMB_SECM_MISSING_AUTHENTICATION_DETAILS = 7, 
        SECMB_SECM_AUTHENTICATION_FAILED = 8, 
        SECMB_SECM_IMPROPER_CFG_DATA = 9, 
        SECMB_SECM_INVALID_CONNECTION_SESSION = 10, 
        SECMB_SECM_NOT_ALLOWED = 11, 
        SECMB_SECM_UNSUPPORTED_VERSION = 12, 
        SECMB_SECM_LICENSE_VERIFICATION = 13, 
        SECMB_SECM_LICENSE_CONCURRENCY_REACHED = 14, 
        SECMB_SECM_USER_LOCKED = 15, 
        SECMB_SECM_ENCRYPTION = 16, 
        SECMB_SECM_SOAP_ERROR = 17, 
        SECMB_USER_NOT_EXIST = 65537, 
        SECMB_USER_LOCKED = 65538, 
        SECMB_USER_IN_TIMEOUT = 65539, 
        SECMB_USER_ALREADY_LOGGED_IN = 65540, 
        SECMB_USER_NOT_ALLOWED_TO_UNLOCK = 65541, 
        SECMB_USER_NOT_ALLOWED_FOR_APP = 65542, 
        SECMB_USER_NOT_ALLOWED_THIS_MOMENT = 65543, 
        SECMB_USER_NOT_ALLOWED_THIS_COMPUTER = 65544, 
        SECMB_ACCOUNT_RESTRICTION = 65545, 
        SECMB_PASSWORD_NOT_CORRECT = 65546, 
        SECMB_PASSWORD_NOT_LEGAL_CONVENTION = 65547, 
        SECMB_PASSWORD_NOT_LEGAL_SIMILAR = 65548, 
        SECMB_PASSWORD_EXPIRED = 65549, 
        SECMB_PASSWORD_NOT_MATCH_CONFIRMATION = 65550, 
        SECMB_PASSWORD_MUST_CHANGE = 65551, 
        SECMB_MISSING_INFO_IN_REPOSITORY = 65553, 
        SECMB_EMERGENCY_OPERATOR_EXPIRED = 65554, 
        SECMB_USER_EXPIRED = 65555, 
        SECMB_FAIL_TO_RUN_METHOD = 65556, 
        SECMB_COMMUNICATION_EXCEPTION = 65557, 
        SECMB_AUTHENTICATION_EXCEPTION = 65558, 
        SECMB_AUTHENTICATION_FAILED_UNIFIED_MSG = 65635, 
        SECMB_DEF_PASSWORD_EXPIRED = 65560, 
        SECMB_DEF_PASSWORD_MUST_CHANGE = 65561, 
        SECMB_DEF_PASSWORD_NOT_CORRECT = 65562, 
        SECMB_DEF_USER_LOCKED = 65563, 
        SECMB_DEF_USER_EXPIRED = 65564, 
        SECMB_SERVICE_LOGIN_NO_SECRUE = 65566, 
        SECMB_SERVICE_LOGIN_NO_CERT = 65567, 
        SECMB_SERVICE_LOGIN_NO_NAME = 65568, 
        SECMB_NO_INVITATION = 18, 
        SECMB_DB_ERROR = 19, 
        SECMB_INVALID_PARAMETERS = 20, 
        SECMB_UNKNOWN_PATIENT_ID = 21, 
        SECMB_IMPROPER_DB_DATA = 22, 
        SECMB_ALREADY_EXIST = 23, 
        SECMB_GROUP_NOT_EXIST = 24, 
        SECMB_USER_PENDING = 65573, 
        SECMB_DETAILS_REQUIRED = 65574, 
        SECMB_TOO_MANY_REQUESTS = 25, 
        /// <summary>
        /// This value is declared here but falls numerically between SECMB_PASSWORD_MUST_CHANGE
        /// (65551) and SECMB_MISSING_INFO_IN_REPOSITORY (65553).
        /// </summary>
        SECMB_ANSWER_NOT_CORRECT = 65552, 
        SECMB_UM_MISSING_AUTHENTICATION_DETAILS = 65580, 
        SECMB_UM_AUTHENTICATION_FAILED = 65581, 
        SECMB_INCORRECT_AUTHENTICATION_DATA = 65582, 
        SECMB_INVALID_CODE = 65583, 
        SECMB_ERROR_PASSWORDRESTRICTION = 65584 
    }; 

    /// <summary>
    /// No member has the value 0, so default(SECMB_CryptKeyType) has no name.
    /// </summary>
    public enum SECMB_CryptKeyType : int 
    {
        SECMB_kt_DES = 1, 
        SECMB_kt_TRIPLE_DES = 2, 
        SECMB_kt_BLOWFISH = 3, 
        SECMB_kt_RSA_PUBLIC = 4, 
        SECMB_kt_RSA_PRIVATE = 5, 
        SECMB_kt_AES_256 = 6, 
        SECMB_kt_AES_128 = 7, 
        SECMB_kt_RC4 = 8, 
        /// <summary>
        /// At 9, this is one above the highest other member, SECMB_kt_RC4 at 8.
        /// </summary>
        SECMB_kt_MAX = 9
    }; 

    /// <summary>
    /// The default value of this enum is Non, which is 0.
    /// </summary>
    public enum SECMB_UserType : int 
    {
        Non = 0, 
        UM = 1, 
        WebPatient = 2, 
        WebOther = 3
    }; 

    /// <summary>
    /// A field of this type that is never set holds 0, which is NotInitialized.
    /// </summary>
    public enum SecmState : int 
    {
        NotInitialized = 0, 
        Initialized = 1, 
        Login = 2, 
        LoggedIn = 3, 
        Locked = 4, 
        LoggedOut = 5, 
        Disconnected = 6, 
        /// <summary>
        /// LoggingIn is declared last with the value 7, so numeric comparisons between states do
        /// not follow the order of a login.
        /// </summary>
        LoggingIn = 7
    }; 

    /// <summary>
    /// The default value of this enum is UserIdType_UserName, which is 0.
    /// </summary>
    public enum UserIdType : int 
    {
        UserIdType_UserName = 0, 
        UserIdType_EMail = 1, 
        UserIdType_PatientId = 2
    }; 
} 
