// Stand-in for the viewer's SECMCOMLib type library: the security manager (sign-in, user details,
// permissions and licence features) over SECM_UserStore.
using System;

namespace SECMCOMLib
{
    public interface IUserDetails
    {
        string LoginName();
        string GroupName();
        string FirstName();
        string LastName();
        string MiddleName();
        string Title();
        string SignatureText();
        string Get3rdpartyUserName(string sSystem);
    }

    /// <summary>Details of one user (empty strings for nobody).</summary>
    public class CUserDetails : IUserDetails
    {
        private readonly SECM_User m_user;

        public CUserDetails()
            : this(null)
        {
        }

        public CUserDetails(SECM_User user)
        {
            m_user = user ?? new SECM_User();
        }

        public string LoginName() { return m_user.Login; }
        public string GroupName() { return m_user.Group; }
        public string FirstName() { return m_user.FirstName; }
        public string LastName() { return m_user.LastName; }
        public string MiddleName() { return m_user.MiddleName; }
        public string Title() { return m_user.Title; }
        public string SignatureText() { return m_user.SignatureText; }

        /// <summary>The user's name in another system ("speech": the speech_name, else the login).</summary>
        public string Get3rdpartyUserName(string sSystem)
        {
            if (string.Equals(sSystem, "speech", StringComparison.OrdinalIgnoreCase) && m_user.SpeechName.Length > 0)
                return m_user.SpeechName;
            return m_user.Login;
        }
    }

    /// <summary>Permission checks of the signed-in user, and licence features.</summary>
    public interface IComAllow
    {
        bool STICKY_VIEW();
        bool WFLW_VIEW_REPORTS();
        bool WFLW_VIEW_GLOBAL_PRIOR();
        bool DP_EDITOR(int nLevel);
        /// <summary>Licence check: "not licensed" unless a test has set the feature.</summary>
        bool FEATURE(string sFeature);
        bool IsPermitted(string sPermission);
    }

    public class CComAllow : IComAllow
    {
        public bool STICKY_VIEW() { return SECM_UserStore.IsPermitted("STICKY_VIEW"); }
        public bool WFLW_VIEW_REPORTS() { return SECM_UserStore.IsPermitted("WFLW_VIEW_REPORTS"); }
        public bool WFLW_VIEW_GLOBAL_PRIOR() { return SECM_UserStore.IsPermitted("WFLW_VIEW_GLOBAL_PRIOR"); }
        public bool DP_EDITOR(int nLevel) { return SECM_UserStore.IsPermitted("DP_EDITOR"); }
        public bool FEATURE(string sFeature) { return SECM_UserStore.IsLicensed(sFeature); }
        public bool IsPermitted(string sPermission) { return SECM_UserStore.IsPermitted(sPermission); }
    }

    public interface IComSecurityManager
    {
        bool Initialize(string sApplication, string sServer, int nPort, string sConnectionType);
        bool Login(string sUser, string sPassword, bool bSilent, string sApplication);
        void Finalize();
        int GetLastErrorCode();
        string GetLastErrorMessage();
        CUserDetails GetUserDetails();
        CUserDetails GetUserDetailsById(string sId);
        IComAllow IsAllow();
        int SystemLevel { get; }
    }

    public class CComSecurityManager : IComSecurityManager
    {
        public const int SECM_SUCCESS = 0;
        public const int SECM_AUTHENTICATION_FAILED = 1;

        private int m_nLastError = SECM_SUCCESS;

        /// <summary>No server is called: the user list is local.</summary>
        public bool Initialize(string sApplication, string sServer, int nPort, string sConnectionType)
        {
            m_nLastError = SECM_SUCCESS;
            return true;
        }

        public bool Login(string sUser, string sPassword, bool bSilent, string sApplication)
        {
            bool ok = SECM_UserStore.SignIn(sUser, sPassword);
            m_nLastError = ok ? SECM_SUCCESS : SECM_AUTHENTICATION_FAILED;
            return ok;
        }

        /// <summary>Ends this manager's use (the session stays signed in).</summary>
        public new void Finalize()
        {
        }

        public int GetLastErrorCode()
        {
            return m_nLastError;
        }

        public string GetLastErrorMessage()
        {
            return m_nLastError == SECM_SUCCESS ? "" : "Authentication failed: unknown user or wrong password.";
        }

        public CUserDetails GetUserDetails()
        {
            return new CUserDetails(SECM_UserStore.Current);
        }

        public CUserDetails GetUserDetailsById(string sId)
        {
            return new CUserDetails(SECM_UserStore.FindById(sId));
        }

        public IComAllow IsAllow()
        {
            return new CComAllow();
        }

        public int SystemLevel
        {
            get { return 0; }
        }
    }

    public class CComSecurityManagerClass : CComSecurityManager
    {
    }
}
