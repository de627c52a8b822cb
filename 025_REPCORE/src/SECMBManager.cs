using System;
using System.Linq;
using SECM_Bridge;
using Qualerex.Infra.Log;
using WLLib;

namespace REPCORE
{
    /// <summary>
    /// Holds the primary login and an optional secondary login to the security broker, and tracks
    /// which one is active. Only switch_secmb changes the active login; the public switch and
    /// release methods all go through it.
    /// </summary>
    public class SECMBManager
    {
        private string PRIMARY_USER_TOKEN_ID = "0";
        private string SECONDARY_USER_TOKEN_ID = "1"; // we want to launch the secondary with completly different user token id
        private string m_activeSECMBUserTokenId = "0";

        private SECMB_Bridge m_primarySECMB;
        private SECMB_Bridge m_secondarySECMB;
        private SECMB_Bridge m_activeSECMB;

        private bool m_bForceAssignToOnLockStudy = true;

        public delegate void SECMBEventHandler(bool isOnPrimarySECMB);
        public event SECMBEventHandler OnSECMBSwitch;

        public SECMB_Bridge ActiveSECMB { get => m_activeSECMB; }
        public String ActiveSECMBUserTokenId { get => m_activeSECMBUserTokenId; }
        public SECMB_Bridge PrimarySECMB { get => m_primarySECMB; }
        public SECMB_Bridge SecondarySECMB { get => m_secondarySECMB;  }

        public string ActiveUserName
        {
            get
            {
                string strFullUserName = m_activeSECMB.UserDetails.FullQualifiedLoginName;
                Logger.CreateMessage(MpLogCategory.Repcore).Debug("ActiveUserName - FullQualifiedLoginName = {0}", strFullUserName);
                string[] fullUserNameSplitted = strFullUserName.Split(new string[] { "@" }, StringSplitOptions.None);
                if(fullUserNameSplitted.Length != 2)
                    Logger.CreateMessage(MpLogCategory.Repcore).Error("ActiveUserName - user name {0} is not valid should be constructed like this <name>@<domain>", strFullUserName);
                fullUserNameSplitted[fullUserNameSplitted.Length - 1] = fullUserNameSplitted.Last().ToLower();
                Logger.CreateMessage(MpLogCategory.Repcore).Debug("ActiveUserName = {0}", string.Join("@", fullUserNameSplitted));
                return string.Join("@", fullUserNameSplitted);
            }
        }

        /// <summary>
        /// The primary token id stays "0", so a secondary created later gets "1". The caller
        /// decides whether the study is assigned to the user before it is locked.
        /// </summary>
        public SECMBManager(bool bForceAssignToOnLockStudy)
        {
            m_primarySECMB = new SECMB_Bridge(PRIMARY_USER_TOKEN_ID);
            m_secondarySECMB = null;
            m_activeSECMB = m_primarySECMB;
            m_activeSECMBUserTokenId = PRIMARY_USER_TOKEN_ID;

            m_bForceAssignToOnLockStudy = bForceAssignToOnLockStudy;
        }

        /// <summary>
        /// Assign-before-lock is turned off here, so a manager built this way never calls
        /// StudyAssignToMe during a switch. A non-null context is given the primary token id
        /// straight away.
        /// </summary>
        public SECMBManager(string primaryUserTokenId, WL_IContext sessionContext)
        {
            // <START> workaround until we have an elegant version detection which support versions older then 2.4.3127.8948
            // this is the latest version of SECMB Bridge which supports this API.
            SECMB_Bridge.SetProxyVersion(true);
            // <END> workaround

            PRIMARY_USER_TOKEN_ID = primaryUserTokenId;
            m_primarySECMB = new SECMB_Bridge(PRIMARY_USER_TOKEN_ID);
            m_secondarySECMB = null;
            m_activeSECMB = m_primarySECMB;
            m_activeSECMBUserTokenId = PRIMARY_USER_TOKEN_ID;
            m_bForceAssignToOnLockStudy = false;
            if (sessionContext != null)
            {
                sessionContext.ActiveSECMUserTokenId = PRIMARY_USER_TOKEN_ID;
            }
        }

