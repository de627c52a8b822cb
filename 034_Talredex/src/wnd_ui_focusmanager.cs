using System.Collections.Generic;
using System.Windows.Forms;

namespace Talredex
{
    /// <summary>
    /// an internal class holds a pair of WND_IFocus client and its 
    /// corresponding Control object
    /// </summary>
    class Wnd_ClientFocus
    {
        private WND_IFocus m_client;
        private Control m_Contor;

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="client">a control listens to OnMouseWheel</param>
        /// <param name="control">the corresponding control</param>
        public Wnd_ClientFocus(WND_IFocus client, Control control)
        {
            m_client = client;
            m_Contor = control;
        }

        /// <summary>
        /// client read only property
        /// </summary>
        public WND_IFocus Client
        {
            get { return m_client; }
        }

        /// <summary>
        /// control read only property
        /// </summary>
        public Control Control
        {
            get { return m_Contor; }
        }
    }

    /// <summary>
    /// a singleton class used for resolve problems with mouse wheel control 
    /// behavior when the user uses datagrid's vertical scroll and the 
    /// oue-click-whell-resizes-monitor
    /// </summary>
    public class Wnd_FocusManager
    {
        #region members
        /// <summary>
        /// singleton instance
        /// </summary>
        static Wnd_FocusManager instance = null;
        /// <summary>
        /// Lock object guarding lazy creation of the singleton.
        /// </summary>
        static readonly object objlock = new object();

        /// <summary>
        /// a List holding all client controls for mouse wheel with their corresponding
        /// Control objects
        /// </summary>
        private List<Wnd_ClientFocus> m_lstClients = new List<Wnd_ClientFocus>();
        #endregion //members

        #region ctors
        /// <summary>
        /// empty ctor
        /// </summary>
        private Wnd_FocusManager()
        {
        }
        #endregion //ctors

        #region properties
        /// <summary>
        /// singleton read only property
        /// </summary>
        public static Wnd_FocusManager Instance
        {
	        // Creation happens inside the lock so concurrent first calls get the same instance.
	        get
	        {
	        	lock(objlock)
	        	{
		            if (instance == null)
                    {
                        instance = new Wnd_FocusManager();
                    }
		            return instance;
		        }
	        }
        }
        #endregion //properties

        #region public functions
        /// <summary>
        /// add a control listens to the mouse wheel
        /// </summary>
        /// <param name="client">WND_IFocus implementing object</param>
        /// <param name="control">the corresponding Control object</param>
        public void AddListener(WND_IFocus client, Control control)
        {
            // Duplicates are not checked; registering a control twice adds a second entry.
            Wnd_ClientFocus clientFocus = new Wnd_ClientFocus(client,control);
            m_lstClients.Add(clientFocus);
        }
        /// <summary>
        /// called by all registered controls, calls their corresponding
        /// WND_IFocus.OnMouseWheel, but only if their associated control has the focus
        /// </summary>
        /// <param name="source">source object</param>
        /// <param name="e">mouse wheel event args</param>
        public bool OnMouseWheel(object source, MouseEventArgs e)
        {
            bool bWndInControl = false;
            // Clients are checked in registration order and only the first one whose control is
            // under the pointer receives the wheel; the result tells the caller whether anyone
            // handled it.
            foreach (Wnd_ClientFocus clientFocus in m_lstClients)
                if (Wnd_UiServices.Instance.MouseOnWnd(clientFocus.Control) == true)
                {
                    bWndInControl = true;
                    clientFocus.Client.OnMouseWheel(source, e);
                    break;
                }
            return bWndInControl;
        }
        #endregion //public functions
    }
}
