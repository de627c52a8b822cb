namespace Talredex
{
	using System.Windows.Forms;

	/// <summary>
	/// This class is responsible to register for a given windows form the user-defined key events -handlers.
	/// taking into account any control the form currently contains and the controls that will be created
	/// after the form initialization. This is an easy way to add a listener to several controls together.
	/// </summary>
	public class Wnd_KeyEventsRegister
	{
		/// <summary>
		/// Keeps the parameter a KeyEventhandler function was passed to it in the CTOR
		/// </summary>
		private KeyEventHandler m_keyDownHandler;

		/// <summary>
		/// Keeps the parameter a KeyEventhandler function was passed to it in the CTOR
		/// </summary>
		private KeyEventHandler m_keyUpHandler;

		/// <summary>
		/// Constructor, keeps the keydown-event handler and the keyup-event handler to be registered.
		/// </summary>
		/// <param name="keyDownHandler">A function that handles the key down event on any control</param>
		/// <param name="keyUpHandler">A function that handles the key up event on any control</param>
		public Wnd_KeyEventsRegister(KeyEventHandler keyDownHandler, KeyEventHandler keyUpHandler)
		{
			// Either handler may be null, since adding a null delegate to an event has no effect.
			m_keyDownHandler = keyDownHandler;
			m_keyUpHandler = keyUpHandler;
		}//public Wnd_KeyEventsRegister(System.Windows.Forms.KeyEventHandler keyDownHandler, System.Windows.Forms.KeyEventHandler keyUpHandler)
	
		/// <summary>
		/// Register key events for all the controls contained in a parent control (and its child controls). 
		/// </summary>
		/// <param name="ctl">A reference to the parent control.</param>
		public void RegisterKeyEvents(Control ctl)
		{
			// Each call adds the handlers again, so registering the same control twice makes them
			// fire twice.
			ctl.KeyDown += m_keyDownHandler;
			ctl.KeyUp += m_keyUpHandler;
			// Hooking ControlAdded extends the registration to children created after this call.
			ctl.ControlAdded+=new ControlEventHandler(ControlAdded);
			ctl.ControlRemoved+=new ControlEventHandler(ControlRemoved);
			Control.ControlCollection ctlCollection = ctl.Controls;
			if(ctl.Controls.Count > 0)
			{
				foreach(Control c in ctlCollection)
				{
					// A Wnd_BaseWnd child and everything inside it are skipped, including controls
					// added to it later.
					if(!(c is Wnd_BaseWnd))
					RegisterKeyEvents(c);
				}//foreach
			}//if
		}//public void RegisterKeyEvents(Control ctl)
	
        /// <summary>
        /// Register key events and control add/remove events for a given control.
        /// </summary>
        /// <param name="sender">Representing the current control.</param>
        /// <param name="e">Event arguments, representing the recently added control.</param>
		private void ControlAdded(object sender, ControlEventArgs e)
		{
			Control childCtrl = e.Control;
			// The added control is hooked, and controls it already contains are walked as
			// well.
			if(childCtrl is Wnd_BaseWnd)return;
			childCtrl.KeyDown += m_keyDownHandler;
			childCtrl.KeyUp += m_keyUpHandler;
			childCtrl.ControlAdded+=new ControlEventHandler(ControlAdded);
			childCtrl.ControlRemoved+=new ControlEventHandler(ControlRemoved);
			foreach(Control c in childCtrl.Controls)
			{
				if(!(c is Wnd_BaseWnd))
				RegisterKeyEvents(c);
			}//foreach
		}

        /// <summary>
        /// Remove key events and control add/remove events for a given control.
        /// </summary>
        /// <param name="sender">Representing the current control.</param>
        /// <param name="e">Event arguments, representing the recently removed control.</param>
		private void ControlRemoved(object sender, ControlEventArgs e)
		{
			Control childCtrl = e.Control;
			// Removal with a new delegate instance works because delegates compare by target and
			// method. Controls nested inside the removed one keep their handlers.
			childCtrl.KeyDown -= m_keyDownHandler;
			childCtrl.KeyUp -= m_keyUpHandler;
			childCtrl.ControlAdded-=new ControlEventHandler(ControlAdded);
			childCtrl.ControlRemoved-=new ControlEventHandler(ControlRemoved);
		}
	}
}
