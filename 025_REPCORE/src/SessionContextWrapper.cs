/*
 * Wraps a session context so that each read or call on it runs on the thread that owns a given
 * Windows Forms control, or on the caller's thread when there is no control. Every public member
 * except SessionContext routes through SynchronizedInvoke: off the control's thread it re-enters
 * itself through Control.Invoke, which blocks until the work finishes, and on the owning thread it
 * runs the work directly. The private getters run only inside such a call, so nested reads made
 * from them are already on the right thread. Linked-study contexts created here share this
 * instance's control, so the same thread rule carries over to them.
 */
using System;
using System.Windows.Forms;
using Qualerex.Infra.Log;
using Infra;
using Workflow;

namespace REPCORE
{
    public class SessionContextWrapper
    {
        /// <summary>
        /// Null means no marshalling, so every call runs on whatever thread calls in.
        /// </summary>
        private readonly Control m_Control;
        private WLLib.WL_ISessionContext m_sessionContext;

        public int StudyCount => SynchronizedInvoke(GetStudyCount);
        public int LinkedStudyCount => SynchronizedInvoke(GetLinkedStudyCount);
        public string CurrentStatus => SynchronizedInvoke(GetCurrentStatus);

        public int Id
        {
            get { return SynchronizedInvoke(GetId); }
            set
            {
                SynchronizedInvoke(() => SetId(value));
            }
        }

        public string User => SynchronizedInvoke(GetUser);

        /// <summary>
        /// Returned without marshalling, so callers touching this object take on the thread rule
        /// themselves.
        /// </summary>
        public WLLib.WL_IContext SessionContext => m_sessionContext;

        public nint CFGSubTree => SynchronizedInvoke(GetCFGSubTree);
        public string WorkFlowPath => SynchronizedInvoke(GetWorkFlowPath);
        public nint PrimaryStudy => SynchronizedInvoke(GetPrimaryStudy);
        public IOD_MsgWrapper ClonedPrimaryStudy => SynchronizedInvoke(GetClonedPrimaryStudy);

        public nint LinkedStudies => SynchronizedInvoke(GetLinkedStudies);
        public IOD_MsgWrapperList LinkedStudiesList => SynchronizedInvoke(GetLinkedStudiesList);

        public SessionContextWrapper(WLLib.WL_ISessionContext sessionContext)
        {
            m_sessionContext = sessionContext;
            m_Control = null;
        }

        public SessionContextWrapper(WLLib.WL_ISessionContext sessionContext, Control control)
        {
            m_sessionContext = sessionContext;
            m_Control = control;
        }

        public static SessionContextWrapper CreateWrapper(WLLib.WL_ISessionContext sessionContext, Control control)
        {
            // The wrapper itself is built on the control's thread; the constructor only stores the
            // two references.
            return SynchronizedInvoke(control, () => new SessionContextWrapper(sessionContext, control));
        }

        public static SessionContextWrapper CreateWrapper(WLLib.WL_ISessionContext sessionContext)
        {
            return new SessionContextWrapper(sessionContext);
        }

        public void SynchronizedInvoke(Action action)
        {
            SynchronizedInvoke(m_Control, action);
        }

        /// <summary>
        /// Off the owning thread, this method calls itself through Control.Invoke; on that thread
        /// InvokeRequired is false, so the second pass runs the action directly.
        /// </summary>
        public static void SynchronizedInvoke(Control control, Action action)
        {
            if (control != null && control.InvokeRequired)
            {
                control.Invoke(new SynchronizedInvokeActionDelegate(SynchronizedInvoke), control, action);
            }
            else
            {
                action.Invoke();
            }
        }

        public T SynchronizedInvoke<T>(Func<T> func)
        {
            return SynchronizedInvoke(m_Control, func);
        }

        /// <summary>
        /// Same re-entry as the Action overload; the boxed result of Control.Invoke is cast back to
        /// T.
        /// </summary>
        public static T SynchronizedInvoke<T>(Control control, Func<T> func)
        {
            if (control != null && control.InvokeRequired)
            {
                return (T) control.Invoke(new SynchronizedInvokeFuncDelegate<T>(SynchronizedInvoke<T>), control, func);
            }

            return func.Invoke();
        }

        #region Invoke
        public void SetBypassCommit(WLLib.WL_CommitType eCommitType)
        {
            SynchronizedInvoke(() => m_sessionContext.SetBypassCommit(eCommitType));
        }

        public UpdateTagsData GetStudyContext(nint pIODMsg)
        {
            return SynchronizedInvoke(() =>
            {
                // Both out pointers start at zero, so a value the call leaves unset is wrapped as
                // a zero pointer rather than garbage.
                nint pUpdateTagsMsg = IntPtr.Zero;
                nint pUpdateTagsCondition = IntPtr.Zero;

                m_sessionContext.GetStudyContext(pIODMsg, ref pUpdateTagsMsg, ref pUpdateTagsCondition);

                // The wrappers take the returned pointers as they stand, with no copy, and are
                // flagged as their owner.
                return new UpdateTagsData(new IOD_MsgWrapper(pUpdateTagsMsg, CopyFlag.DONT_COPY, OwnerFlag.OWNER),
                    new IOD_MsgWrapper(pUpdateTagsCondition, CopyFlag.DONT_COPY, OwnerFlag.OWNER));
            });
        }

