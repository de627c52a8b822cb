// Stand-in for the viewer's WLLib type library: the worklist context manager, the session context and
// the UI states. The session context keeps the session's primary study, its linked studies (and the linked
// groups by workitem), its status and lock, acts for the user of its active security session (030's bridge),
// and calls its listeners when the linked studies change; the UI states keep the application state and call their listeners. Both
// are process-wide, as the viewer's are.
// Studies and IOD messages are native objects in the viewer: where the parts pass them (IntPtr) the
// stand-in keeps them as given; the managed side of a study is its instance UID.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CFGLib;
using Infra;
using UTL2Lib;

namespace WLLib
{
    public interface WL_ISessionContextListener
    {
        void LinkStudiesChanged(UTL2_BSTRVector pRemovedStudiesInstanceUIDs, IntPtr pAddedStudiesIODMsgs);
    }

    public interface WL_IUIStatesListener
    {
        void InitializationFinished();
        void OperationStarted(WL_OperationType op);
        void OperationFinished(WL_OperationType op, int bSuccess, int reason_code, string reason_str);
        void StateChanged(WL_ApplicationState state);
    }

    public interface WL_IContext
    {
        string ID { get; set; }
        string CurrentStatus { get; set; }
        string User { get; }
        string UserGroup { get; }
        IntPtr NativeContext { get; }
        int StudyCount { get; }
        IntPtr GetStudy(int nIndex);
        int IsMultiPatient { get; }
        int STAT { get; }
        WL_SessionMode SessionMode { get; }
        string WorkFlowPath { get; }
        IntPtr CFGSubTree { get; }
        string ActiveDefaultOrSecondaryPath { get; set; }
        string ActiveSECMUserTokenId { get; set; }
        void Commit();
        WL_Response LockContext(out string sLockedByUser, out IntPtr pUpdatedTags);
        WL_Response UnlockContext();
        void Update(IntPtr pIODMsg);
        void UpdateForce(IntPtr pIODMsg);
        void Uninitialize();
        void RegisterListener(WL_ISessionContextListener pListener);
        void UnRegisterListener(WL_ISessionContextListener pListener);
    }

    public interface WL_ISessionContext : WL_IContext
    {
        IntPtr PrimaryStudy { get; }
        IntPtr LinkedStudies { get; }
        string applicationInitMode { get; }
        int IsSaveOnDismiss { get; }
        string GeneralAssignToList { get; }
        string StudySpecificAssignToList { get; }
        int ShouldNavigateLinkedStudy(string sStudyInstanceUID);
        string LinkStudies(IntPtr pLinkedStudyList, string sExternalWorkitemID);
        void UnLinkStudies(string sWorkitemID);
        void AddLinkedStudiesToContext(string sWorkitemID, IntPtr pLinkedStudyList);
        int EditLinkedStudiesGroup(string sWorkitemID, IntPtr pStudiesToRemove, IntPtr pStudiesToAdd);
        void UpdateLinkedStudyContext(string sStudyInstanceUID, IntPtr pIODMsg);
        WL_ISessionContext CreateContextFromLinkedStudy(string sStudyInstanceUID);
        void GetStudyContext(IntPtr pIODMsg, ref IntPtr pUpdateTagsMsg, ref IntPtr pUpdateTagsCondition);
        void GetImageContext(IntPtr pIODMsg, ref IntPtr pUpdateTagsMsg, ref IntPtr pUpdateTagsCondition);
        void SetBypassCommit(WL_CommitType eCommitType);
        void SetServerGracePeriod(WL_ServerGracePeriodOption eOption, WL_ServerGracePeriodUpdateOption eUpdate, string sGracePeriod);
        void MarkSavingInProgress(int bInProgress, string sInitMode, int bIsGracePeriod);
        void CopySavingInProgress();
        void RevertToOriginalStatus();
        void UndoRevertToOriginalStatus();
        int GetStudyAssignees(ref string sAssignees);
        void SetStudyAssignees(string sAssignees);
        void StudyAssignToMe();
        void Serialize(string sPath, int bEncrypt);
        void SerializeLinkedStudy(string sStudyInstanceUID, string sPath, int bEncrypt);
        void Deserialize(string sPath, int bEncrypt);
    }

