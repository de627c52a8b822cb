using System;
using WLLib;
using Infra;
using AWINLib;
using REPINFRA;

namespace REPEDIT
{
  /// <summary>
  /// Session context instance
  /// </summary>
  public class RepContextInstance : IRepContext, IContext
  {
    #region Events

    /// <summary>
    /// Raised on every dictationState set, even when the value did not change.
    /// </summary>
    public event StateChangedHandler StateChanged;

    #endregion

    #region Protected Attributes
    WL_IContext m_context;
    #endregion

    private DictationState m_enDictationState;
    private DictationState m_enDictationPrevState;
    private DictationState m_enIntermediateState;

    #region C'tor and D'tor

    /// <summary>
    /// C'tor
    /// </summary>
    protected RepContextInstance()
    {
      m_context = null;
    }

    /// <summary>
    /// C'tor
    /// </summary>
    /// <param name="context">Current session context</param>
    public RepContextInstance(WL_IContext context)
    {
      Init(context);      
    }

    #endregion
    
    /// <summary>
    /// Initialize inherited context session
    /// </summary>
    /// <param name="context">The Session context handle</param>
    protected void Init(WL_IContext context)
    {
      m_context = context;
    }

    #region IRepContext Members

    /// <summary>
    /// Gets or sets the current status
    /// </summary>
    public virtual string CurrentStatus
    {
      get
      {
        return (m_context.CurrentStatus);
      }

      set
      {
        m_context.CurrentStatus = value;
      }
    }

    /// <summary>
    /// Gets the session's user name
    /// </summary>
    public virtual string User
    {
      get
      {
        return (m_context.User);
      }
    }

    /// <summary>
    /// Gets the session's user group
    /// </summary>
    public virtual string Group
    {
      get
      {
        return (m_context.UserGroup);
      }
    }

    /// <summary>
    /// Commits session changes
    /// </summary>
    public virtual void Commit()
    {
      m_context.Commit();
    }

    /// <summary>
    /// Get the native context
    /// </summary>
    public virtual IntPtr NativeContext
    {
      get
      {
        return (m_context.NativeContext);
      }
    }

    public DictationState dictationState
    {
        get { return m_enDictationState; }
        set
        {
            // The previous state only moves when the value actually changes, so setting the same
            // state twice keeps the older previous state. For example, A then B then B leaves
            // previous as A.
            m_enDictationPrevState = (value != m_enDictationState ? m_enDictationState : m_enDictationPrevState);
            m_enDictationState = value;

            Log.Debug((PackageID)REPEDIT_TRACK_MASKS.REPEDIT_BasicInfo,
                String.Format("dictationState.set m_enDictationState={0} m_enDictationPrevState={1}.",
                this.m_enDictationState, this.m_enDictationPrevState));

            // The event carries only the new state; handlers read dictationPrevState or IsNewState
            // for the transition.
            if (StateChanged != null)
            {
                Log.Debug((PackageID)REPEDIT_TRACK_MASKS.REPEDIT_BasicInfo,
                    "dictationState.set StateChanged is fired.");

                // Prepare the parameters for the event
                DictationStateEventArgs args = new DictationStateEventArgs(m_enDictationState);

                this.StateChanged(this, args);
            }
        }
    }

    /// <summary>
    /// Stored and logged only; changing it never raises StateChanged.
    /// </summary>
    public DictationState intermediateState
    {
        get
        {
            return m_enIntermediateState;
        }
        set
        {
            Log.Debug((PackageID)REPEDIT_TRACK_MASKS.REPEDIT_IntermidiateSaveState, "intermediateState = " + value);
            m_enIntermediateState = value;
        }
    }

    public DictationState dictationPrevState
    {
        get { return m_enDictationPrevState; }
    }

    /// <summary>
    /// True after a real transition and stays true on repeated sets of the same state, since
    /// previous does not move then.
    /// </summary>
    public bool IsNewState
    {
        get { return m_enDictationPrevState != m_enDictationState; }
    }

    /// <summary>
    /// Builds a new wrapper with a cloned message on every read, so changes to the returned object
    /// do not reach the session's study.
    /// </summary>
    public IOD_MsgWrapper primaryStudy 
    {
      get
      {
          //Get the Primary Study
          IntPtr primaryStudy = (m_context as WL_ISessionContext).PrimaryStudy;

          //Create A C# object from native handle
          IOD_MsgWrapper l_ret_val = new IOD_MsgWrapper(primaryStudy, CopyFlag.COPY);
          
          return l_ret_val;
      }                                                                               
    }

    #endregion
  } // class RepContextInstance

  /// <summary>
  /// A wrapper class for .Net managed code to invoke a diliog session.
  /// </summary>
  public class RepContext : RepContextInstance
  {
    #region Construction/Destruction
    /// <summary>
    /// C'tor
    /// </summary>
    private RepContext()
    {
    }

    #endregion

    /// <summary>
    /// Initialize the context
    /// </summary>
    public void Init()
    {
      // Get Current Session Context
      WL_IContextManager contextManager = new WL_ContextManagerClass();
      // Takes the session context current at call time; calling Init again rebinds to the then
      // current session.
      base.Init(contextManager.SessionContext);
    }

    #region Singleton

    public static readonly RepContext Instance = new RepContext();

    #endregion
  } // class RepContext
} // namespace REPEDIT