        /// <summary>
        /// Returns false and leaves no secondary login if initialize, login or any exception fails.
        /// A secondary login that already exists is logged out and disposed first, so only one is
        /// kept.
        /// </summary>
        public bool InitializeSecondarySECMB(string clientIP, string userName, string password, string serverName, int serverPort)
        {
            Logger.CreateMessage(MpLogCategory.Repcore).Debug("InitializeSecondarySECMB() - entered.");
            try
            {
                if (m_secondarySECMB != null)
                {
                    // An active secondary hands the active login back to the primary before it
                    // is disposed, so no caller is left on a logged-out bridge.
                    if (m_activeSECMB == m_secondarySECMB)
                    {
                        SwitchToPrimarySECMB(null, false, false, false, string.Empty, false);
                    }
                    m_secondarySECMB.Logout();
                    m_secondarySECMB.Dispose();
                    m_secondarySECMB = null;
                }
                // With the default primary token "0", the secondary gets "1". A caller-supplied
                // primary token gets a fresh GUID instead, so the two token ids cannot be equal.
                string secondaryUserTokenId = PRIMARY_USER_TOKEN_ID == "0" ? 
                    "1" : Guid.NewGuid().ToString();
                m_secondarySECMB = new SECMB_Bridge(secondaryUserTokenId, true);

                SECMB_CallBackBridge clientContextCallBack = new SECMB_CallBackBridge(clientContext: "mediprime", lastKnownIp: clientIP, loginUserName: userName, loginPassword: password, logout: false, newPassword: string.Empty);
                if (m_secondarySECMB.Initialize(serverName, serverPort, clientContextCallBack, false))
                {
                    if (!m_secondarySECMB.Login("mp"))
                    {
                        Logger.CreateMessage(MpLogCategory.Repcore).Error("InitiateSecondarySECMB() - failed to login selected user.");
                        m_secondarySECMB.Dispose();
                        m_secondarySECMB = null;
                        return false;
                    }
                    // After a successful login, the session id from the broker replaces the preset
                    // "1". That session id, not the constructor token, is what a switch writes to
                    // the context.
                    SECONDARY_USER_TOKEN_ID = m_secondarySECMB.GetSessionInfo().SessionId;
                }
                else
                {
                    Logger.CreateMessage(MpLogCategory.Repcore).Error("InitiateSecondarySECMB() - failed to initialize SECMB.");
                    m_secondarySECMB.Dispose();
                    m_secondarySECMB = null;
                    return false;
                }
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(MpLogCategory.Repcore).Error("InitiateSecondarySECMB() - failed to initialize secondary SECMB.", ex);
                // Logout may throw on a half-initialized bridge. It is wrapped so that Dispose and
                // the reset to null still run.
                if (m_secondarySECMB != null)
                {
                    try
                    {
                        m_secondarySECMB.Logout();
                    }
                    catch { }
                    m_secondarySECMB.Dispose();
                }
                m_secondarySECMB = null;
                return false;
            }
            return true;
        }