    public interface WL_IWorklistContext : WL_IContext
    {
        WL_ISessionContext CreateContextFromStudyInstanceUID(string sStudyInstanceUID);
    }

    public interface WL_IExternalContext
    {
        int IsPacsReporting { get; }
        WL_CreateAndSignMode CreateAndSignMode { get; }
    }

    public class WL_SessionContext : WL_ISessionContext, WL_IWorklistContext
    {
        private readonly object m_lock = new object();
        private readonly List<WL_ISessionContextListener> m_listeners = new List<WL_ISessionContextListener>();
        private readonly List<string> m_linked = new List<string>();
        private readonly Dictionary<string, IOD_MsgWrapper> m_linkedMsgs = new Dictionary<string, IOD_MsgWrapper>(); // copies of the messages linked with
        private readonly Dictionary<string, List<string>> m_groups = new Dictionary<string, List<string>>(); // the studies of each linked group, by its workitem
        private readonly List<IntPtr> m_studies = new List<IntPtr>();
        private string m_sPrimaryUID = "";
        private IntPtr m_pPrimary = IntPtr.Zero;
        private string m_sStatus = "";
        private string m_sOriginalStatus = "";
        private string m_sStatusBeforeRevert;
        private string m_sLockedBy;
        private string m_sAssignees = "";
        private string m_sSerializedUser;

        public WL_SessionContext()
        {
            ID = Guid.NewGuid().ToString();
            ActiveDefaultOrSecondaryPath = "";
            ActiveSECMUserTokenId = "0";
            applicationInitMode = "";
        }

        // ---- what the host (the viewer) sets ----

        /// <summary>Opens the session on a primary study (its instance UID, and the native study object if any), with no study linked yet.</summary>
        public void SetPrimaryStudy(string sStudyInstanceUID, IntPtr pStudy)
        {
            lock (m_lock)
            {
                m_sPrimaryUID = sStudyInstanceUID ?? "";
                m_pPrimary = pStudy;
                m_studies.Clear();
                m_studies.Add(pStudy);
                m_linked.Clear();
                m_linkedMsgs.Clear();
            }
        }

        /// <summary>Opens the session on a primary study in its workflow status, which is also the status a revert goes back to.</summary>
        public void SetPrimaryStudy(string sStudyInstanceUID, IntPtr pStudy, string sStatus)
        {
            SetPrimaryStudy(sStudyInstanceUID, pStudy);
            lock (m_lock)
                m_sStatus = m_sOriginalStatus = sStatus ?? "";
        }

        public string PrimaryStudyUID { get { lock (m_lock) return m_sPrimaryUID; } }

        public IList<string> LinkedStudyUIDs { get { lock (m_lock) return m_linked.ToList(); } }

        /// <summary>The workitem of the linked group that holds the study; empty where none does.</summary>
        public string WorkitemOf(string sStudyInstanceUID)
        {
            lock (m_lock)
                return m_groups.Where(group => group.Value.Contains(sStudyInstanceUID)).Select(group => group.Key).FirstOrDefault() ?? "";
        }

        /// <summary>Links the studies (by UID) to the session and tells the listeners.</summary>
        public void LinkStudyUIDs(IEnumerable<string> studyUIDs)
        {
            lock (m_lock)
                foreach (string uid in studyUIDs)
                    if (!m_linked.Contains(uid) && uid != m_sPrimaryUID)
                        m_linked.Add(uid);
            Fire(new UTL2_BSTRVector(), IntPtr.Zero);
        }