        public UpdateTagsData GetImageContext(nint pIODMsg)
        {
            return SynchronizedInvoke(() =>
            {
                nint pUpdateTagsMsg = IntPtr.Zero;
                nint pUpdateTagsCondition = IntPtr.Zero;

                m_sessionContext.GetImageContext(pIODMsg, ref pUpdateTagsMsg, ref pUpdateTagsCondition);

                return new UpdateTagsData(new IOD_MsgWrapper(pUpdateTagsMsg, CopyFlag.DONT_COPY, OwnerFlag.OWNER),
                    new IOD_MsgWrapper(pUpdateTagsCondition, CopyFlag.DONT_COPY, OwnerFlag.OWNER));
            });
        }

        public SessionContextWrapper CreateContextFromLinkedStudy(string studyInstanceUID)
        {
            return SynchronizedInvoke(() =>
            {
                WLLib.WL_IContext context = null;
                try
                {
                    // A failure here is logged and becomes a null result, so callers must check
                    // for null rather than catch.
                    context = m_sessionContext.CreateContextFromLinkedStudy(studyInstanceUID);
                }
                catch (Exception ex)
                {
                    Logger.CreateMessage(PkgID.REP, "CreateContextFromLinkedStudy")
                        .Error("CreateContextFromLinkedStudy failed.", ex);
                    return null;
                }

                // The new wrapper keeps this instance's control, so calls on the linked context go
                // to the same thread.
                return new SessionContextWrapper((WLLib.WL_ISessionContext) context, m_Control);
            });
        }

        public void Uninitialize()
        {
            SynchronizedInvoke(() => m_sessionContext.Uninitialize());
        }

        public nint GetStudy(int iIndex)
        {
            return SynchronizedInvoke(() => m_sessionContext.GetStudy(iIndex));
        }

        public void UnLinkStudies(string workitemID)
        {
            SynchronizedInvoke(() => m_sessionContext.UnLinkStudies(workitemID));
        }

        public void AddLinkedStudiesToContext(string workitemID, nint linkedStudyList)
        {
            SynchronizedInvoke(() => m_sessionContext.AddLinkedStudiesToContext(workitemID, linkedStudyList));
        }

        public string LinkStudies(nint linkedStudyList, string externalWorkitemID)
        {
            return SynchronizedInvoke(() => m_sessionContext.LinkStudies(linkedStudyList, externalWorkitemID));
        }

        public bool EditLinkedStudiesGroup(string workitemID, nint studiesListToRemove, nint studiesListToAdd)
        {
            return SynchronizedInvoke(() =>
                m_sessionContext.EditLinkedStudiesGroup(workitemID, studiesListToRemove, studiesListToAdd) != 0);
        }

        public void RegisterContext(WorkflowEngine workflowEngine, bool isDefaultContext)
        {
            SynchronizedInvoke(() =>
            {
                // An ID that is not a number reads as -1 here.
                var contextID = GetId();
                // The engine gets the ID by reference and may change it; for example, an
                // unnumbered context goes in as -1, and if the engine hands back 3, the context's
                // ID text becomes "3".
                workflowEngine.RegisterContext(new RepContext(m_sessionContext), ref contextID, isDefaultContext);
                // The ID is written back only when the engine changed it, so an unchanged ID text
                // is left as it is.
                if (GetId() != contextID)
                {
                    SetId(contextID);
                }
            });
        }

        public void UnRegisterContext(WorkflowEngine workflowEngine)
        {
            SynchronizedInvoke(() => workflowEngine.UnRegisterContext(GetId()));
        }

        /// <summary>
        /// Needed because Func cannot carry out parameters; Control.Invoke takes a delegate of this
        /// exact shape.
        /// </summary>
        private delegate WLLib.WL_Response LockContextDelegate(out string lockedByUser, out nint updatedTags);

