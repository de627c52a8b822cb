/*
 * Wraps a WL_IContext so callers can read the user, group, status and native handle and can commit
 * through one object. It also adds a dictation state that remembers the previous distinct value
 * and raises StateChanged on every set. RepContext exposes one shared instance built without a
 * context, so Init must run before any member that reaches m_context.
 */
using System;
using WLLib;
using REPINFRA;
using Qualerex.Infra.Log;

namespace REPCORE
{
	public class RepContextInstance : IRepContext, Infra.IContext
	{
		WL_IContext m_context;
        private DictationState m_enDictationState;
		private DictationState m_enDictationPrevState ;
		private DictationState m_enIntermediateState;

        public event StateChangedHandler StateChanged;

        public virtual string CurrentStatus
		{
			get{return m_context.CurrentStatus; }
			set{m_context.CurrentStatus = value; }
		}
		public virtual string User
		{
			get{return m_context.User; }
		}
		public virtual string Group
		{
			get{return m_context.UserGroup; }
		}
		public virtual IntPtr NativeContext
		{
			get{return m_context.NativeContext;}
		}
		public DictationState dictationState
		{
            get
            {
                return m_enDictationState;
            }
            set
            {
                // The previous state moves only on a real change. Starting from A, setting B
                // leaves prev at A, and setting B again keeps prev at A while StateChanged still
                // fires.
                m_enDictationPrevState =
                    value != this.m_enDictationState ? this.m_enDictationState : m_enDictationPrevState;
                this.m_enDictationState = value;

                this.logger().Debug("dictationState.set m_enDictationState={0} m_enDictationPrevState={1}.", m_enDictationState, m_enDictationPrevState);

                if (StateChanged != null)
                {
                    this.logger().Debug("dictationState.set StateChanged is fired.");
                    DictationStateEventArgs args = new DictationStateEventArgs(m_enDictationState);
                    StateChanged(this, args);
                }
            }
        }
		public DictationState intermediateState
		{
			get
			{
				return m_enIntermediateState;
			}
			set
			{
				// Only logged and stored: it raises no event and leaves the previous state
				// untouched.
				this.logger().Debug("intermediateState = " + value.ToString());
				m_enIntermediateState = value;
			}
		}
        public DictationState dictationPrevState{ get{ return m_enDictationPrevState;}}
        /// <summary>
        /// Both fields start at the enum default, so this is false before the first change.
        /// </summary>
        public bool IsNewState { get { return m_enDictationPrevState !=  m_enDictationState; } } 

        /// <summary>
        /// Each read casts the context to WL_ISessionContext, so the context must implement that
        /// interface. It returns a new wrapper built with CopyFlag.COPY.
        /// </summary>
        public unsafe Infra.IOD_MsgWrapper primaryStudy { get {return new Infra.IOD_MsgWrapper((global::IOD_Msg*)((WL_ISessionContext)m_context).PrimaryStudy, Infra.CopyFlag.COPY); } }

        protected RepContextInstance()
        {
            this.m_context =  null;
        }
        public RepContextInstance(WLLib.WL_IContext context)
        {
            this.Init(context);
        }
        protected void Init(WLLib.WL_IContext context)
        {
            this.m_context =  context;
        }

		public virtual void Commit()
		{
			m_context.Commit();
		}
		
	}

    public class RepContext : RepContextInstance
    {
        static readonly RepContext instance;
        public static RepContext Instance { get { return instance;} }
        static RepContext()
        {
            instance = new RepContext();
        }
        RepContext()
        {
        }
        public RepContext(WLLib.WL_IContext context): base(context)
        {
        }
        public void Init()
        {
            // Takes the session context from a new context manager, and calling this again
            // replaces m_context.
            WL_IContextManager contextManager = new WL_ContextManagerClass();
            base.Init(contextManager.SessionContext);
        }
    }
   
}