        /// <summary>Unlinks the studies (by UID) and tells the listeners which went.</summary>
        public void UnlinkStudyUIDs(IEnumerable<string> studyUIDs)
        {
            UTL2_BSTRVector removed = new UTL2_BSTRVector();
            lock (m_lock)
                foreach (string uid in studyUIDs)
                    if (m_linked.Remove(uid))
                    {
                        removed.Add(uid);
                        m_linkedMsgs.Remove(uid);
                    }
            if (removed.Entries > 0)
                Fire(removed, IntPtr.Zero);
        }

        private void Fire(UTL2_BSTRVector removed, IntPtr added)
        {
            WL_ISessionContextListener[] listeners;
            lock (m_lock)
                listeners = m_listeners.ToArray();
            foreach (WL_ISessionContextListener l in listeners)
                l.LinkStudiesChanged(removed, added);
        }

        // ---- WL_IContext ----

        public string ID { get; set; }

        public string CurrentStatus
        {
            get { lock (m_lock) return m_sStatus; }
            set { lock (m_lock) m_sStatus = value ?? ""; }
        }

        private static string Property(string sName)
        {
            return new CFG_CFGClass().get_Properties(sName) ?? "";
        }

        /// <summary>
        /// The user of the security session the context acts for (ActiveSECMUserTokenId): the viewer's signed-in user, or
        /// the user signed in on another session made active (sign-as); a deserialized context keeps the user it was written with.
        /// </summary>
        public string User
        {
            get
            {
                if (m_sSerializedUser != null)
                    return m_sSerializedUser;
                string token = ActiveSECMUserTokenId;
                if (string.IsNullOrEmpty(token) || token == "0")
                    return Property("CurrUser");
                using (SECM_Bridge.SECMB_Bridge session = new SECM_Bridge.SECMB_Bridge(token, true))
                    return session.UserDetails.LoginName;
            }
        }

        public string UserGroup { get { return Property("CurrGroup"); } }
        public IntPtr NativeContext { get { return IntPtr.Zero; } }
        public int StudyCount { get { lock (m_lock) return m_sPrimaryUID.Length == 0 ? 0 : m_studies.Count; } }

        public IntPtr GetStudy(int nIndex)
        {
            lock (m_lock)
                return nIndex >= 0 && nIndex < m_studies.Count ? m_studies[nIndex] : IntPtr.Zero;
        }

        public int IsMultiPatient { get { return 0; } }
        public int STAT { get { return 0; } }
        public WL_SessionMode SessionMode { get { return WL_SessionMode.WL_SESSION_NORMAL; } }

        /// <summary>The configuration path of the workflow ("workflow", where settings/cfg/root.xml holds it).</summary>
        public string WorkFlowPath { get { return "workflow"; } }
        public IntPtr CFGSubTree { get { return IntPtr.Zero; } }
        public string ActiveDefaultOrSecondaryPath { get; set; }
        public string ActiveSECMUserTokenId { get; set; }

        /// <summary>The viewer's side of a commit: it writes the committed status to its worklist and patient model.</summary>
        public event Action<WL_SessionContext> Committed;

        /// <summary>The status set becomes the original status; the viewer is told (Committed).</summary>
        public void Commit()
        {
            lock (m_lock)
                m_sOriginalStatus = m_sStatus;
            Action<WL_SessionContext> committed = Committed;
            if (committed != null)
                committed(this);
        }

        public WL_Response LockContext(out string sLockedByUser, out IntPtr pUpdatedTags)
        {
            pUpdatedTags = IntPtr.Zero;
            lock (m_lock)
            {
                string me = User;
                if (m_sLockedBy != null && m_sLockedBy != me)
                {
                    sLockedByUser = m_sLockedBy;
                    return WL_Response.WL_RESPONSE_LOCKED_BY_USER;
                }
                m_sLockedBy = me;
                sLockedByUser = "";
                return WL_Response.WL_RESPONSE_SUCCESS;
            }
        }