        public WLLib.WL_Response LockContext(out string lockedByUser, out nint updatedTags)
        {
            if (m_Control != null && m_Control.InvokeRequired)
            {
                // Out parameters must be set before return, and these starting values fill the
                // argument array.
                updatedTags = IntPtr.Zero;
                lockedByUser = string.Empty;

                var args = new object[] {lockedByUser, updatedTags};
                // Control.Invoke writes the out values back into args, so they are read from the
                // array afterward.
                var result = (WLLib.WL_Response)m_Control.Invoke(new LockContextDelegate(LockContext), args);

                lockedByUser = (string) args[0];
                updatedTags = (nint) args[1];

                return result;
            }

            // On the owning thread the lock is taken directly; the marshalled path arrives here
            // too, through the re-entered call.
            WLLib.WL_Response response = m_sessionContext.LockContext(out lockedByUser, out updatedTags);

            // When the lock reports WL_RESPONSE_LOCKED and comes with updated tags, those tags are
            // applied to the context at once with UpdateForce before the response is returned.
            if (response == WLLib.WL_Response.WL_RESPONSE_LOCKED && updatedTags != IntPtr.Zero)
                m_sessionContext.UpdateForce(updatedTags);

            return response;
        }

        public WLLib.WL_Response UnlockContext()
        {
            return SynchronizedInvoke(() => m_sessionContext.UnlockContext());
        }

        public void Update(IOD_MsgWrapper other)
        {
            SynchronizedInvoke(() => m_sessionContext.Update(other.GetCore()));
        }

        public void UpdateForce(IOD_MsgWrapper other)
        {
            SynchronizedInvoke(() => m_sessionContext.UpdateForce(other.GetCore()));
        }

        public void Commit()
        {
            SynchronizedInvoke(() => m_sessionContext.Commit());
        }

        public void UpdateLinkedStudyContext(string studyInstanceUID, IOD_MsgWrapper linkedStudyIODMsg)
        {
            SynchronizedInvoke(() => m_sessionContext.UpdateLinkedStudyContext(studyInstanceUID, linkedStudyIODMsg.GetCore()));
        }

        #endregion

        #region Invoked

        private int GetStudyCount()
        {
            return m_sessionContext.StudyCount;
        }

        private int GetLinkedStudyCount()
        {
            // LinkedStudies is read again below; a zero pointer means no list, so the count is 0.
            if (LinkedStudies == IntPtr.Zero)
                return 0;

            // The count comes from wrapping the live list pointer without copying it.
            var repMsgList =
                new Infra.IOD_MsgWrapperList(LinkedStudies, CopyFlag.DONT_COPY, OwnerFlag.OWNER);

            return repMsgList.Count;
        }

        private string GetCurrentStatus()
        {
            return m_sessionContext.CurrentStatus;
        }

        private int GetId()
        {
            // The context keeps its ID as text; one the workflow engine has not numbered yet reads
            // as -1, so the engine gives it the next number.
            return int.TryParse(m_sessionContext.ID, out int id) ? id : -1;
        }

        private void SetId(int id)
        {
            m_sessionContext.ID = id.ToString();
        }

        private string GetUser()
        {
            return m_sessionContext.User;
        }

        private nint GetCFGSubTree()
        {
            return m_sessionContext.CFGSubTree;
        }

        private string GetWorkFlowPath()
        {
            return m_sessionContext.WorkFlowPath;
        }

        private nint GetPrimaryStudy()
        {
            return m_sessionContext.PrimaryStudy;
        }

        private IOD_MsgWrapper GetClonedPrimaryStudy()
        {
            // Returns null when there is no primary study, not a wrapper around a zero pointer.
            if (m_sessionContext.PrimaryStudy == IntPtr.Zero)
                return null;

            // Built with the one-argument wrapper constructor, unlike the no-copy wrappers
            // elsewhere in this class.
            return new IOD_MsgWrapper(m_sessionContext.PrimaryStudy);
        }

        private nint GetLinkedStudies()
        {
            return m_sessionContext.LinkedStudies;
        }

        private IOD_MsgWrapperList GetLinkedStudiesList()
        {
            // No zero-pointer check here, unlike GetLinkedStudyCount, so a missing list is still
            // wrapped.
            return new IOD_MsgWrapperList(m_sessionContext.LinkedStudies, CopyFlag.DONT_COPY, OwnerFlag.OWNER);
        }

        /// <summary>
        /// Holds the two message wrappers that GetStudyContext and GetImageContext return together.
        /// </summary>
        public class UpdateTagsData
        {
            private readonly IOD_MsgWrapper m_updateTagsMsg;
            private readonly IOD_MsgWrapper m_updateTagsConditions;

            public UpdateTagsData(IOD_MsgWrapper updateTagsMsg, IOD_MsgWrapper updateTagsConditions)
            {
                m_updateTagsMsg = updateTagsMsg;
                m_updateTagsConditions = updateTagsConditions;
            }

            public IOD_MsgWrapper UpdateTagsMsg => m_updateTagsMsg;

            public IOD_MsgWrapper UpdateTagsConditions => m_updateTagsConditions;
        }
        #endregion

        /// <summary>
        /// Typed delegates let Control.Invoke call the static SynchronizedInvoke overloads with the
        /// control and the work as arguments.
        /// </summary>
        private delegate void SynchronizedInvokeActionDelegate(Control control, Action action);

        private delegate T SynchronizedInvokeFuncDelegate<T>(Control control, Func<T> func);
    }
}
