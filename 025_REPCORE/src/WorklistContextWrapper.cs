/*
 * Wraps a worklist context so that its reads and calls run on the thread that owns a Windows Forms
 * control, or on the caller's thread when no control is given. Each public member checks
 * InvokeRequired itself and, off the owning thread, calls itself again through Control.Invoke with
 * its own delegate type, so the second pass runs directly. Session contexts it creates are handed
 * back wrapped in SessionContextWrapper with the same control, so they follow the same thread
 * rule.
 */
using System;
using System.Windows.Forms;
using Qualerex.Infra.Log;

namespace REPCORE
{
    public class WorklistContextWrapper
    {
        /// <summary>
        /// Null disables marshalling, so every member runs on the caller's thread.
        /// </summary>
        private Control m_Control;
        private WLLib.WL_IWorklistContext m_WorklistContext;

        public WorklistContextWrapper(WLLib.WL_IWorklistContext worklistContext)
        {
            m_WorklistContext = worklistContext;
            m_Control = null;
        }

        public WorklistContextWrapper(WLLib.WL_IWorklistContext worklistContext, Control control)
        {
            m_WorklistContext = worklistContext;
            m_Control = control;
        }

        public int StudyCount
        {
            get
            {
                if (m_Control != null && m_Control.InvokeRequired)
                {
                    // Control.Invoke returns object, so the boxed count is unboxed here.
                    return (int) m_Control.Invoke(new StudyCountDelegate(GetStudyCount));
                }

                return GetStudyCount();
            }
        }

        public nint CFGSubTree
        {
            get
            {
                if (m_Control != null && m_Control.InvokeRequired)
                {
                    return (nint)m_Control.Invoke(new CFGSubTreeDelegate(GetCFGSubTree));
                }

                return GetCFGSubTree();
            }
        }

        public string WorkFlowPath
        {
            get
            {
                if (m_Control != null && m_Control.InvokeRequired)
                {
                    return (string) m_Control.Invoke(new WorkFlowPathDelegate(GetWorkFlowPath));
                }

                return GetWorkFlowPath();
            }
        }

        public string User
        {
            get
            {
                if (m_Control != null && m_Control.InvokeRequired)
                {
                    return (string) m_Control.Invoke(new UserDelegate(GetUser));
                }

                return GetUser();
            }
        }

        public static WorklistContextWrapper CreateWrapper(WLLib.WL_IWorklistContext worklistContext, Control control)
        {
            // The control must not be null: this overload reads InvokeRequired without a null
            // check.
            if (control.InvokeRequired)
            {
                // Re-enters this method on the control's thread, where InvokeRequired is false and
                // the wrapper is built directly.
                return (WorklistContextWrapper) control.Invoke(new CreateWorklistContextWrapperDelegate(CreateWrapper),
                    worklistContext, control);
            }

            return new WorklistContextWrapper(worklistContext, control);
        }

        public static WorklistContextWrapper CreateWrapper(WLLib.WL_IWorklistContext worklistContext)
        {
            return new WorklistContextWrapper(worklistContext);
        }

        public void Uninitialize()
        {
            if (m_Control != null && m_Control.InvokeRequired)
            {
                // Runs this method again on the owning thread; Control.Invoke blocks until the
                // context is uninitialized.
                m_Control.Invoke(new UninitializeDelegate(Uninitialize));
            }
            else
            {
                m_WorklistContext.Uninitialize();
            }
        }

        public nint GetStudy(int iIndex)
        {
            if (m_Control != null && m_Control.InvokeRequired)
            {
                // The index travels as an Invoke argument into the re-entered call.
                return (nint)m_Control.Invoke(new GetStudyDelegate(GetStudy), iIndex);
            }

            return m_WorklistContext.GetStudy(iIndex);
        }

        public SessionContextWrapper CreateContextFromStudyInstanceUID(string studyInstanceUID)
        {
            if (m_Control != null && m_Control.InvokeRequired)
            {
                // The whole creation, including the failure logging below, runs on the control's
                // thread.
                return (SessionContextWrapper) m_Control.Invoke(
                    new CreateContextFromStudyInstanceUIDDelegate(CreateContextFromStudyInstanceUID),
                    studyInstanceUID);
            }

            WLLib.WL_IContext context = null;
            try
            {
                // A failure is logged and turns into a null result, so callers must check for
                // null.
                context = m_WorklistContext.CreateContextFromStudyInstanceUID(studyInstanceUID);
            }
            catch (Exception ex)
            {
                Logger.CreateMessage(PkgID.REP, "CreateContextFromStudyInstanceUID")
                    .Error("CreateContextFromStudyInstanceUID failed.", ex);
                return null;
            }
            // The session wrapper shares this wrapper's control, so its calls marshal to the same
            // thread.
            return new SessionContextWrapper((WLLib.WL_ISessionContext) context, m_Control);
        }

        private int GetStudyCount()
        {
            return m_WorklistContext.StudyCount;
        }

        private nint GetCFGSubTree()
        {
            return m_WorklistContext.CFGSubTree;
        }

        private string GetWorkFlowPath()
        {
            return m_WorklistContext.WorkFlowPath;
        }

        private string GetUser()
        {
            return m_WorklistContext.User;
        }

        /// <summary>
        /// One delegate type per marshalled member, each matching the signature Control.Invoke
        /// calls back into.
        /// </summary>
        private delegate nint CFGSubTreeDelegate();

        private delegate SessionContextWrapper CreateContextFromStudyInstanceUIDDelegate(string studyInstanceUID);

        private delegate WorklistContextWrapper CreateWorklistContextWrapperDelegate(WLLib.WL_IWorklistContext wlContext, Control control);

        private delegate nint GetStudyDelegate(int iIndex);

        private delegate int StudyCountDelegate();

        private delegate void UninitializeDelegate();

        private delegate string UserDelegate();

        private delegate string WorkFlowPathDelegate();
    }
}