        public WL_Response UnlockContext()
        {
            lock (m_lock)
                m_sLockedBy = null;
            return WL_Response.WL_RESPONSE_SUCCESS;
        }

        public void Update(IntPtr pIODMsg)
        {
        }

        public void UpdateForce(IntPtr pIODMsg)
        {
        }

        public void Uninitialize()
        {
            lock (m_lock)
                m_listeners.Clear();
        }

        public void RegisterListener(WL_ISessionContextListener pListener)
        {
            lock (m_lock)
                if (pListener != null && !m_listeners.Contains(pListener))
                    m_listeners.Add(pListener);
        }

        public void UnRegisterListener(WL_ISessionContextListener pListener)
        {
            lock (m_lock)
                m_listeners.Remove(pListener);
        }

        // ---- WL_ISessionContext ----

        public IntPtr PrimaryStudy { get { lock (m_lock) return m_pPrimary; } }
        /// <summary>A native list of copies (the caller's) of the messages of the linked studies; none where no study is linked.</summary>
        public IntPtr LinkedStudies
        {
            get
            {
                IOD_MsgWrapperList studies = new IOD_MsgWrapperList();
                lock (m_lock)
                    foreach (string uid in m_linked)
                        if (m_linkedMsgs.ContainsKey(uid))
                            studies.Add(new IOD_MsgWrapper(m_linkedMsgs[uid].GetCore()));
                return studies.Count == 0 ? IntPtr.Zero : studies.GetNativeList();
            }
        }
        public string applicationInitMode { get; set; }
        public int IsSaveOnDismiss { get { return 0; } }
        public string GeneralAssignToList { get { return ""; } }
        public string StudySpecificAssignToList { get { lock (m_lock) return m_sAssignees; } }

        /// <summary>NAVIGATE for a study linked to the session, else NONE.</summary>
        public int ShouldNavigateLinkedStudy(string sStudyInstanceUID)
        {
            lock (m_lock)
                return (int)(m_linked.Contains(sStudyInstanceUID ?? "")
                    ? WL_NavigateLinkedStudyType.NAVIGATETYPE_NAVIGATE
                    : WL_NavigateLinkedStudyType.NAVIGATETYPE_NONE);
        }

        /// <summary>Links the list's studies to the session in a group with the primary study (AddLinkedStudiesToContext); answers its workitem: the external one where given, else a new one.</summary>
        public string LinkStudies(IntPtr pLinkedStudyList, string sExternalWorkitemID)
        {
            string workitem = string.IsNullOrEmpty(sExternalWorkitemID) ? Guid.NewGuid().ToString() : sExternalWorkitemID;
            AddLinkedStudiesToContext(workitem, pLinkedStudyList);
            return workitem;
        }

        /// <summary>Unlinks the session's linked studies; the workitem's group is no more.</summary>
        public void UnLinkStudies(string sWorkitemID)
        {
            lock (m_lock)
                m_groups.Remove(sWorkitemID);
            UnlinkStudyUIDs(LinkedStudyUIDs);
        }

        /// <summary>
        /// Links the list's studies to the session (LinkStudyUIDs), keeping copies of their messages, and puts them into the
        /// workitem's group (made with the primary study where there is none).
        /// </summary>
        public void AddLinkedStudiesToContext(string sWorkitemID, IntPtr pLinkedStudyList)
        {
            IOD_MsgWrapperList studies = new IOD_MsgWrapperList(pLinkedStudyList, CopyFlag.COPY, OwnerFlag.OWNER);
            List<string> uids = studies.Select(study => study.GetTag("STUDY_INSTANCE_UID")).ToList();
            lock (m_lock)
            {
                foreach (IOD_MsgWrapper study in studies)
                    m_linkedMsgs[study.GetTag("STUDY_INSTANCE_UID")] = study;
                List<string> group;
                m_groups[sWorkitemID] = (m_groups.TryGetValue(sWorkitemID, out group) ? group : new List<string> { m_sPrimaryUID }).Union(uids).ToList();
            }
            LinkStudyUIDs(uids);
        }

