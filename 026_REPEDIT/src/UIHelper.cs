/*
 * A process-wide helper that shows message boxes through UI_UIClass over a parent window chosen by
 * application state. It also raises ParentWindowInitialized after the parent handle is supplied.
 * Init must receive the ReportingForm before ParentWindow is first set, because the setter posts
 * the notification through that form's BeginInvoke. The flag and the event are only touched on the
 * form's thread.
 */
using System;
using Infra;
using WLLib;
using UILib;

namespace REPEDIT
{
	/// <summary>
	/// Summary description for UIHelper.
	/// </summary>
  public class UIHelper
  {
    /// <summary>
    /// Created when the class is first used. The constructor is public, though, so other instances
    /// can exist beside this one.
    /// </summary>
    public static readonly UIHelper Instance = new UIHelper();

    private UI_IUI m_ptrUI;
    private ReportingForm m_form;
    private WL_UIStates m_uiStates;
    private int m_hwndParent;
    private bool m_bParentInitialized;

    public UIHelper()
    {
      m_ptrUI = new UI_UIClass();
      m_uiStates = new WL_UIStatesClass();
      m_hwndParent = 0;
    }

    public void Init(ReportingForm form)
    {
      m_form = form;
    }

    public int ParentWindow
    {
      get
      {
        return m_hwndParent;
      }
      set
      {
		m_hwndParent = value;
        // The flag is set only inside the posted handler. Each set that comes before that handler
        // runs posts another notification.
        if (!m_bParentInitialized)
        {
          // Call parent initialized handlers on the UI thread.
          m_form.BeginInvoke(new ParentInitializedHandlerDelegate(ParentInitializedHandler));
        }
      }
    }

    private delegate void ParentInitializedHandlerDelegate();

    private void ParentInitializedHandler()
    {
      m_bParentInitialized = true;
      fireParentWindowInitialized();
    }

    public bool IsParentWindowInitialized
    {
      get
      {
        return m_bParentInitialized;
      }
    }

    public void MessageBox
      (
      string     title,
      int        msg_id,
      string     message,
      int            flags,
      SEVERITY_LEVEL_TYPE severity,
      ref int        result )
    {
      // Passes ParentHandle, so the owner window follows the current application state. The
      // component's answer is copied into result.
      m_ptrUI.MessageBoxWithParent(title,msg_id,message,flags,severity,ParentHandle,out result);
    }

    /// <summary>
    /// The same message box over the given window.
    /// </summary>
    public void MessageBoxWithParent
      (
      string     title,
      int        msg_id,
      string     message,
      int            flags,
      SEVERITY_LEVEL_TYPE severity,
      IntPtr     parent,
      ref int        result )
    {
      // Same as MessageBox, but the caller picks the owner window instead of ParentHandle.
      m_ptrUI.MessageBoxWithParent(title,msg_id,message,flags,severity,parent.ToInt32(),out result);
    }

    public event EventHandler ParentWindowInitialized;
    private void fireParentWindowInitialized()
    {
      // The null check avoids an exception when nobody has subscribed. Handlers receive null event
      // args.
      if (ParentWindowInitialized != null)
      {
        ParentWindowInitialized(this,null);
      }
    }

    private int ParentHandle
    {
      get
      {
        // In the RIS state the handle from ParentWindow is used. While initializing or in
        // stand-alone RIS the form's own handle is used, falling back to 0 without a form.
        // Standalone and any other state give 0.
        switch(m_uiStates.state)
        {
          case WL_ApplicationState.WL_APP_RIS:
            return m_hwndParent;
          case WL_ApplicationState.WL_APP_STANDALONE:
            return 0;
          case WL_ApplicationState.WL_APP_INITIALIZING:
          case WL_ApplicationState.WL_APP_STAND_ALONE_RIS:
            if (m_form != null)
            {
              return m_form.Handle.ToInt32();
            }
            else
            {
              Log.Warning(PackageID.REPEDIT, "ParentHandle.get m_form is null, defaulting to 0.");
              return 0;
            }
          default:
            return 0;
        }
      }
    }
  }
}