        public bool ReleaseSecondarySECMB(WL_IContext sessionContext, bool shouldUnlockContextBefore, bool shouldAssignToMe, bool shouldRestoreAssignTo, string originalAssigneesList, bool shouldLockContextAfter)
        {
            Logger.CreateMessage(MpLogCategory.Repcore).Debug("ReleaseSecondarySECMB() - entered.");
            // The secondary is only logged out and disposed once the switch back to primary has
            // succeeded. If the switch fails, the secondary stays alive and the active login is
            // unchanged.
            if (SwitchToPrimarySECMB(sessionContext, shouldUnlockContextBefore, shouldAssignToMe, shouldRestoreAssignTo, originalAssigneesList, shouldLockContextAfter))
            {
                try
                {
                    if (m_secondarySECMB != null)
                    {
                        m_secondarySECMB.Logout();
                        m_secondarySECMB.Dispose();
                        m_secondarySECMB = null;
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.CreateMessage(MpLogCategory.Repcore).Error("ReleaseSecondarySECMB() - failed to release secondary SECMB.", ex);
                }
            }
            return false;
        }

        public bool SwitchToPrimarySECMB(WL_IContext sessionContext, bool shouldUnlockContextBefore, bool shouldAssignToMe, bool shouldRestoreAssignTo, String originalAssigneesList, bool shouldLockContextAfter)
        {
            Logger.CreateMessage(MpLogCategory.Repcore).Debug("SwitchToPrimarySECMB() - entered.");
            // A missing primary is rebuilt from the primary token id so a switch to primary always
            // has a bridge to activate.
            if (m_primarySECMB == null)
            {
                m_primarySECMB = new SECMB_Bridge(PRIMARY_USER_TOKEN_ID);
                Logger.CreateMessage(MpLogCategory.Repcore).Error("SwitchToPrimarySECMB() - primary SECMB is null, initiated new primary SECMB.");
            }
            return switch_secmb(sessionContext, shouldUnlockContextBefore, shouldAssignToMe, shouldRestoreAssignTo, originalAssigneesList, shouldLockContextAfter, true);
        }

        public bool SwitchToSecondarySECMB(WL_IContext sessionContext, bool shouldUnlockContextBefore, bool shouldAssignToMe, bool shouldRestoreAssignTo, string originalAssigneesList, bool shouldLockContextAfter)
        {
            Logger.CreateMessage(MpLogCategory.Repcore).Debug("SwitchToSecondarySECMB() - entered.");
            // Without a secondary, the same study steps run against the primary. The method still
            // returns false to tell the caller it did not reach the secondary.
            if (m_secondarySECMB == null)
            {
                Logger.CreateMessage(MpLogCategory.Repcore).Error("SwitchToSecondarySECMB() - secondary SECMB is invalid, will maintain primary SECMB.");
                SwitchToPrimarySECMB(sessionContext, shouldUnlockContextBefore, shouldAssignToMe, shouldRestoreAssignTo, originalAssigneesList, shouldLockContextAfter);
                return false;
            }
            return switch_secmb(sessionContext, shouldUnlockContextBefore, shouldAssignToMe, shouldRestoreAssignTo, originalAssigneesList, shouldLockContextAfter, false);
        }
        
        /// <summary>
        /// Order matters: unlock, then write the token to the context, then assign or restore, then
        /// lock. The context must carry the target token before assign and lock so they run as the
        /// new login. With a null context, only the active login changes and the event fires.
        /// </summary>
        private bool switch_secmb(WL_IContext sessionContext, bool shouldUnlockContextBefore, 
           bool shouldAssignToMe, bool shouldRestoreAssignTo, string originalAssigneesList, 
            bool shouldLockContextAfter, bool switchToPrimary)
        {
            Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - entered (shouldUnlockContextBefore=" + shouldUnlockContextBefore + " shouldAssignToMe=" + shouldAssignToMe +
                " shouldRestoreAssignTo=" + shouldRestoreAssignTo + " originalAssigneesList=" + originalAssigneesList + " shouldLockContextAfter=" + shouldLockContextAfter + " switchedToPrimary=" + switchToPrimary + ").");
            if (sessionContext != null)
            {
                WL_Response response = WL_Response.WL_RESPONSE_SUCCESS;
                if (shouldUnlockContextBefore)
                {
                    try
                    {
                        Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - unlocking study....");
                        response = sessionContext.UnlockContext();
                        // Both the named cases and the general else abort. Only SUCCESSFUL_CALL
                        // lets the switch go on, and nothing has been changed yet at that point.
                        switch (response)
                        {
                            case WL_Response.WL_RESPONSE_LOCKED_BY_USER:
                                Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - failed to unlocked current study because it is locked by other user... aborting operation.");
                                return false;
                            case WL_Response.WL_RESPONSE_ASSIGNED_TO_OTHER_USER:
                                Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - failed to unlocked current study because it is assigned to other user... aborting operation.");
                                return false;
                        }
                        if (response == WL_Response.WL_RESPONSE_SUCCESS)
                        {
                            Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - unlocked study.");
                        }
                        else
                        {
                            Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - failed to unlock current study... aborting operation.");
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - error while unlocking current study... aborting operation.", ex);
                        return false;
                    }
                }

                // This is written before assign and lock so those calls act for the login being
                // switched to. If they fail after this point, the context keeps the new token
                // while the active bridge below is not updated.
                sessionContext.ActiveSECMUserTokenId = switchToPrimary ? PRIMARY_USER_TOKEN_ID : SECONDARY_USER_TOKEN_ID;
                Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - updated active SECMB token user id on session context.");

                // A request to assign takes precedence over restoring assignees, so both are never
                // done in one switch. When assigning is asked for without locking, or the force
                // flag is off, no assignee change is made at all.
                if (shouldAssignToMe)
                {
                    if (shouldLockContextAfter && m_bForceAssignToOnLockStudy) // bug #41156 --> when locking the study, the secmb check if the study is assigned to user and throw an exception
                    {
                        try
                        {
                            ((WL_ISessionContext)sessionContext).StudyAssignToMe();
                            Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - assigned study to me.");
                        }
                        catch (Exception ex)
                        {
                            Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - error while assigning study to me... aborting operation.", ex);
                            return false;
                        }
                    }
                }
                else if (shouldRestoreAssignTo)
                {
                    ((WL_ISessionContext)sessionContext).SetStudyAssignees(originalAssigneesList);
                    Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - restored the original study assignee list.");
                }

                if (shouldLockContextAfter)
                {
                    string inackAccNumbersList = string.Empty;
                    IntPtr inpHwnd = IntPtr.Zero;
                    try
                    {
                        Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - locking study....");
                        // The two out values are not used after the call. Only the response
                        // decides success.
                        response = sessionContext.LockContext(out inackAccNumbersList, out inpHwnd);
                        switch (response)
                        {
                            case WL_Response.WL_RESPONSE_LOCKED_BY_USER:
                                Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - failed to lock current study because it is locked by other user... aborting operation.");
                                return false;
                            case WL_Response.WL_RESPONSE_ASSIGNED_TO_OTHER_USER:
                                Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - failed to lock current study because it is assigned to other user... aborting operation.");
                                return false;
                        }
                        if (response == WL_Response.WL_RESPONSE_SUCCESS)
                        {
                            Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - locked study.");
                        }
                        else
                        {
                            Logger.CreateMessage(MpLogCategory.Repcore).Error("switch_secmb() - failed to lock current study... aborting operation.");
                            return false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.CreateMessage(MpLogCategory.Repcore).Error("error while locking current study... aborting operation.", ex);
                        return false;
                    }
                }
            }
            // The active bridge and token id are set only after every requested study step has
            // succeeded, so a false return leaves them as they were.
            m_activeSECMB = switchToPrimary ? m_primarySECMB : m_secondarySECMB;
            m_activeSECMBUserTokenId = switchToPrimary ? PRIMARY_USER_TOKEN_ID : SECONDARY_USER_TOKEN_ID;
            // Listeners get true when the primary is now active and false for the secondary. The
            // event fires only on a successful switch.
            if (OnSECMBSwitch != null)
            {
                OnSECMBSwitch(switchToPrimary);
            }
            Logger.CreateMessage(MpLogCategory.Repcore).Debug("switch_secmb() - complete.");
            return true;
        }
    }
}