        /// <summary>Unlinks the first list's studies from the session and the workitem's group, and adds the second's (AddLinkedStudiesToContext); 1: the group was edited.</summary>
        public int EditLinkedStudiesGroup(string sWorkitemID, IntPtr pStudiesToRemove, IntPtr pStudiesToAdd)
        {
            List<string> removed = new IOD_MsgWrapperList(pStudiesToRemove, CopyFlag.DONT_COPY, OwnerFlag.NOT_OWNER).Select(study => study.GetTag("STUDY_INSTANCE_UID")).ToList();
            lock (m_lock)
                if (m_groups.ContainsKey(sWorkitemID))
                    m_groups[sWorkitemID].RemoveAll(removed.Contains);
            UnlinkStudyUIDs(removed);
            AddLinkedStudiesToContext(sWorkitemID, pStudiesToAdd);
            return 1;
        }

        public void UpdateLinkedStudyContext(string sStudyInstanceUID, IntPtr pIODMsg)
        {
        }

        public WL_ISessionContext CreateContextFromLinkedStudy(string sStudyInstanceUID)
        {
            WL_SessionContext c = new WL_SessionContext();
            c.SetPrimaryStudy(sStudyInstanceUID, IntPtr.Zero);
            return c;
        }

        /// <summary>A session on the study, in this context's status (the primary study keeps its message).</summary>
        public WL_ISessionContext CreateContextFromStudyInstanceUID(string sStudyInstanceUID)
        {
            WL_SessionContext c = new WL_SessionContext();
            lock (m_lock)
                c.SetPrimaryStudy(sStudyInstanceUID, sStudyInstanceUID == m_sPrimaryUID ? m_pPrimary : IntPtr.Zero, m_sStatus);
            return c;
        }

        public void GetStudyContext(IntPtr pIODMsg, ref IntPtr pUpdateTagsMsg, ref IntPtr pUpdateTagsCondition)
        {
        }

        public void GetImageContext(IntPtr pIODMsg, ref IntPtr pUpdateTagsMsg, ref IntPtr pUpdateTagsCondition)
        {
        }

        public WL_CommitType BypassCommit { get; private set; }

        public void SetBypassCommit(WL_CommitType eCommitType)
        {
            BypassCommit = eCommitType;
        }

        public string ServerGracePeriod { get; private set; }

        public void SetServerGracePeriod(WL_ServerGracePeriodOption eOption, WL_ServerGracePeriodUpdateOption eUpdate, string sGracePeriod)
        {
            if (eOption == WL_ServerGracePeriodOption.WL_SERVER_GP_APPLY &&
                (eUpdate == WL_ServerGracePeriodUpdateOption.WL_SERVER_GP_REPLACE || ServerGracePeriod == null))
                ServerGracePeriod = sGracePeriod;
        }

        public bool SavingInProgress { get; private set; }

        public void MarkSavingInProgress(int bInProgress, string sInitMode, int bIsGracePeriod)
        {
            SavingInProgress = bInProgress != 0;
            applicationInitMode = sInitMode ?? "";
        }

        public void CopySavingInProgress()
        {
        }

        public void RevertToOriginalStatus()
        {
            lock (m_lock)
            {
                m_sStatusBeforeRevert = m_sStatus;
                m_sStatus = m_sOriginalStatus;
            }
        }

        public void UndoRevertToOriginalStatus()
        {
            lock (m_lock)
                if (m_sStatusBeforeRevert != null)
                    m_sStatus = m_sStatusBeforeRevert;
        }

        public int GetStudyAssignees(ref string sAssignees)
        {
            lock (m_lock)
                sAssignees = m_sAssignees;
            return 1; // a BOOL: the list was read
        }

        public void SetStudyAssignees(string sAssignees)
        {
            lock (m_lock)
                m_sAssignees = sAssignees ?? "";
        }

        public void StudyAssignToMe()
        {
            SetStudyAssignees(User);
        }

        /// <summary>
        /// Writes the session (id, status, primary study, user and linked studies) into the (spool) folder, and the primary
        /// study's message beside it as primary_study.dcm.
        /// </summary>
        public void Serialize(string sPath, int bEncrypt)
        {
            lock (m_lock)
            {
                new XElement("session",
                    new XAttribute("id", ID ?? ""), new XAttribute("status", m_sStatus), new XAttribute("primary", m_sPrimaryUID), new XAttribute("user", User),
                    m_linked.Select(u => new XElement("linked", u))).Save(ContextFile(sPath));
                IOD_MsgWrapper.Serialize(new IOD_MsgWrapper(m_pPrimary, CopyFlag.DONT_COPY, OwnerFlag.NOT_OWNER), Path.Combine(sPath, "primary_study.dcm"), bEncrypt != 0);
            }
        }

        /// <summary>The viewer writes the context into the given (spool) folder, as context_properties.txt.</summary>
        private static string ContextFile(string sPath)
        {
            return Directory.Exists(sPath) ? Path.Combine(sPath, "context_properties.txt") : sPath;
        }

        public void SerializeLinkedStudy(string sStudyInstanceUID, string sPath, int bEncrypt)
        {
            new XElement("session", new XAttribute("id", ID ?? ""), new XAttribute("status", CurrentStatus),
                new XAttribute("primary", sStudyInstanceUID ?? ""), new XAttribute("user", User)).Save(ContextFile(sPath));
        }

        public void Deserialize(string sPath, int bEncrypt)
        {
            sPath = ContextFile(sPath);
            if (!File.Exists(sPath))
                return;
            XElement e = XElement.Load(sPath);
            lock (m_lock)
            {
                ID = (string)e.Attribute("id") ?? ID;
                m_sStatus = (string)e.Attribute("status") ?? "";
                m_sPrimaryUID = (string)e.Attribute("primary") ?? "";
                m_sSerializedUser = (string)e.Attribute("user");
                m_linked.Clear();
                m_linked.AddRange(e.Elements("linked").Select(x => x.Value));
            }
        }
    }

    public class WL_SessionContextClass : WL_SessionContext
    {
    }

    public class WL_ExternalContext : WL_IExternalContext
    {
        public int IsPacsReporting { get { return 0; } }
        public WL_CreateAndSignMode CreateAndSignMode { get { return WL_CreateAndSignMode.WL_CREATE_AND_SIGN_DISABLED; } }
    }

    public interface WL_IContextManager
    {
        WL_IContext SessionContext { get; }
        WL_IContext WorklistContext { get; }
        WL_IExternalContext ExternalContext { get; }
        WL_IContext ContextByID(int id);
    }

    /// <summary>Hands out the process-wide session context.</summary>
    public class WL_ContextManager : WL_IContextManager
    {
        private static readonly WL_SessionContext s_session = new WL_SessionContext();
        private static readonly WL_SessionContext s_worklist = new WL_SessionContext();

        public static WL_SessionContext Session { get { return s_session; } }

        public WL_IContext SessionContext { get { return s_session; } }
        public WL_IContext WorklistContext { get { return s_worklist; } }
        public WL_IExternalContext ExternalContext { get { return new WL_ExternalContext(); } }

        /// <summary>
        /// The session or worklist context whose ID is id (an ID that is no number, as before the
        /// workflow registers the context, counts as -1); null for another id.
        /// </summary>
        public WL_IContext ContextByID(int id)
        {
            foreach (WL_SessionContext context in new[] { s_session, s_worklist })
            {
                int contextId;
                if ((int.TryParse(context.ID, out contextId) ? contextId : -1) == id)
                    return context;
            }
            return null;
        }
    }

    public class WL_ContextManagerClass : WL_ContextManager
    {
    }
}
